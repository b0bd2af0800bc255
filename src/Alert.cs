/*
 * A topmost dialog that shows a rest or event message. Closing it returns OK. Asking for a later
 * reminder returns Retry and leaves the delay in WaitTime for the caller to read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiniAlert.Helper;

namespace MiniAlert
{
    /// <summary>
    /// 提醒窗口
    /// </summary>
    public class Alert : Form
    {
        private Label labTitle;
        private Label labMessage;
        private ComboBox cmbWaitMinutes;
        private Button btnWait;
        private Button btnClose;

        public Alert(AlertType type, string message)
        {
            InitializeComponent();
            Message = message;
            labTitle.Text = type == AlertType.Rest ? "休息提醒" : "事件提醒";
            labMessage.Text = message;
            Text = labTitle.Text + " - " + XmlConfigBase.AppName;
        }

        /// <summary>
        /// 提醒内容
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 稍后提醒的等待时间（毫秒）
        /// </summary>
        public int WaitTime { get; set; }

        private void btnWait_Click(object sender, EventArgs e)
        {
            // Minutes are converted to milliseconds. The default item at index 1 is 5 minutes,
            // which gives 5 × 60 × 1000 = 300000.
            WaitTime = Convert.ToInt32(cmbWaitMinutes.SelectedItem) * 60 * 1000;
            DialogResult = DialogResult.Retry;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.labMessage = new Label();
            this.cmbWaitMinutes = new ComboBox();
            this.btnWait = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.labTitle.Location = new Point(12, 9);
            this.labTitle.Size = new Size(336, 24);
            // 
            // labMessage
            // 
            this.labMessage.Location = new Point(12, 40);
            this.labMessage.Size = new Size(336, 70);
            // 
            // cmbWaitMinutes
            // 
            this.cmbWaitMinutes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWaitMinutes.Items.AddRange(new object[] { 1, 5, 10, 15, 30 });
            this.cmbWaitMinutes.SelectedIndex = 1;
            this.cmbWaitMinutes.Location = new Point(12, 120);
            this.cmbWaitMinutes.Size = new Size(60, 20);
            // 
            // btnWait
            // 
            this.btnWait.Location = new Point(78, 118);
            this.btnWait.Size = new Size(110, 23);
            this.btnWait.Text = "分钟后再提醒";
            this.btnWait.Click += new EventHandler(this.btnWait_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(273, 118);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // Alert
            // 
            this.AcceptButton = this.btnClose;
            this.ClientSize = new Size(360, 153);
            this.Controls.AddRange(new Control[] { this.labTitle, this.labMessage, this.cmbWaitMinutes, this.btnWait, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
