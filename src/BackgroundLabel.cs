using System.Drawing;

namespace AlteDor {
    /// <summary>
    /// 画在 FormMain 背景位图上的文字，不是控件：通过 backgroundGraphics 绘制，再让父窗体刷新 Rect。
    /// </summary>
    public class BackgroundLabel {

        FormMain parent;
        public Rectangle Rect;

        string text = "";
        Font font = SystemFonts.DefaultFont;
        Color foreColor = Color.Black;
        Color backColor = Color.White;

        public BackgroundLabel(string text, Font font, Color foreColor, int x, int y, int width, int height) {
            this.text = text;
            this.font = font;
            this.foreColor = foreColor;
            Rect = new Rectangle(x, y, width, height);
        }

        public void SetParent(FormMain parent) { this.parent = parent; }

        public void SetBackColor(Color color) { backColor = color; }

        public void SetForeColor(Color color) { foreColor = color; }

        public void SetText(string text) {
            this.text = text;
            Show();
        }

        /// <summary>
        /// 背景位图还没建立时（FormMain 构造函数中调用 SetColor）什么也不画。
        /// </summary>
        public void Show() {
            if (parent == null || parent.backgroundGraphics == null) return;

            using (SolidBrush backBrush = new SolidBrush(backColor))
            using (SolidBrush foreBrush = new SolidBrush(foreColor)) {
                parent.backgroundGraphics.FillRectangle(backBrush, Rect);
                parent.backgroundGraphics.DrawString(text, font, foreBrush, Rect);
            }
            parent.Invalidate(Rect);
        }
    }
}
