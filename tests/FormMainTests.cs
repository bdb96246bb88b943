/*
 * Drives the main window through a test form that feeds it mouse, wheel, key and window messages
 * and reads back its pixels, labels, controls and private fields, covering the button counts,
 * trail drawing, zoom, report rate, wheel, DPI, reset, settings, language, receiver, pairing,
 * about box, window buttons and log. Each test gets a fresh TestForm, because xUnit builds a new
 * class instance per test and calls Dispose afterwards. Some state sits in statics such as
 * FormSetting.zoomStep and FormSetting.dpiMode, in the registry and in the NO_RECEIVER environment
 * variable.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AlteDor.Tests {
    public class FormMainTests : IDisposable {
        const int WM_MOUSEWHEEL = 0x020A;
        const int WM_MOUSEHWHEEL = 0x020E;
        const int WM_DEVICECHANGE = 0x0219;

        /// <summary>
        /// Created per test instance, so no window outlives one test.
        /// </summary>
        TestForm form = new TestForm();

        public void Dispose() {
            // The receiver tests set NO_RECEIVER to "1"; clearing it here keeps a missing receiver
            // from carrying into later tests.
            Environment.SetEnvironmentVariable("NO_RECEIVER", null);
            form.Dispose();
        }

        /// <summary>
        /// Index order as the tests show it: left is 0, right is 2 and XButton2 is 4.
        /// </summary>
        int[] Counts(string name) { return TestForm.Field<int[]>(form.mouseButton, name); }
        int Number(object owner, string name) { return TestForm.Field<int>(owner, name); }
        string Text(object owner, string label) { return TestForm.Field<string>(TestForm.Field<BackgroundLabel>(owner, label), "text"); }
        void Check(string name, bool value) { form.Control<CheckBox>(form.Setting, name).Checked = value; }
        /// <summary>
        /// A one-pixel-high strip; Row(261, 320, 58) covers x 261 to 318 on y 320.
        /// </summary>
        static Rectangle Row(int x, int y, int width) { return new Rectangle(x, y, width, 1); }
        /// <summary>
        /// A 6 by 6 square from x-2 to x+3, so Dot(450, 350) spans x 448 to 453 and y 348 to 353.
        /// </summary>
        static Rectangle Dot(int x, int y) { return new Rectangle(x - 2, y - 2, 6, 6); }

        [Fact]
        public void Start_ShowsAScreenSizedBorderlessWhiteWindowWithGrid() {
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, form.Size);
            // between two grid rows: the column x 70 is plain, the grid column x 80 is not
            Assert.Equal(38, form.Count(Color.White, new Rectangle(70, 241, 1, 38)));
            // An upper bound of 37 means at least one cell of the x 80 strip is not white.
            Assert.InRange(form.Count(Color.White, new Rectangle(80, 241, 1, 38)), 0, 37);
        }

        [Fact]
        public void Buttons_CountPressAndReleaseAndLightTheLetter() {
            form.Down(MouseButtons.Right);
            Assert.Equal(new[] { 0, 0, 1, 0, 0 }, Counts("keyDownCount"));
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Counts("keyUpCount"));
            // Green must appear somewhere in the 64 by 72 box while the right button is held.
            Assert.True(form.Count(Color.Green, new Rectangle(248, 24, 64, 72)) > 0);

            form.Up(MouseButtons.Right);
            form.Down(MouseButtons.XButton2);
            form.Up(MouseButtons.XButton2);
            Assert.Equal(new[] { 0, 0, 1, 0, 1 }, Counts("keyUpCount"));
            Assert.Equal(0, form.Count(Color.Green, new Rectangle(248, 24, 64, 72)));
        }

        [Fact]
        public void Cursor_CoordinatesFollowThePointerOnlyWithNoButtonHeld() {
            form.MoveTo(123, 456);
            Assert.Equal("X: 123", Text(form.mouseCursor, "cursorXLabel"));
            Assert.Equal("Y: 456", Text(form.mouseCursor, "cursorYLabel"));

            form.Down(MouseButtons.Left);
            form.MoveTo(200, 300);
            Assert.Equal("X: 123", Text(form.mouseCursor, "cursorXLabel"));
        }

        [Fact]
        public void Trail_DrawsInTheHeldButtonsColourAndFollowsTheSettings() {
            form.MoveTo(200, 300);
            form.MoveTo(260, 300);
            // Moving with no button held must leave no trail.
            Assert.Equal(0, form.Count(Color.Blue, Row(200, 300, 60)));

            form.Down(MouseButtons.Middle);
            form.MoveTo(260, 320);
            form.MoveTo(320, 320);
            form.Up(MouseButtons.Middle);
            // Both ends are left out, so the 58 cells from 261 to 318 must all be blue, the middle
            // button's colour.
            Assert.Equal(58, form.Count(Color.Blue, Row(261, 320, 58)));
            // The vertical leg from y 300 to 320 at x 260, again without its ends: 18 cells.
            Assert.Equal(18, form.Count(Color.Blue, new Rectangle(260, 301, 1, 18)));

            // 画点: only the points, in the dot colour
            Check("checkBox_draw_dot", true);
            form.Down(MouseButtons.Left);
            form.MoveTo(410, 350);
            form.MoveTo(450, 350);
            form.Up(MouseButtons.Left);
            Assert.True(form.Count(Color.Black, Dot(450, 350)) > 0);
            // Black at the end dot but none between 420 and 440, and no red line underneath.
            Assert.Equal(0, form.Count(Color.Black, new Rectangle(420, 346, 20, 8)));
            Assert.Equal(0, form.Count(Color.Red, new Rectangle(410, 346, 40, 8)));

            // 自动跟踪 draws without a button; 不画线 draws nothing at all
            Check("checkBox_auto", true);
            form.MoveTo(510, 380);
            Assert.True(form.Count(Color.Black, Dot(510, 380)) > 0);
            Check("checkBox_noDrawLine", true);
            form.MoveTo(570, 380);
            Assert.Equal(0, form.Count(Color.Black, Dot(570, 380)));
        }

        [Fact]
        public void Zoom_SpreadsTheTrailByTheWheelStep() {
            form.Wheel(120);
            // Wheel turns leave the zoom step at 0 while zoom is unchecked.
            Assert.Equal(0, FormSetting.zoomStep);

            Check("checkBox_zoom", true);
            form.Wheel(120);
            form.Wheel(120);
            Assert.Equal("Zoom: 3", Text(form.mouseWheel, "zoomLabel"));

            form.MoveTo(500, 500);
            form.Down(MouseButtons.Left);
            form.MoveTo(510, 500);
            // The 10-pixel move from 500 to 510 must show red unbroken across x 501 to 528 and
            // none from 532, so the trail is drawn longer than the move.
            Assert.Equal(28, form.Count(Color.Red, Row(501, 500, 28)));
            Assert.Equal(0, form.Count(Color.Red, Row(532, 500, 10)));
        }

        [Fact]
        public void ReportRate_CountsMovesAndFallsToZeroWhenStill() {
            for (int i = 0; i < 20; i++) form.MoveTo(100 + i, 200);
            Assert.True(Number(form.mouseReportRate, "reportRate") > 0);

            // The rate only drops after time passes, so messages are pumped until it reads 0.
            TestForm.Pump(() => Number(form.mouseReportRate, "reportRate") == 0);
            Assert.Equal(0, Number(form.mouseReportRate, "reportRate"));
            Assert.Equal("0 Hz", Text(form.mouseReportRate, "normalLabel"));
            // the next move starts a new spell
            form.MoveTo(300, 200);
            // A single move after the rate fell to 0 must not lift it straight away.
            Assert.Equal(0, Number(form.mouseReportRate, "reportRate"));
        }

        [Fact]
        public void ReportRate_LargeFontStandsAtTheChosenEdge() {
            // Each test box is 320 by 96, centred on the client area's vertical middle, one at
            // each side edge.
            int middle = form.ClientSize.Height / 2;
            Rectangle left = new Rectangle(0, middle - 48, 320, 96);
            Rectangle right = new Rectangle(form.ClientSize.Width - 320, middle - 48, 320, 96);

            Check("checkBox_font", true);
            Assert.True(form.Count(Color.Blue, left) > 0);
            Assert.Equal(0, form.Count(Color.Blue, right));

            // Choosing the right edge must move the blue text off the left edge.
            form.Control<RadioButton>(form.Setting, "rabutton_right").Checked = true;
            Assert.Equal(0, form.Count(Color.Blue, left));
            Assert.True(form.Count(Color.Blue, right) > 0);
        }

        [Fact]
        public void Wheel_CountsEachDirectionAndMovesTheIcon() {
            PictureBox icon = TestForm.Field<PictureBox>(form, "pictureBox_wheel");
            // Windows carries one notch as 120, so 240 counts as two upward notches.
            form.Wheel(240);
            Assert.Equal("Up: 2", Text(form.mouseWheel, "upLabel"));
            int top = icon.Top;
            form.Wheel(-120);
            Assert.Equal("Down: 1", Text(form.mouseWheel, "downLabel"));
            // A downward notch must move the icon lower on screen.
            Assert.True(icon.Top > top);
            Assert.True(icon.Visible);

            // Shifting by 16 puts the delta in the high word, where Windows carries wheel deltas;
            // -240 counts two left and 120 one right.
            form.Send(WM_MOUSEHWHEEL, -240L << 16);
            form.Send(WM_MOUSEHWHEEL, 120L << 16);
            // A vertical message with a positive delta adds no horizontal count, and the up count
            // stays 2.
            form.Send(WM_MOUSEWHEEL, 120L << 16);
            Assert.Equal("Left: 2", Text(form.mouseWheel, "leftLabel"));
            Assert.Equal("Right: 1", Text(form.mouseWheel, "rightLabel"));
            Assert.Equal("Up: 2", Text(form.mouseWheel, "upLabel"));

            Check("checkBox_wheel_icon", false);
            Assert.False(icon.Visible);
        }

        [Fact]
        public void Dpi_CountsTravelWhileEngineeringModeHasItOn() {
            form.MoveTo(300, 400);
            form.MoveTo(350, 400);
            // With DPI mode off, a 50-pixel move must not change the value.
            Assert.Equal(0, form.mouseDPI.currentDPIValue);

            // ClickModal runs the callback against the modal dialog that the button opens; the
            // dialog's exit button closes it.
            TestForm.ClickModal(form.Control<Button>(form, "wButton_Engineer"), dialog => {
                form.Control<CheckBox>(dialog, "checkBox_dpi").Checked = true;
                form.Control<Button>(dialog, "wButton_exit").PerformClick();
            });
            Assert.True(FormSetting.dpiMode);
            // A move to the current position brings no travel, so start is a stable base.
            form.MoveTo(350, 400);
            int start = form.mouseDPI.currentDPIValue;
            form.MoveTo(420, 400);
            form.MoveTo(400, 400);
            // 350 to 420 is +70 and 420 to 400 is -20, so the expected +50 is net displacement,
            // not the 90 pixels of total travel.
            Assert.Equal(start + 50, form.mouseDPI.currentDPIValue);
            Assert.True(form.Count(Color.Blue, form.mouseDPI.textRect) > 0);

            // Space clears the DPI count back to 0.
            form.Key(Keys.Space);
            Assert.Equal(0, form.mouseDPI.currentDPIValue);
        }

        [Fact]
        public void Reset_BySpaceOrByLeftAndRightReleasedTogether() {
            form.Down(MouseButtons.Left);
            form.Up(MouseButtons.Left);
            form.Key(Keys.Space);
            // Space after a full left click must clear the press counts.
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Counts("keyDownCount"));

            form.Down(MouseButtons.Left);
            form.MoveTo(600, 200);
            form.MoveTo(700, 200);
            form.Down(MouseButtons.Right);
            form.Up(MouseButtons.Left);
            // Left released while right is still held counts as a normal release first.
            Assert.Equal(1, Counts("keyUpCount")[0]);
            form.Up(MouseButtons.Right);
            // Releasing right after both were held together clears every release count and erases
            // the trail drawn from 600 to 700.
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Counts("keyUpCount"));
            Assert.Equal(0, form.Count(Color.Red, Row(600, 200, 100)));
        }

        [Fact]
        public void Settings_OpensFromItsButtonAndExitEndsIt() {
            TestForm.ClickModal(form.Control<Button>(form, "wButton_setting"),
                dialog => form.Control<Button>(dialog, "wButton_exit").PerformClick());
            // The exit button must hide the shared settings dialog.
            Assert.False(form.Setting.Visible);
        }

        [Fact]
        public void ColourMode_WhiteOffTurnsTheBackgroundBlack() {
            Check("checkBox_whiteBackColor", false);
            Assert.Equal(Color.Black.ToArgb(), form.BackColor.ToArgb());
            // The same x 70 strip that was all white at start is now all black.
            Assert.Equal(38, form.Count(Color.Black, new Rectangle(70, 241, 1, 38)));
        }

        [Fact]
        public void FullScreen_OffGivesAFramedWindowWithTheButtonsReplaced() {
            Check("checkBox_fullScreen", false);
            Assert.Equal(FormBorderStyle.FixedDialog, form.FormBorderStyle);
            // Leaving full screen gives the framed style and normalSize.
            Assert.Equal(form.normalSize, form.Size);
            Button engineer = form.Control<Button>(form, "wButton_Engineer");
            Assert.Equal(new Point(10, 600), form.Control<Button>(form, "wButton_setting").Location);
            // Pair sits 8 pixels right of the engineering button on the same y 600 row as the
            // settings button.
            Assert.Equal(new Point(engineer.Right + 8, 600), form.application.wButton_Pair.Location);
        }

        [Fact]
        public void Language_ChoiceChangesTheTextsAndIsRestoredAtTheNextStart() {
            // The stored language is saved so the finally block can put it back whatever the
            // asserts do.
            string stored = RegistryStorage.ReadLanguageId();
            try {
                form.Control<ComboBox>(form.Setting, "comboBox_language").SelectedIndex = 1;
                Assert.Equal("Settings", form.Control<Button>(form, "wButton_setting").Text);
                Assert.Equal("Pair", form.application.wButton_Pair.Text);

                // A new settings form reads the stored choice, which shows that index 1 was saved
                // when picked.
                FormSetting next = new FormSetting();
                Assert.Equal(1, form.Control<ComboBox>(next, "comboBox_language").SelectedIndex);
                Assert.Equal("Auto track", form.Control<CheckBox>(next, "checkBox_auto").Text);

                form.Control<ComboBox>(form.Setting, "comboBox_language").SelectedIndex = 2;
                // Going via index 2 shows the switch back to index 0 works from any other choice.
                form.Control<ComboBox>(form.Setting, "comboBox_language").SelectedIndex = 0;
                Assert.Equal("设置", form.Control<Button>(form, "wButton_setting").Text);
                Assert.Equal("自动跟踪", form.Control<CheckBox>(form.Setting, "checkBox_auto").Text);
            }
            finally {
                RegistryStorage.SaveLanguageId(stored);
                // Constructing a settings form and updating Language reapplies the restored
                // language for later tests.
                new FormSetting().Dispose();
                Language.Update();
            }
        }

        [Fact]
        public void Receiver_DetectedAtStartAndOnDeviceChange() {
            Assert.True(form.application.wButton_Pair.Enabled);

            Environment.SetEnvironmentVariable("NO_RECEIVER", "1");
            // An ordinary message must not re-check the receiver; only WM_DEVICECHANGE does.
            form.Send(WM_MOUSEWHEEL, 0);
            Assert.True(form.application.wButton_Pair.Enabled);
            form.Send(WM_DEVICECHANGE, 0);
            Assert.False(form.application.wButton_Pair.Enabled);
            // With no receiver, Pair is disabled and the status shows the no-receiver text.
            Assert.Equal(Language.GetString("GamingPro2635_NoReceiver", null), Text(form.application, "statusLabel"));
        }

        [Fact]
        public void Pairing_EnterPairsOnlyWithTheReceiver() {
            form.Key(Keys.Enter);
            // Enter pairs when a receiver is present.
            Assert.Equal(Language.GetString("GamingPro2635_Paired", null), Text(form.application, "statusLabel"));

            Environment.SetEnvironmentVariable("NO_RECEIVER", "1");
            form.Send(WM_DEVICECHANGE, 0);
            form.Key(Keys.Enter);
            Assert.Equal(Language.GetString("GamingPro2635_NoReceiver", null), Text(form.application, "statusLabel"));

            // the receiver is found but stops answering: the pair fails
            Environment.SetEnvironmentVariable("NO_RECEIVER", null);
            // The receiver is detected first with the variable cleared; setting it again
            // afterwards makes the pair attempt itself fail.
            form.Send(WM_DEVICECHANGE, 0);
            Environment.SetEnvironmentVariable("NO_RECEIVER", "1");
            form.application.wButton_Pair.PerformClick();
            Assert.Equal(Language.GetString("GamingPro2635_PairFailed", null), Text(form.application, "statusLabel"));
        }

        [Fact]
        public void About_ShowsTheNameAndVersion() {
            string text = null;
            // The label text is captured and the dialog closed inside the callback, since the
            // modal call returns only once it closes.
            TestForm.ClickModal(form.Control<Button>(form, "wButton_about"), dialog => { text = dialog.Controls["label_name"].Text; dialog.Close(); });
            Assert.Contains("MouseTester", text);
            Assert.Contains("1.0.0", text);
        }

        [Fact]
        public void WindowButtons_MinimiseAndClose() {
            form.Control<Button>(form, "wButton_Min").PerformClick();
            // Minimising is not immediate, so messages are pumped until the state changes.
            TestForm.Pump(() => form.WindowState == FormWindowState.Minimized);
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
            form.Control<Button>(form, "wButton_Close").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Log_HasTheStartAndTheUnhandledError() {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MouseTester.log");
            Assert.Contains("start", File.ReadAllText(log));
            // A GUID makes the message unique, so a match cannot come from an earlier run's log.
            string error = "test error " + Guid.NewGuid();
            // Raises the Windows Forms thread-exception event; the assertion requires the message
            // to reach the log file.
            Application.OnThreadException(new InvalidOperationException(error));
            Assert.Contains(error, File.ReadAllText(log));
        }
    }
}
