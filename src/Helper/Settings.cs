/*
 * Holds the user's options as one shared instance, read from config.xml when the type is first
 * used and written back on every property change. Each setter goes through Set, which stores the
 * value and calls Save unless the loading flag is up. The constructor raises that flag around
 * Load, so reading the file never rewrites it. Field initializers run before the constructor body,
 * so any option that Load does not assign keeps the default given here.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MiniAlert.Helper
{
    /// <summary>
    /// Inherits from XmlConfigBase, which handles loading and saving through XmlFile. Setting a
    /// property saves config.xml; loading the file does not write it.
    /// </summary>
    public class Settings : XmlConfigBase
    {
        /// <summary>
        /// Created on first use of the type. With the constructor private, reflection is the only
        /// other way to get an instance, and the tests use it to read the file afresh.
        /// </summary>
        private static readonly Settings settingsSingleton = new Settings();

        public static Settings Instance => settingsSingleton;

        /// <summary>
        /// 任务和事件的数据文件
        /// </summary>
        public static string XmlDataFile => Path.Combine(DataRootPath, "data.xml");

        /// <summary>
        /// True only while the constructor runs Load; Set checks it.
        /// </summary>
        private bool loading;

        private bool autoRun;
        private bool autoMinimized;
        private bool mainFormTopMost;
        private bool closeToMinimized;
        /// <summary>
        /// Only the key itself; Ctrl, Shift and Alt are held in the three flags below.
        /// </summary>
        private Keys hotKey = Keys.None;
        private bool hotKeyCtrl;
        private bool hotKeyShift;
        private bool hotKeyAlt;
        private bool eventSoundEnabled;
        private string eventSound = string.Empty;
        private bool shutDownAlert;
        private string shutDownAlertMessage = string.Empty;
        private bool restEnabled;
        /// <summary>
        /// Minutes, as AlertRest uses it: with 45, a rest last taken at 10:00 is due from 10:45:00.
        /// Being decimal, it keeps fractions such as 1.5.
        /// </summary>
        private decimal restIntervals = 45;
        private bool restMessageEnabled = true;
        private string restMessage = "休息啦，喝点水，看看远方，活动活动筋骨！";
        private bool restSoundEnabled;
        private string restSound = string.Empty;
        private bool autoShutdownEnabled;
        private string autoShutdownTime = "23:30";
        private AlertRest.ShutdownType autoShutdownType;
        private bool autoShutdownForce;
        private Color windowsColorCustom = Color.Empty;

        private Settings()
        {
            XmlFile = "config.xml";
            loading = true;
            Load();
            loading = false;
        }

        private void Set<T>(ref T field, T value)
        {
            // The whole file is saved on every assignment, even when the value is unchanged, so
            // setting six properties writes it six times.
            field = value;
            if (!loading)
            {
                Save();
            }
        }

        public bool AutoRun { get => autoRun; set => Set(ref autoRun, value); }

        public bool AutoMinimized { get => autoMinimized; set => Set(ref autoMinimized, value); }

        public bool MainFormTopMost { get => mainFormTopMost; set => Set(ref mainFormTopMost, value); }

        public bool CloseToMinimized { get => closeToMinimized; set => Set(ref closeToMinimized, value); }

        public Keys HotKey { get => hotKey; set => Set(ref hotKey, value); }

        public bool HotKeyCtrl { get => hotKeyCtrl; set => Set(ref hotKeyCtrl, value); }

        public bool HotKeyShift { get => hotKeyShift; set => Set(ref hotKeyShift, value); }

        public bool HotKeyAlt { get => hotKeyAlt; set => Set(ref hotKeyAlt, value); }

        public bool EventSoundEnabled { get => eventSoundEnabled; set => Set(ref eventSoundEnabled, value); }

        public string EventSound { get => eventSound; set => Set(ref eventSound, value); }

        public bool ShutDownAlert { get => shutDownAlert; set => Set(ref shutDownAlert, value); }

        public string ShutDownAlertMessage { get => shutDownAlertMessage; set => Set(ref shutDownAlertMessage, value); }

        public bool RestEnabled { get => restEnabled; set => Set(ref restEnabled, value); }

        public decimal RestIntervals { get => restIntervals; set => Set(ref restIntervals, value); }

        public bool RestMessageEnabled { get => restMessageEnabled; set => Set(ref restMessageEnabled, value); }

        public string RestMessage { get => restMessage; set => Set(ref restMessage, value); }

        public bool RestSoundEnabled { get => restSoundEnabled; set => Set(ref restSoundEnabled, value); }

        public string RestSound { get => restSound; set => Set(ref restSound, value); }

        public bool AutoShutdownEnabled { get => autoShutdownEnabled; set => Set(ref autoShutdownEnabled, value); }

        /// <summary>
        /// 每天自动关机的时间，格式 HH:mm
        /// </summary>
        public string AutoShutdownTime { get => autoShutdownTime; set => Set(ref autoShutdownTime, value); }

        public AlertRest.ShutdownType AutoShutdownType { get => autoShutdownType; set => Set(ref autoShutdownType, value); }

        public bool AutoShutdownForce { get => autoShutdownForce; set => Set(ref autoShutdownForce, value); }

        public Color WindowsColorCustom { get => windowsColorCustom; set => Set(ref windowsColorCustom, value); }
    }
}
