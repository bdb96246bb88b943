/*
 * Shows a borderless, draggable settings window with rounded corners, and writes its choices into
 * public static fields for other code to read. Most CheckedChanged handlers write one field, and
 * several also call into the owning FormMain's mouseReportRate, mouseWheel or window members.
 * Those handlers use parent without a null check, so SetParent must run before the user can change
 * them. Construction restores the stored language index into the combo box, which fires its
 * selection handler, and then translates the control texts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WindControls;

namespace AlteDor
{
    public class FormSetting : Form
    {
        /// <summary>
        /// The defaults match the designer's initial check states: wheelAnimation, isWhiteColorMode
        /// and isFullScreen are true because their boxes start checked, and lineMode is true
        /// because the draw-dot box starts unchecked.
        /// </summary>
        public static bool dpiMode = false;
        public static bool lineMode = true;
        public static bool autoMode = false;
        public static bool reportRateSupperFont = false;
        public static bool wheelAnimation = true;
        /// <summary>
        /// Always set together with autoMode from the same box, so the two never differ.
        /// </summary>
        public static bool checkBox_auto_state = false;
        /// <summary>
        /// ZoomChange keeps this in the range 0 to 16, and toggling the zoom box resets it to 1.
        /// </summary>
        public static int zoomStep = 0;
        public static bool zoomEnable = false;
        public static bool supperReportRateInLeft = true;
        public static bool isWhiteColorMode = true;

	    public static int LanguageId = 0;
        public static bool isNoDrawLine = false;
        public static bool isFullScreen=true;

        private FormMain parent;
        /// <summary>
        /// Cursor position in client coordinates at the last mouse-down; MouseMove measures drag
        /// offsets from it.
        /// </summary>
        private Point movePoint;
        private Pen menuPen = new Pen(Color.Black, 1);

        private System.ComponentModel.IContainer components = null;
        private CheckBox checkBox_font;
        private CheckBox checkBox_zoom;
        private CheckBox checkBox_auto;
        private CheckBox checkBox_draw_dot;
        private CheckBox checkBox_wheel_icon;
        private GroupBox groupBox1;
        private RadioButton rabutton_right;
        private RadioButton rabutton_left;
        private CheckBox checkBox_whiteBackColor;
        private WindButton wButton_exit;
        private Label label_language;
        private ComboBox comboBox_language;
        private CheckBox checkBox_noDrawLine;
        private CheckBox checkBox_fullScreen;

        /// <summary>
        /// InitializeComponent must run first because LoadLanguageId reads comboBox_language.Items.
        /// LoadMultiLanguage then runs after the language index is in place.
        /// </summary>
        public FormSetting()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
            LoadLanguageId();
            LoadMultiLanguage();
        }
        /// <summary>
        /// Each lookup uses a key made of form and control name and passes the control's current
        /// text as the second argument. Calling it again after Language.Update therefore refreshes
        /// these nine labels in place.
        /// </summary>
        public void LoadMultiLanguage()
        {
            this.checkBox_auto.Text = Language.GetString("FormSetting_checkBox_auto", this.checkBox_auto.Text);
            this.checkBox_draw_dot.Text = Language.GetString("FormSetting_checkBox_draw_dot", this.checkBox_draw_dot.Text);
            this.checkBox_font.Text = Language.GetString("FormSetting_checkBox_font", this.checkBox_font.Text);
	        this.checkBox_zoom.Text = Language.GetString("FormSetting_checkBox_zoom", this.checkBox_zoom.Text);
            this.checkBox_wheel_icon.Text = Language.GetString("FormSetting_checkBox_wheel_icon", this.checkBox_wheel_icon.Text);
            this.checkBox_whiteBackColor.Text = Language.GetString("FormSetting_checkBox_whiteBackColor", this.checkBox_whiteBackColor.Text);
            this.wButton_exit.Text = Language.GetString("FormSetting_wButton_exit",this.wButton_exit.Text);
            this.rabutton_left.Text = Language.GetString("FormSetting_rabutton_left", this.rabutton_left.Text);
            this.rabutton_right.Text = Language.GetString("FormSetting_rabutton_right", this.rabutton_right.Text);
        }
        public void SetParent(FormMain parent)
        {
            this.parent = parent;
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clips the window to a rounded rectangle of its current size. It runs on every paint, so
        /// the region follows size changes. The old region is disposed only after the new one is
        /// assigned, and the path is disposed once the Region has been built from it.
        /// </summary>
        public void SetWindowRegion(PaintEventArgs e)
        {
            GraphicsPath FormPath;
            Rectangle baseRect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(baseRect, 60);
            Region oldRegion = this.Region;
            this.Region = new Region(FormPath);
            FormPath.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
        }

        /// <summary>
        /// The radius argument is used as the arc square's side, so the corner curve's real radius
        /// is half of it. For this 1050x676 form with 60, the four 60x60 arc squares sit at (0,0),
        /// (990,0), (990,616) and (0,616), which gives 30-pixel corners. AddArc within one figure
        /// joins the arcs with straight edges.
        /// </summary>
        internal static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            //  左上角  
            path.AddArc(arcRect, 180, 90);
            // 右上角 
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            // 右下角 
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();
            return path;
        }
        private void FormSetting_Paint(object sender, PaintEventArgs e)
        {
            SetWindowRegion(e);
        }

        private void checkBox_auto_CheckedChanged(object sender, EventArgs e)
        {
            autoMode = checkBox_auto.Checked;
            checkBox_auto_state = checkBox_auto.Checked;
        }

        private void checkBox_draw_dot_CheckedChanged(object sender, EventArgs e)
        {
            lineMode = !checkBox_draw_dot.Checked;
        }

        private void checkBox_font_CheckedChanged(object sender, EventArgs e)
        {
            // The report-rate display is hidden while its font flag and position change, then
            // shown again, and the parent is repainted.
            parent.mouseReportRate.SetVisable(false);
            reportRateSupperFont = checkBox_font.Checked;
            // Neither side button starts checked. Checking left here fires
            // rabutton_left_CheckedChanged, which repositions the display itself, so the else
            // branch covers only the case where a side is already chosen.
            if(checkBox_font.Checked&&(!rabutton_left.Checked)&&(!rabutton_right.Checked))
            {
                rabutton_left.Checked = true;
            }
            else
            {
                parent.mouseReportRate.UpdateLocation();
            }
            parent.mouseReportRate.Show();
            parent.Invalidate();
        }
	    public void ZoomChange(bool add)
        {
            // Steps change only while zoom is enabled and stop at the bounds. At 16 another
            // increase leaves 16, and at 0 a decrease leaves 0.
            if(zoomEnable)
            {
                if (add)
                {
                    if (zoomStep < 16)
                    {
                        zoomStep++;
                    }
                }
                else
                {
                    if (zoomStep > 0)
                    {
                        zoomStep--;
                    }
                }
            }
        }
        private void checkBox_wheel_icon_CheckedChanged(object sender, EventArgs e)
        {
            wheelAnimation = checkBox_wheel_icon.Checked;
            parent.mouseWheel.SetWheelAnimationVisable(wheelAnimation);
        }

        private void checkBox_zoom_CheckedChanged(object sender, EventArgs e)
        {
            zoomEnable = checkBox_zoom.Checked;
            // The step is reset to 1 when the box is checked and also when it is unchecked.
            zoomStep = 1;
            parent.mouseWheel.Show();
        }

        private void rabutton_left_CheckedChanged(object sender, EventArgs e)
        {
            supperReportRateInLeft = true;
            parent.mouseReportRate.UpdateLocation();
        }

        private void rabutton_right_CheckedChanged(object sender, EventArgs e)
        {
            supperReportRateInLeft = false;
            parent.mouseReportRate.UpdateLocation();
        }

        private void checkBox_whiteBackColor_CheckedChanged(object sender, EventArgs e)
        {
            isWhiteColorMode = checkBox_whiteBackColor.Checked;
            // This is the only handler that tolerates a missing parent, and it then just stores
            // the flag.
            if(parent!=null)
            {
                parent.SetColor();
                parent.BackgroundInit();
            }
        }

        private void wButton_exit_Click(object sender, EventArgs e)
        {
            // Ending the dialog hides it without disposing, so the same instance and its control
            // states can be shown again. Hide() would not end it cleanly under Mono: the main
            // form's buttons stopped taking clicks afterwards.
            this.DialogResult = DialogResult.Cancel;
        }

        private void FormSetting_MouseDown(object sender, MouseEventArgs e)
        {
            movePoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Moves the window by the cursor's offset from the grab point. Grabbed at (100,20) with
        /// the cursor now at (110,25), the window shifts by (10,5), which brings the cursor back
        /// over the grab point.
        /// </summary>
        private void FormSetting_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Location = new Point(this.Location.X + e.X - movePoint.X, this.Location.Y + e.Y - movePoint.Y);
            }
        }

        /// <summary>
        /// The stored value is parsed only if it passes the hex check. Any index not below the item
        /// count (3 entries) falls back to 0, as does an unreadable value. Setting SelectedIndex
        /// fires comboBox_language_SelectedIndexChanged, because the index starts at -1.
        /// </summary>
        private void LoadLanguageId()
        {
            string LanguageStr = RegistryStorage.ReadLanguageId();
            if(StringHelper.IsHexString(LanguageStr))
            {
                int language_id = Convert.ToInt32(LanguageStr);
                if(language_id < comboBox_language.Items.Count)//防止用户编辑文件.
                {
                    comboBox_language.SelectedIndex = language_id;
                }
                else
                {
                    comboBox_language.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox_language.SelectedIndex = 0;
            }
        }

        private void comboBox_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that case is ignored.
            if (comboBox_language.SelectedIndex >= 0)
            {
                //更新静态数据.
                FormSetting.LanguageId = comboBox_language.SelectedIndex;
                //旧的数据读取.
                string str_new_language_ID = comboBox_language.SelectedIndex.ToString("X1");
                string str_Language_ID= RegistryStorage.ReadLanguageId();
                //if  相同处理.
                if(StringHelper.IsHexString(str_Language_ID))
                {
                    // During construction the restored index equals the stored one, so nothing is
                    // written or reloaded here; the constructor translates the texts afterwards.
                    if (!str_new_language_ID.Equals(str_Language_ID))
                    {
                        //写入新的.
                        RegistryStorage.SaveLanguageId(str_new_language_ID);
                        //更新文本数据.
                        Language.Update();
                        // Language.Update runs before both reloads, so they read the new
                        // language's strings.
                        LoadMultiLanguage();
                        if (parent!=null)
                        {
                            parent.LoadMultiLanguage();
                        }
                    }
                }
                else//异常处理.
                {
                    // A stored value that fails the hex check is overwritten with the current
                    // index, but the texts are not reloaded.
                    RegistryStorage.SaveLanguageId(str_new_language_ID);
                }
            }
        }

        private void checkBox_noDrawLine_CheckedChanged(object sender, EventArgs e)
        {
            isNoDrawLine = checkBox_noDrawLine.Checked;
        }

        private void checkBox_fullScreen_CheckedChanged(object sender, EventArgs e)
        {
            isFullScreen = checkBox_fullScreen.Checked;
            // Full screen makes the parent borderless and maximized. Leaving it restores a fixed
            // dialog frame and then applies normalSize. The size is set after WindowState becomes
            // Normal, so it applies to the restored window.
            if (isFullScreen)
            {
                parent.FormBorderStyle = FormBorderStyle.None;
                parent.WindowState = FormWindowState.Maximized;
            }
            else
            {
                parent.FormBorderStyle = FormBorderStyle.FixedDialog;
                parent.WindowState = FormWindowState.Normal;
                parent.Size = parent.normalSize;
            }
           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each initial Checked value is set before its CheckedChanged handler is attached. That
        /// keeps the handlers that use parent from firing during construction, before SetParent can
        /// have been called.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_font = new CheckBox();
            this.checkBox_zoom = new CheckBox();
            this.checkBox_auto = new CheckBox();
            this.checkBox_draw_dot = new CheckBox();
            this.checkBox_wheel_icon = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.rabutton_right = new RadioButton();
            this.rabutton_left = new RadioButton();
            this.checkBox_whiteBackColor = new CheckBox();
            this.label_language = new Label();
            this.wButton_exit = new WindButton();
            this.comboBox_language = new ComboBox();
            this.checkBox_noDrawLine = new CheckBox();
            this.checkBox_fullScreen = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_font
            // 
            this.checkBox_font.AutoSize = true;
            this.checkBox_font.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_font.Location = new Point(6, 21);
            this.checkBox_font.Name = "checkBox_font";
            this.checkBox_font.Size = new Size(284, 33);
            this.checkBox_font.TabIndex = 26;
            this.checkBox_font.Text = "Report Rate大字体";
            this.checkBox_font.UseVisualStyleBackColor = true;
            this.checkBox_font.CheckedChanged += new EventHandler(this.checkBox_font_CheckedChanged);
            // 
            // checkBox_zoom
            // 
            this.checkBox_zoom.AutoSize = true;
            this.checkBox_zoom.BackColor = Color.Transparent;
            this.checkBox_zoom.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_zoom.Location = new Point(74, 292);
            this.checkBox_zoom.Name = "checkBox_zoom";
            this.checkBox_zoom.Size = new Size(148, 33);
            this.checkBox_zoom.TabIndex = 25;
            this.checkBox_zoom.Text = "轨迹放大";
            this.checkBox_zoom.UseVisualStyleBackColor = false;
            this.checkBox_zoom.CheckedChanged += new EventHandler(this.checkBox_zoom_CheckedChanged);
            // 
            // checkBox_auto
            // 
            this.checkBox_auto.AutoSize = true;
            this.checkBox_auto.BackColor = Color.Transparent;
            this.checkBox_auto.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_auto.Location = new Point(74, 155);
            this.checkBox_auto.Name = "checkBox_auto";
            this.checkBox_auto.Size = new Size(148, 33);
            this.checkBox_auto.TabIndex = 24;
            this.checkBox_auto.TabStop = false;
            this.checkBox_auto.Text = "自动跟踪";
            this.checkBox_auto.UseVisualStyleBackColor = false;
            this.checkBox_auto.CheckedChanged += new EventHandler(this.checkBox_auto_CheckedChanged);
            // 
            // checkBox_draw_dot
            // 
            this.checkBox_draw_dot.AutoSize = true;
            this.checkBox_draw_dot.BackColor = Color.Transparent;
            this.checkBox_draw_dot.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_draw_dot.Location = new Point(74, 194);
            this.checkBox_draw_dot.Name = "checkBox_draw_dot";
            this.checkBox_draw_dot.Size = new Size(90, 33);
            this.checkBox_draw_dot.TabIndex = 23;
            this.checkBox_draw_dot.TabStop = false;
            this.checkBox_draw_dot.Text = "画点";
            this.checkBox_draw_dot.UseVisualStyleBackColor = false;
            this.checkBox_draw_dot.CheckedChanged += new EventHandler(this.checkBox_draw_dot_CheckedChanged);
            // 
            // checkBox_wheel_icon
            // 
            this.checkBox_wheel_icon.AutoSize = true;
            this.checkBox_wheel_icon.BackColor = Color.Transparent;
            this.checkBox_wheel_icon.Checked = true;
            this.checkBox_wheel_icon.CheckState = CheckState.Checked;
            this.checkBox_wheel_icon.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_wheel_icon.Location = new Point(74, 331);
            this.checkBox_wheel_icon.Name = "checkBox_wheel_icon";
            this.checkBox_wheel_icon.Size = new Size(148, 33);
            this.checkBox_wheel_icon.TabIndex = 28;
            this.checkBox_wheel_icon.Text = "滚轮动画";
            this.checkBox_wheel_icon.UseVisualStyleBackColor = false;
            this.checkBox_wheel_icon.CheckedChanged += new EventHandler(this.checkBox_wheel_icon_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.rabutton_right);
            this.groupBox1.Controls.Add(this.rabutton_left);
            this.groupBox1.Controls.Add(this.checkBox_font);
            this.groupBox1.Font = new Font("宋体", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new Point(68, 217);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(473, 60);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // rabutton_right
            // 
            this.rabutton_right.AutoSize = true;
            this.rabutton_right.Location = new Point(394, 23);
            this.rabutton_right.Name = "rabutton_right";
            this.rabutton_right.Size = new Size(49, 25);
            this.rabutton_right.TabIndex = 1;
            this.rabutton_right.TabStop = true;
            this.rabutton_right.Text = "右";
            this.rabutton_right.UseVisualStyleBackColor = true;
            this.rabutton_right.CheckedChanged += new EventHandler(this.rabutton_right_CheckedChanged);
            // 
            // rabutton_left
            // 
            this.rabutton_left.AutoSize = true;
            this.rabutton_left.Location = new Point(314, 23);
            this.rabutton_left.Name = "rabutton_left";
            this.rabutton_left.Size = new Size(49, 25);
            this.rabutton_left.TabIndex = 0;
            this.rabutton_left.TabStop = true;
            this.rabutton_left.Text = "左";
            this.rabutton_left.UseVisualStyleBackColor = true;
            this.rabutton_left.CheckedChanged += new EventHandler(this.rabutton_left_CheckedChanged);
            // 
            // checkBox_whiteBackColor
            // 
            this.checkBox_whiteBackColor.AutoSize = true;
            this.checkBox_whiteBackColor.BackColor = Color.Transparent;
            this.checkBox_whiteBackColor.Checked = true;
            this.checkBox_whiteBackColor.CheckState = CheckState.Checked;
            this.checkBox_whiteBackColor.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_whiteBackColor.Location = new Point(74, 370);
            this.checkBox_whiteBackColor.Name = "checkBox_whiteBackColor";
            this.checkBox_whiteBackColor.Size = new Size(90, 33);
            this.checkBox_whiteBackColor.TabIndex = 30;
            this.checkBox_whiteBackColor.Text = "白屏";
            this.checkBox_whiteBackColor.UseVisualStyleBackColor = false;
            this.checkBox_whiteBackColor.CheckedChanged += new EventHandler(this.checkBox_whiteBackColor_CheckedChanged);
            // 
            // label_language
            // 
            this.label_language.AutoSize = true;
            this.label_language.BackColor = Color.Transparent;
            this.label_language.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_language.Location = new Point(86, 419);
            this.label_language.Name = "label_language";
            this.label_language.Size = new Size(0, 29);
            this.label_language.TabIndex = 34;
            // 
            // wButton_exit
            // 
            this.wButton_exit.BackColor = Color.Turquoise;
            this.wButton_exit.BackgroundImageLayout = ImageLayout.Stretch;
            this.wButton_exit.BorderColor = Color.Transparent;
            this.wButton_exit.DownColor = Color.Tomato;
            this.wButton_exit.DownImage = null;
            this.wButton_exit.FlatAppearance.BorderSize = 0;
            this.wButton_exit.FlatStyle = FlatStyle.Flat;
            this.wButton_exit.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.wButton_exit.Location = new Point(938, 3);
            this.wButton_exit.MoveColor = Color.LightSeaGreen;
            this.wButton_exit.MoveImage = null;
            this.wButton_exit.Name = "wButton_exit";
            this.wButton_exit.NormalColor = Color.Turquoise;
            this.wButton_exit.NormalImage = null;
            this.wButton_exit.Size = new Size(107, 50);
            this.wButton_exit.Square = false;
            this.wButton_exit.TabIndex = 32;
            this.wButton_exit.Text = "退出";
            this.wButton_exit.TransparentColor = Color.FromArgb(255, 0, 255);
            this.wButton_exit.UseVisualStyleBackColor = false;
            this.wButton_exit.Click += new EventHandler(this.wButton_exit_Click);
            // 
            // comboBox_language
            // 
            this.comboBox_language.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_language.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_language.FormattingEnabled = true;
            this.comboBox_language.Items.AddRange(new object[] {
            "简体中文",
            "English",
            "俄文(Русский язык)"});
            this.comboBox_language.Location = new Point(74, 477);
            this.comboBox_language.Name = "comboBox_language";
            this.comboBox_language.Size = new Size(264, 28);
            this.comboBox_language.TabIndex = 35;
            this.comboBox_language.SelectedIndexChanged += new EventHandler(this.comboBox_language_SelectedIndexChanged);
            // 
            // checkBox_noDrawLine
            // 
            this.checkBox_noDrawLine.AutoSize = true;
            this.checkBox_noDrawLine.BackColor = Color.Transparent;
            this.checkBox_noDrawLine.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_noDrawLine.Location = new Point(74, 415);
            this.checkBox_noDrawLine.Name = "checkBox_noDrawLine";
            this.checkBox_noDrawLine.Size = new Size(119, 33);
            this.checkBox_noDrawLine.TabIndex = 36;
            this.checkBox_noDrawLine.Text = "不画线";
            this.checkBox_noDrawLine.UseVisualStyleBackColor = false;
            this.checkBox_noDrawLine.CheckedChanged += new EventHandler(this.checkBox_noDrawLine_CheckedChanged);
            // 
            // checkBox_fullScreen
            // 
            this.checkBox_fullScreen.AutoSize = true;
            this.checkBox_fullScreen.BackColor = Color.Transparent;
            this.checkBox_fullScreen.Checked = true;
            this.checkBox_fullScreen.CheckState = CheckState.Checked;
            this.checkBox_fullScreen.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_fullScreen.Location = new Point(615, 155);
            this.checkBox_fullScreen.Name = "checkBox_fullScreen";
            this.checkBox_fullScreen.Size = new Size(90, 33);
            this.checkBox_fullScreen.TabIndex = 37;
            this.checkBox_fullScreen.Text = "全屏";
            this.checkBox_fullScreen.UseVisualStyleBackColor = false;
            this.checkBox_fullScreen.CheckedChanged += new EventHandler(this.checkBox_fullScreen_CheckedChanged);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BackgroundImage = AlteDor.Properties.Resources.main_nr_new;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(1050, 676);
            this.Controls.Add(this.checkBox_fullScreen);
            this.Controls.Add(this.checkBox_noDrawLine);
            this.Controls.Add(this.comboBox_language);
            this.Controls.Add(this.label_language);
            this.Controls.Add(this.checkBox_draw_dot);
            this.Controls.Add(this.checkBox_whiteBackColor);
            this.Controls.Add(this.checkBox_wheel_icon);
            this.Controls.Add(this.checkBox_zoom);
            this.Controls.Add(this.checkBox_auto);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.wButton_exit);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "FormSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormSetting";
            this.TopMost = true;
            this.Load += new EventHandler(this.FormSetting_Load);
            this.Paint += new PaintEventHandler(this.FormSetting_Paint);
            this.MouseDown += new MouseEventHandler(this.FormSetting_MouseDown);
            this.MouseMove += new MouseEventHandler(this.FormSetting_MouseMove);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
