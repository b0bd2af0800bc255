/*
 * Exposes one shared in-memory instance whose single flag lasts only while the process runs;
 * nothing here saves it.
 */
namespace MiniAlert.Helper
{
    public class TempSettings
    {
        private static readonly TempSettings settingsSingleton = new TempSettings();

        public static TempSettings Instance => settingsSingleton;

        /// <summary>
        /// 是否取消提示关机
        /// </summary>
        public bool CancelShutDownAlert { get; set; }
    }
}
