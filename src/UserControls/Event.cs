/*
 * Shows the alert events from AlertEvent.Events in a read-only grid with a live countdown per row,
 * and lets the user add, edit, delete, reorder, export, back up and restore them. The constructor
 * styles the grid, wires handlers and shutdown settings, fills the rows and then starts a
 * one-second timer that recomputes every countdown. Each row keeps its event ID in Tag, which is
 * how clicks and menu actions find the model event. Every change goes through _event or the
 * AddEvent dialog and then rebuilds the whole grid through LoadEvent. The shutdown checkbox and
 * message box write straight through to Settings.Instance.
 */
using MiniAlert.Helper;
using MiniAlert.Models;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace MiniAlert.UserControls
{
    public partial class Event : UserControl
    {
        /// <summary>
        /// Shared model object used for countdown calculation, deletion, reordering and reloading;
        /// the rows themselves are built from the static AlertEvent.Events list.
        /// </summary>
        private readonly AlertEvent _event = new AlertEvent(true);
        public Event()
        {
            InitializeComponent();

            SetEventListStyle();

            InitEvent();

            LoadEvent();

            RefreshEvent();

            // The timer starts only after the grid is filled, and its 1000 ms interval makes the
            // countdown column tick once per second.
            timer1.Start();
        }

        private void InitEvent()
        {
            dgEvent.CellClick += dgEvent_CellClick;
            dgEvent.CellDoubleClick += dgEvent_CellDoubleClick;
            dgEvent.RowPrePaint += dgEvent_RowPrePaint;
            dgEvent.MouseDown += dgEvent_MouseDown;
            menuItemEditEvent.Click += menuItemEditEvent_Click;
            menuItemDeleteEvent.Click += menuItemDeleteEvent_Click;
            menuItemExportEvent.Click += menuItemExportEvent_Click;
            menuItemBackupEvent.Click += menuItemBackupEvent_Click;
            menuItemRestoreEvent.Click += menuItemRestoreEvent_Click;


            // Saved values are loaded before the change handlers are attached, so filling the
            // controls does not write the same values straight back to Settings.
            ckShutDownAlert.Checked = Settings.Instance.ShutDownAlert;
            txtShutDownAlertMessage.Text = Settings.Instance.ShutDownAlertMessage;

            ckShutDownAlert.CheckedChanged += ckShutDownAlert_CheckedChanged;
            txtShutDownAlertMessage.TextChanged += txtShutDownAlertMessage_TextChanged;

            // Called directly once so the message box visibility matches the loaded checkbox
            // state, since no CheckedChanged event fired during loading.
            ckShutDownAlert_CheckedChanged(null, null);
        }

        private void txtShutDownAlertMessage_TextChanged(object sender, EventArgs e)
        {
            // The setting is rewritten on every keystroke and stores the trimmed text, while the
            // box itself keeps whatever spaces were typed.
            Settings.Instance.ShutDownAlertMessage = txtShutDownAlertMessage.Text.Trim();
        }

        private void ckShutDownAlert_CheckedChanged(object sender, EventArgs e)
        {
            // The message box is only visible while the shutdown alert is enabled.
            txtShutDownAlertMessage.Visible = ckShutDownAlert.Checked;
            Settings.Instance.ShutDownAlert = ckShutDownAlert.Checked;
        }

        private void SetEventListStyle()
        {
            this.BackColor = Theme.Instance.Content_Area;
            dgEvent.BackgroundColor = Theme.Instance.Content_Area;
            foreach (DataGridViewColumn col in dgEvent.Columns)
            {
                // Only the content column is left-aligned, with a 5 pixel left padding; every
                // other column is centred.
                if (col.Name == "EventContent")
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    col.DefaultCellStyle.Padding = new Padding(5, 0, 0, 0);
                }
                else
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                col.DefaultCellStyle.BackColor = Theme.Instance.Content_Area;
                col.DefaultCellStyle.SelectionForeColor = Theme.Instance.Content_Selection_ForeColor;
                col.DefaultCellStyle.SelectionBackColor = Theme.Instance.Content_Selection_BackColor;
            }
        }

        private void btAddEvent_Click(object sender, EventArgs e)
        {
            UpdateEvent(null);
        }

        private void LoadEvent()
        {
            dgEvent.Rows.Clear();
            int sortIndex = 1;
            // Rows are built in list order; an event whose SortOrder is 0 shows its 1-based list
            // position instead, so the third such event shows 3.
            foreach (MiniAlert.Models.Event iEvent in AlertEvent.Events)
            {
                DataGridViewRow row = new DataGridViewRow();

                row.CreateCells(dgEvent);
                // The event ID in Tag is what delete, edit and reorder later pass to the model.
                row.Tag = iEvent.ID;
                // The empty string fills the remaining-time cell until RefreshEvent computes it.
                row.SetValues(new object[] {
            iEvent.SortOrder==0?sortIndex:iEvent.SortOrder,
            iEvent.Type,
            iEvent.Date,
            iEvent.Time,  "",
            iEvent.Content });

                dgEvent.Rows.Add(row);
                sortIndex++;
            }


            // Sorting on the shown index puts events with a stored SortOrder in that order; the
            // Contains check avoids an exception if the column is renamed.
            string sortColumn = "EventIndex";
            if (dgEvent.Columns.Contains(sortColumn))
            {
                dgEvent.Sort(dgEvent.Columns[sortColumn], ListSortDirection.Ascending);
            }


            RefreshEvent();
        }

        private void RefreshEvent()
        {
            // Type, date and time are read back from the cells rather than the model, so the
            // countdown follows exactly what LoadEvent wrote.
            for (int i = 0; i < dgEvent.Rows.Count; i++)
            {
                string eventType = dgEvent.Rows[i].Cells["EventType"].Value.ToString();
                string eventDate = dgEvent.Rows[i].Cells["EventDate"].Value.ToString();
                string eventTime = dgEvent.Rows[i].Cells["EventTime"].Value.ToString();

                double remainSeconds = _event.GetEventRemainingSeconds(eventType, eventDate, eventTime);

                // Thresholds run from most to least urgent, so the first match wins: 600 seconds
                // left fails the 300 test, passes the 900 test and gets the (255, 50, 50) red.
                if (remainSeconds < 0)
                {
                    dgEvent.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkGray;
                }
                else if (remainSeconds < 300) //5分钟之内
                {
                    dgEvent.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                }
                else if (remainSeconds < 900) //15分钟之内
                {
                    dgEvent.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(255, 50, 50);
                }
                else if (remainSeconds < 1800)//30分钟之内
                {
                    dgEvent.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(255, 100, 100);
                }
                else if (dgEvent.Rows[i].DefaultCellStyle.ForeColor != System.Drawing.Color.Black)
                {
                    // Black is only assigned when the colour differs, so rows with more than 30
                    // minutes left are not restyled on every tick.
                    dgEvent.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
                string ts = "";
                if (remainSeconds < 0)
                {
                    // A negative result marks the event as expired instead of showing a countdown.
                    ts = "已过期";
                }
                else
                {
                    ts = Utils.ConvertToString(TimeSpan.FromSeconds(remainSeconds));
                }
                dgEvent.Rows[i].Cells["OverTime"].Value = ts;
            }
        }

        private void DeleteEvent(string eventId)
        {
            // After deleting in the model the whole grid is rebuilt rather than removing just one
            // row.
            _event.Delete(eventId);
            LoadEvent();
        }

        private void UpdateEvent(string eventId)
        {
            AddEvent addEvent;

            // A null or empty ID opens a blank dialog for a new event; any other ID opens the
            // dialog for that event.
            if (string.IsNullOrEmpty(eventId))
            {
                addEvent = new AddEvent();
            }
            else
            {
                addEvent = new AddEvent(eventId);
            }

            addEvent.StartPosition = FormStartPosition.CenterParent;
            // The grid is only rebuilt when the dialog returns OK, so cancelling leaves the rows
            // untouched.
            if (addEvent.ShowDialog(this) == DialogResult.OK)
            {
                LoadEvent();
            }
        }

        private void dgEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with index -1 and are ignored here.
            if (e.RowIndex < 0 || e.RowIndex >= dgEvent.Rows.Count || e.ColumnIndex < 0 || e.ColumnIndex >= dgEvent.Columns.Count)
            {
                return;
            }
            // A single click only acts in the delete image column, and deletion still needs a Yes
            // answer.
            if (e.ColumnIndex == btDeleteEvent.Index)
            {
                if (MessageBox.Show("确定要删除该事件吗？", "提示 - 迷你定时提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DeleteEvent(dgEvent.Rows[e.RowIndex].Tag.ToString());
                }
            }
        }

        private void dgEvent_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dgEvent.Rows.Count || e.ColumnIndex < 0 || e.ColumnIndex >= dgEvent.Columns.Count)
            {
                return;
            }

            // Double-clicking any cell of a row opens that event for editing.
            UpdateEvent(dgEvent.Rows[e.RowIndex].Tag.ToString());
        }

        private void dgEvent_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the context menu.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            DataGridView.HitTestInfo hit = dgEvent.HitTest(e.X, e.Y);
            // A right-click on a cell moves the selection to that row, because the menu actions
            // act on the selected row through GetSelectRow.
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                dgEvent.CurrentRow.Selected = false;
                dgEvent.Rows[hit.RowIndex].Selected = true;
                foreach (ToolStripItem item in menuEventContext.Items)
                {
                    item.Visible = true;
                }

            }
            else
            {
                // Outside a cell only the restore item is left visible, as there is no row to act
                // on.
                foreach (ToolStripItem item in menuEventContext.Items)
                {
                    if (item.Name == menuItemRestoreEvent.Name)
                    {
                        item.Visible = true;
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
            }
            // MousePosition is in screen coordinates, which is what ContextMenuStrip.Show expects.
            menuEventContext.Show(MousePosition);
        }

        private void dgEvent_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // XOR toggles the Focus bit; as it is set in the default parts, this stops the focus
            // rectangle from being drawn.
            e.PaintParts ^= DataGridViewPaintParts.Focus;
        }

        private void menuItemRestoreEvent_Click(object sender, EventArgs e)
        {
            DataBackup dataBackup = new DataBackup();
            // The model must be reloaded after restoring and before LoadEvent, otherwise the grid
            // would show the old list.
            dataBackup.Restore();
            _event.ReLoad();
            LoadEvent();
        }

        private void menuItemBackupEvent_Click(object sender, EventArgs e)
        {
            DataBackup dataBackup = new DataBackup();
            dataBackup.Backup();
        }

        private void menuItemExportEvent_Click(object sender, EventArgs e)
        {
            //导出第1列至倒数第2列，不导出第0列和最后一列
            //ColumnCount返回列总数
            int columnsCount = dgEvent.ColumnCount - 1;
            DataTable dataTable = new DataTable();
            // With seven grid columns columnsCount is 6, so i runs from 1 to 5 and the export gets
            // frequency, date, time, remaining time and content.
            for (int i = 1; i < columnsCount; i++)
            {
                dataTable.Columns.Add(dgEvent.Columns[i].HeaderText);
            }

            foreach (DataGridViewRow rowData in dgEvent.Rows)
            {
                DataRow dataRow = dataTable.NewRow();

                for (int j = 1; j < columnsCount; j++)
                {
                    // Commas become full-width commas so they cannot split a CSV field.
                    dataRow[j - 1] = rowData.Cells[j].Value.ToString().Replace(",", "，");
                }
                dataTable.Rows.Add(dataRow);
            }

            DataBackup dataBackup = new DataBackup();
            dataBackup.ExportToCSV(dataTable);
        }

        private void menuItemDeleteEvent_Click(object sender, EventArgs e)
        {
            // With no selected row the menu action does nothing.
            DataGridViewRow select = GetSelectRow();
            if (select == null)
            {
                return;
            }

            if (MessageBox.Show("确定要删除该事件吗？", "提示 - 迷你定时提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DeleteEvent(select.Tag.ToString());
            }
        }

        private void menuItemEditEvent_Click(object sender, EventArgs e)
        {
            DataGridViewRow select = GetSelectRow();
            if (select == null)
            {
                return;
            }
            UpdateEvent(select.Tag.ToString());
        }

        private void menuItemMoveUpEvent_Click(object sender, EventArgs e)
        {
            EventSort(true);
        }

        private void menuItemMoveDownEvent_Click(object sender, EventArgs e)
        {
            EventSort(false);
        }

        private void EventSort(bool isUp)
        {
            DataGridViewRow select = GetSelectRow();
            if (select == null)
            {
                return;
            }

            int otherIndex = isUp ? select.Index - 1 : select.Index + 1;

            // Moving the first row up or the last row down gives an index outside the grid, so
            // nothing changes.
            if (otherIndex >= dgEvent.Rows.Count || otherIndex < 0)
            {
                return;
            }

            // The model receives both IDs; the grid is then rebuilt and re-sorted from the stored
            // order.
            _event.SortOrder(select.Tag.ToString(), dgEvent.Rows[otherIndex].Tag.ToString());

            LoadEvent();
            // The row at the neighbour's old position is selected after the rebuild; the check
            // guards against the grid having fewer rows.
            if (otherIndex < dgEvent.Rows.Count)
            {
                dgEvent.Rows[otherIndex].Selected = true;
            }
        }

        private DataGridViewRow GetSelectRow()
        {
            // MultiSelect is off, so at most one row is selected and the first one is returned;
            // null means none is selected.
            if (dgEvent.SelectedRows.Count > 0)
            {
                return dgEvent.SelectedRows[0];
            }
            return null;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            RefreshEvent();
        }

        private void Event_SizeChanged(object sender, EventArgs e)
        {
            // EventContent takes up every change in width, while the other columns keep fixed
            // widths. For example, a control width of 506 gives 506 - 378 = 128.
            EventContent.Width = this.Width - 378;
        }
    }
}
