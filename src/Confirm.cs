/*
 * A countdown dialog shown before the automatic shutdown. A one-second timer counts down from 60
 * and updates the text. At zero it closes with OK, the same result as 立即执行, while 取消 returns
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiniAlert.Helper;

namespace MiniAlert
{
    /// <summary>
    /// 自动关机前的确认，倒计时结束后继续
    /// </summary>
    public class Confirm : Form
    {
        private Label labMessage;
        private Button btnOK;
        private Button btnCancel;
        private Timer timer1;
        private readonly AlertRest.ShutdownType type;
        private int seconds = 60;

        public Confirm(AlertRest.ShutdownType type)
        {
            this.type = type;
            InitializeComponent();
            Text = "提示 - " + XmlConfigBase.AppName;
            ShowSeconds();
            timer1.Start();
        }

        private void ShowSeconds()
        {
            // The type name is shown with 自动 removed: 自动重启 reads 重启 and 注销 stays 注销.
            labMessage.Text = string.Format("电脑将在 {0} 秒后{1}。", seconds, type.ToString().Replace("自动", ""));
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            seconds--;
            ShowSeconds();
            if (seconds <= 0)
            {
                timer1.Stop();
                DialogResult = DialogResult.OK;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer was not added to a components container, so it is disposed here by hand.
            timer1.Dispose();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.labMessage = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.timer1 = new Timer();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Location = new Point(12, 20);
            this.labMessage.Size = new Size(276, 40);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(132, 70);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "立即执行";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(213, 70);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // Confirm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 105);
            this.Controls.AddRange(new Control[] { this.labMessage, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
