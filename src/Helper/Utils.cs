/*
 * Static helpers for a Windows Forms app: event-based logging, trimming the process working set, a
 * compact duration formatter, relaunching with elevation, and opening URLs in a browser that is
 * already running. Log only forwards to the handlers attached to OnLog, so nothing is recorded
 * when none are attached. The OpenWebSite overloads all lead into the two-argument form, which
 * chooses how the URL is opened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MiniAlert.Helper
{
    public class Utils
    {
        /// <summary>
        /// 释放内存
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern int SetProcessWorkingSetSize(IntPtr proc, IntPtr min, IntPtr max);


        /// <summary>
        /// Subscribers receive the logged object as the sender argument, paired with an empty
        /// EventArgs.
        /// </summary>
        public static event EventHandler<EventArgs> OnLog;
        public static void Log(object message)
        {
            // With no subscribers attached, the message is simply dropped.
            if (OnLog != null)
            {
                OnLog(message, new EventArgs());
            }
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        public static void Log(string methodName, Exception ex)
        {
            // Only the exception message is kept, prefixed by the method name, so a call from Save
            // yields text of the form "Save: " followed by the message.
            Log(string.Format("{0}: {1}", methodName, ex.Message));
        }

        /// <summary>
        /// 释放使用的内存空间
        /// </summary>
        public static void ReleaseMemory()
        {
            // Passing -1 for both limits asks Windows to remove as many pages as possible from
            // this process's working set.
            SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, (IntPtr)(-1), (IntPtr)(-1));
        }

        public static bool StringIsNullOrWhitespace(string value)
        {
            return value == null || value.Trim().Length == 0;
        }

        /// <summary>
        /// Hours appear once days or hours are nonzero, minutes always appear, and nonzero days
        /// drop the seconds: 1 day 2 h 3 m 4 s gives 1天2小时3分, while 0 h 5 m 7 s gives 5分7秒.
        /// </summary>
        public static string ConvertToString(TimeSpan sp)
        {
            StringBuilder sb = new StringBuilder("");
            if (sp.Days != 0)
            {
                sb.Append(sp.Days);
                sb.Append("天");
            }
            if (sp.Days != 0 || sp.Hours != 0)
            {
                sb.Append(sp.Hours);
                sb.Append("小时");
            }
            sb.Append(sp.Minutes);
            sb.Append("分");
            if (sp.Days == 0)
            {
                sb.Append(sp.Seconds);
                sb.Append("秒");
            }

            return sb.ToString();
        }

        /// <summary>
        /// 打开网站
        /// </summary>
        public static void OpenWebSite()
        {
            OpenWebSite("http://www.vendor-site.example");
        }

        /// <summary>
        /// 提权，以管理员身份重新打开程序
        /// </summary>
        public static void RunAsAdmin()
        {
            // The runas verb requests elevation for a new copy of this executable, and this
            // instance exits only after Process.Start returns.
            ProcessStartInfo info = new ProcessStartInfo
            {
                FileName = Application.ExecutablePath,
                Verb = "runas",
            };
            Process.Start(info);
            Application.Exit();

        }


        /// <summary>
        /// 打开网站
        /// </summary>
        public static void OpenWebSite(string url)
        {
            OpenWebSite(null, url);
        }

        public static void OpenWebSite(string browser, string url)
        {
            try
            {
                // An explicitly named browser is started with the URL as its only argument.
                if (!String.IsNullOrEmpty(browser))
                {
                    Process.Start(browser, url);
                }
                else
                {
                    List<string> list = new List<string>();

                    list.Add("chrome");
                    list.Add("firefox");
                    list.Add("opera");
                    list.Add("safari");
                    list.Add("360se");
                    list.Add("maxthon");
                    list.Add("sogouexplorer");
                    list.Add("netscape");
                    list.Add("the world");
                    list.Add("iexplore");

                    list.Add("chrome.exe");
                    list.Add("firefox.exe");
                    list.Add("opera.exe");
                    list.Add("safari.exe");
                    list.Add("360se.exe");
                    list.Add("maxthon.exe");
                    list.Add("sogouexplorer.exe");
                    list.Add("netscape.exe");
                    list.Add("the world.exe");
                    list.Add("iexplore.exe");

                    foreach (Process ps in Process.GetProcesses())
                    {
                        // Names are lowercased before the lookup, and the first running process
                        // that matches an entry opens the URL.
                        if (list.Contains(ps.ProcessName.ToLower()))
                        {
                            Process.Start(ps.ProcessName, url);
                            return;
                        }
                    }

                    // When no listed browser is running, the URL goes to the shell, which opens it
                    // with the default handler.
                    Process.Start(url);
                }
            }
            catch
            {

            }
        }

    }

    public enum AlertType
    {
        Rest,
        Event
    }
}
