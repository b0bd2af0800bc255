/*
 * The main window: the left menu buttons swap pages in the content panel, and the tray icon and
 * its menu reach the window while it is hidden. A global hotkey reopens it, and it can hold back
 * the end of a Windows session with a message. The constructor applies the settings, subscribes to
 * settings changes so the hotkey is registered again, and starts the event and rest background
 * checks. A user close only hides the window when CloseToMinimized is set; the tray's exit item
 * really closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiniAlert.Helper;

namespace MiniAlert
{
    /// <summary>
    /// 主窗体：菜单、托盘图标、热键和关机提醒
    /// </summary>
    public class Form1 : Form
    {
        private const int WM_QUERYENDSESSION = 0x0011;
        private const int WM_HOTKEY = 0x0312;

        private System.ComponentModel.IContainer components;
        private Panel panelMenu;
        private Panel panelControl;
        private Panel panelContent;
        private Label labUsername;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip menuNotify;
        private Button[] menuButtons;
        /// <summary>
        /// Set only by the tray exit item, so OnFormClosing lets that close through.
        /// </summary>
        private bool exiting;
        /// <summary>
        /// Marks that the first SetVisibleCore call has already happened.
        /// </summary>
        private bool started;
        /// <summary>
        /// Records whether RegisterHotKey succeeded, so unregistering happens only then.
        /// </summary>
        private bool hotKeyRegistered;

        public Form1()
        {
            InitializeComponent();
            SetTheme();
            ApplySettings();
            XmlConfigBase.Changed += Settings_Changed;
            SetNotifyIcon();
            // Opens the first page at start; after the reverse, menuButtons[0] is 休息.
            menuButton_Click(menuButtons[0], EventArgs.Empty);

            new TaskHelper();
            // Loads the events from the file into the static list before the check starts reading
            // it.
            AlertEvent alertEvent = new AlertEvent(true);
            alertEvent.Start();
            new AlertRest().Start();
        }

        /// <summary>
        /// 显示当前账户
        /// </summary>
        public void SetUsername(string username)
        {
            labUsername.Text = "当前账户：" + username;
        }

        /// <summary>
        /// 托盘图标显示自动关机计划
        /// </summary>
        public void SetNotifyIcon()
        {
            // Example tooltip: "每天22:30自动关机".
            notifyIcon.Text = Settings.Instance.AutoShutdownEnabled
                ? string.Format("每天{0}{1}", Settings.Instance.AutoShutdownTime, Settings.Instance.AutoShutdownType)
                : XmlConfigBase.AppName;
        }

        private void SetTheme()
        {
            panelMenu.BackColor = Theme.Instance.Menu_Item_Area;
            panelControl.BackColor = Theme.Instance.Control_Area;
            panelContent.BackColor = Theme.Instance.Content_Area;
        }

        private void Settings_Changed(object sender, EventArgs e)
        {
            ApplySettings();
        }

        private void ApplySettings()
        {
            TopMost = Settings.Instance.MainFormTopMost;
            // The same id is reused, so the old hotkey is released before a new one is registered.
            if (hotKeyRegistered)
            {
                HotKey.UnregisterHotKey(Handle, HotKey.OpenID);
                hotKeyRegistered = false;
            }
            if (Settings.Instance.HotKey != Keys.None)
            {
                HotKey.KeyModifiers modifiers = HotKey.KeyModifiers.None;
                if (Settings.Instance.HotKeyCtrl) modifiers |= HotKey.KeyModifiers.Ctrl;
                if (Settings.Instance.HotKeyShift) modifiers |= HotKey.KeyModifiers.Shift;
                if (Settings.Instance.HotKeyAlt) modifiers |= HotKey.KeyModifiers.Alt;
                // A false result, such as when the key combination is already taken, leaves
                // hotKeyRegistered false.
                hotKeyRegistered = HotKey.RegisterHotKey(Handle, HotKey.OpenID, modifiers, Settings.Instance.HotKey);
            }
        }

        private void menuButton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            foreach (Button item in menuButtons)
            {
                item.BackColor = item == button ? Theme.Instance.Menu_Item_Active : Theme.Instance.Menu_Item;
            }
            // The page is made anew each time, so it always shows the saved data.
            foreach (Control control in panelContent.Controls)
            {
                // The previous page is disposed before the new one is made.
                control.Dispose();
            }
            panelContent.Controls.Clear();
            // The page is chosen by the button's text; any text other than 休息 or 事件 opens the
            // Setup page.
            Control page = button.Text == "休息" ? new UserControls.Rest()
                : button.Text == "事件" ? new UserControls.Event()
                : (Control)new UserControls.Setup();
            page.Dock = DockStyle.Fill;
            panelContent.Controls.Add(page);
        }

        private void ShowMain()
        {
            Show();
            // Restores the window if it was minimized before bringing it to the front.
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            exiting = true;
            Close();
        }

        protected override void SetVisibleCore(bool value)
        {
            // With AutoMinimized the first show keeps the window hidden in the tray.
            if (!started)
            {
                started = true;
                if (Settings.Instance.AutoMinimized)
                {
                    value = false;
                }
            }
            base.SetVisibleCore(value);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is turned into hiding; a Windows shutdown or the exit item
            // closes the window.
            if (!exiting && Settings.Instance.CloseToMinimized && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            XmlConfigBase.Changed -= Settings_Changed;
            if (hotKeyRegistered)
            {
                HotKey.UnregisterHotKey(Handle, HotKey.OpenID);
            }
            // Hides the tray icon so it does not linger after the program ends.
            notifyIcon.Visible = false;
            base.OnFormClosed(e);
        }

        protected override void WndProc(ref Message m)
        {
            // For WM_HOTKEY, WParam carries the id given at registration.
            if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == HotKey.OpenID)
            {
                ShowMain();
            }
            else if (m.Msg == WM_QUERYENDSESSION && Settings.Instance.ShutDownAlert && !TempSettings.Instance.CancelShutDownAlert)
            {
                // Gives Windows the text to show while this window holds back the session end.
                ShutdownHelper.ShutdownBlockReasonCreate(Handle, Settings.Instance.ShutDownAlertMessage);
                // A zero result refuses the end of the session.
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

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
            this.components = new System.ComponentModel.Container();
            this.panelMenu = new Panel();
            this.panelControl = new Panel();
            this.panelContent = new Panel();
            this.labUsername = new Label();
            this.notifyIcon = new NotifyIcon(this.components);
            this.menuNotify = new ContextMenuStrip(this.components);
            this.menuButtons = new Button[] { new Button(), new Button(), new Button() };
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Dock = DockStyle.Left;
            this.panelMenu.Padding = new Padding(5);
            this.panelMenu.Width = 90;
            string[] pages = { "设置", "事件", "休息" };
            for (int i = 0; i < menuButtons.Length; i++)
            {
                // Docked to the top in reverse order, so 休息 stands first.
                menuButtons[i].Text = pages[i];
                menuButtons[i].Dock = DockStyle.Top;
                menuButtons[i].FlatStyle = FlatStyle.Flat;
                menuButtons[i].Height = 36;
                menuButtons[i].Click += new EventHandler(this.menuButton_Click);
                this.panelMenu.Controls.Add(menuButtons[i]);
            }
            Array.Reverse(menuButtons);
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.labUsername);
            this.panelControl.Dock = DockStyle.Bottom;
            this.panelControl.Height = 24;
            // 
            // labUsername
            // 
            this.labUsername.Dock = DockStyle.Fill;
            this.labUsername.TextAlign = ContentAlignment.MiddleLeft;
            this.labUsername.Text = "未登录";
            // 
            // panelContent
            // 
            this.panelContent.Dock = DockStyle.Fill;
            // 
            // menuNotify
            // 
            this.menuNotify.Items.Add("显示(&S)", null, (s, e) => ShowMain());
            this.menuNotify.Items.Add("退出(&X)", null, new EventHandler(this.menuItemExit_Click));
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.menuNotify;
            this.notifyIcon.Icon = Properties.Resources.Alert;
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += (s, e) => ShowMain();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 450);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelMenu);
            this.Icon = Properties.Resources.Alert;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = XmlConfigBase.AppName;
            this.ResumeLayout(false);
        }
    }
}
