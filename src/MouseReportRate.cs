using System.Diagnostics;
using System.Drawing;

namespace AlteDor {
    /// <summary>
    /// 回报率：一段连续移动中每秒收到的鼠标移动次数。
    /// </summary>
    public class MouseReportRate {
        const int SUPPER_WIDTH = 320;
        const int SUPPER_HEIGHT = 96;

        FormMain parent;

        // 平时在顶部 X/Y 坐标旁边；大字体时在窗口左边或右边
        BackgroundLabel normalLabel;
        BackgroundLabel supperLabel;

        Stopwatch stopwatch = new Stopwatch();
        int reportCount = 0;
        int reportRate = 0;

        public MouseReportRate() {
            normalLabel = new BackgroundLabel("0 Hz", new Font("微软雅黑", 16, FontStyle.Bold), Color.Blue, 340, 0, 160, 24);
            // 位置和大小在 UpdateLocation 中按窗口计算，之前为空，擦除时不会碰到别的内容
            supperLabel = new BackgroundLabel("0 Hz", new Font("微软雅黑", 48, FontStyle.Bold), Color.Blue, 0, 0, 0, 0);
        }

        BackgroundLabel CurrentLabel {
            get { return FormSetting.reportRateSupperFont ? supperLabel : normalLabel; }
        }

        public void SetParent(FormMain parent) {
            this.parent = parent;
            normalLabel.SetParent(parent);
            supperLabel.SetParent(parent);
        }

        public void SetForeColor(Color color) {
            normalLabel.SetForeColor(color);
            supperLabel.SetForeColor(color);
        }

        public void SetBackColor(Color color) {
            normalLabel.SetBackColor(color);
            supperLabel.SetBackColor(color);
        }

        /// <summary>
        /// 每次移动调用一次。第一次移动开始计时，之后的每次移动算一次回报。
        /// </summary>
        public void CalcReportRate() {
            if (!stopwatch.IsRunning) {
                reportCount = 0;
                stopwatch.Restart();
                return;
            }

            reportCount++;
            double seconds = stopwatch.Elapsed.TotalSeconds;
            if (seconds > 0) {
                reportRate = (int)(reportCount / seconds);
            }
        }

        public void Show() {
            CurrentLabel.SetText(reportRate.ToString() + " Hz");
        }

        /// <summary>
        /// 大字体按当前窗口大小放在左边或右边，先擦掉原来位置上的字。
        /// </summary>
        public void UpdateLocation() {
            if (parent == null) return;

            if (FormSetting.reportRateSupperFont) {
                SetVisable(false);
                int x = FormSetting.supperReportRateInLeft ? 0 : parent.ClientSize.Width - SUPPER_WIDTH;
                supperLabel.Rect = new Rectangle(x, (parent.ClientSize.Height - SUPPER_HEIGHT) / 2, SUPPER_WIDTH, SUPPER_HEIGHT);
            }
            Show();
        }

        /// <summary>
        /// false 擦掉当前位置上的字。
        /// </summary>
        public void SetVisable(bool visable) {
            if (visable) {
                Show();
            }
            else {
                CurrentLabel.SetText("");
            }
        }

        /// <summary>
        /// 结束这段移动：下一次移动重新计数，显示 0。
        /// </summary>
        public void clear() {
            stopwatch.Reset();
            reportRate = 0;
            Show();
        }
    }
}
