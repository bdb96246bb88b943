using System.Drawing;
using System.Windows.Forms;

namespace AlteDor {
    /// <summary>
    /// 滚轮：上下滚动和左右（WM_MOUSEHWHEEL）的格数，滚轮图标显示最后一格的方向。
    /// </summary>
    public class MouseWheel {
        const int WM_MOUSEHWHEEL = 0x020E;
        const int WHEEL_DELTA = 120;
        // 图标离开原位的像素
        const int ICON_SHIFT = 4;

        FormMain parent;
        PictureBox pictureBox;
        Point iconLocation = new Point(620, 46);
        Point iconShift = Point.Empty;

        BackgroundLabel upLabel;
        BackgroundLabel downLabel;
        BackgroundLabel leftLabel;
        BackgroundLabel rightLabel;
        BackgroundLabel zoomLabel;

        int upCount = 0;
        int downCount = 0;
        int leftCount = 0;
        int rightCount = 0;

        public MouseWheel() {
            Font wheelFont = new Font("微软雅黑", 16);
            upLabel = new BackgroundLabel("", wheelFont, Color.Black, 660, 40, 120, 32);
            downLabel = new BackgroundLabel("", wheelFont, Color.Black, 660, 68, 120, 32);
            leftLabel = new BackgroundLabel("", wheelFont, Color.Black, 780, 40, 120, 32);
            rightLabel = new BackgroundLabel("", wheelFont, Color.Black, 780, 68, 120, 32);
            zoomLabel = new BackgroundLabel("", wheelFont, Color.Black, 900, 40, 120, 32);
        }

        BackgroundLabel[] Labels {
            get { return new BackgroundLabel[] { upLabel, downLabel, leftLabel, rightLabel, zoomLabel }; }
        }

        public void SetPictureBox(PictureBox pictureBox) {
            this.pictureBox = pictureBox;
            pictureBox.Location = iconLocation;
        }

        public void SetParent(FormMain parent) {
            this.parent = parent;
            foreach (BackgroundLabel label in Labels) label.SetParent(parent);
        }

        public void SetForeColor(Color color) {
            foreach (BackgroundLabel label in Labels) label.SetForeColor(color);
        }

        public void SetBackColor(Color color) {
            foreach (BackgroundLabel label in Labels) label.SetBackColor(color);
        }

        /// <summary>
        /// 正数是向上的格数，负数是向下的格数。
        /// </summary>
        public void CalcWheel(int notches) {
            if (notches > 0) {
                upCount += notches;
                iconShift = new Point(0, -ICON_SHIFT);
            }
            else if (notches < 0) {
                downCount -= notches;
                iconShift = new Point(0, ICON_SHIFT);
            }
        }

        /// <summary>
        /// 只处理 WM_MOUSEHWHEEL：WParam 高位字（有符号）是横向滚动量，正数向右。
        /// </summary>
        public void FindHWheel(Message message) {
            if (message.Msg != WM_MOUSEHWHEEL) return;

            int notches = (short)((message.WParam.ToInt64() >> 16) & 0xFFFF) / WHEEL_DELTA;
            if (notches > 0) {
                rightCount += notches;
                iconShift = new Point(ICON_SHIFT, 0);
            }
            else if (notches < 0) {
                leftCount -= notches;
                iconShift = new Point(-ICON_SHIFT, 0);
            }
            Show();
        }

        public void Show() {
            upLabel.SetText("Up: " + upCount);
            downLabel.SetText("Down: " + downCount);
            leftLabel.SetText("Left: " + leftCount);
            rightLabel.SetText("Right: " + rightCount);
            zoomLabel.SetText(FormSetting.zoomEnable ? "Zoom: " + FormSetting.zoomStep : "");

            pictureBox.Location = new Point(iconLocation.X + iconShift.X, iconLocation.Y + iconShift.Y);
            pictureBox.Visible = FormSetting.wheelAnimation;
        }

        public void SetWheelAnimationVisable(bool visable) {
            pictureBox.Visible = visable;
        }

        public void clear() {
            upCount = downCount = leftCount = rightCount = 0;
            iconShift = Point.Empty;
            Show();
        }
    }
}
