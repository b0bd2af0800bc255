/*
 * Settings page that loads current values from Settings.Instance into its controls and writes each
 * change back as it is made. The constructor fills the controls before any handlers are attached,
 * then calls two handlers by hand to set which controls are enabled. The hot key is captured from
 * key presses in txtHotKey and saved through SetHotKey, together with the Ctrl, Shift and Alt
 * checkboxes. Start-with-Windows goes through Regedit and is reverted on failure. The sync group
 * requires a login first via IsLogin, then uploads events and tasks or opens the SyncLog dialog.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml;
using MiniAlert.Helper;
using MiniAlert.Models;

namespace MiniAlert.UserControls
{
    public partial class Setup : UserControl
    {
        /// <summary>
        /// Handlers are attached only at 370 and 371, so setting Checked and Text during loading
        /// writes nothing back and never calls Regedit.
        /// </summary>
        public Setup()
        {
            InitializeComponent();
            BackColor = Theme.Instance.Content_Area;
            BindHotKey();
            cbAutoBoot.Checked = Settings.Instance.AutoRun;
            cbAutoMinimized.Checked = Settings.Instance.AutoMinimized;
            cbTopMost.Checked = Settings.Instance.MainFormTopMost;
            cbCloseToMinimized.Checked = Settings.Instance.CloseToMinimized;
            InitHotKeyEvent();
            InitEvent();

            ckEventSound.Checked = Settings.Instance.EventSoundEnabled;
            txtEventSound.Text = Settings.Instance.EventSound;
            linkLoginInfo.Text = ApiHelper.IsLogin ? ApiHelper.LoginInfo.UserId : "点击登录";
            // Setting Checked before subscribing raised no event, so these calls set the enabled
            // states for the loaded values. With the hot key enabled, this writes the same hot key
            // values back to settings if the text parses.
            cbHotKey_CheckedChanged(null, null);
            ckEventSound_CheckedChanged(null, null);
        }
        #region 初始化绑定

        private void InitEvent()
        {
            cbAutoBoot.CheckedChanged += cbAutoBoot_CheckedChanged;
            cbAutoMinimized.CheckedChanged += cbAutoMinimized_CheckedChanged;
            cbCloseToMinimized.CheckedChanged += cbCloseToMinimized_CheckedChanged;
            cbTopMost.CheckedChanged += cbTopMost_CheckedChanged;
            ckEventSound.CheckedChanged += ckEventSound_CheckedChanged;
            txtEventSound.TextChanged += txtEventSound_TextChanged;
        }

        private void BindHotKey()
        {
            cbCtrl.Checked = Settings.Instance.HotKeyCtrl;
            cbShift.Checked = Settings.Instance.HotKeyShift;
            cbAlt.Checked = Settings.Instance.HotKeyAlt;
            // ToString gives the enum name, for example Keys.F5 gives "F5", which SetHotKey later
            // parses back by name.
            txtHotKey.Text = Settings.Instance.HotKey.ToString();
            // Keys.None is how a disabled hot key is stored, so it decides the checkbox.
            cbHotKey.Checked = Settings.Instance.HotKey != Keys.None;
        }

        #region 热键设置

        /// <summary>
        /// When enabled, the key and all three modifiers are stored only if the trimmed text is a
        /// defined Keys name; text such as "A+B" leaves all four settings unchanged. When disabled,
        /// the key is reset to None and every modifier to false.
        /// </summary>
        private void SetHotKey()
        {
            if (cbHotKey.Checked)
            {
                var hotKeyStr = txtHotKey.Text.Trim();
                if (Enum.IsDefined(typeof(Keys), hotKeyStr))
                {
                    var hotKey = (Keys)Enum.Parse(typeof(Keys), hotKeyStr, true);
                    Settings.Instance.HotKey = hotKey;
                    Settings.Instance.HotKeyCtrl = cbCtrl.Checked;
                    Settings.Instance.HotKeyShift = cbShift.Checked;
                    Settings.Instance.HotKeyAlt = cbAlt.Checked;
                }
            }
            else
            {
                Settings.Instance.HotKey = Keys.None;
                Settings.Instance.HotKeyCtrl = false;
                Settings.Instance.HotKeyShift = false;
                Settings.Instance.HotKeyAlt = false;
            }
        }

        private void InitHotKeyEvent()
        {
            cbHotKey.CheckedChanged += cbHotKey_CheckedChanged;
            txtHotKey.KeyDown += txtHotKey_KeyDown;
            txtHotKey.KeyPress += txtHotKey_KeyPress;
            cbCtrl.CheckedChanged += HotKey_Changed;
            cbShift.CheckedChanged += HotKey_Changed;
            cbAlt.CheckedChanged += HotKey_Changed;
        }

        /// <summary>
        /// Shared by the three modifier checkboxes; saves only when a key name is present.
        /// </summary>
        private void HotKey_Changed(object sender, EventArgs e)
        {
            if (txtHotKey.Text.Trim().Length > 0)
            {
                SetHotKey();
            }
        }

        /// <summary>
        /// Writes the key's enum name into the box, so pressing F5 gives "F5". Pressing Ctrl, Shift
        /// or Alt (Menu) alone is ignored so a modifier never becomes the key itself; modifiers
        /// come only from the checkboxes.
        /// </summary>
        private void txtHotKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Menu)
            {
                txtHotKey.Text = e.KeyCode.ToString();
                SetHotKey();
            }
        }

        /// <summary>
        /// Suppresses the typed character so it is not inserted next to the name KeyDown wrote.
        /// </summary>
        private void txtHotKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Unchecking disables the hot key inputs and, through SetHotKey, clears the stored hot
        /// key.
        /// </summary>
        private void cbHotKey_CheckedChanged(object sender, EventArgs e)
        {
            cbCtrl.Enabled = cbHotKey.Checked;
            cbShift.Enabled = cbHotKey.Checked;
            cbAlt.Enabled = cbHotKey.Checked;
            txtHotKey.Enabled = cbHotKey.Checked;
            SetHotKey();
        }

        #endregion

        #endregion

        #region 开机启动

        /// <summary>
        /// The registry change comes first, and the setting is saved only if it succeeds.
        /// </summary>
        private void cbAutoBoot_CheckedChanged(object sender, EventArgs e)
        {
            var rg = new Regedit();
            var setSuccess = rg.SetAutoExec(cbAutoBoot.Checked, Application.ExecutablePath);
            if (setSuccess)
            {
                Settings.Instance.AutoRun = cbAutoBoot.Checked;
            }
            else
            {
                // On failure the checkbox is flipped back with this handler detached, so the
                // revert does not call SetAutoExec again.
                cbAutoBoot.CheckedChanged -= cbAutoBoot_CheckedChanged;
                cbAutoBoot.Checked = !cbAutoBoot.Checked;
                cbAutoBoot.CheckedChanged += cbAutoBoot_CheckedChanged;
            }
        }

        /// <summary>
        /// 启动后最小化到托板
        /// </summary>
        private void cbAutoMinimized_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Instance.AutoMinimized = cbAutoMinimized.Checked;
        }
        /// <summary>
        ///主窗体置顶
        /// </summary>
        private void cbTopMost_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Instance.MainFormTopMost = cbTopMost.Checked;
        }

        /// <summary>
        /// 关闭时最小化到托板
        /// </summary>
        private void cbCloseToMinimized_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Instance.CloseToMinimized = cbCloseToMinimized.Checked;
        }

        #endregion

        /// <summary>
        /// The file box and both buttons follow the checkbox. The path is kept even when sound is
        /// off.
        /// </summary>
        private void ckEventSound_CheckedChanged(object sender, EventArgs e)
        {
            txtEventSound.Enabled = ckEventSound.Checked;
            btnSelectSound.Enabled = ckEventSound.Checked;
            btSoundTest.Enabled = ckEventSound.Checked;
            Settings.Instance.EventSoundEnabled = ckEventSound.Checked;
        }
        /// <summary>
        /// Runs on every edit, including the path set by the file dialog at 534.
        /// </summary>
        private void txtEventSound_TextChanged(object sender, EventArgs e)
        {
            Settings.Instance.EventSound = txtEventSound.Text.Trim();
        }

        /// <summary>
        /// The path is taken only when the dialog returns OK, and the dialog is disposed after it
        /// closes.
        /// </summary>
        private void btnSelectSound_Click(object sender, EventArgs e)
        {
            OpenFileDialog fDialog = new OpenFileDialog
            {
                Filter = "音频文件 (wav,wma,mp3)|*.wav;*.wma;*.mp3|所以文件 (*.*)|*.*"
            };
            DialogResult dResult = fDialog.ShowDialog(this);
            if (dResult == DialogResult.OK)
            {
                txtEventSound.Text = fDialog.FileName;
            }
            fDialog.Dispose();
        }

        /// <summary>
        /// The button's caption holds the play state: "试听" plays and switches to "停止", and the next
        /// click stops. The comparison is against the literal caption, so changing the text
        /// elsewhere changes this logic.
        /// </summary>
        private void btSoundTest_Click(object sender, EventArgs e)
        {
            if (btSoundTest.Text == "试听")
            {
                btSoundTest.Text = "停止";
                SoundHelper.Play(txtEventSound.Text.Trim());
            }
            else
            {
                btSoundTest.Text = "试听";
                SoundHelper.Stop(txtEventSound.Text.Trim());
            }


        }

        /// <summary>
        /// IsLogin shows the login dialog if needed and already updates the link on success; this
        /// replaces only the "点击登录" placeholder.
        /// </summary>
        private void linkLoginInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (IsLogin())
            {
                if (linkLoginInfo.Text == "点击登录")
                {
                    linkLoginInfo.Text = ApiHelper.LoginInfo.UserId;
                }
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            UploadData();
        }

        /// <summary>
        /// async void, so every exception is caught here and shown as a message. The XML data file
        /// is loaded only to check that it has a root element, and a missing file throws into the
        /// catch. The payload comes from the in-memory AlertEvent.Events and TaskHelper.TaskList.
        /// </summary>
        private async void UploadData()
        {
            bool buttonReEnabled = false;
            try
            {
                btnUpload.Enabled = false;
                if (IsLogin())
                {
                    var dataFile = Settings.XmlDataFile;
                    var xmlDoc = new XmlDocument();
                    xmlDoc.Load(dataFile);
                    if (xmlDoc.DocumentElement != null)
                    {
                        var data = new Sync();
                        data.UserId = ApiHelper.LoginInfo.UserId;
                        data.Events = AlertEvent.Events;
                        data.Tasks = TaskHelper.TaskList;
                        var response = await ApiHelper.PostAsync(data, "api/MiniAlert/Sync/Upload", false);
                        // Only HTTP 200 counts as success; any other status reports failure.
                        MessageBox.Show(response.StatusCode == HttpStatusCode.OK ? "上传成功！" : "上传失败！");
                        SetButtonEnabled(btnUpload, true);
                        buttonReEnabled = true;
                    }
                    else
                    {
                        MessageBox.Show("未找到上传数据！");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // buttonReEnabled is true only after the success path at 590, so this re-enables
                // the button after a refused login, an empty document or an exception.
                if (!buttonReEnabled)
                {
                    btnUpload.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens the sync log as a modal dialog centered on the parent, only when logged in.
        /// </summary>
        private void btnUploadRecord_Click(object sender, EventArgs e)
        {
            if (IsLogin())
            {
                var frmSyncLog = new SyncLog
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                frmSyncLog.ShowDialog(this);
                frmSyncLog.Dispose();
            }
        }

        /// <summary>
        /// Returns true at once if already logged in. Otherwise it shows LoginForm modally and
        /// returns true only on OK, after updating the link and, when hosted in Form1, its
        /// username. Invoke runs the lambda synchronously, so login is assigned before it is
        /// returned.
        /// </summary>
        private bool IsLogin()
        {
            var login = ApiHelper.IsLogin;
            if (!login)
            {
                Invoke(new MethodInvoker(() =>
                {
                    var frm = new LoginForm()
                    {
                        StartPosition = FormStartPosition.CenterParent
                    };
                    var dResult = frm.ShowDialog(this);
                    frm.Dispose();
                    if (dResult == DialogResult.OK)
                    {
                        linkLoginInfo.Text = ApiHelper.LoginInfo.UserId;
                        if (ParentForm is Form1 parent)
                        {
                            parent.SetUsername(ApiHelper.LoginInfo.UserName);
                        }
                        login = true;
                    }
                }));
            }
            return login;
        }

        /// <summary>
        /// Sets Enabled through Invoke so the change runs on the control's UI thread.
        /// </summary>
        private void SetButtonEnabled(Control control, bool enabled)
        {
            Invoke(new MethodInvoker(() =>
            {
                control.Enabled = enabled;
            }));
        }
    }
}
