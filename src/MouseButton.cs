/*
 * Shows a large letter and a pair of press and release counters for each of five mouse buttons, as
 * BackgroundLabel objects on the parent form. The arrays are indexed by the *_BUTTON_ID constants,
 * and GetButtonsId maps one MouseButtons flag to an index. FormMain calls Show on each button down
 * and up, and clear when the surface is reset. It also passes its bit mask to CheckButtonState and
 * GetColor to choose the dot colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlteDor {
    public class MouseButton {

        public const int LEFT_BUTTON_ID     = 0;
        public const int MIDDLE_BUTTON_ID   = 1; 
        public const int RIGHT_BUTTON_ID    = 2;
        public const int XBUTTON1_BUTTON_ID = 3;
        public const int XBUTTON2_BUTTON_ID = 4;
                
        const int BUTTON_COUNT      = 5;
        const int BUTTON_START_X    =  0;
        const int BUTTON_START_Y    = 24;
        
        FormMain parent;

        BackgroundLabel[] ButtonLabel = new BackgroundLabel[BUTTON_COUNT];
        BackgroundLabel[] downCountLabel = new BackgroundLabel[BUTTON_COUNT];
        BackgroundLabel[] upCountLabel = new BackgroundLabel[BUTTON_COUNT];

        //按键展示
        Color[] foreColor = new Color[] { Color.Red, Color.Blue, Color.Green, Color.Fuchsia, Color.DarkMagenta };
        /// <summary>
        /// A released letter is gray at alpha 100 of 255; a pressed letter takes its entry from
        /// foreColor, which has one colour per index.
        /// </summary>
        Color releaseForeColor = Color.FromArgb(100, Color.Gray);
        Font buttonFont = new Font("微软雅黑", 48, FontStyle.Bold);
               
        //统计数量
        Font keyCountFont = new Font("微软雅黑", 16); 
        int[] keyDownCount = new int[BUTTON_COUNT];
        int[] keyUpCount = new int[BUTTON_COUNT];


        public MouseButton()
        {
            // The five letters share Y 24 and a height of 72, and their X positions and widths are
            // fixed by hand.
            ButtonLabel[LEFT_BUTTON_ID] = new BackgroundLabel("L", buttonFont, releaseForeColor, BUTTON_START_X + 0, BUTTON_START_Y, 56, 72);
            ButtonLabel[MIDDLE_BUTTON_ID] = new BackgroundLabel("M", buttonFont, releaseForeColor, BUTTON_START_X + 108, BUTTON_START_Y, 84, 72);
            ButtonLabel[RIGHT_BUTTON_ID] = new BackgroundLabel("R", buttonFont, releaseForeColor, BUTTON_START_X + 248, BUTTON_START_Y, 64, 72);
            ButtonLabel[XBUTTON1_BUTTON_ID] = new BackgroundLabel("4", buttonFont, releaseForeColor, BUTTON_START_X + 368, BUTTON_START_Y, 56, 72);
            ButtonLabel[XBUTTON2_BUTTON_ID] = new BackgroundLabel("5", buttonFont, releaseForeColor, BUTTON_START_X + 488, BUTTON_START_Y, 56, 72);

            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                // Counters sit just right of their letter: presses at Y 40, releases at Y 68. For
                // example, the left letter at X 0 with width 56 puts its counters at X 56.
                downCountLabel[i] = new BackgroundLabel("0", keyCountFont, foreColor[i], ButtonLabel[i].Rect.X + ButtonLabel[i].Rect.Width, ButtonLabel[i].Rect.Y + 16, 64, 32);
                upCountLabel[i] = new BackgroundLabel("0", keyCountFont, foreColor[i], ButtonLabel[i].Rect.X + ButtonLabel[i].Rect.Width, ButtonLabel[i].Rect.Y + 44, 64, 32);
            }
        }
        public void SetBackColor(Color color) {
            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                ButtonLabel[i].SetBackColor(color);
                downCountLabel[i].SetBackColor(color);
                upCountLabel[i].SetBackColor(color);
            }
        }
        public void SetParent(FormMain parent) { 
            this.parent = parent;
            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                ButtonLabel[i].SetParent(parent);
                downCountLabel[i].SetParent(parent);
                upCountLabel[i].SetParent(parent);
            }
        }

        /// <summary>
        /// Any value that is not exactly one of the five flags, such as None or a combination,
        /// keeps the default left index.
        /// </summary>
        static public int GetButtonsId(MouseButtons mouseButtons)
        {
            int id = LEFT_BUTTON_ID;
            switch (mouseButtons)
            {
                case MouseButtons.Left: id = LEFT_BUTTON_ID; break;
                case MouseButtons.Middle: id = MIDDLE_BUTTON_ID; break;
                case MouseButtons.Right: id = RIGHT_BUTTON_ID; break;
                case MouseButtons.XButton1: id = XBUTTON1_BUTTON_ID; break;
                case MouseButtons.XButton2: id = XBUTTON2_BUTTON_ID; break;
                default: break;
            }
            return id;
        }
        /// <summary>
        /// Zeroes both counts, redraws each letter in its current colour and resets the counters to
        /// "0".
        /// </summary>
        public void clear() {

            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                keyDownCount[i] = 0;
                keyUpCount[i] = 0;
                ButtonLabel[i].Show();
                downCountLabel[i].SetText("0");
                upCountLabel[i].SetText("0");
            }
        }
        public void Show(MouseButtons mouseButtons, bool keyDown, bool keyAdd) {

            // Nothing is drawn before SetParent has supplied the form.
            if (parent == null) return;

            int id = GetButtonsId(mouseButtons);
            if (keyAdd)
            {
                // The count is incremented before formatting, so the first press shows "1".
                if (keyDown)
                    downCountLabel[id].SetText((++keyDownCount[id]).ToString());
                else
                    upCountLabel[id].SetText((++keyUpCount[id]).ToString());
            }

            ButtonLabel[id].SetForeColor(keyDown ? foreColor[id] : releaseForeColor);
            ButtonLabel[id].Show();
        }

        /// <summary>
        /// True only if every bit of mouseButtons is present in the mask; with a combined flag
        /// value, all of its buttons must be held.
        /// </summary>
        public bool CheckButtonState(int mouseButtonState, MouseButtons mouseButtons) {
            return (mouseButtonState & (int)(mouseButtons)) == (int)mouseButtons;
        }

        /// <summary>
        /// Checks buttons in the order left, middle, right, XButton1, XButton2 and returns the
        /// first held button's colour. With no button held it returns left's colour.
        /// </summary>
        public Color GetColor(int mouseButtonState) {

            Color color = foreColor[LEFT_BUTTON_ID];
            if (CheckButtonState(mouseButtonState, MouseButtons.Left)) { color = foreColor[LEFT_BUTTON_ID]; }
            else if (CheckButtonState(mouseButtonState, MouseButtons.Middle)) { color = foreColor[MIDDLE_BUTTON_ID]; }
            else if (CheckButtonState(mouseButtonState, MouseButtons.Right)) { color = foreColor[RIGHT_BUTTON_ID]; }
            else if (CheckButtonState(mouseButtonState, MouseButtons.XButton1)) { color = foreColor[XBUTTON1_BUTTON_ID]; }
            else if (CheckButtonState(mouseButtonState, MouseButtons.XButton2)) { color = foreColor[XBUTTON2_BUTTON_ID]; }

            return color;
        }
    }

}
