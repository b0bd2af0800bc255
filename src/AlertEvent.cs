using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using MiniAlert.Helper;
using Event = MiniAlert.Models.Event;

namespace MiniAlert
{
    /// <summary>
    /// Events are kept both in the static Events list and in the XML data file, under
    /// /root/events; each change writes both of them.
    /// </summary>
    public class AlertEvent : AlertBase
    {
        /// <summary>
        /// 事件对象集合
        /// </summary>
        public static List<Event> Events { get; set; } = new List<Event>();

        public AlertEvent(bool reload)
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
            var events = new List<Event>();
            XmlDocument doc = GetEventXmlDocumentByFile(true);
            foreach (XmlNode node in doc.DocumentElement.GetElementsByTagName("event"))
            {
                var item = new Event
                {
                    ID = node.Attributes["id"].Value,
                    Type = node.Attributes["type"].Value,
                    Date = node.Attributes["date"].Value,
                    Time = node.Attributes["time"].Value,
                    Content = node.InnerText
                };
                int sortorder;
                if (node.Attributes["sort"] != null && int.TryParse(node.Attributes["sort"].Value, out sortorder))
                {
                    item.SortOrder = sortorder;
                }
                events.Add(item);
            }
            events.Sort();
            Events = events;
        }

        /// <summary>
        /// 返回指定ID的事件
        /// </summary>
        public Event Get(string id)
        {
            return Events.Find(item => item.ID == id);
        }

        /// <summary>
        /// 添加
        /// </summary>
        public string Add(Event item)
        {
            item.ID = Guid.NewGuid().ToString("N");
            // New events go last, e.g. with 3 events the new one gets sort 4.
            item.SortOrder = Events.Count + 1;
            Events.Add(item);

            XmlDocument doc = GetEventXmlDocumentByFile();
            AddEvent(doc, item);
            doc.Save(Settings.XmlDataFile);
            return item.ID;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public void Update(Event item)
        {
            var current = Get(item.ID);
            current.Type = item.Type;
            current.Date = item.Date;
            current.Time = item.Time;
            current.Content = item.Content;
            SaveAll();
        }

        /// <summary>
        /// 删除，并重新编号
        /// </summary>
        public void Delete(string id)
        {
            Events.RemoveAll(item => item.ID == id);
            RefreshSortOrder();
            SaveAll();
        }

        /// <summary>
        /// 交换两个事件的顺序
        /// </summary>
        public void SortOrder(string currentID, string newID)
        {
            var currentEvent = Get(currentID);
            var newEvent = Get(newID);
            if (currentEvent == null || newEvent == null)
            {
                return;
            }
            int sortOrder = currentEvent.SortOrder;
            currentEvent.SortOrder = newEvent.SortOrder;
            newEvent.SortOrder = sortOrder;

            RefreshSortOrder();
            SaveAll();
        }

        /// <summary>
        /// 批量保存事件，替换文件和列表中的所有事件
        /// </summary>
        public void Save(List<Event> events)
        {
            Events = new List<Event>(events ?? new List<Event>());
            SaveAll(true);
        }

        /// <summary>
        /// 距离事件下次发生的秒数，单次事件过期后为负数
        /// </summary>
        public double GetEventRemainingSeconds(string type, string date, string time)
        {
            DateTime now = DateTime.Now;
            return (GetEventTime(type, date, time, now) - now).TotalSeconds;
        }

        /// <summary>
        /// The event's time after the given moment: for 单次 its date and time, for the others
        /// the first repeat after it.
        /// </summary>
        public static DateTime GetEventTime(string type, string date, string time, DateTime after)
        {
            TimeSpan at = TimeSpan.Parse(time);
            if (type == "单次")
            {
                return DateTime.Parse(date).Date + at;
            }
            if (type == "每天")
            {
                DateTime next = after.Date + at;
                return next > after ? next : next.AddDays(1);
            }

            DateTime day = DateTime.Parse(date);
            if (type == "每周")
            {
                DateTime next = after.Date.AddDays(((int)day.DayOfWeek - (int)after.DayOfWeek + 7) % 7) + at;
                return next > after ? next : next.AddDays(7);
            }
            if (type == "每月")
            {
                DateTime next = DayOfMonth(after.Year, after.Month, day.Day) + at;
                return next > after ? next : DayOfMonth(after.AddMonths(1).Year, after.AddMonths(1).Month, day.Day) + at;
            }
            // 每年
            DateTime nextYear = DayOfMonth(after.Year, day.Month, day.Day) + at;
            return nextYear > after ? nextYear : DayOfMonth(after.Year + 1, day.Month, day.Day) + at;
        }

        /// <summary>
        /// The 31st falls on the last day of a shorter month.
        /// </summary>
        private static DateTime DayOfMonth(int year, int month, int day)
        {
            return new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month)));
        }

        /// <summary>
        /// Starts the event check on a background thread. Each event whose time falls between two
        /// checks alerts once, on a thread of its own, because AlertBase blocks until the alert
        /// closes.
        /// </summary>
        public void Start()
        {
            StartBackgroundThread(() =>
            {
                DateTime lastCheck = DateTime.Now;
                while (true)
                {
                    Thread.Sleep(1000);
                    DateTime now = DateTime.Now;
                    foreach (var item in Events.ToArray())
                    {
                        DateTime eventTime = GetEventTime(item.Type, item.Date, item.Time, lastCheck);
                        if (eventTime > lastCheck && eventTime <= now)
                        {
                            StartBackgroundThread(() => ShowAlert(AlertType.Event, item.Content, Settings.Instance.EventSoundEnabled));
                        }
                    }
                    lastCheck = now;
                }
            });
        }

        private void RefreshSortOrder()
        {
            Events.Sort();
            int i = 1;
            foreach (var item in Events)
            {
                item.SortOrder = i;
                i++;
            }
        }

        /// <summary>
        /// Replaces the events node of the data file with the list; the tasks stay as they are.
        /// </summary>
        private void SaveAll(bool ignoreLoadError = false)
        {
            XmlDocument doc = GetEventXmlDocumentByFile(ignoreLoadError);
            var rootNode = doc.SelectSingleNode("/root/events");
            if (rootNode != null)
            {
                rootNode.RemoveAll();
            }
            foreach (var item in Events)
            {
                AddEvent(doc, item);
            }
            doc.Save(Settings.XmlDataFile);
        }

        private void AddEvent(XmlDocument doc, Event item)
        {
            XmlElement itemElement = doc.CreateElement("event");
            itemElement.SetAttribute("id", item.ID);
            itemElement.SetAttribute("type", item.Type);
            itemElement.SetAttribute("date", item.Date);
            itemElement.SetAttribute("time", item.Time);
            itemElement.SetAttribute("sort", item.SortOrder.ToString());
            itemElement.InnerText = item.Content;

            XmlNode itemRootNode = doc.SelectSingleNode("/root/events");
            if (itemRootNode == null)
            {
                itemRootNode = doc.CreateElement("events");
                doc.DocumentElement.AppendChild(itemRootNode);
            }
            itemRootNode.AppendChild(itemElement);
        }

        /// <summary>
        /// 返回数据文件的XML文档对象，文件不存在时返回空数据的XML文档对象
        /// </summary>
        /// <param name="ignoreLoadError">Reading, or replacing all events: a file that cannot be
        /// read gives an empty document. Otherwise it throws, so that no change writes over it.</param>
        private XmlDocument GetEventXmlDocumentByFile(bool ignoreLoadError = false)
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

            if (doc.DocumentElement == null)
            {
                doc.LoadXml(@"<root><events></events></root>");
            }

            return doc;
        }
    }
}
