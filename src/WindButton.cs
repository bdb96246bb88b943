using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindControls {
    /// <summary>
    /// 背景色和图片随鼠标变化的按钮：平时 Normal，鼠标在上面时 Move，按下时 Down。
    /// 颜色交给 FlatStyle.Flat 的 FlatAppearance 绘制，图片在鼠标事件中切换。
    /// </summary>
    public class WindButton : Button {

        Color normalColor;
        Image normalImage;
        Color borderColor = Color.Transparent;
        bool square = true;

        public Color NormalColor {
            get { return normalColor; }
            set { normalColor = value; BackColor = value; }
        }
        public Color MoveColor {
            get { return FlatAppearance.MouseOverBackColor; }
            set { FlatAppearance.MouseOverBackColor = value; }
        }
        public Color DownColor {
            get { return FlatAppearance.MouseDownBackColor; }
            set { FlatAppearance.MouseDownBackColor = value; }
        }
        public Image NormalImage {
            get { return normalImage; }
            set { normalImage = value; ShowImage(value); }
        }
        public Image MoveImage { get; set; }
        public Image DownImage { get; set; }

        /// <summary>
        /// 图片中这个颜色的像素显示为透明。
        /// </summary>
        public Color TransparentColor { get; set; }

        /// <summary>
        /// Transparent 表示没有边框（FlatAppearance.BorderColor 不接受 Transparent，所以自己画）。
        /// </summary>
        public Color BorderColor {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// false 时四个角是圆的。
        /// </summary>
        public bool Square {
            get { return square; }
            set { square = value; SetRegion(); }
        }

        void ShowImage(Image image) {
            image = image ?? normalImage;
            Bitmap bitmap = null;
            if (image != null) {
                bitmap = new Bitmap(image);
                bitmap.MakeTransparent(TransparentColor);
            }
            BackgroundImage = bitmap;
        }

        void SetRegion() {
            Region = square ? null : new Region(AlteDor.FormSetting.GetRoundedRectPath(ClientRectangle, Height / 2));
        }

        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            SetRegion();
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            ShowImage(MoveImage);
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            ShowImage(normalImage);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            ShowImage(DownImage);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            ShowImage(ClientRectangle.Contains(e.Location) ? MoveImage : normalImage);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (borderColor.A == 0) return;
            using (Pen pen = new Pen(borderColor)) {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
