/*
 * Shows a dialog listing the 20 most recent uploads fetched from the server, one grid row each.
 * When the form loads, it applies the theme and starts an asynchronous fetch that fills the grid.
 * Each row's three button cells then fetch the full upload again by its record id. Two of the
 * buttons open the upload's events or tasks in a modal grid, and the third saves both collections
 * through AlertEvent and TaskHelper. Columns are matched by nameof, so a renamed column field must
 * keep its Name string in InitializeComponent in step.
 */
namespace MiniAlert
{
    using Helper;
    using Models;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using UserForms;

    /// <summary>
    /// 上传日志
    /// </summary>
    public class SyncLog : Form
    {
        /// <summary>
        /// The components
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The dg upload log
        /// </summary>
        private DataGridView dgUploadLog;

        /// <summary>
        /// The column record identifier
        /// </summary>
        private DataGridViewTextBoxColumn columnRecordId;

        /// <summary>
        /// The column upload time
        /// </summary>
        private DataGridViewTextBoxColumn columnUploadTime;

        /// <summary>
        /// The column log text
        /// </summary>
        private DataGridViewTextBoxColumn columnLogText;

        /// <summary>
        /// The column view event
        /// </summary>
        private DataGridViewButtonColumn columnViewEvent;

        /// <summary>
        /// The column view task
        /// </summary>
        private DataGridViewButtonColumn columnViewTask;

        /// <summary>
        /// The column download
        /// </summary>
        private DataGridViewButtonColumn columnDownload;

        /// <summary>
        /// Initializes a new instance of the <see cref="SyncLog"/> class.
        /// </summary>
        public SyncLog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the SyncLog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void SyncLog_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.Alert;
            BackColor = Theme.Instance.Content_Area;
            this.dgUploadLog.BackgroundColor = Theme.Instance.Content_Area;
            // Bind is async void, so Load returns before the rows arrive and the grid stays empty
            // until the fetch completes.
            this.Bind();
        }

