/*
 * Counts horizontal pointer travel in pixels while DPI mode is on, and draws the running total
 * large and centred on FormMain's background bitmap. FormMain_MouseMove supplies each X to Show.
 * When the pointer nears the right edge, Show moves the cursor to the left edge, and lockOneTime
 * makes the next event only reset the baseline, so the jump is not counted.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace AlteDor {
    public class MouseDPI {

        private FormMain parent;
        
        public int currentDPIValue;
        public int lastDPIValue;
        public const int DPI_VALUE_TEXT_LENGTH = 10;
        public int lastPostionX;
        /// <summary>
        /// When true, the next Show only records the position and clears the flag.
        /// </summary>
        bool lockOneTime = false;

        Font dpiFont = new Font("微软雅黑", 48, FontStyle.Bold);
        SolidBrush dpiBrush = new SolidBrush(Color.FromArgb(255, Color.Blue));
        public Rectangle textRect = new Rectangle(0, 0, 60, 96);
        public string lastDPIValueText = "";

        [DllImport("user32.dll")]
        static extern int SetCursorPos(int x, int y);

        public MouseDPI() {

        }

        public void clear() {
            currentDPIValue = lastDPIValue = 0;
            lastPostionX = 0;
        }

        public void SetParent(FormMain parent) {
            this.parent = parent;
            // Centres a field 10 digits of 60 px wide. For a 1374 x 651 form: X = (1374 - 600) / 2
            // = 387, Y = (651 - 96) / 2 = 277. FormMain hands the form again after each resize.
            textRect.X = (parent.Width - textRect.Width * DPI_VALUE_TEXT_LENGTH) / 2;
            textRect.Y = (parent.Height - textRect.Height) / 2;
        }

        public void Show(int moveX) {

            // When disabled, unparented or locked, the baseline still follows the pointer, so
            // switching the mode on later does not count earlier travel.
            if (parent == null || !FormSetting.dpiMode || lockOneTime)
            {
                lastPostionX = moveX; 
                lockOneTime = false;
                return; 
            }

            // For example, a baseline of 100 and a move to 130 add 30; moving left subtracts.
            currentDPIValue += moveX - lastPostionX;
            if (currentDPIValue != lastDPIValue || lastDPIValueText.Length == 0) {
                ShowDPIValue();
            }

            // For a width of 1374, crossing X 1274 sends the cursor to the left edge at
            // mid-height.
            if (moveX > parent.Width - 100) {
                SetLock(true);
                SetCursorPos(0, parent.Height / 2);
            }

            lastPostionX = moveX;
        }

        /// <summary>
        /// Erases the last text in the field (DPI_VALUE_TEXT_LENGTH digits of textRect.Width each)
        /// and draws the current count there.
        /// </summary>
        void ShowDPIValue() {
            Rectangle field = new Rectangle(textRect.X, textRect.Y, textRect.Width * DPI_VALUE_TEXT_LENGTH, textRect.Height);
            // The old text is erased only if something has been drawn since construction; the fill
            // uses the form's background brush over the full ten-digit field.
            if (lastDPIValueText.Length > 0) {
                parent.backgroundGraphics.FillRectangle(parent.backgroundBrush, field);
            }
            lastDPIValue = currentDPIValue;
            lastDPIValueText = currentDPIValue.ToString();
            parent.backgroundGraphics.DrawString(lastDPIValueText, dpiFont, dpiBrush, field);
            // Only the field is invalidated, so only that area is repainted.
            parent.Invalidate(field);
        }

        public void SetLock(bool locker) { lockOneTime = locker; }
    }   
}
