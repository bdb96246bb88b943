using System;
using System.Drawing;
using System.Windows.Forms;
using WindControls;
using WindUSB;

namespace AlteDor {
    /// <summary>
    /// 无线接收器：检测、配对按钮、状态显示和工程模式窗口。
    /// </summary>
    public class GamingPro2635 {

        // 接收器的厂商号和产品号
        public const int VENDOR_ID = 0x25A7;
        public const int PRODUCT_ID = 0x2635;

        // Feature 报告：[报告号, 命令, 结果, ...]
        public const int REPORT_LENGTH = 9;
        public const byte REPORT_ID = 0x06;
        public const byte PAIR_COMMAND = 0x01;
        public const byte PAIR_SUCCESS = 0x01;

        const int STATE_NO_RECEIVER = 0;
        const int STATE_CONNECTED = 1;
        const int STATE_PAIRED = 2;
        const int STATE_PAIR_FAILED = 3;

        static readonly string[] STATE_KEYS = { "GamingPro2635_NoReceiver", "GamingPro2635_Connected", "GamingPro2635_Paired", "GamingPro2635_PairFailed" };
        static readonly string[] STATE_TEXTS = { "未检测到接收器", "接收器已连接", "配对成功", "配对失败" };

        FormMain parent;
        USBDeviceSet usbDeviceSet;
        USBDevice receiver;
        int state = STATE_NO_RECEIVER;

        BackgroundLabel statusLabel = new BackgroundLabel("", new Font("微软雅黑", 16, FontStyle.Bold), Color.Gray, 0, 0, 0, 0);

        public WindButton wButton_Pair;
        public FormFactory formFactory = new FormFactory();

        public GamingPro2635(USBDeviceSet usbDeviceSet) {
            this.usbDeviceSet = usbDeviceSet;
            usbDeviceSet.DevicesChanged += new EventHandler(usbDeviceSet_DevicesChanged);

            // 和工程模式按钮一样的样式
            wButton_Pair = new WindButton();
            wButton_Pair.BackColor = Color.Turquoise;
            wButton_Pair.BackgroundImageLayout = ImageLayout.Stretch;
            wButton_Pair.BorderColor = Color.Transparent;
            wButton_Pair.DownColor = Color.Tomato;
            wButton_Pair.FlatAppearance.BorderSize = 0;
            wButton_Pair.FlatStyle = FlatStyle.Flat;
            wButton_Pair.Font = new Font("微软雅黑", 15.75F);
            wButton_Pair.MoveColor = Color.LightSeaGreen;
            wButton_Pair.Name = "wButton_Pair";
            wButton_Pair.NormalColor = Color.Turquoise;
            wButton_Pair.Size = new Size(121, 39);
            wButton_Pair.Square = false;
            wButton_Pair.TransparentColor = Color.FromArgb(255, 0, 255);
            wButton_Pair.UseVisualStyleBackColor = false;
            wButton_Pair.Enabled = false;
            wButton_Pair.Text = "配对";
            wButton_Pair.Click += new EventHandler(wButton_Pair_Click);
        }

        public void SetParent(FormMain parent) {
            this.parent = parent;
            statusLabel.SetParent(parent);
            parent.Controls.Add(wButton_Pair);
        }

        public void LoadMultiLanguage() {
            wButton_Pair.Text = Language.GetString("GamingPro2635_wButton_Pair", wButton_Pair.Text);
            formFactory.LoadMultiLanguage();
            show();
        }

        void usbDeviceSet_DevicesChanged(object sender, EventArgs e) {
            Update();
        }

        void wButton_Pair_Click(object sender, EventArgs e) {
            StartPair();
        }

        /// <summary>
        /// 查找接收器，只有找到时配对按钮可用；按钮放在工程模式按钮右边。
        /// </summary>
        public void Update() {
            receiver = usbDeviceSet.Find(VENDOR_ID, PRODUCT_ID);
            if (receiver == null) {
                state = STATE_NO_RECEIVER;
            }
            else if (state == STATE_NO_RECEIVER) {
                state = STATE_CONNECTED;
            }
            wButton_Pair.Enabled = receiver != null;

            Control engineer = parent.Controls["wButton_Engineer"];
            wButton_Pair.Size = engineer.Size;
            wButton_Pair.Location = new Point(engineer.Right + 8, engineer.Top);
            show();
        }

        /// <summary>
        /// 在背景右上角画接收器状态。
        /// </summary>
        public void show() {
            if (parent == null) return;

            statusLabel.SetBackColor(parent.BackColor);
            statusLabel.SetForeColor(state == STATE_PAIR_FAILED ? Color.Tomato : Color.Gray);
            statusLabel.Rect = new Rectangle(parent.ClientSize.Width - 320, 0, 320, 32);
            statusLabel.SetText(Language.GetString(STATE_KEYS[state], STATE_TEXTS[state]));
        }

        public void clear() {
            show();
        }

        /// <summary>
        /// 发送配对命令，读回结果并显示。
        /// </summary>
        public void StartPair() {
            byte[] command = new byte[REPORT_LENGTH];
            command[0] = REPORT_ID;
            command[1] = PAIR_COMMAND;
            byte[] answer = new byte[REPORT_LENGTH];
            answer[0] = REPORT_ID;

            bool paired = receiver != null
                && receiver.SetFeature(command)
                && receiver.GetFeature(answer)
                && answer[1] == PAIR_COMMAND && answer[2] == PAIR_SUCCESS;
            state = paired ? STATE_PAIRED : STATE_PAIR_FAILED;
            show();
        }
    }
}
