namespace MiniAlert.UserControls
{
    partial class Event
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Event));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtShutDownAlertMessage = new System.Windows.Forms.TextBox();
            this.ckShutDownAlert = new System.Windows.Forms.CheckBox();
            this.btAddEvent = new System.Windows.Forms.Button();
            this.dgEvent = new System.Windows.Forms.DataGridView();
            this.menuEventContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemMoveUpEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMoveDownEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemEditEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExportEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBackupEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRestoreEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.EventIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OverTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btDeleteEvent = new System.Windows.Forms.DataGridViewImageColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvent)).BeginInit();
            this.menuEventContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(10, 5);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtShutDownAlertMessage);
            this.splitContainer1.Panel1.Controls.Add(this.ckShutDownAlert);
            this.splitContainer1.Panel1.Controls.Add(this.btAddEvent);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgEvent);
            this.splitContainer1.Size = new System.Drawing.Size(486, 387);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // txtShutDownAlertMessage
            // 
            this.txtShutDownAlertMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtShutDownAlertMessage.Location = new System.Drawing.Point(184, 5);
            this.txtShutDownAlertMessage.Name = "txtShutDownAlertMessage";
            this.txtShutDownAlertMessage.Size = new System.Drawing.Size(278, 21);
            this.txtShutDownAlertMessage.TabIndex = 113;
            // 
            // ckShutDownAlert
            // 
            this.ckShutDownAlert.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckShutDownAlert.AutoSize = true;
            this.ckShutDownAlert.Location = new System.Drawing.Point(100, 7);
            this.ckShutDownAlert.Name = "ckShutDownAlert";
            this.ckShutDownAlert.Size = new System.Drawing.Size(84, 16);
            this.ckShutDownAlert.TabIndex = 112;
            this.ckShutDownAlert.Text = "关机前提醒";
            this.ckShutDownAlert.UseVisualStyleBackColor = true;
            // 
            // btAddEvent
            // 
            this.btAddEvent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btAddEvent.Location = new System.Drawing.Point(0, 4);
            this.btAddEvent.Name = "btAddEvent";
            this.btAddEvent.Size = new System.Drawing.Size(78, 23);
            this.btAddEvent.TabIndex = 111;
            this.btAddEvent.Text = "添加事件";
            this.btAddEvent.UseVisualStyleBackColor = true;
            this.btAddEvent.Click += new System.EventHandler(this.btAddEvent_Click);
            // 
            // dgEvent
            // 
            this.dgEvent.AllowUserToAddRows = false;
            this.dgEvent.AllowUserToDeleteRows = false;
            this.dgEvent.AllowUserToResizeRows = false;
            this.dgEvent.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgEvent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEvent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EventIndex,
            this.EventType,
            this.EventDate,
            this.EventTime,
            this.OverTime,
            this.EventContent,
            this.btDeleteEvent});
            this.dgEvent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEvent.Location = new System.Drawing.Point(0, 0);
            this.dgEvent.MultiSelect = false;
            this.dgEvent.Name = "dgEvent";
            this.dgEvent.ReadOnly = true;
            this.dgEvent.RowHeadersVisible = false;
            this.dgEvent.RowTemplate.Height = 23;
            this.dgEvent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEvent.Size = new System.Drawing.Size(486, 356);
            this.dgEvent.TabIndex = 13;
            // 
            // menuEventContext
            // 
            this.menuEventContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemMoveUpEvent,
            this.menuItemMoveDownEvent,
            this.toolStripSeparator1,
            this.menuItemEditEvent,
            this.menuItemDeleteEvent,
            this.toolStripSeparator2,
            this.menuItemExportEvent,
            this.menuItemBackupEvent,
            this.menuItemRestoreEvent});
            this.menuEventContext.Name = "menuEventContext";
            this.menuEventContext.Size = new System.Drawing.Size(142, 170);
            // 
            // menuItemMoveUpEvent
            // 
            this.menuItemMoveUpEvent.Image = global::MiniAlert.Properties.Resources.up_icon;
            this.menuItemMoveUpEvent.Name = "menuItemMoveUpEvent";
            this.menuItemMoveUpEvent.Size = new System.Drawing.Size(141, 22);
            this.menuItemMoveUpEvent.Text = "上移(&U)";
            this.menuItemMoveUpEvent.Click += new System.EventHandler(this.menuItemMoveUpEvent_Click);
            // 
            // menuItemMoveDownEvent
            // 
            this.menuItemMoveDownEvent.Image = global::MiniAlert.Properties.Resources.down_icon;
            this.menuItemMoveDownEvent.Name = "menuItemMoveDownEvent";
            this.menuItemMoveDownEvent.Size = new System.Drawing.Size(141, 22);
            this.menuItemMoveDownEvent.Text = "下移(&B)";
            this.menuItemMoveDownEvent.Click += new System.EventHandler(this.menuItemMoveDownEvent_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
            // 
            // menuItemEditEvent
            // 
            this.menuItemEditEvent.Image = global::MiniAlert.Properties.Resources.MenuEdit;
            this.menuItemEditEvent.Name = "menuItemEditEvent";
            this.menuItemEditEvent.Size = new System.Drawing.Size(141, 22);
            this.menuItemEditEvent.Text = "编辑(&E)";
            // 
            // menuItemDeleteEvent
            // 
            this.menuItemDeleteEvent.Image = global::MiniAlert.Properties.Resources.Delete;
            this.menuItemDeleteEvent.Name = "menuItemDeleteEvent";
            this.menuItemDeleteEvent.Size = new System.Drawing.Size(141, 22);
            this.menuItemDeleteEvent.Text = "删除(&D)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(138, 6);
            // 
            // menuItemExportEvent
            // 
            this.menuItemExportEvent.Image = global::MiniAlert.Properties.Resources.Export;
            this.menuItemExportEvent.Name = "menuItemExportEvent";
            this.menuItemExportEvent.Size = new System.Drawing.Size(141, 22);
            this.menuItemExportEvent.Text = "导出SVC(&O)";
            // 
            // menuItemBackupEvent
            // 
            this.menuItemBackupEvent.Image = ((System.Drawing.Image)(resources.GetObject("menuItemBackupEvent.Image")));
            this.menuItemBackupEvent.Name = "menuItemBackupEvent";
            this.menuItemBackupEvent.Size = new System.Drawing.Size(141, 22);
            this.menuItemBackupEvent.Text = "备份(&B)";
            // 
            // menuItemRestoreEvent
            // 
            this.menuItemRestoreEvent.Image = ((System.Drawing.Image)(resources.GetObject("menuItemRestoreEvent.Image")));
            this.menuItemRestoreEvent.Name = "menuItemRestoreEvent";
            this.menuItemRestoreEvent.Size = new System.Drawing.Size(141, 22);
            this.menuItemRestoreEvent.Text = "还原(&R)";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EventIndex
            // 
            this.EventIndex.FillWeight = 10F;
            this.EventIndex.Frozen = true;
            this.EventIndex.HeaderText = "";
            this.EventIndex.Name = "EventIndex";
            this.EventIndex.ReadOnly = true;
            this.EventIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EventIndex.Width = 20;
            // 
            // EventType
            // 
            this.EventType.HeaderText = "频率";
            this.EventType.Name = "EventType";
            this.EventType.ReadOnly = true;
            this.EventType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EventType.Width = 55;
            // 
            // EventDate
            // 
            this.EventDate.HeaderText = "日期";
            this.EventDate.Name = "EventDate";
            this.EventDate.ReadOnly = true;
            this.EventDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EventDate.Width = 73;
            // 
            // EventTime
            // 
            this.EventTime.HeaderText = "时间";
            this.EventTime.Name = "EventTime";
            this.EventTime.ReadOnly = true;
            this.EventTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EventTime.Width = 55;
            // 
            // OverTime
            // 
            this.OverTime.HeaderText = "剩余时间";
            this.OverTime.Name = "OverTime";
            this.OverTime.ReadOnly = true;
            this.OverTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OverTime.Width = 98;
            // 
            // EventContent
            // 
            this.EventContent.FillWeight = 150F;
            this.EventContent.HeaderText = "事件内容";
            this.EventContent.Name = "EventContent";
            this.EventContent.ReadOnly = true;
            this.EventContent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EventContent.Width = 152;
            // 
            // btDeleteEvent
            // 
            dataGridViewCellStyle2.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle1.NullValue")));
            this.btDeleteEvent.DefaultCellStyle = dataGridViewCellStyle2;
            this.btDeleteEvent.HeaderText = "";
            this.btDeleteEvent.Image = global::MiniAlert.Properties.Resources.Delete;
            this.btDeleteEvent.Name = "btDeleteEvent";
            this.btDeleteEvent.ReadOnly = true;
            this.btDeleteEvent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btDeleteEvent.Width = 30;
            // 
            // Event
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "Event";
            this.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.Size = new System.Drawing.Size(506, 402);
            this.SizeChanged += new System.EventHandler(this.Event_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEvent)).EndInit();
            this.menuEventContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgEvent;
        private System.Windows.Forms.ContextMenuStrip menuEventContext;
        private System.Windows.Forms.ToolStripMenuItem menuItemEditEvent;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeleteEvent;
        private System.Windows.Forms.ToolStripMenuItem menuItemExportEvent;
        private System.Windows.Forms.ToolStripMenuItem menuItemBackupEvent;
        private System.Windows.Forms.ToolStripMenuItem menuItemRestoreEvent;
        private System.Windows.Forms.Button btAddEvent;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox ckShutDownAlert;
        private System.Windows.Forms.TextBox txtShutDownAlertMessage;
        private System.Windows.Forms.ToolStripMenuItem menuItemMoveUpEvent;
        private System.Windows.Forms.ToolStripMenuItem menuItemMoveDownEvent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventType;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn OverTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventContent;
        private System.Windows.Forms.DataGridViewImageColumn btDeleteEvent;
    }
}
