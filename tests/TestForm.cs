using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlteDor.Tests {
    /// <summary>
    /// FormMain shown as the program shows it, with its protected input entry points opened up
    /// so that tests can hand it mouse, key and window messages.
    /// </summary>
    public class TestForm : FormMain {

        public TestForm() {
            // FormSetting's options are static: each test starts from the defaults.
            FormSetting.dpiMode = false;
            FormSetting.lineMode = true;
            FormSetting.autoMode = false;
            FormSetting.reportRateSupperFont = false;
            FormSetting.wheelAnimation = true;
            FormSetting.checkBox_auto_state = false;
            FormSetting.zoomStep = 0;
            FormSetting.zoomEnable = false;
            FormSetting.supperReportRateInLeft = true;
            FormSetting.isWhiteColorMode = true;
            FormSetting.isNoDrawLine = false;
            FormSetting.isFullScreen = true;
            Show();
            Pump(() => Size == Screen.PrimaryScreen.Bounds.Size);
        }

        /// <summary>
        /// Lets the window manager's answers reach the form until done, for at most 3 s.
        /// </summary>
        public static void Pump(Func<bool> done) {
            DateTime until = DateTime.Now.AddSeconds(3);
            while (!done() && DateTime.Now < until) Application.DoEvents();
        }

        public void Down(MouseButtons button) { OnMouseDown(new MouseEventArgs(button, 1, 100, 100, 0)); }
        public void Up(MouseButtons button) { OnMouseUp(new MouseEventArgs(button, 1, 100, 100, 0)); }
        public void MoveTo(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)); }
        public void Wheel(int delta) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 100, 100, delta)); }

        public void Key(Keys key) {
            Message message = Message.Create(Handle, 0x0100, IntPtr.Zero, IntPtr.Zero);
            ProcessCmdKey(ref message, key);
            OnKeyUp(new KeyEventArgs(key));
        }

        public void Send(int msg, long wParam) {
            Message message = Message.Create(Handle, msg, new IntPtr(wParam), IntPtr.Zero);
            DefWndProc(ref message);
        }

        public FormSetting Setting { get { return Field<FormSetting>(this, "appSetting"); } }

        public T Control<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true)[0]; }

        Color Pixel(int x, int y) { return backgroudBitmap.GetPixel(x, y); }

        /// <summary>
        /// How many pixels of the rectangle on the background have the colour.
        /// </summary>
        public int Count(Color color, Rectangle rect) {
            int count = 0;
            for (int x = rect.Left; x < rect.Right; x++)
                for (int y = rect.Top; y < rect.Bottom; y++)
                    if (Pixel(x, y).ToArgb() == color.ToArgb()) count++;
            return count;
        }

        public static T Field<T>(object owner, string name) {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Clicks a button that opens a modal dialog; onOpen runs once the dialog is up and must
        /// end it.
        /// </summary>
        public static void ClickModal(Button button, Action<Form> onOpen) {
            Form opened = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => {
                foreach (Form form in Application.OpenForms)
                    if (form.Modal && form.Visible && opened == null) { opened = form; timer.Stop(); onOpen(form); return; }
            };
            timer.Start();
            button.PerformClick();
            timer.Dispose();
            Assert.NotNull(opened);
        }
    }
}
