using System;
using System.Drawing;
using System.Windows.Forms;
using WindControls;

namespace AlteDor {
    /// <summary>
    /// 工程模式：DPI 测试开关。
    /// </summary>
    public class FormFactory : Form {

        private CheckBox checkBox_dpi;
        private WindButton wButton_exit;

        public FormFactory() {
            InitializeComponent();
        }

        public void LoadMultiLanguage() {
            this.Text = Language.GetString("FormMain_wButton_Engineer", this.Text);
            this.checkBox_dpi.Text = Language.GetString("FormFactory_checkBox_dpi", this.checkBox_dpi.Text);
            this.wButton_exit.Text = Language.GetString("FormSetting_wButton_exit", this.wButton_exit.Text);
        }

        private void checkBox_dpi_CheckedChanged(object sender, EventArgs e) {
            FormSetting.dpiMode = checkBox_dpi.Checked;
        }

        private void wButton_exit_Click(object sender, EventArgs e) {
            // 和设置窗口的退出一样：结束对话框但不释放，下次打开时保留勾选状态
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent() {
            this.checkBox_dpi = new CheckBox();
            this.wButton_exit = new WindButton();
            this.SuspendLayout();
            // 
            // checkBox_dpi
            // 
            this.checkBox_dpi.AutoSize = true;
            this.checkBox_dpi.Font = new Font("宋体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_dpi.Location = new Point(30, 30);
            this.checkBox_dpi.Name = "checkBox_dpi";
            this.checkBox_dpi.Text = "DPI测试";
            this.checkBox_dpi.CheckedChanged += new EventHandler(this.checkBox_dpi_CheckedChanged);
            // 
            // wButton_exit
            // 
            this.wButton_exit.BorderColor = Color.Transparent;
            this.wButton_exit.DownColor = Color.Tomato;
            this.wButton_exit.FlatAppearance.BorderSize = 0;
            this.wButton_exit.FlatStyle = FlatStyle.Flat;
            this.wButton_exit.Font = new Font("微软雅黑", 15.75F);
            this.wButton_exit.Location = new Point(230, 110);
            this.wButton_exit.MoveColor = Color.LightSeaGreen;
            this.wButton_exit.Name = "wButton_exit";
            this.wButton_exit.NormalColor = Color.Turquoise;
            this.wButton_exit.Size = new Size(107, 50);
            this.wButton_exit.Square = false;
            this.wButton_exit.Text = "退出";
            this.wButton_exit.UseVisualStyleBackColor = false;
            this.wButton_exit.Click += new EventHandler(this.wButton_exit_Click);
            // 
            // FormFactory
            // 
            this.ClientSize = new Size(360, 180);
            this.Controls.Add(this.checkBox_dpi);
            this.Controls.Add(this.wButton_exit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFactory";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "工程模式";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
