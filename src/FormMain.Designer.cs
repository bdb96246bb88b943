using WindControls;

namespace AlteDor {
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.pictureBox_wheel = new System.Windows.Forms.PictureBox();
            this.wButton_about = new WindButton();
            this.wButton_Min = new WindButton();
            this.wButton_Close = new WindButton();
            this.wButton_setting = new WindButton();
            this.wButton_Engineer = new WindButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_wheel)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_wheel
            // 
            this.pictureBox_wheel.BackgroundImage = global::AlteDor.Properties.Resources.wheel;
            this.pictureBox_wheel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_wheel.Location = new System.Drawing.Point(663, 261);
            this.pictureBox_wheel.Name = "pictureBox_wheel";
            this.pictureBox_wheel.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_wheel.TabIndex = 24;
            this.pictureBox_wheel.TabStop = false;
            this.pictureBox_wheel.Visible = false;
            this.pictureBox_wheel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_wheel_MouseMove);
            // 
            // wButton_about
            // 
            this.wButton_about.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_about.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_about.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_about.DownColor = System.Drawing.Color.Tomato;
            this.wButton_about.DownImage = null;
            this.wButton_about.FlatAppearance.BorderSize = 0;
            this.wButton_about.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_about.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.wButton_about.Location = new System.Drawing.Point(94, 2);
            this.wButton_about.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_about.MoveImage = null;
            this.wButton_about.Name = "wButton_about";
            this.wButton_about.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_about.NormalImage = null;
            this.wButton_about.Size = new System.Drawing.Size(39, 24);
            this.wButton_about.Square = true;
            this.wButton_about.TabIndex = 37;
            this.wButton_about.Text = "!";
            this.wButton_about.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_about.UseVisualStyleBackColor = false;
            this.wButton_about.Click += new System.EventHandler(this.wButton_about_Click);
            // 
            // wButton_Min
            // 
            this.wButton_Min.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_Min.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_Min.DownColor = System.Drawing.Color.Tomato;
            this.wButton_Min.DownImage = null;
            this.wButton_Min.FlatAppearance.BorderSize = 0;
            this.wButton_Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_Min.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.wButton_Min.Location = new System.Drawing.Point(49, 2);
            this.wButton_Min.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_Min.MoveImage = null;
            this.wButton_Min.Name = "wButton_Min";
            this.wButton_Min.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_Min.NormalImage = null;
            this.wButton_Min.Size = new System.Drawing.Size(39, 24);
            this.wButton_Min.Square = true;
            this.wButton_Min.TabIndex = 36;
            this.wButton_Min.Text = "-";
            this.wButton_Min.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_Min.UseVisualStyleBackColor = false;
            this.wButton_Min.Click += new System.EventHandler(this.wButton_Min_Click);
            // 
            // wButton_Close
            // 
            this.wButton_Close.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_Close.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_Close.DownColor = System.Drawing.Color.Tomato;
            this.wButton_Close.DownImage = null;
            this.wButton_Close.FlatAppearance.BorderSize = 0;
            this.wButton_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_Close.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.wButton_Close.Location = new System.Drawing.Point(4, 2);
            this.wButton_Close.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_Close.MoveImage = null;
            this.wButton_Close.Name = "wButton_Close";
            this.wButton_Close.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_Close.NormalImage = null;
            this.wButton_Close.Size = new System.Drawing.Size(39, 24);
            this.wButton_Close.Square = true;
            this.wButton_Close.TabIndex = 35;
            this.wButton_Close.Text = "×";
            this.wButton_Close.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_Close.UseVisualStyleBackColor = false;
            this.wButton_Close.Click += new System.EventHandler(this.wButton_Close_Click);
            // 
            // wButton_setting
            // 
            this.wButton_setting.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_setting.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_setting.DownColor = System.Drawing.Color.Tomato;
            this.wButton_setting.DownImage = null;
            this.wButton_setting.FlatAppearance.BorderSize = 0;
            this.wButton_setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_setting.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.wButton_setting.Location = new System.Drawing.Point(4, 610);
            this.wButton_setting.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_setting.MoveImage = null;
            this.wButton_setting.Name = "wButton_setting";
            this.wButton_setting.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_setting.NormalImage = null;
            this.wButton_setting.Size = new System.Drawing.Size(121, 39);
            this.wButton_setting.Square = false;
            this.wButton_setting.TabIndex = 33;
            this.wButton_setting.Text = "设置";
            this.wButton_setting.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_setting.UseVisualStyleBackColor = false;
            this.wButton_setting.Click += new System.EventHandler(this.wButton_setting_Click);
            // 
            // wButton_Engineer
            // 
            this.wButton_Engineer.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_Engineer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_Engineer.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_Engineer.DownColor = System.Drawing.Color.Tomato;
            this.wButton_Engineer.DownImage = null;
            this.wButton_Engineer.FlatAppearance.BorderSize = 0;
            this.wButton_Engineer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_Engineer.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.wButton_Engineer.Location = new System.Drawing.Point(131, 610);
            this.wButton_Engineer.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_Engineer.MoveImage = null;
            this.wButton_Engineer.Name = "wButton_Engineer";
            this.wButton_Engineer.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_Engineer.NormalImage = null;
            this.wButton_Engineer.Size = new System.Drawing.Size(121, 39);
            this.wButton_Engineer.Square = false;
            this.wButton_Engineer.TabIndex = 32;
            this.wButton_Engineer.Text = "工程模式";
            this.wButton_Engineer.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_Engineer.UseVisualStyleBackColor = false;
            this.wButton_Engineer.Click += new System.EventHandler(this.wButton_Engineer_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1374, 651);
            this.Controls.Add(this.wButton_about);
            this.Controls.Add(this.wButton_Min);
            this.Controls.Add(this.wButton_Close);
            this.Controls.Add(this.wButton_setting);
            this.Controls.Add(this.wButton_Engineer);
            this.Controls.Add(this.pictureBox_wheel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.Text = "MouseTester";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMain_Paint);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_wheel)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBox_wheel;
        private WindButton wButton_Engineer;
        private WindButton wButton_setting;
        private WindButton wButton_Close;
        private WindButton wButton_Min;
        private WindButton wButton_about;
    }
}
