namespace MiniAlert.UserControls
{
    partial class Setup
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.txtHotKey = new System.Windows.Forms.TextBox();
            this.cbAlt = new System.Windows.Forms.CheckBox();
            this.cbShift = new System.Windows.Forms.CheckBox();
            this.cbCtrl = new System.Windows.Forms.CheckBox();
            this.cbAutoMinimized = new System.Windows.Forms.CheckBox();
            this.cbAutoBoot = new System.Windows.Forms.CheckBox();
            this.cbHotKey = new System.Windows.Forms.CheckBox();
            this.groupBoxWindowSetup = new System.Windows.Forms.GroupBox();
            this.groupBoxFormSetup = new System.Windows.Forms.GroupBox();
            this.cbCloseToMinimized = new System.Windows.Forms.CheckBox();
            this.cbTopMost = new System.Windows.Forms.CheckBox();
            this.groupBoxEventSync = new System.Windows.Forms.GroupBox();
            this.linkLoginInfo = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUploadRecord = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.groupBoxEventSetup = new System.Windows.Forms.GroupBox();
            this.btSoundTest = new System.Windows.Forms.Button();
            this.txtEventSound = new System.Windows.Forms.TextBox();
            this.btnSelectSound = new System.Windows.Forms.Button();
            this.ckEventSound = new System.Windows.Forms.CheckBox();
            this.groupBoxWindowSetup.SuspendLayout();
            this.groupBoxFormSetup.SuspendLayout();
            this.groupBoxEventSync.SuspendLayout();
            this.groupBoxEventSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtHotKey
            // 
            this.txtHotKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHotKey.Location = new System.Drawing.Point(514, 150);
            this.txtHotKey.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtHotKey.Name = "txtHotKey";
            this.txtHotKey.Size = new System.Drawing.Size(84, 35);
            this.txtHotKey.TabIndex = 19;
            this.txtHotKey.Text = "A";
            this.txtHotKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbAlt
            // 
            this.cbAlt.AutoSize = true;
            this.cbAlt.Checked = true;
            this.cbAlt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAlt.Location = new System.Drawing.Point(428, 154);
            this.cbAlt.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbAlt.Name = "cbAlt";
            this.cbAlt.Size = new System.Drawing.Size(78, 28);
            this.cbAlt.TabIndex = 17;
            this.cbAlt.Text = "Alt";
            this.cbAlt.UseVisualStyleBackColor = true;
            // 
            // cbShift
            // 
            this.cbShift.AutoSize = true;
            this.cbShift.Location = new System.Drawing.Point(316, 154);
            this.cbShift.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbShift.Name = "cbShift";
            this.cbShift.Size = new System.Drawing.Size(102, 28);
            this.cbShift.TabIndex = 16;
            this.cbShift.Text = "Shift";
            this.cbShift.UseVisualStyleBackColor = true;
            // 
            // cbCtrl
            // 
            this.cbCtrl.AutoSize = true;
            this.cbCtrl.Location = new System.Drawing.Point(218, 154);
            this.cbCtrl.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbCtrl.Name = "cbCtrl";
            this.cbCtrl.Size = new System.Drawing.Size(90, 28);
            this.cbCtrl.TabIndex = 15;
            this.cbCtrl.Text = "Ctrl";
            this.cbCtrl.UseVisualStyleBackColor = true;
            // 
            // cbAutoMinimized
            // 
            this.cbAutoMinimized.AutoSize = true;
            this.cbAutoMinimized.Location = new System.Drawing.Point(42, 98);
            this.cbAutoMinimized.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbAutoMinimized.Name = "cbAutoMinimized";
            this.cbAutoMinimized.Size = new System.Drawing.Size(306, 28);
            this.cbAutoMinimized.TabIndex = 20;
            this.cbAutoMinimized.Text = "启动后最小化到系统托盘";
            this.cbAutoMinimized.UseVisualStyleBackColor = true;
            // 
            // cbAutoBoot
            // 
            this.cbAutoBoot.AutoSize = true;
            this.cbAutoBoot.Location = new System.Drawing.Point(42, 46);
            this.cbAutoBoot.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbAutoBoot.Name = "cbAutoBoot";
            this.cbAutoBoot.Size = new System.Drawing.Size(210, 28);
            this.cbAutoBoot.TabIndex = 21;
            this.cbAutoBoot.Text = "开机时自动运行";
            this.cbAutoBoot.UseVisualStyleBackColor = true;
            // 
            // cbHotKey
            // 
            this.cbHotKey.AutoSize = true;
            this.cbHotKey.Location = new System.Drawing.Point(42, 154);
            this.cbHotKey.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbHotKey.Name = "cbHotKey";
            this.cbHotKey.Size = new System.Drawing.Size(162, 28);
            this.cbHotKey.TabIndex = 22;
            this.cbHotKey.Text = "启用热键：";
            this.cbHotKey.UseVisualStyleBackColor = true;
            // 
            // groupBoxWindowSetup
            // 
            this.groupBoxWindowSetup.Controls.Add(this.cbAutoMinimized);
            this.groupBoxWindowSetup.Controls.Add(this.cbAutoBoot);
            this.groupBoxWindowSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxWindowSetup.Location = new System.Drawing.Point(20, 20);
            this.groupBoxWindowSetup.Margin = new System.Windows.Forms.Padding(6, 6, 6, 60);
            this.groupBoxWindowSetup.Name = "groupBoxWindowSetup";
            this.groupBoxWindowSetup.Padding = new System.Windows.Forms.Padding(6, 6, 6, 60);
            this.groupBoxWindowSetup.Size = new System.Drawing.Size(1026, 160);
            this.groupBoxWindowSetup.TabIndex = 23;
            this.groupBoxWindowSetup.TabStop = false;
            this.groupBoxWindowSetup.Text = "启动数据";
            // 
            // groupBoxFormSetup
            // 
            this.groupBoxFormSetup.Controls.Add(this.cbCloseToMinimized);
            this.groupBoxFormSetup.Controls.Add(this.cbTopMost);
            this.groupBoxFormSetup.Controls.Add(this.cbHotKey);
            this.groupBoxFormSetup.Controls.Add(this.txtHotKey);
            this.groupBoxFormSetup.Controls.Add(this.cbCtrl);
            this.groupBoxFormSetup.Controls.Add(this.cbAlt);
            this.groupBoxFormSetup.Controls.Add(this.cbShift);
            this.groupBoxFormSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFormSetup.Location = new System.Drawing.Point(20, 180);
            this.groupBoxFormSetup.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.groupBoxFormSetup.Name = "groupBoxFormSetup";
            this.groupBoxFormSetup.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.groupBoxFormSetup.Size = new System.Drawing.Size(1026, 220);
            this.groupBoxFormSetup.TabIndex = 24;
            this.groupBoxFormSetup.TabStop = false;
            this.groupBoxFormSetup.Text = "主窗体";
            // 
            // cbCloseToMinimized
            // 
            this.cbCloseToMinimized.AutoSize = true;
            this.cbCloseToMinimized.Location = new System.Drawing.Point(42, 98);
            this.cbCloseToMinimized.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbCloseToMinimized.Name = "cbCloseToMinimized";
            this.cbCloseToMinimized.Size = new System.Drawing.Size(354, 28);
            this.cbCloseToMinimized.TabIndex = 20;
            this.cbCloseToMinimized.Text = "窗口关闭时最小化到系统托盘";
            this.cbCloseToMinimized.UseVisualStyleBackColor = true;
            // 
            // cbTopMost
            // 
            this.cbTopMost.AutoSize = true;
            this.cbTopMost.Location = new System.Drawing.Point(42, 46);
            this.cbTopMost.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbTopMost.Name = "cbTopMost";
            this.cbTopMost.Size = new System.Drawing.Size(234, 28);
            this.cbTopMost.TabIndex = 21;
            this.cbTopMost.Text = "主窗体总在最上面";
            this.cbTopMost.UseVisualStyleBackColor = true;
            // 
            // groupBoxEventSync
            // 
            this.groupBoxEventSync.Controls.Add(this.linkLoginInfo);
            this.groupBoxEventSync.Controls.Add(this.label1);
            this.groupBoxEventSync.Controls.Add(this.btnUploadRecord);
            this.groupBoxEventSync.Controls.Add(this.btnUpload);
            this.groupBoxEventSync.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxEventSync.Location = new System.Drawing.Point(20, 514);
            this.groupBoxEventSync.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.groupBoxEventSync.Name = "groupBoxEventSync";
            this.groupBoxEventSync.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.groupBoxEventSync.Size = new System.Drawing.Size(1026, 164);
            this.groupBoxEventSync.TabIndex = 30;
            this.groupBoxEventSync.TabStop = false;
            this.groupBoxEventSync.Text = "数据同步";
            // 
            // linkLoginInfo
            // 
            this.linkLoginInfo.AutoSize = true;
            this.linkLoginInfo.Location = new System.Drawing.Point(176, 46);
            this.linkLoginInfo.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.linkLoginInfo.Name = "linkLoginInfo";
            this.linkLoginInfo.Size = new System.Drawing.Size(82, 24);
            this.linkLoginInfo.TabIndex = 3;
            this.linkLoginInfo.TabStop = true;
            this.linkLoginInfo.Text = "未登录";
            this.linkLoginInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLoginInfo_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 46);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "当前账户：";
            // 
            // btnUploadRecord
            // 
            this.btnUploadRecord.Location = new System.Drawing.Point(218, 94);
            this.btnUploadRecord.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnUploadRecord.Name = "btnUploadRecord";
            this.btnUploadRecord.Size = new System.Drawing.Size(150, 46);
            this.btnUploadRecord.TabIndex = 1;
            this.btnUploadRecord.Text = "下载";
            this.btnUploadRecord.UseVisualStyleBackColor = true;
            this.btnUploadRecord.Click += new System.EventHandler(this.btnUploadRecord_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(46, 94);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(150, 46);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "上传";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // groupBoxEventSetup
            // 
            this.groupBoxEventSetup.Controls.Add(this.btSoundTest);
            this.groupBoxEventSetup.Controls.Add(this.txtEventSound);
            this.groupBoxEventSetup.Controls.Add(this.btnSelectSound);
            this.groupBoxEventSetup.Controls.Add(this.ckEventSound);
            this.groupBoxEventSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxEventSetup.Location = new System.Drawing.Point(20, 400);
            this.groupBoxEventSetup.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.groupBoxEventSetup.Name = "groupBoxEventSetup";
            this.groupBoxEventSetup.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.groupBoxEventSetup.Size = new System.Drawing.Size(1026, 114);
            this.groupBoxEventSetup.TabIndex = 29;
            this.groupBoxEventSetup.TabStop = false;
            this.groupBoxEventSetup.Text = "事件设置";
            // 
            // btSoundTest
            // 
            this.btSoundTest.Location = new System.Drawing.Point(842, 34);
            this.btSoundTest.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btSoundTest.Name = "btSoundTest";
            this.btSoundTest.Size = new System.Drawing.Size(86, 46);
            this.btSoundTest.TabIndex = 20;
            this.btSoundTest.Text = "试听";
            this.btSoundTest.UseVisualStyleBackColor = true;
            this.btSoundTest.Click += new System.EventHandler(this.btSoundTest_Click);
            // 
            // txtEventSound
            // 
            this.txtEventSound.Location = new System.Drawing.Point(202, 36);
            this.txtEventSound.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtEventSound.Name = "txtEventSound";
            this.txtEventSound.Size = new System.Drawing.Size(528, 35);
            this.txtEventSound.TabIndex = 18;
            // 
            // btnSelectSound
            // 
            this.btnSelectSound.Location = new System.Drawing.Point(744, 34);
            this.btnSelectSound.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSelectSound.Name = "btnSelectSound";
            this.btnSelectSound.Size = new System.Drawing.Size(86, 46);
            this.btnSelectSound.TabIndex = 19;
            this.btnSelectSound.Text = "选择";
            this.btnSelectSound.UseVisualStyleBackColor = true;
            this.btnSelectSound.Click += new System.EventHandler(this.btnSelectSound_Click);
            // 
            // ckEventSound
            // 
            this.ckEventSound.AutoSize = true;
            this.ckEventSound.Location = new System.Drawing.Point(42, 40);
            this.ckEventSound.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.ckEventSound.Name = "ckEventSound";
            this.ckEventSound.Size = new System.Drawing.Size(162, 28);
            this.ckEventSound.TabIndex = 17;
            this.ckEventSound.Text = "声音提醒：";
            this.ckEventSound.UseVisualStyleBackColor = true;
            // 
            // Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxEventSync);
            this.Controls.Add(this.groupBoxEventSetup);
            this.Controls.Add(this.groupBoxFormSetup);
            this.Controls.Add(this.groupBoxWindowSetup);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "Setup";
            this.Padding = new System.Windows.Forms.Padding(20, 20, 20, 20);
            this.Size = new System.Drawing.Size(1066, 1464);
            this.groupBoxWindowSetup.ResumeLayout(false);
            this.groupBoxWindowSetup.PerformLayout();
            this.groupBoxFormSetup.ResumeLayout(false);
            this.groupBoxFormSetup.PerformLayout();
            this.groupBoxEventSync.ResumeLayout(false);
            this.groupBoxEventSync.PerformLayout();
            this.groupBoxEventSetup.ResumeLayout(false);
            this.groupBoxEventSetup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtHotKey;
        private System.Windows.Forms.CheckBox cbAlt;
        private System.Windows.Forms.CheckBox cbShift;
        private System.Windows.Forms.CheckBox cbCtrl;
        private System.Windows.Forms.CheckBox cbAutoMinimized;
        private System.Windows.Forms.CheckBox cbAutoBoot;
        private System.Windows.Forms.CheckBox cbHotKey;
        private System.Windows.Forms.GroupBox groupBoxWindowSetup;
        private System.Windows.Forms.GroupBox groupBoxFormSetup;
        private System.Windows.Forms.CheckBox cbCloseToMinimized;
        private System.Windows.Forms.CheckBox cbTopMost;
        private System.Windows.Forms.GroupBox groupBoxEventSync;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnUploadRecord;
        private System.Windows.Forms.LinkLabel linkLoginInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxEventSetup;
        private System.Windows.Forms.TextBox txtEventSound;
        private System.Windows.Forms.Button btnSelectSound;
        private System.Windows.Forms.CheckBox ckEventSound;
        private System.Windows.Forms.Button btSoundTest;
    }
}
