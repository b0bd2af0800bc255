/*
 * Keeps tasks in two places: a static in-memory TaskList and an XML file at Settings.XmlDataFile
 * shaped as root/tasks/task. In the file, the title is the element text, and id, indate, editdate,
 * status and sort are attributes. Each change re-reads the file, edits it, saves it and mirrors
 * the edit in TaskList, in either order. Sort numbers run 1..n: Add appends at Count + 1, while
 * Delete and SortOrder re-sort the list, renumber it and write every sort attribute back through
 * SaveSortOrder.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MiniAlert.Models;
using System.IO;

namespace MiniAlert.Helper
{
    /// <summary>
    /// TaskList is static, so every instance reads and changes the same list; constructing with
    /// reload clears and refills it for all of them.
    /// </summary>
    public class TaskHelper
    {
        /// <summary>
        /// 任务对象集合
        /// </summary>
        public static List<Task> TaskList { get; set; } = new List<Task>();

        /// <summary>
        /// 任务状态
        /// </summary>
        public enum TaskStatus
        {
            处理中 = 0,
            待处理 = 1,
            已完成 = 2,
        }

        public TaskHelper(bool reload = true)
        {
            if (reload)
            {
                ReLoad();
            }
        }

        /// <summary>
        /// 重新加载
        /// </summary>
        public void ReLoad()
        {
            // Loading tolerates an unreadable file, which then yields an empty list.
            TaskList.Clear();
            XmlDocument doc = GetTaskXmlDocumentByFile(true);
            if (doc.DocumentElement != null)
            {
                XmlNodeList nodeList = doc.DocumentElement.GetElementsByTagName("task");
                foreach (XmlNode node in nodeList)
                {
                    // The id, indate, editdate and status attributes must all be present. A
                    // missing one throws here and stops the load, leaving only the tasks read so
                    // far.
                    var task = new Task
                    {
                        ID = node.Attributes["id"].Value,
                        InDate = node.Attributes["indate"].Value,
                        EditDate = node.Attributes["editdate"].Value,
                        Status = node.Attributes["status"].Value,
                        Title = node.InnerText
                    };
                    int sortorder;
                    // A missing or non-numeric sort attribute leaves SortOrder at whatever a new
                    // Task starts with.
                    if (node.Attributes["sort"] != null && int.TryParse(node.Attributes["sort"].Value, out sortorder))
                    {
                        task.SortOrder = sortorder;
                    }
                    //兼容老数据
                    if (node.Attributes["title"] != null && string.IsNullOrEmpty(task.Title))
                    {
                        // Used only when the element text is empty, so the text wins when both are
                        // present.
                        task.Title = node.Attributes["title"].Value;
                    }
                    TaskList.Add(task);
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public void Delete(string id)
        {
            RemoveTask(id);
            // Renumbers the list as 1..n; SaveSortOrder below writes the new values to the file.
            RefreshSortOrder();

            // Loaded strictly: an unreadable file throws here instead of being swapped for an
            // empty document and saved.
            XmlDocument doc = GetTaskXmlDocumentByFile();
            if (doc.DocumentElement != null)
            {
                var rootNode = doc.DocumentElement.SelectSingleNode("/root/tasks");

                if (rootNode != null)
                {
                    var node = rootNode.SelectSingleNode($"task[@id='{id}']");
                    if (node != null)
                    {
                        rootNode.RemoveChild(node);
                    }
                }
            }

            // The file is saved without the node before SaveSortOrder re-reads it, so the
            // renumbering lands on the shortened file. For example, deleting the second of three
            // tasks leaves sort values 1 and 2.
            doc.Save(Settings.XmlDataFile);
            SaveSortOrder();
        }

        /// <summary>
        /// 添加
        /// </summary>
        public string Add(Task item)
        {
            // The "N" format gives 32 hex digits with no hyphens. With three tasks already listed,
            // the new one gets SortOrder 4.
            string id = Guid.NewGuid().ToString("N");
            item.ID = id;
            item.SortOrder = TaskList.Count + 1;
            TaskList.Add(item);

            XmlDocument doc = GetTaskXmlDocumentByFile();
            AddTask(doc, item);
            doc.Save(Settings.XmlDataFile);
            return id;
        }

        /// <summary>
        /// 返回指定ID的任务
        /// </summary>
        /// <param name="id"></param>
        public Task Get(string id)
        {
            // Returns null when no task has the id.
            return TaskList.Find(item =>
            {
                if (item.ID == id) return true;
                return false;
            });
        }

        /// <summary>
        /// 修改
        /// </summary>
        public void Update(Task item)
        {
            // The task must be in TaskList, because the result of Get is used without a null check
            // after the file has already been saved. Only the title and edit date change; status
            // and sort are kept.
            XmlDocument doc = GetTaskXmlDocumentByFile();
            if (doc.DocumentElement != null)
            {
                var node = doc.DocumentElement.SelectSingleNode($"/root/tasks/task[@id='{item.ID}']");
                if (node != null)
                {
                    node.Attributes["editdate"].Value = DateTime.Now.ToString();
                    node.InnerText = item.Title;
                }
            }
            doc.Save(Settings.XmlDataFile);

            var task = Get(item.ID);
            task.EditDate = DateTime.Now.ToString();
            task.Title = item.Title;
        }

        /// <summary>
        /// Follows the same steps as Update(Task), but changes the status string instead of the
        /// title; the id must also be in TaskList.
        /// </summary>
        public void Update(string id, string status)
        {
            XmlDocument doc = GetTaskXmlDocumentByFile();
            if (doc.DocumentElement != null)
            {
                var node = doc.DocumentElement.SelectSingleNode($"/root/tasks/task[@id='{id}']");
                if (node != null)
                {
                    node.Attributes["editdate"].Value = DateTime.Now.ToString();
                    node.Attributes["status"].Value = status;
                }
            }
            doc.Save(Settings.XmlDataFile);

            var task = Get(id);
            task.EditDate = DateTime.Now.ToString();
            task.Status = status;
        }

        /// <summary>
        /// Swaps the sort numbers of two tasks, then re-sorts, renumbers and writes the list. For
        /// example, with A=1, B=2 and C=3, swapping A and C gives A=3 and C=1. An unknown id on
        /// either side returns with nothing changed.
        /// </summary>
        public void SortOrder(string currentID, string newID)
        {
            int sortOrder;
            var currentTask = Get(currentID);
            var newTask = Get(newID);
            if (currentTask == null || newTask == null)
            {
                return;
            }
            sortOrder = currentTask.SortOrder;
            currentTask.SortOrder = newTask.SortOrder;
            newTask.SortOrder = sortOrder;

            RefreshSortOrder();
            SaveSortOrder();
        }

        /// <summary>
        /// 批量保存任务
        /// </summary>
        /// <param name="tasks"></param>
        public void Save(List<Task> tasks)
        {
            // Replaces every task element in the file with the given list, keeping each task's own
            // SortOrder, and leaves TaskList untouched. Read errors are ignored here because the
            // old task elements are discarded anyway.
            XmlDocument doc = GetTaskXmlDocumentByFile(true);
            var rootNode = doc.DocumentElement.SelectSingleNode("/root/tasks");
            if (rootNode != null)
            {
                rootNode.RemoveAll();
            }
            foreach (var task in tasks)
            {
                AddTask(doc, task);
            }
            doc.Save(Settings.XmlDataFile);
        }

        private void AddTask(XmlDocument doc, Task item)
        {
            XmlElement itemElement = doc.CreateElement("task");
            itemElement.SetAttribute("id", item.ID);
            itemElement.SetAttribute("indate", item.InDate);
            itemElement.SetAttribute("editdate", item.EditDate);
            itemElement.SetAttribute("status", item.Status);
            itemElement.SetAttribute("sort", item.SortOrder.ToString());
            itemElement.InnerText = item.Title;

            XmlNode itemRootNode = doc.SelectSingleNode("/root/tasks");
            if (itemRootNode == null)
            {
                itemRootNode = doc.CreateElement("tasks");
                doc.DocumentElement.AppendChild(itemRootNode);
            }
            itemRootNode.AppendChild(itemElement);
        }

        /// <summary>
        /// Orders TaskList by Task's own comparison, then renumbers it 1..n in that order, closing
        /// any gap left by a delete or swap.
        /// </summary>
        private void RefreshSortOrder()
        {
            TaskList.Sort();
            int i = 1;
            foreach (var task in TaskList)
            {
                task.SortOrder = i;
                i++;
            }
        }

        private void RemoveTask(string id)
        {
            TaskList.RemoveAll(item =>
            {
                if (item.ID == id) return true;
                return false;
            });
        }

        /// <summary>
        /// Writes each task's sort number to its element. An element without a sort attribute gets
        /// the list position i, which equals SortOrder once RefreshSortOrder has run. Tasks with no
        /// element in the file are skipped.
        /// </summary>
        private void SaveSortOrder()
        {
            XmlDocument doc = GetTaskXmlDocumentByFile();
            if (doc.DocumentElement != null)
            {
                int i = 0;
                foreach (var task in TaskList)
                {
                    i++;
                    var node = doc.DocumentElement.SelectSingleNode($"/root/tasks/task[@id='{task.ID}']");
                    if (node != null)
                    {
                        if (node.Attributes["sort"] == null)
                        {
                            if (node is XmlElement element)
                                element.SetAttribute("sort", i.ToString());
                        }
                        else
                            node.Attributes["sort"].Value = task.SortOrder.ToString();
                    }
                }
            }

            doc.Save(Settings.XmlDataFile);
        }

        /// <summary>
        /// 返回Task.xml的XML文档对象
        /// 如果Task.xml不存在返回空数据的XML文档对象
        /// </summary>
        /// <param name="ignoreLoadError">Reading, or replacing all tasks: a file that cannot be
        /// read gives an empty document. Otherwise it throws, so that no change writes over it.</param>
        private XmlDocument GetTaskXmlDocumentByFile(bool ignoreLoadError = false)
        {
            XmlDocument doc = new XmlDocument();

            if (File.Exists(Settings.XmlDataFile))
            {
                try
                {
                    doc.Load(Settings.XmlDataFile);
                }
                catch when (ignoreLoadError)
                {
                    // ignored
                }
            }

            // With no file, or with an ignored load error, the document becomes an empty
            // <root><tasks></tasks></root>, so callers always get a DocumentElement.
            if (doc.DocumentElement == null)
            {
                doc.LoadXml(@"<root><tasks></tasks></root>");
            }

            return doc;
        }

    }
}
