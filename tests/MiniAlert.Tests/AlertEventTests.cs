/*
 * Tests AlertEvent, TaskHelper and DataBackup against the data file. xUnit makes a new instance
 * per test, so the constructor runs before each one and removes the data file. The event and task
 * lists are static, though, and can still hold items from earlier tests. The cases cover next
 * event times, the event page, saving and reloading, a damaged file, task sort orders and
 * restoring.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MiniAlert.Helper;
using MiniAlert.Models;
using System.Windows.Forms;
using Xunit;

namespace MiniAlert.Tests
{
    public class AlertEventTests
    {
        public AlertEventTests()
        {
            TestData.Use();
            File.Delete(Settings.XmlDataFile);
        }

        // 2026-01-07 is a Wednesday.
        private static readonly DateTime Now = new DateTime(2026, 1, 7, 12, 0, 0);

        /// <summary>
        /// With Now at 12:00, a 单次 event keeps its date and time even when they have passed. 每天 at
        /// 11:00 has passed today, so it moves to tomorrow. 每周 moves to the next day with the
        /// weekday of 2020-01-06. 每月 on the 31st is still ahead this month, but the 7th at 08:00
        /// moves to February. 每年 at exactly 12:00 counts as passed and moves to 2027.
        /// </summary>
        [Theory]
        [InlineData("单次", "2026-01-07", "12:30", "2026-01-07 12:30")]
        [InlineData("单次", "2026-01-07", "11:00", "2026-01-07 11:00")]
        [InlineData("每天", "2020-05-01", "11:00", "2026-01-08 11:00")]
        [InlineData("每周", "2020-01-06", "09:00", "2026-01-12 09:00")]
        [InlineData("每月", "2020-03-31", "08:00", "2026-01-31 08:00")]
        [InlineData("每月", "2020-03-07", "08:00", "2026-02-07 08:00")]
        [InlineData("每年", "2020-01-07", "12:00", "2027-01-07 12:00")]
        public void EventTimeFollowsItsType(string type, string date, string time, string expected)
        {
            Assert.Equal(DateTime.Parse(expected), AlertEvent.GetEventTime(type, date, time, Now));
        }

        [Fact]
        public void EventPageShowsTheSavedEventsWithTheirCountdown()
        {
            var alertEvent = new AlertEvent(false);
            alertEvent.Add(new Event { Type = "单次", Date = "2020-01-01", Time = "08:00", Content = "passed" });
            // HH:mm drops the seconds, so this event is up to a minute short of two hours away and
            // its countdown starts with 1小时.
            alertEvent.Add(new Event { Type = "每天", Date = "2020-01-01", Time = DateTime.Now.AddHours(2).ToString("HH:mm"), Content = "later" });

            using (var page = new UserControls.Event())
            {
                var grid = (DataGridView)page.Controls.Find("dgEvent", true)[0];
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("passed", grid.Rows[0].Cells["EventContent"].Value);
                Assert.Equal("已过期", grid.Rows[0].Cells["OverTime"].Value);
                Assert.StartsWith("1小时", (string)grid.Rows[1].Cells["OverTime"].Value);
            }
        }

        [Fact]
        public void ChangesArePersistedInTheDataFile()
        {
            // A task is written first, so the test can show that event changes leave it in the
            // file.
            new TaskHelper(false).Add(new Task { Title = "任务", Status = "0", InDate = "d", EditDate = "d" });
            var alertEvent = new AlertEvent(true);
            string a = alertEvent.Add(new Event { Type = "单次", Date = "2026-01-07", Time = "08:00", Content = "a" });
            string b = alertEvent.Add(new Event { Type = "每天", Date = "2026-01-07", Time = "09:00", Content = "b" });
            string c = alertEvent.Add(new Event { Type = "每周", Date = "2026-01-07", Time = "10:00", Content = "c" });
            alertEvent.Update(new Event { ID = b, Type = "每月", Date = "2026-01-08", Time = "09:30", Content = "b2" });
            alertEvent.SortOrder(c, b);
            alertEvent.Delete(a);

            var reloaded = new AlertEvent(true);
            // After reloaded is built, Events should hold c then b, numbered 1 and 2: a is gone,
            // and the order is the one SortOrder set.
            Assert.Equal(new[] { c, b }, AlertEvent.Events.ConvertAll(e => e.ID));
            Assert.Equal(new[] { 1, 2 }, AlertEvent.Events.ConvertAll(e => e.SortOrder));
            Event edited = reloaded.Get(b);
            Assert.Equal("每月|2026-01-08|09:30|b2", string.Join("|", edited.Type, edited.Date, edited.Time, edited.Content));
            new TaskHelper();
            Assert.Equal("任务", Assert.Single(TaskHelper.TaskList).Title);
        }

        [Fact]
        public void AChangeLeavesAPartlyWrittenDataFileAsItIs()
        {
            // The text ends inside an element, so it cannot be parsed.
            string partlyWritten = "<root><tasks><task id=\"t\" indate=\"d\" editdate=\"d\" status=\"0\">任务</task></tasks><events><event";
            File.WriteAllText(Settings.XmlDataFile, partlyWritten);

            var alertEvent = new AlertEvent(true);
            var taskHelper = new TaskHelper();
            Assert.Empty(AlertEvent.Events);
            Assert.Empty(TaskHelper.TaskList);
            Assert.ThrowsAny<Exception>(() => alertEvent.Add(new Event { Type = "每天", Date = "2026-01-07", Time = "08:00", Content = "new" }));
            Assert.ThrowsAny<Exception>(() => taskHelper.Add(new Task { Title = "new", Status = "0", InDate = "d", EditDate = "d" }));
            // Both failing adds leave the file byte for byte as it was.
            Assert.Equal(partlyWritten, File.ReadAllText(Settings.XmlDataFile));

            // Applying an uploaded record replaces all of it, as before.
            alertEvent.Save(new List<Event> { new Event { ID = "e", Type = "每天", Date = "2026-01-07", Time = "08:00", Content = "applied" } });
            taskHelper.Save(new List<Task> { new Task { ID = "t", Title = "applied", Status = "0", InDate = "d", EditDate = "d" } });
            alertEvent.ReLoad();
            taskHelper.ReLoad();
            Assert.Equal("applied", Assert.Single(AlertEvent.Events).Content);
            Assert.Equal("applied", Assert.Single(TaskHelper.TaskList).Title);
        }

        [Fact]
        public void ATaskAddedAfterADeleteGetsASortOrderOfItsOwn()
        {
            var taskHelper = new TaskHelper(false);
            // Cleared so that items left in the static list by earlier tests don't count.
            TaskHelper.TaskList.Clear();
            taskHelper.Add(new Task { Title = "a", Status = "0", InDate = "d", EditDate = "d" });
            string b = taskHelper.Add(new Task { Title = "b", Status = "0", InDate = "d", EditDate = "d" });
            taskHelper.Add(new Task { Title = "c", Status = "0", InDate = "d", EditDate = "d" });
            taskHelper.Delete(b);

            new TaskHelper().Add(new Task { Title = "d", Status = "0", InDate = "d", EditDate = "d" });
            new TaskHelper();
            // After b is deleted, a and c hold 1 and 2, and d gets 3 rather than a number already
            // in use.
            Assert.Equal(new[] { "a1", "c2", "d3" }, TaskHelper.TaskList.ConvertAll(t => t.Title + t.SortOrder));
        }

        [Fact]
        public void RestoreRefusesAFileThatIsNotABackup()
        {
            var alertEvent = new AlertEvent(false);
            alertEvent.Add(new Event { Type = "每天", Date = "2026-01-07", Time = "08:00", Content = "kept" });
            string before = File.ReadAllText(Settings.XmlDataFile);
            string notXml = Path.Combine(TestData.Root, "bad.xml");
            File.WriteAllText(notXml, "not xml");
            string otherXml = Path.Combine(TestData.Root, "other.xml");
            File.WriteAllText(otherXml, "<settings />");

            var backup = new DataBackup();
            // One file is not XML and the other has a root other than root. Both give a message
            // and leave the data file unchanged.
            Assert.NotEmpty(backup.Restore(notXml));
            Assert.NotEmpty(backup.Restore(otherXml));
            Assert.Equal(before, File.ReadAllText(Settings.XmlDataFile));

            string good = Path.Combine(TestData.Root, "good.xml");
            File.Copy(Settings.XmlDataFile, good, true);
            alertEvent.Delete(AlertEvent.Events[0].ID);
            // An empty message means success; the deleted event is back once the list is reread.
            Assert.Empty(backup.Restore(good));
            alertEvent.ReLoad();
            Assert.Equal("kept", AlertEvent.Events[0].Content);
        }
    }
}
