/*
 * Shows the pointer's client X and Y in two translucent labels at the top of the form. They update
 * on movement only while auto mode is off and no button is held.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlteDor {
    public class MouseCursor {
        FormMain parent;

        BackgroundLabel cursorXLabel;
        BackgroundLabel cursorYLabel;


        public MouseCursor() {
            Font cursorFont = new Font("微软雅黑", 16, FontStyle.Bold);
            Color foreColor = Color.FromArgb(100, Color.Black);
            cursorXLabel = new BackgroundLabel("0", cursorFont, foreColor, 140, 0, 100, 24);
            cursorYLabel = new BackgroundLabel("0", cursorFont, foreColor, 240, 0, 100, 24);
        }

        public void SetParent(FormMain parent) { 
            this.parent = parent; 
            cursorXLabel.SetParent(parent);
            cursorYLabel.SetParent(parent);
        }
        public void clear() {
            if (parent == null) return;

            // Reads the pointer's current position, converted to client coordinates, so the labels
            // update without waiting for a move; Show's auto-mode check still applies.
            Point p = parent.PointToClient(Control.MousePosition);
            Show(p.X, p.Y);
        }

        public void Show(int cursorX, int cursorY) {

            if (FormSetting.autoMode || parent == null) return;
            
            // While a button is held, the last coordinates stay on screen.
            if (parent.mouseButtonState == 0) {
                cursorXLabel.SetText("X: " + cursorX.ToString());
                cursorYLabel.SetText("Y: " + cursorY.ToString());
            }
        }

        public void SetForeColor(Color color) {
            // Alpha 100 of 255 keeps the coordinate text faint whatever colour is passed in.
            Color c = System.Drawing.Color.FromArgb(100, color);
            cursorXLabel.SetForeColor(c);
            cursorYLabel.SetForeColor(c);
        }

        public void SetBackColor(System.Drawing.Color color)
        {
            cursorXLabel.SetBackColor(color);
            cursorYLabel.SetBackColor(color);
        }
    }
    
   
}
