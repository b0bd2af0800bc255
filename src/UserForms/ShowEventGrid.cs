/*
 * Opens read-only grids over the events and tasks of an uploaded record. Each form asks
 * GridForm.Create for a grid with its title and headers, then adds one row per item. The values go
 * in the same order as the headers, and a null list gives an empty grid.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MiniAlert.Helper;
using MiniAlert.Models;

namespace MiniAlert.UserForms
{
    /// <summary>
    /// 查看上传记录中的事件
    /// </summary>
    public class ShowEventGrid : Form
    {
        public ShowEventGrid(List<Event> events)
        {
            DataGridView grid = GridForm.Create(this, "事件提醒", "频率", "日期", "时间", "内容");
            foreach (var item in events ?? new List<Event>())
            {
                grid.Rows.Add(item.Type, item.Date, item.Time, item.Content);
            }
        }
    }

    /// <summary>
    /// 查看上传记录中的任务
    /// </summary>
    public class ShowTaskGrid : Form
    {
        public ShowTaskGrid(List<Task> tasks)
        {
            DataGridView grid = GridForm.Create(this, "待办事务", "状态", "标题", "创建时间", "修改时间");
            foreach (var item in tasks ?? new List<Task>())
            {
                grid.Rows.Add(item.Status, item.Title, item.InDate, item.EditDate);
            }
        }
    }

    internal static class GridForm
    {
        /// <summary>
        /// Fills the form with a read-only grid of the given columns.
        /// </summary>
        public static DataGridView Create(Form form, string title, params string[] headers)
        {
            // Rows cannot be added, deleted or edited, and Fill shares the width among the
            // columns.
            DataGridView grid = new DataGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Theme.Instance.Content_Area,
                Dock = DockStyle.Fill,
                ReadOnly = true,
                RowHeadersVisible = false
            };
            foreach (string header in headers)
            {
                // The header text is also the column name, so cells can be looked up by it.
                grid.Columns.Add(header, header);
            }
            form.Text = title;
            // The form gets a starting size of 480 by 280, which the docked grid fills.
            form.ClientSize = new System.Drawing.Size(480, 280);
            form.Controls.Add(grid);
            return grid;
        }
    }
}
