/*
 * Runs a full-screen mouse test surface. The form's mouse, wheel and key events become readings
 * that helper objects show on screen, and FormMain_Paint copies a shared off-screen bitmap to the
 * screen. The constructor builds the helpers, hands each one this form through SetParent and sets
 * the colours. Load then removes the border, maximizes the window and calls BackgroundInit, which
 * rebuilds the bitmap with a grid and clears every helper. Held buttons are tracked as a bit mask
 * of MouseButtons flags. Releasing Space, or releasing left and right after holding both together,
 * wipes the surface.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AlteDor {
    /// <summary>
    /// FormMain 
    /// </summary>
    public partial class FormMain : Form
    {

        [DllImport("user32.dll")]
        static extern int SetCursorPos(int x, int y);

        /// <summary>
        /// Every helper below receives this form through SetParent in the constructor, before any
        /// event handler can reach it.
        /// </summary>
        private FormSetting appSetting = new FormSetting();
        public MouseReportRate mouseReportRate = new MouseReportRate();
        public MouseButton mouseButton = new MouseButton();
        public MouseMove mouseMove = new MouseMove();
        public MouseCursor mouseCursor = new MouseCursor();
        public MouseWheel mouseWheel = new MouseWheel();
        public MouseDPI mouseDPI = new MouseDPI();
        private WindUSB.USBDeviceSet usbDeviceSet = new WindUSB.USBDeviceSet();

        /// <summary>
        /// RePaint rebuilds this surface at the window's size and FormMain_Paint copies it to the
        /// screen. MouseDPI draws into it through backgroundGraphics and erases with
        /// backgroundBrush.
        /// </summary>
        public Bitmap backgroudBitmap;
        public Graphics backgroundGraphics;
        public SolidBrush backgroundBrush;

        /// <summary>
        /// MouseDown ORs the pressed button's flag in and MouseUp clears it, so zero means no
        /// button is held; MouseCursor reads it to hold the coordinates still during a press.
        /// </summary>
        public int mouseButtonState = 0;

        /// <summary>
        /// Set while left and right are held together, so that the release bringing the mask back
        /// to zero clears the surface once.
        /// </summary>
        bool clearBackgroud = false;
        Timer reportRateTimer;

        public GamingPro2635 application;

        /// <summary>
        /// Set only when Enter passes through ProcessCmdKey, so an Enter KeyUp starts pairing only
        /// after a press this form has seen.
        /// </summary>
        bool keyDownPending = false;

        // The designer's size, for leaving full screen: Mono forgets the size to restore when Load
        // maximizes the window before it is shown.
        public Size normalSize;

        public FormMain()
        {
            InitializeComponent();
            // Captured right after the designer has applied its size, before Load maximizes the
            // window.
            normalSize = Size;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            mouseWheel.SetPictureBox(pictureBox_wheel);
            backgroundBrush = new SolidBrush(this.BackColor);

            // The device set must exist before application, which receives it here; SetParent,
            // SetColor and LoadMultiLanguage all use application, so they come after.
            application = new GamingPro2635(usbDeviceSet);

            ReportRateTimerInit();
            SetParent();
            // SetColor changes BackColor and the helper colours; the bitmap takes the new colour
            // at the next RePaint.
            SetColor();
            LoadMultiLanguage();
            AppLog.Init();
        }

        public void LoadMultiLanguage() {
            // The current caption is passed as the second argument to each lookup; application
            // then relabels its own controls.
            wButton_setting.Text = Language.GetString("FormMain_wButton_setting", wButton_setting.Text);
            wButton_Engineer.Text = Language.GetString("FormMain_wButton_Engineer", wButton_Engineer.Text);
            application.LoadMultiLanguage();

        }

        /// <summary>
        /// Builds a one-shot 500 ms Windows Forms timer. FormMain_MouseMove restarts it on every
        /// move, so it ticks only after half a second without movement; the tick stops the timer
        /// and clears the report-rate reading.
        /// </summary>
        void ReportRateTimerInit() {

            reportRateTimer = new Timer();
            reportRateTimer.Tick += new EventHandler(ReportRateTimerCallBack);
            reportRateTimer.Enabled = false;
            reportRateTimer.Interval = 500;//500ms

        }

        void ReportRateTimerCallBack(object sender, EventArgs e) {

            reportRateTimer.Stop();
            mouseReportRate.clear();

        }
         
        void SetParent() {
            mouseReportRate.SetParent(this);
            mouseButton.SetParent(this);
            mouseMove.SetParent(this);
            mouseCursor.SetParent(this);
            mouseWheel.SetParent(this);
            mouseDPI.SetParent(this);
            appSetting.SetParent(this);
            application.SetParent(this);
        }

        /// <summary>
        /// The new bitmap, brush and graphics are stored in the fields before the old ones are
        /// disposed, so application.show and the grid draw on live objects. The new brush takes the
        /// current BackColor. The bitmap is sized by Width and Height but filled only over
        /// ClientRectangle.
        /// </summary>
        public void RePaint() {

            Bitmap oldBmp = backgroudBitmap;
            Graphics oldGraphics = backgroundGraphics;
            SolidBrush oldBrush = backgroundBrush;
            backgroudBitmap = new Bitmap(this.Width, this.Height);
            backgroundBrush = new SolidBrush(this.BackColor);
            backgroundGraphics = Graphics.FromImage(backgroudBitmap); 
            backgroundGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            backgroundGraphics.FillRectangle(backgroundBrush, this.ClientRectangle);

            application.show();
            ShowBackgroundGrid();

            if (oldGraphics != null) oldGraphics.Dispose();
            if (oldBrush != null) oldBrush.Dispose();
            if (oldBmp != null) oldBmp.Dispose(); 
        }
         
        public void BackgroundInit()
        {
            // RePaint comes first so that each helper's clear works on the fresh bitmap;
            // Invalidate then repaints the whole form.
            RePaint();
            mouseReportRate.clear();
            mouseButton.clear();
            mouseMove.clear();
            mouseCursor.clear();
            mouseWheel.clear();
            mouseDPI.clear();
            application.clear();
            this.Invalidate();
        }

        public void ShowBackgroundGrid() {
             
            // The pen's colour is replaced by the brush assigned to it, giving a gray line at
            // alpha 50 out of 255.
            Pen pen = new Pen(Color.Gray, 1);
            SolidBrush gridBrush = new SolidBrush(Color.FromArgb(50, Color.Gray));
            pen.Brush = gridBrush;
            pen.DashStyle = DashStyle.DashDot;

            const int gridWidth = 40;

            // Lines are spaced every 40 px starting at 40; the test lets one line fall past the
            // edge. For a width of 1374 the lines run from 40 to 1400, which is 35 lines.
            for (int i = gridWidth; i - gridWidth < this.Width; i += gridWidth) {
                backgroundGraphics.DrawLine(pen, i, 0, i, this.Height);
            }

            for (int i = gridWidth; i - gridWidth < this.Height; i += gridWidth)
            {
                backgroundGraphics.DrawLine(pen, 0, i, this.Width, i);
            }
            gridBrush.Dispose();
            pen.Dispose();
        }

        /*程序加载和运行*/
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Maximizing a window that has no border fills the screen; the size change raises
            // Resize, which lays the buttons out again.
            FormBorderStyle = FormBorderStyle.None; // 设置为无边框
            WindowState = FormWindowState.Maximized;  // 设置为全屏
            // The wheel handler is attached here rather than in the designer.
            MouseWheel += new MouseEventHandler(FormMain_MouseWheel);
            BackgroundInit(); 
            usbDeviceSet.UpdateDevices();
            application.Update();
        }

        ////////////////////////////////////////////////////////////
        //  USB device detect
        protected override void DefWndProc(ref Message message)
        {    
            // Every message that reaches default processing is offered to the horizontal-wheel and
            // USB checks before base handling.
            mouseWheel.FindHWheel(message);   
            usbDeviceSet.FindUsb(message);
            base.DefWndProc(ref message);
        }

        void FormMain_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive delta counts as a zoom in one direction. The wheel count uses integer
            // division by the standard notch of 120, so a delta of 240 gives 2 and a delta of 60
            // gives 0.
            appSetting.ZoomChange(e.Delta > 0);
            mouseWheel.CalcWheel(e.Delta / 120);
            mouseWheel.Show();
        }

        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {

            // The report rate is computed on every move, whether or not line drawing is enabled.
            mouseReportRate.CalcReportRate();
            mouseReportRate.Show();

            if (!FormSetting.isNoDrawLine) {
                mouseMove.Show(e.X, e.Y);
                mouseCursor.Show(e.X, e.Y);
            }

            // Only X is passed, because the DPI count measures horizontal travel.
            mouseDPI.Show(e.X);

            // Stopping and then starting again restarts the 500 ms idle countdown.
            reportRateTimer.Stop();
            reportRateTimer.Start();
        }

        private void pictureBox_wheel_MouseMove(object sender, MouseEventArgs e)
        {
            // The picture box's event carries coordinates relative to the box itself, so the
            // screen pointer is converted to form client coordinates and forwarded. Movement over
            // the wheel image therefore still counts.
            Point position = PointToClient(MousePosition);
            MouseEventArgs args = new MouseEventArgs(MouseButtons.None, 0, position.X, position.Y, e.Delta);
            FormMain_MouseMove(null, args);
        }

        private void FormMain_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until the first RePaint has created the bitmap.
            if (backgroudBitmap != null)
                e.Graphics.DrawImage(backgroudBitmap, 0, 0);
        }

        /// -------------------------------------------------------------------
        /// Summary:
        ///     Processes a command key.
        /// Parameters:
        ///   msg:
        ///     A System.Windows.Forms.Message, passed by reference, that represents the
        ///     Win32 message to process.
        ///
        ///   keyData:
        ///     One of the System.Windows.Forms.Keys values that represents the key to process.
        /// Returns:
        ///     true if the character was processed by the control; otherwise, false.

        // 设计器和ProcessCmdKey配合使用，比较标准。
        // KeyPreview为true，表示窗体上的键盘事件以窗体为优先
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Trap the Enter key
            if (keyData == Keys.Enter)
            {
                // Returning true marks Enter as handled, so it goes no further through the form's
                // key processing; the KeyUp still arrives.
                keyDownPending = true;
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                BackgroundInit();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Pairing starts only if this form saw the press and the pair button is enabled.
                // The flag is cleared either way.
                if (keyDownPending && application.wButton_Pair.Enabled)
                {
                    application.StartPair();
                }
                keyDownPending = false;
            }
            // Every key release is marked handled, not only Space and Enter.
            e.Handled = true;
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Resize can fire while InitializeComponent sets the size, before the constructor has
            // created application; the guard skips that call.
            if (application == null) return;// 当缩放窗口时，子内容随之缩放大小

            BackgroundInit();

            //中间控件随之移动  
            if (FormSetting.isFullScreen)
            {
                // In full screen both buttons sit on the bottom edge with an 8 px gap. With a
                // height of 651 and a button height of 39, the top of each button is at 612.
                wButton_setting.Location = new Point(0, this.Height - wButton_setting.Height);
                wButton_Engineer.Location = new Point(wButton_setting.Width + 8, this.Height - wButton_Engineer.Height);
            }
            else
            {
                wButton_setting.Visible = true;//不能隐藏了..
                wButton_setting.Location = new Point(10, 600);
                // The Engineer button is placed 18 px after the setting button's width, which
                // leaves an 8 px gap after the button at X 10.
                wButton_Engineer.Location = new Point(wButton_setting.Width + 18, 600);
            }
            mouseReportRate.UpdateLocation();
            // SetParent is called again so the DPI field is re-centred for the new size.
            mouseDPI.SetParent(this);
            application.Update();
        }

        void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            // The press is counted, and auto mode is switched on while any button is held.
            mouseButtonState |= (int)e.Button;
            mouseButton.Show(e.Button, true, true);
            //Dot
            FormSetting.autoMode = true;
            // The dot colour comes from the highest-priority held button in GetColor's order.
            mouseMove.SetColor(mouseButton.GetColor(mouseButtonState));
            if (mouseButton.CheckButtonState(mouseButtonState, MouseButtons.Left)
                && mouseButton.CheckButtonState(mouseButtonState, MouseButtons.Right)
                ) {
                clearBackgroud = true;
            }
        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            // For example, left and right held give Left|Right. Releasing left leaves Right, so
            // the mask stays above zero, auto mode stays on and the dot turns right's colour.
            mouseButtonState &= ~(int)e.Button;
            mouseButton.Show(e.Button, false, true);
            FormSetting.autoMode = FormSetting.checkBox_auto_state || (mouseButtonState > 0);
            //Dot
            mouseMove.SetColor(mouseButton.GetColor(mouseButtonState));
            if (mouseButtonState == 0 && clearBackgroud) {
                clearBackgroud = false; BackgroundInit();
            }
        }

        public void SetColor() {

            Color penColor, penColor2;               

            // White mode uses black text and blue for the report rate; dark mode uses white text
            // and gold.
            if (FormSetting.isWhiteColorMode) { 
                this.BackColor = Color.White;
                penColor = Color.Black;
                penColor2 = Color.Blue;                                       
            }
            else {
                this.BackColor = Color.Black;
                penColor = Color.White;
                penColor2 = Color.Gold;
            }

            mouseMove.SetDotPenColor(penColor);
            mouseButton.SetBackColor(BackColor);
            mouseCursor.SetForeColor(penColor);
            mouseCursor.SetBackColor(BackColor);
            mouseWheel.SetForeColor(penColor);
            mouseWheel.SetBackColor(BackColor);
            mouseReportRate.SetForeColor(penColor2);
            mouseReportRate.SetBackColor(BackColor);
        }

        private void wButton_Engineer_Click(object sender, EventArgs e)
        {
            // Opens application's factory form as a modal dialog.
            application.formFactory.ShowDialog();
        }

        private void wButton_setting_Click(object sender, EventArgs e)
        {
            appSetting.ShowDialog();
        }

        private void wButton_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void wButton_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void wButton_about_Click(object sender, EventArgs e)
        {
            var dlgAbout = new FormAbout();
            dlgAbout.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            dlgAbout.Dispose();
        }

    }
}
