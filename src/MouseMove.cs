using System;
using System.Drawing;

namespace AlteDor {
    /// <summary>
    /// 移动轨迹：按住按键（或勾选自动跟踪）时画线或画点，轨迹放大时以起点为中心放大 zoomStep 倍。
    /// </summary>
    public class MouseMove {
        const int DOT_SIZE = 2;

        FormMain parent;

        Pen linePen = new Pen(Color.Red, 2);
        SolidBrush dotBrush = new SolidBrush(Color.Black);

        bool hasLastPoint = false;
        Point lastPoint;
        Point startPoint;

        public void SetParent(FormMain parent) { this.parent = parent; }

        public void SetColor(Color color) { linePen.Color = color; }

        public void SetDotPenColor(Color color) { dotBrush.Color = color; }

        public void clear() { hasLastPoint = false; }

        public void Show(int x, int y) {

            Point point = new Point(x, y);
            // 不画的时候只记住位置，下一段轨迹从这里开始，不会连到很久以前的点
            if (!hasLastPoint || !FormSetting.autoMode) {
                startPoint = lastPoint = point;
                hasLastPoint = true;
            }
            if (!FormSetting.autoMode || parent == null || parent.backgroundGraphics == null) return;

            Point from = Zoom(lastPoint);
            Point to = Zoom(point);
            Rectangle changed;
            if (FormSetting.lineMode) {
                parent.backgroundGraphics.DrawLine(linePen, from, to);
                changed = Rectangle.FromLTRB(Math.Min(from.X, to.X), Math.Min(from.Y, to.Y), Math.Max(from.X, to.X), Math.Max(from.Y, to.Y));
            }
            else {
                changed = new Rectangle(to.X, to.Y, DOT_SIZE, DOT_SIZE);
                parent.backgroundGraphics.FillRectangle(dotBrush, changed);
            }
            changed.Inflate(DOT_SIZE, DOT_SIZE);
            parent.Invalidate(changed);
            lastPoint = point;
        }

        Point Zoom(Point point) {
            if (!FormSetting.zoomEnable) return point;

            return new Point(startPoint.X + (point.X - startPoint.X) * FormSetting.zoomStep,
                             startPoint.Y + (point.Y - startPoint.Y) * FormSetting.zoomStep);
        }
    }
}
