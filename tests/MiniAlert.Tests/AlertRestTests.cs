/*
 * Checks AlertRest's decisions for a given time: when a rest is due, when the daily shutdown
 * fires, and which ExitWindowsEx flags each shutdown type gives. Settings.Instance is shared, so
 * each test sets the options it relies on, and each change saves config.xml.
 */
using System;
using MiniAlert.Helper;
using Xunit;

namespace MiniAlert.Tests
{
    public class AlertRestTests
    {
        public AlertRestTests()
        {
            TestData.Use();
        }

        [Fact]
        public void RestIsDueOnceTheIntervalHasPassed()
        {
            var rest = new AlertRest();
            Settings.Instance.RestEnabled = true;
            Settings.Instance.RestIntervals = 45;
            AlertRest.LastRestTime = new DateTime(2026, 1, 1, 10, 0, 0);

            // Due exactly when 45 minutes have passed since 10:00; one second earlier it is not.
            Assert.False(rest.IsRestDue(new DateTime(2026, 1, 1, 10, 44, 59)));
            Assert.True(rest.IsRestDue(new DateTime(2026, 1, 1, 10, 45, 0)));

            Settings.Instance.RestEnabled = false;
            Assert.False(rest.IsRestDue(new DateTime(2026, 1, 1, 11, 0, 0)));

            // A rest in progress is never due again.
            Settings.Instance.RestEnabled = true;
            AlertRest.LastRestTime = DateTime.MaxValue;
            Assert.False(rest.IsRestDue(new DateTime(2026, 1, 1, 11, 0, 0)));
        }

        [Fact]
        public void ShutdownIsDueOnceADayAtItsTime()
        {
            var rest = new AlertRest();
            Settings.Instance.AutoShutdownEnabled = true;
            Settings.Instance.AutoShutdownTime = "23:30";

            Assert.False(rest.IsShutdownDue(new DateTime(2026, 1, 1, 23, 29, 59)));
            Assert.True(rest.IsShutdownDue(new DateTime(2026, 1, 1, 23, 30, 0)));
            // The same instance is used throughout, so having fired at 23:30:00 it does not fire
            // again that day. The next day, five seconds into the minute still counts.
            Assert.False(rest.IsShutdownDue(new DateTime(2026, 1, 1, 23, 30, 30)));
            Assert.True(rest.IsShutdownDue(new DateTime(2026, 1, 2, 23, 30, 5)));

            Settings.Instance.AutoShutdownEnabled = false;
            Assert.False(rest.IsShutdownDue(new DateTime(2026, 1, 3, 23, 30, 0)));
        }

        [Theory]
        [InlineData(AlertRest.ShutdownType.自动关机, false, 0x08)]
        [InlineData(AlertRest.ShutdownType.自动关机, true, 0x0C)]
        [InlineData(AlertRest.ShutdownType.自动重启, false, 0x02)]
        [InlineData(AlertRest.ShutdownType.自动重启, true, 0x06)]
        [InlineData(AlertRest.ShutdownType.注销, false, 0x00)]
        [InlineData(AlertRest.ShutdownType.注销, true, 0x04)]
        public void ExitWindowsFlagsFollowTheTypeAndForce(AlertRest.ShutdownType type, bool force, int flags)
        {
            Assert.Equal(flags, AlertRest.GetExitWindowsFlags(type, force));
        }
    }
}
