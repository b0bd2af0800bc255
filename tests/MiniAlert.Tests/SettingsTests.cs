/*
 * Checks that Settings writes each kind of option to config.xml and reads it back, and that
 * reading does not rewrite the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MiniAlert.Helper;
using Xunit;

namespace MiniAlert.Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            TestData.Use();
        }

        private static Settings LoadNew()
        {
            // Calls the private constructor through reflection to get a second instance that loads
            // the file afresh, since Instance was loaded only once.
            return (Settings)Activator.CreateInstance(typeof(Settings), true);
        }

        [Fact]
        public void EachKindOfPropertyIsSavedAndReloaded()
        {
            var settings = Settings.Instance;
            settings.AutoMinimized = true;
            settings.RestIntervals = 1.5m;
            settings.AutoShutdownType = AlertRest.ShutdownType.注销;
            settings.HotKey = Keys.F5;
            settings.WindowsColorCustom = Color.FromArgb(204, 232, 207);
            settings.RestMessage = "喝水";

            var loaded = LoadNew();

            Assert.True(loaded.AutoMinimized);
            Assert.Equal(1.5m, loaded.RestIntervals);
            Assert.Equal(AlertRest.ShutdownType.注销, loaded.AutoShutdownType);
            Assert.Equal(Keys.F5, loaded.HotKey);
            // Compared by ARGB, since Color equality also looks at how the color was made, not
            // only at its channels.
            Assert.Equal(Color.FromArgb(204, 232, 207).ToArgb(), loaded.WindowsColorCustom.ToArgb());
            Assert.Equal("喝水", loaded.RestMessage);
        }

        [Fact]
        public void LoadingDoesNotWriteTheFile()
        {
            string file = Path.Combine(XmlConfigBase.DataRootPath, "config.xml");
            Settings.Instance.RestEnabled = true;
            const string text = "<settings><RestIntervals>30</RestIntervals></settings>";
            File.WriteAllText(file, text);

            var loaded = LoadNew();

            Assert.Equal(30m, loaded.RestIntervals);
            // The text is unchanged, so Load did not call Save.
            Assert.Equal(text, File.ReadAllText(file));
        }
    }
}
