/*
 * Shows a dialog for user id and password and logs in through ApiHelper. The button handler awaits
 * Login. It closes the dialog with OK when Login returns an empty string; otherwise it shows the
 * returned text or the exception message.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MiniAlert.Helper;
using MiniAlert.Models;

namespace MiniAlert
{
    /// <summary>
    /// 登录
    /// </summary>
    public class LoginForm : Form
    {
        private Label labUserId;
        private Label labPassword;
        private TextBox txtUserId;
        private TextBox txtPassword;
        private Button btnLogin;
        private Button btnCancel;

        public LoginForm()
        {
            InitializeComponent();
            Text = "登录 - " + XmlConfigBase.AppName;
        }

        /// <summary>
        /// Logs in and keeps the answer with the typed password in ApiHelper.LoginInfo. An empty
        /// string means success; otherwise the text can be shown to the user as is.
        /// </summary>
        public async Task<string> Login(string userId, string password)
        {
            var response = await ApiHelper.PostAsync(new LoginInfo { UserId = userId, Password = password }, "api/MiniAlert/Account/Login", true);
            if (!response.IsSuccessStatusCode)
            {
                // A failed HTTP status is reported by its reason phrase. A successful answer can
                // still carry ErrorMessage, which is checked next.
                return response.ReasonPhrase;
            }
            var loginInfo = await ApiHelper.GetResponseMessage<LoginInfo>(response);
            if (!string.IsNullOrEmpty(loginInfo.ErrorMessage))
            {
                return loginInfo.ErrorMessage;
            }
            // The typed password replaces whatever Password the answer holds before the answer
            // becomes the stored login.
            loginInfo.Password = password;
            ApiHelper.LoginInfo = loginInfo;
            return string.Empty;
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            // Disabled while awaiting, so that a second click, or Enter (which AcceptButton maps
            // to this button), cannot start another login.
            btnLogin.Enabled = false;
            try
            {
                // The id is trimmed, but the password is sent exactly as typed.
                string msg = await Login(txtUserId.Text.Trim(), txtPassword.Text);
                if (msg.Length == 0)
                {
                    // Setting DialogResult closes the modal form, which is why the button is left
                    // disabled here.
                    DialogResult = DialogResult.OK;
                    return;
                }
                MessageBox.Show(msg, "提示 - " + XmlConfigBase.AppName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误 - " + XmlConfigBase.AppName);
            }
            btnLogin.Enabled = true;
        }

        private void InitializeComponent()
        {
            this.labUserId = new Label();
            this.labPassword = new Label();
            this.txtUserId = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labUserId
            // 
            this.labUserId.Location = new Point(12, 15);
            this.labUserId.Size = new Size(60, 20);
            this.labUserId.Text = "账号：";
            // 
            // labPassword
            // 
            this.labPassword.Location = new Point(12, 45);
            this.labPassword.Size = new Size(60, 20);
            this.labPassword.Text = "密码：";
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new Point(78, 12);
            this.txtUserId.Size = new Size(160, 21);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(78, 42);
            this.txtPassword.Size = new Size(160, 21);
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(82, 75);
            this.btnLogin.Size = new Size(75, 23);
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(163, 75);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(252, 110);
            this.Controls.AddRange(new Control[] { this.labUserId, this.labPassword, this.txtUserId, this.txtPassword, this.btnLogin, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
        }
    }
}
