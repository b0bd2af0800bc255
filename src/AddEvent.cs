/*
 * A dialog for entering an event's type, date, time and content and storing it through AlertEvent.
 * Opened without an id it adds a new event; opened with an id it loads that event and then updates
 * it. Both paths write the shared static list and the data file. Closing with OK tells the caller
 * that something was saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiniAlert.Helper;

namespace MiniAlert
{
    /// <summary>
    /// 添加或编辑事件
    /// </summary>
    public class AddEvent : Form
    {
        private ComboBox cmbType;
        private DateTimePicker dateEvent;
        private DateTimePicker timeEvent;
        private TextBox txtContent;
        private Button btnSave;
        private Button btnCancel;
        /// <summary>
        /// Built without reloading, so it works on the static list that AlertEvent already holds in
        /// memory.
        /// </summary>
        private readonly AlertEvent alertEvent = new AlertEvent(false);
        private readonly string eventId;

        public AddEvent()
        {
            InitializeComponent();
            Text = "添加事件 - " + XmlConfigBase.AppName;
            cmbType.SelectedIndex = 0;
        }

        public AddEvent(string eventId) : this()
        {
            this.eventId = eventId;
            Text = "编辑事件 - " + XmlConfigBase.AppName;
            var item = alertEvent.Get(eventId);
            cmbType.Text = item.Type;
            dateEvent.Value = DateTime.Parse(item.Date);
            // The stored "HH:mm" is parsed as a TimeSpan and added to today's date, because the
            // picker needs a full DateTime: "08:30" becomes today at 08:30.
            timeEvent.Value = DateTime.Today + TimeSpan.Parse(item.Time);
            txtContent.Text = item.Content;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Content that is empty or only whitespace is refused, and the dialog stays open.
            if (txtContent.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入事件内容！", "提示 - " + XmlConfigBase.AppName);
                return;
            }
            // Date and time are written in the same formats the id constructor parses back. ID is
            // null for a new event, and Add then assigns one.
            var item = new Models.Event
            {
                ID = eventId,
                Type = cmbType.Text,
                Date = dateEvent.Value.ToString("yyyy-MM-dd"),
                Time = timeEvent.Value.ToString("HH:mm"),
                Content = txtContent.Text.Trim()
            };
            if (string.IsNullOrEmpty(eventId))
            {
                alertEvent.Add(item);
            }
            else
            {
                alertEvent.Update(item);
            }
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.cmbType = new ComboBox();
            this.dateEvent = new DateTimePicker();
            this.timeEvent = new DateTimePicker();
            this.txtContent = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "单次", "每天", "每周", "每月", "每年" });
            this.cmbType.Location = new Point(12, 12);
            this.cmbType.Size = new Size(70, 20);
            // 
            // dateEvent
            // 
            this.dateEvent.CustomFormat = "yyyy-MM-dd";
            this.dateEvent.Format = DateTimePickerFormat.Custom;
            this.dateEvent.Location = new Point(88, 12);
            this.dateEvent.Size = new Size(100, 21);
            // 
            // timeEvent
            // 
            this.timeEvent.CustomFormat = "HH:mm";
            this.timeEvent.Format = DateTimePickerFormat.Custom;
            this.timeEvent.ShowUpDown = true;
            this.timeEvent.Location = new Point(194, 12);
            this.timeEvent.Size = new Size(60, 21);
            // 
            // txtContent
            // 
            this.txtContent.Location = new Point(12, 42);
            this.txtContent.Multiline = true;
            this.txtContent.Size = new Size(322, 80);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(178, 130);
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(259, 130);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // AddEvent
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(346, 165);
            this.Controls.AddRange(new Control[] { this.cmbType, this.dateEvent, this.timeEvent, this.txtContent, this.btnSave, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
        }
    }
}
