using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AlteDor {
    /// <summary>
    /// 关于：程序名称和版本（取自程序集）。
    /// </summary>
    public class FormAbout : Form {

        private Label label_name;
        private Button button_ok;

        public FormAbout() {
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();

            this.label_name = new Label();
            this.label_name.Font = new Font("微软雅黑", 12F);
            this.label_name.Location = new Point(12, 12);
            this.label_name.Name = "label_name";
            this.label_name.Size = new Size(280, 60);
            this.label_name.Text = assemblyName.Name + "\r\n" + "Version " + assemblyName.Version;

            this.button_ok = new Button();
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_ok.Location = new Point(217, 80);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(75, 26);
            this.button_ok.Text = "OK";

            this.AcceptButton = this.button_ok;
            this.ClientSize = new Size(304, 118);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About " + assemblyName.Name;
            this.TopMost = true;
        }
    }
}