        /// <summary>
        /// Loads the latest uploads into the grid.
        /// </summary>
        private async void Bind()
        {
            try
            {
                // The title serves as a progress indicator. It reads as loading until the rows are
                // added, and it stays that way if the fetch throws, because the catch does not
                // reset it.
                Text = "正在加载上传日志...";
                IEnumerable<Sync> sList = await ApiHelper.GetAsync<IEnumerable<Sync>>("api/MiniAlert/Sync/GetLastList?top=20", false);
                foreach (var m in sList)
                {
                    // Values are positional and must follow the column order set in
                    // InitializeComponent: record id, upload time, user id (shown under the
                    // uploader header in columnLogText), then the captions for the three button
                    // columns.
                    this.dgUploadLog.Rows.Add(m.RecordId, m.InTime, m.UserId, "事件提醒", "待办事务", "应用当前版本");
                }
                Text = "最近的上传日志";
            }
            catch (Exception ex)
            {
                // Because Bind is async void, any failure from the request or the row loop has to
                // be handled here, and only the exception message is shown.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles the CellContentClick event of the dgUploadLog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs" /> instance containing the event data.</param>
        private async void dgUploadLog_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = this.dgUploadLog.Columns[e.ColumnIndex].Name;
            // Clicks on the text columns are ignored, so only the three button columns trigger a
            // request.
            if (columnName == nameof(this.columnViewEvent) || columnName == nameof(this.columnViewTask) || columnName == nameof(this.columnDownload))
            {
                // The id is read back from the row's record id cell by column name, so an id of 42
                // gives the request path api/MiniAlert/Sync/Get/42.
                int id = Convert.ToInt32(this.dgUploadLog.Rows[e.RowIndex].Cells[nameof(this.columnRecordId)].Value);
                Sync sync = await ApiHelper.GetAsync<Sync>(string.Concat("api/MiniAlert/Sync/Get/", id), false);
                // A null result stops here, before either collection is used.
                if (sync == null)
                {
                    MessageBox.Show("数据获取失败，请稍后再试。");
                    return;
                }

                if (columnName == nameof(this.columnViewEvent))
                {
                    ShowEventGrid show = new ShowEventGrid(sync.Events)
                    {
                        StartPosition = FormStartPosition.CenterParent
                    };
                    // Passing this as the owner makes the grid modal and lets CenterParent centre
                    // it over this form.
                    show.ShowDialog(this);
                }
                else if (columnName == nameof(this.columnViewTask))
                {
                    ShowTaskGrid show = new ShowTaskGrid(sync.Tasks)
                    {
                        StartPosition = FormStartPosition.CenterParent
                    };
                    show.ShowDialog(this);
                }
                else
                {
                    // Events are saved first, then tasks, and the success message appears only
                    // after both Save calls return.
                    AlertEvent eve = new AlertEvent(false);
                    eve.Save(sync.Events);
                    TaskHelper task = new TaskHelper(false);
                    task.Save(sync.Tasks);
                    MessageBox.Show("应用成功！");
                }
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base call runs whether or not disposing is true, so the form's own teardown
            // always happens.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgUploadLog = new System.Windows.Forms.DataGridView();
            this.columnRecordId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUploadTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLogText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnViewEvent = new System.Windows.Forms.DataGridViewButtonColumn();
            this.columnViewTask = new System.Windows.Forms.DataGridViewButtonColumn();
            this.columnDownload = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgUploadLog)).BeginInit();
            this.SuspendLayout();
            // 
            // dgUploadLog
            // 
            this.dgUploadLog.AllowUserToAddRows = false;
            this.dgUploadLog.AllowUserToDeleteRows = false;
            this.dgUploadLog.AllowUserToResizeRows = false;
            this.dgUploadLog.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgUploadLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUploadLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnRecordId,
            this.columnUploadTime,
            this.columnLogText,
            this.columnViewEvent,
            this.columnViewTask,
            this.columnDownload});
            this.dgUploadLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgUploadLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgUploadLog.Location = new System.Drawing.Point(0, 0);
            this.dgUploadLog.MultiSelect = false;
            this.dgUploadLog.Name = "dgUploadLog";
            this.dgUploadLog.ReadOnly = true;
            this.dgUploadLog.RowHeadersVisible = false;
            this.dgUploadLog.RowTemplate.Height = 23;
            this.dgUploadLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgUploadLog.Size = new System.Drawing.Size(554, 284);
            this.dgUploadLog.TabIndex = 14;
            this.dgUploadLog.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgUploadLog_CellContentClick);
            // 
            // columnRecordId
            // 
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnRecordId.DefaultCellStyle = dataGridViewCellStyle;
            this.columnRecordId.HeaderText = "编号";
            this.columnRecordId.Name = "columnRecordId";
            this.columnRecordId.ReadOnly = true;
            this.columnRecordId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnRecordId.Width = 65;
            // 
            // columnUploadTime
            // 
            this.columnUploadTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.columnUploadTime.HeaderText = "上传时间";
            this.columnUploadTime.Name = "columnUploadTime";
            this.columnUploadTime.ReadOnly = true;
            this.columnUploadTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnUploadTime.Width = 78;
            // 
            // columnLogText
            // 
            this.columnLogText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.columnLogText.HeaderText = "上传人";
            this.columnLogText.Name = "columnLogText";
            this.columnLogText.ReadOnly = true;
            this.columnLogText.Width = 66;
            // 
            // columnViewEvent
            // 
            this.columnViewEvent.HeaderText = "";
            this.columnViewEvent.Name = "columnViewEvent";
            this.columnViewEvent.ReadOnly = true;
            this.columnViewEvent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // columnViewTask
            // 
            this.columnViewTask.HeaderText = "";
            this.columnViewTask.Name = "columnViewTask";
            this.columnViewTask.ReadOnly = true;
            // 
            // columnDownload
            // 
            this.columnDownload.HeaderText = "";
            this.columnDownload.Name = "columnDownload";
            this.columnDownload.ReadOnly = true;
            // 
            // SyncLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 284);
            this.Controls.Add(this.dgUploadLog);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyncLog";
            this.Text = "上传日志";
            this.Load += new System.EventHandler(this.SyncLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgUploadLog)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
