/*
 * Edits the rest reminder, the daily shutdown and the eye-care colour settings, and writes each
 * change straight into Settings.Instance as it happens. The constructor builds the controls and
 * loads saved values into them before any change handlers are attached. It then attaches the
 * handlers and calls several of them directly, so the enabled states and the settings match the
 * loaded values. A one-second timer shows the time left until the next rest, taken from
 * AlertRest.LastRestTime plus the interval. Each shutdown change asks the parent Form1 to refresh
 * its notify icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MiniAlert.Helper;

namespace MiniAlert.UserControls
{
    public class Rest : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labRestCountdown;
        private System.Windows.Forms.NumericUpDown numRestIntervals;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRestMessage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private GroupBox groupBox1;
        private TextBox txtRestSound;
        private Button btnSelectSound;
        private Button btSoundTest;
        private CheckBox ckRestMessage;
        private CheckBox ckRestSound;
        private CheckBox ckRestEnabled;

        private GroupBox groupBox2;
        private CheckBox ckForceShutdown;
        private DateTimePicker timeShutdown;
        private ComboBox cmbShutdownType;
        private Label label4;
        private CheckBox ckAutoShutdown;
        private GroupBox groupBox3;
        private Button btnColorBeanGreen;
        private Button btnColorOther;
        private Button btnColorYellowGreen;
        private Button btnColorSkyBlue;
        private Button btnColorPowderBlue;
        private Button btnColorRestore;

        /// <summary>
        /// The order matters: Bind must fill the controls before InitEvent attaches handlers, or
        /// loading each value would fire a handler that writes it back into Settings.
        /// </summary>
        public Rest()
        {
            InitializeComponent();
            Bind();
            InitEvent();
            SetColorEvent();
            this.BackColor = Theme.Instance.Content_Area;
        }

        #region 自动配色
        /// <summary>
        /// 配色事件
        /// </summary>
        private void SetColorEvent()
        {
            // A default Color struct is empty, so the custom button keeps its designer look until
            // a custom colour has been saved.
            if (!Settings.Instance.WindowsColorCustom.IsEmpty)
            {
                Color color = Settings.Instance.WindowsColorCustom;
                this.btnColorOther.BackColor = color;
                // Shows the colour as six hex digits, e.g. R=204, G=232, B=207 gives "#CCE8CF".
                this.btnColorOther.Text = string.Format("#{0}{1}{2}", color.R.ToString("X2"), color.G.ToString("X2"), color.B.ToString("X2"));
            }
            this.btnColorRestore.Click += new System.EventHandler(this.btnColor_Click);
            this.btnColorOther.Click += new System.EventHandler(this.btnColor_Click);
            this.btnColorPowderBlue.Click += new System.EventHandler(this.btnColor_Click);
            this.btnColorSkyBlue.Click += new System.EventHandler(this.btnColor_Click);
            this.btnColorYellowGreen.Click += new System.EventHandler(this.btnColor_Click);
            this.btnColorBeanGreen.Click += new System.EventHandler(this.btnColor_Click);
        }

        /// <summary>
        /// 配色点击事件
        /// </summary>
        private void btnColor_Click(object sender, System.EventArgs e)
        {
            Color color;
            Button sendButton = sender as Button;
            // Buttons are matched by Name: only the custom button opens a picker, and every other
            // button supplies its own BackColor as the colour to apply.
            if (sendButton.Name == btnColorOther.Name)
            {
                System.Windows.Forms.ColorDialog colorDialog = new ColorDialog();
                DialogResult result = colorDialog.ShowDialog(this);
                color = colorDialog.Color;
                // The chosen Color is read before disposal, so disposing the dialog here does not
                // lose it.
                colorDialog.Dispose();
                // A cancelled dialog leaves the saved colour, the button and the system colour
                // unchanged.
                if (result != DialogResult.OK)
                {
                    return;
                }

                Settings.Instance.WindowsColorCustom = color;
                sendButton.BackColor = color;
                sendButton.Text = string.Format("#{0}{1}{2}", color.R.ToString("X2"), color.G.ToString("X2"), color.B.ToString("X2"));
            }
            else
            {
                // Preset colours come from the BackColor set in InitializeComponent, so the
                // restore button applies White.
                color = sendButton.BackColor;
            }

            Regedit regedit = new Regedit();
            // SetWindowsColor returns a message string, and the user sees it only when it is
            // non-empty.
            string msg = regedit.SetWindowsColor(color);
            if (msg.Length > 0)
            {
                MessageBox.Show(msg, "提示 - 迷你定时提醒");
            }
        }
        #endregion

        private void InitEvent()
        {
            //定时提醒
            this.ckRestEnabled.CheckedChanged += new System.EventHandler(this.ckRestEnabled_CheckedChanged);
            this.numRestIntervals.ValueChanged += new System.EventHandler(this.numRestIntervals_ValueChanged);
            this.ckRestMessage.CheckedChanged += new System.EventHandler(this.ckRestMessage_CheckedChanged);
            this.txtRestMessage.TextChanged += new System.EventHandler(this.txtRestMessage_TextChanged);
            // The handlers ignore sender and e, so calling them with nulls syncs the text box
            // enabled state and writes the current check state back to Settings.
            this.ckRestMessage_CheckedChanged(null, null);
            this.ckRestSound.CheckedChanged += new System.EventHandler(this.ckRestSound_CheckedChanged);
            this.txtRestSound.TextChanged += new System.EventHandler(this.txtRestSound_TextChanged);
            this.ckRestSound_CheckedChanged(null, null);
            //定时关机
            timeShutdown.ValueChanged += new System.EventHandler(this.timeShutdown_ValueChanged);
            ckAutoShutdown.CheckedChanged += new System.EventHandler(this.ckAutoShutdown_CheckedChanged);
            this.ckAutoShutdown_CheckedChanged(null, null);
            ckForceShutdown.CheckedChanged += new System.EventHandler(this.ckForceShutdown_CheckedChanged);
            cmbShutdownType.SelectedIndexChanged += new System.EventHandler(this.cmbShutdownType_SelectedIndexChanged);
            // Runs the type handler once so the force checkbox caption and visibility match the
            // loaded type.
            cmbShutdownType_SelectedIndexChanged(null, null);

            //定时器
            if (Settings.Instance.RestEnabled)
            {
                // Fills the countdown label at once rather than leaving it blank until the first
                // one-second tick.
                timer1_Tick(null, null);
            }
            else
            {
                labRestCountdown.Text = string.Empty;
            }

            // Besides the enabled states, this starts or stops timer1 and stores RestEnabled.
            SetRestEnabled();
        }

        private void Bind()
        {
            // The items are the enum member names, so Enum.Parse in
            // cmbShutdownType_SelectedIndexChanged can turn the selected text straight back into
            // the enum.
            cmbShutdownType.Items.AddRange(Enum.GetNames(typeof(AlertRest.ShutdownType)));
            cmbShutdownType.SelectedIndex = 0;
            //定时提醒
            ckRestEnabled.Checked = Settings.Instance.RestEnabled;
            numRestIntervals.Value = Settings.Instance.RestIntervals;
            ckRestMessage.Checked = Settings.Instance.RestMessageEnabled;
            txtRestMessage.Text = Settings.Instance.RestMessage;
            ckRestSound.Checked = Settings.Instance.RestSoundEnabled;
            txtRestSound.Text = Settings.Instance.RestSound;
            //定时关机
            ckAutoShutdown.Checked = Settings.Instance.AutoShutdownEnabled;
            // The saved time is an "HH:mm" string, matching the picker's custom format and the
            // format written back in timeShutdown_ValueChanged.
            timeShutdown.Text = Settings.Instance.AutoShutdownTime;
            // With a DropDownList combo, assigning Text selects the item whose name matches the
            // saved enum value.
            cmbShutdownType.Text = Settings.Instance.AutoShutdownType.ToString();
            ckForceShutdown.Checked = Settings.Instance.AutoShutdownForce;
        }


        /// <summary>
        /// 定时提醒 选中改变事件 - 所有控件的启用、禁用更正
        /// </summary>
        private void ckRestEnabled_CheckedChanged(object sender, EventArgs e)
        {
            SetRestEnabled();
            if (ckRestEnabled.Checked)
            {
                // Turning reminders back on restarts the countdown from the current moment.
                AlertRest.LastRestTime = DateTime.Now;
            }
        }

        /// <summary>
        /// 定时提醒 所有控件的启用、禁用更正
        /// </summary>
        private void SetRestEnabled()
        {
            bool isEnabled = this.ckRestEnabled.Checked;
            // When enabled, the message and sound controls are set by their own checkbox handlers,
            // so a text box stays disabled if its checkbox is unchecked.
            if (isEnabled)
            {
                this.numRestIntervals.Enabled = isEnabled;
                this.ckRestMessage.Enabled = isEnabled;
                this.ckRestSound.Enabled = isEnabled;
                this.ckRestMessage_CheckedChanged(null, null);
                this.ckRestSound_CheckedChanged(null, null);
            }
            else
            {
                this.numRestIntervals.Enabled = isEnabled;
                this.ckRestMessage.Enabled = isEnabled;
                this.txtRestMessage.Enabled = isEnabled;
                this.ckRestSound.Enabled = isEnabled;
                this.txtRestSound.Enabled = isEnabled;
                this.btnSelectSound.Enabled = isEnabled;
                this.btSoundTest.Enabled = isEnabled;
            }
            Settings.Instance.RestEnabled = isEnabled;
            this.timer1.Enabled = isEnabled;
        }

        /// <summary>
        /// 定时提醒 声音文本改变事件 - 记录
        /// </summary>
        private void txtRestSound_TextChanged(object sender, EventArgs e)
        {
            // Stored trimmed, so leading or trailing spaces in the path are not saved.
            Settings.Instance.RestSound = txtRestSound.Text.Trim();
        }

        /// <summary>
        /// 定时提醒 声音复选框选中改变事件 - 所有控件的启用、禁用更正
        /// </summary>
        private void ckRestSound_CheckedChanged(object sender, EventArgs e)
        {

            this.txtRestSound.Enabled = this.ckRestSound.Checked;
            this.btnSelectSound.Enabled = this.ckRestSound.Checked;
            this.btSoundTest.Enabled = this.ckRestSound.Checked;

            Settings.Instance.RestSoundEnabled = this.ckRestSound.Checked;
        }

        /// <summary>
        /// 定时提醒 文本复选框选中改变事件 - 所有控件的启用、禁用更正
        /// </summary>
        private void ckRestMessage_CheckedChanged(object sender, EventArgs e)
        {
            this.txtRestMessage.Enabled = this.ckRestMessage.Checked;

            Settings.Instance.RestMessageEnabled = this.ckRestMessage.Checked;
        }

        /// <summary>
        /// 定时提醒 文本改变事件 - 记录
        /// </summary>
        private void txtRestMessage_TextChanged(object sender, EventArgs e)
        {
            Settings.Instance.RestMessage = txtRestMessage.Text.Trim();
        }

        /// <summary>
        /// 定时提醒 提示时间改变事件 - 记录
        /// </summary>
        private void numRestIntervals_ValueChanged(object sender, EventArgs e)
        {
            // The value is a decimal limited by the designer to 1 to 480 minutes in steps of 5.
            Settings.Instance.RestIntervals = this.numRestIntervals.Value;
        }

        /// <summary>
        /// 定时提醒 声音选择按钮点击事件
        /// </summary>
        private void btnSelectSound_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            // The second filter entry lets any file be chosen, not just the listed audio types.
            fd.Filter = "音频文件 (wav,wma,mp3)|*.wav;*.wma;*.mp3|所以文件 (*.*)|*.*";
            if (fd.ShowDialog(this) == DialogResult.OK)
                this.txtRestSound.Text = fd.FileName;
            fd.Dispose();
        }

        /// <summary>
        /// 声音试听按钮
        /// </summary>
        private void btSoundTest_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the play state: "试听" starts playback and switches to
            // "停止", and the next click stops the same file.
            if (btSoundTest.Text == "试听")
            {
                btSoundTest.Text = "停止";
                SoundHelper.Play(txtRestSound.Text.Trim());
            }
            else
            {
                btSoundTest.Text = "试听";
                SoundHelper.Stop(txtRestSound.Text.Trim());
            }
        }

        /// <summary>
        /// 定时提醒 定时器
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // DateTime.MaxValue in LastRestTime marks a rest in progress, so no countdown is
            // computed.
            if (AlertRest.LastRestTime == DateTime.MaxValue)
            {
                labRestCountdown.Text = "正在休息";
                return;
            }

            // Example: LastRestTime 10:00 and an interval of 45 give 10:45, so at 10:30 the label
            // shows the 15 minutes left, formatted by Utils.ConvertToString.
            DateTime alertTime = AlertRest.LastRestTime.AddMinutes(Convert.ToDouble(Settings.Instance.RestIntervals));
            if (alertTime >= DateTime.Now)
            {
                string text = Utils.ConvertToString(alertTime - DateTime.Now);
                labRestCountdown.Text = string.Format("距下次提醒还剩 {0}", text);
            }
            else
            {
                // Once the alert time has passed, this text stays until LastRestTime changes.
                labRestCountdown.Text = "即将休息";
            }
        }



        private void ckForceShutdown_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Instance.AutoShutdownForce = ckForceShutdown.Checked;

            SetNotifyIcon();
        }

        private void timeShutdown_ValueChanged(object sender, EventArgs e)
        {
            // Only hours and minutes are kept, so the picker's date part never reaches Settings.
            Settings.Instance.AutoShutdownTime = timeShutdown.Value.ToString("HH:mm");

            SetNotifyIcon();
        }

        private void cmbShutdownType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Instance.AutoShutdownType = ((AlertRest.ShutdownType)Enum.Parse(typeof(AlertRest.ShutdownType), cmbShutdownType.Text));
            // The caption reuses the enum name with "自动" removed, so it follows whichever type is
            // selected.
            ckForceShutdown.Text = string.Format("强制{0}（将忽略{0}前的询问）", Settings.Instance.AutoShutdownType.ToString().Replace("自动", ""));
            // The force option is hidden for the 注销 type, and unchecking it fires
            // ckForceShutdown_CheckedChanged, which saves false.
            if (Settings.Instance.AutoShutdownType == AlertRest.ShutdownType.注销)
            {
                ckForceShutdown.Visible = false;
                ckForceShutdown.Checked = false;
            }
            else
            {
                ckForceShutdown.Visible = true;
            }

            SetNotifyIcon();
        }

        private void ckAutoShutdown_CheckedChanged(object sender, EventArgs e)
        {
            timeShutdown.Enabled = ckAutoShutdown.Checked;
            cmbShutdownType.Enabled = ckAutoShutdown.Checked;
            ckForceShutdown.Enabled = ckAutoShutdown.Checked;
            Settings.Instance.AutoShutdownEnabled = ckAutoShutdown.Checked;

            SetNotifyIcon();
        }

        private void SetNotifyIcon()
        {
            // When the control has no parent form, or the parent is not a Form1, nothing is
            // refreshed.
            Form1 form = this.ParentForm as Form1;
            if (form != null)
            {
                form.SetNotifyIcon();
            }
        }

        /// <summary>
        /// components owns timer1, so disposing the control also disposes the countdown timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Designer layout: the interval box defaults to 45 within 1 to 480, the timer ticks every
        /// 1000 ms, and the preset colour buttons get their colours here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labRestCountdown = new System.Windows.Forms.Label();
            this.numRestIntervals = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRestMessage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtRestSound = new System.Windows.Forms.TextBox();
            this.btnSelectSound = new System.Windows.Forms.Button();
            this.ckRestMessage = new System.Windows.Forms.CheckBox();
            this.ckRestSound = new System.Windows.Forms.CheckBox();
            this.ckRestEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ckForceShutdown = new System.Windows.Forms.CheckBox();
            this.timeShutdown = new System.Windows.Forms.DateTimePicker();
            this.cmbShutdownType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckAutoShutdown = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnColorRestore = new System.Windows.Forms.Button();
            this.btnColorOther = new System.Windows.Forms.Button();
            this.btnColorYellowGreen = new System.Windows.Forms.Button();
            this.btnColorSkyBlue = new System.Windows.Forms.Button();
            this.btnColorPowderBlue = new System.Windows.Forms.Button();
            this.btnColorBeanGreen = new System.Windows.Forms.Button();
            this.btSoundTest = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numRestIntervals)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labRestCountdown
            // 
            this.labRestCountdown.AutoSize = true;
            this.labRestCountdown.Location = new System.Drawing.Point(223, 25);
            this.labRestCountdown.Name = "labRestCountdown";
            this.labRestCountdown.Size = new System.Drawing.Size(65, 12);
            this.labRestCountdown.TabIndex = 15;
            this.labRestCountdown.Text = "休息倒计时";
            // 
            // numRestIntervals
            // 
            this.numRestIntervals.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numRestIntervals.Location = new System.Drawing.Point(138, 21);
            this.numRestIntervals.Maximum = new decimal(new int[] {
            480,
            0,
            0,
            0});
            this.numRestIntervals.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRestIntervals.Name = "numRestIntervals";
            this.numRestIntervals.Size = new System.Drawing.Size(45, 21);
            this.numRestIntervals.TabIndex = 11;
            this.numRestIntervals.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRestIntervals.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "休息间隔：";
            // 
            // txtRestMessage
            // 
            this.txtRestMessage.Location = new System.Drawing.Point(138, 54);
            this.txtRestMessage.Name = "txtRestMessage";
            this.txtRestMessage.Size = new System.Drawing.Size(253, 21);
            this.txtRestMessage.TabIndex = 13;
            this.txtRestMessage.Text = "休息啦，喝点水，看看远方，活动活动筋骨！";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(185, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "分钟";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btSoundTest);
            this.groupBox1.Controls.Add(this.numRestIntervals);
            this.groupBox1.Controls.Add(this.txtRestSound);
            this.groupBox1.Controls.Add(this.txtRestMessage);
            this.groupBox1.Controls.Add(this.btnSelectSound);
            this.groupBox1.Controls.Add(this.ckRestMessage);
            this.groupBox1.Controls.Add(this.ckRestSound);
            this.groupBox1.Controls.Add(this.ckRestEnabled);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labRestCountdown);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 113);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "定时提醒";
            // 
            // txtRestSound
            // 
            this.txtRestSound.Location = new System.Drawing.Point(138, 82);
            this.txtRestSound.Name = "txtRestSound";
            this.txtRestSound.Size = new System.Drawing.Size(253, 21);
            this.txtRestSound.TabIndex = 15;
            // 
            // btnSelectSound
            // 
            this.btnSelectSound.Location = new System.Drawing.Point(392, 81);
            this.btnSelectSound.Name = "btnSelectSound";
            this.btnSelectSound.Size = new System.Drawing.Size(43, 23);
            this.btnSelectSound.TabIndex = 16;
            this.btnSelectSound.Text = "选择";
            this.btnSelectSound.UseVisualStyleBackColor = true;
            this.btnSelectSound.Click += new System.EventHandler(this.btnSelectSound_Click);
            // 
            // ckRestMessage
            // 
            this.ckRestMessage.AutoSize = true;
            this.ckRestMessage.Location = new System.Drawing.Point(76, 56);
            this.ckRestMessage.Name = "ckRestMessage";
            this.ckRestMessage.Size = new System.Drawing.Size(60, 16);
            this.ckRestMessage.TabIndex = 12;
            this.ckRestMessage.Text = "文本：";
            this.ckRestMessage.UseVisualStyleBackColor = true;
            // 
            // ckRestSound
            // 
            this.ckRestSound.AutoSize = true;
            this.ckRestSound.Location = new System.Drawing.Point(76, 84);
            this.ckRestSound.Name = "ckRestSound";
            this.ckRestSound.Size = new System.Drawing.Size(60, 16);
            this.ckRestSound.TabIndex = 14;
            this.ckRestSound.Text = "声音：";
            this.ckRestSound.UseVisualStyleBackColor = true;
            // 
            // ckRestEnabled
            // 
            this.ckRestEnabled.AutoSize = true;
            this.ckRestEnabled.Location = new System.Drawing.Point(17, 23);
            this.ckRestEnabled.Name = "ckRestEnabled";
            this.ckRestEnabled.Size = new System.Drawing.Size(48, 16);
            this.ckRestEnabled.TabIndex = 10;
            this.ckRestEnabled.Text = "启用";
            this.ckRestEnabled.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ckForceShutdown);
            this.groupBox2.Controls.Add(this.timeShutdown);
            this.groupBox2.Controls.Add(this.cmbShutdownType);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.ckAutoShutdown);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(10, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(483, 71);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "定时关机";
            // 
            // ckForceShutdown
            // 
            this.ckForceShutdown.AutoSize = true;
            this.ckForceShutdown.Location = new System.Drawing.Point(254, 30);
            this.ckForceShutdown.Name = "ckForceShutdown";
            this.ckForceShutdown.Size = new System.Drawing.Size(48, 16);
            this.ckForceShutdown.TabIndex = 20;
            this.ckForceShutdown.Text = "强制";
            this.ckForceShutdown.UseVisualStyleBackColor = true;
            // 
            // timeShutdown
            // 
            this.timeShutdown.CustomFormat = "HH:mm";
            this.timeShutdown.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeShutdown.Location = new System.Drawing.Point(104, 28);
            this.timeShutdown.Name = "timeShutdown";
            this.timeShutdown.ShowUpDown = true;
            this.timeShutdown.Size = new System.Drawing.Size(55, 21);
            this.timeShutdown.TabIndex = 18;
            this.timeShutdown.Value = new System.DateTime(2012, 1, 26, 23, 30, 0, 0);
            // 
            // cmbShutdownType
            // 
            this.cmbShutdownType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShutdownType.FormattingEnabled = true;
            this.cmbShutdownType.Location = new System.Drawing.Point(162, 28);
            this.cmbShutdownType.Name = "cmbShutdownType";
            this.cmbShutdownType.Size = new System.Drawing.Size(90, 20);
            this.cmbShutdownType.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(74, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "每天";
            // 
            // ckAutoShutdown
            // 
            this.ckAutoShutdown.AutoSize = true;
            this.ckAutoShutdown.Location = new System.Drawing.Point(17, 30);
            this.ckAutoShutdown.Name = "ckAutoShutdown";
            this.ckAutoShutdown.Size = new System.Drawing.Size(48, 16);
            this.ckAutoShutdown.TabIndex = 17;
            this.ckAutoShutdown.Text = "启用";
            this.ckAutoShutdown.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnColorRestore);
            this.groupBox3.Controls.Add(this.btnColorOther);
            this.groupBox3.Controls.Add(this.btnColorYellowGreen);
            this.groupBox3.Controls.Add(this.btnColorSkyBlue);
            this.groupBox3.Controls.Add(this.btnColorPowderBlue);
            this.groupBox3.Controls.Add(this.btnColorBeanGreen);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(10, 194);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(483, 67);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "护眼配色";
            // 
            // btnColorRestore
            // 
            this.btnColorRestore.BackColor = System.Drawing.Color.White;
            this.btnColorRestore.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnColorRestore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorRestore.ForeColor = System.Drawing.Color.Black;
            this.btnColorRestore.Location = new System.Drawing.Point(392, 22);
            this.btnColorRestore.Margin = new System.Windows.Forms.Padding(0);
            this.btnColorRestore.Name = "btnColorRestore";
            this.btnColorRestore.Size = new System.Drawing.Size(60, 27);
            this.btnColorRestore.TabIndex = 26;
            this.btnColorRestore.Text = "还原";
            this.btnColorRestore.UseVisualStyleBackColor = true;
            // 
            // btnColorOther
            // 
            this.btnColorOther.BackColor = System.Drawing.Color.LightBlue;
            this.btnColorOther.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnColorOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorOther.ForeColor = System.Drawing.Color.Black;
            this.btnColorOther.Location = new System.Drawing.Point(317, 22);
            this.btnColorOther.Margin = new System.Windows.Forms.Padding(0);
            this.btnColorOther.Name = "btnColorOther";
            this.btnColorOther.Size = new System.Drawing.Size(60, 27);
            this.btnColorOther.TabIndex = 25;
            this.btnColorOther.Text = "自定义";
            this.btnColorOther.UseVisualStyleBackColor = false;
            // 
            // btnColorYellowGreen
            // 
            this.btnColorYellowGreen.BackColor = System.Drawing.Color.YellowGreen;
            this.btnColorYellowGreen.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnColorYellowGreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorYellowGreen.ForeColor = System.Drawing.Color.Black;
            this.btnColorYellowGreen.Location = new System.Drawing.Point(242, 22);
            this.btnColorYellowGreen.Margin = new System.Windows.Forms.Padding(0);
            this.btnColorYellowGreen.Name = "btnColorYellowGreen";
            this.btnColorYellowGreen.Size = new System.Drawing.Size(60, 27);
            this.btnColorYellowGreen.TabIndex = 24;
            this.btnColorYellowGreen.Text = "黄绿色";
            this.btnColorYellowGreen.UseVisualStyleBackColor = false;
            // 
            // btnColorSkyBlue
            // 
            this.btnColorSkyBlue.BackColor = System.Drawing.Color.SkyBlue;
            this.btnColorSkyBlue.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnColorSkyBlue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorSkyBlue.ForeColor = System.Drawing.Color.Black;
            this.btnColorSkyBlue.Location = new System.Drawing.Point(167, 22);
            this.btnColorSkyBlue.Margin = new System.Windows.Forms.Padding(0);
            this.btnColorSkyBlue.Name = "btnColorSkyBlue";
            this.btnColorSkyBlue.Size = new System.Drawing.Size(60, 27);
            this.btnColorSkyBlue.TabIndex = 23;
            this.btnColorSkyBlue.Text = "天蓝色";
            this.btnColorSkyBlue.UseVisualStyleBackColor = false;
            // 
            // btnColorPowderBlue
            // 
            this.btnColorPowderBlue.BackColor = System.Drawing.Color.PowderBlue;
            this.btnColorPowderBlue.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnColorPowderBlue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorPowderBlue.ForeColor = System.Drawing.Color.Black;
            this.btnColorPowderBlue.Location = new System.Drawing.Point(92, 22);
            this.btnColorPowderBlue.Margin = new System.Windows.Forms.Padding(0);
            this.btnColorPowderBlue.Name = "btnColorPowderBlue";
            this.btnColorPowderBlue.Size = new System.Drawing.Size(60, 27);
            this.btnColorPowderBlue.TabIndex = 22;
            this.btnColorPowderBlue.Text = "粉蓝色";
            this.btnColorPowderBlue.UseVisualStyleBackColor = false;
            // 
            // btnColorBeanGreen
            // 
            this.btnColorBeanGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(207)))));
            this.btnColorBeanGreen.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnColorBeanGreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorBeanGreen.ForeColor = System.Drawing.Color.Black;
            this.btnColorBeanGreen.Location = new System.Drawing.Point(17, 22);
            this.btnColorBeanGreen.Margin = new System.Windows.Forms.Padding(0);
            this.btnColorBeanGreen.Name = "btnColorBeanGreen";
            this.btnColorBeanGreen.Size = new System.Drawing.Size(60, 27);
            this.btnColorBeanGreen.TabIndex = 21;
            this.btnColorBeanGreen.Text = "豆沙绿";
            this.btnColorBeanGreen.UseVisualStyleBackColor = false;
            // 
            // btSoundTest
            // 
            this.btSoundTest.Location = new System.Drawing.Point(437, 81);
            this.btSoundTest.Name = "btSoundTest";
            this.btSoundTest.Size = new System.Drawing.Size(43, 23);
            this.btSoundTest.TabIndex = 21;
            this.btSoundTest.Text = "试听";
            this.btSoundTest.UseVisualStyleBackColor = true;
            this.btSoundTest.Click += new System.EventHandler(this.btSoundTest_Click);
            // 
            // Rest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Rest";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(503, 300);
            ((System.ComponentModel.ISupportInitialize)(this.numRestIntervals)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
