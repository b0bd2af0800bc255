/*
 * Changes Windows settings for the app. SetWindowsColor recolours the system window background for
 * the running session and stores that colour in the current user's colour settings. SetAutoExec
 * adds or removes the program under the machine-wide Run key, so it starts at sign-in. Failures
 * come back as a message string from the first method, and as message boxes plus a false result
 * from the second. Writing the Run key needs an elevated process, which IsRunAdmin checks first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MiniAlert.Helper
{
    public class Regedit
    {
        /// <summary>
        /// 设置提示窗口背景色
        /// </summary>
        public string SetWindowsColor(Color color)
        {
            int[] iElements = { NativeMethods.COLOR_WINDOW };

            // ToWin32 packs the colour as 0x00BBGGRR; for example, RGB(255, 250, 240) becomes
            // 0x00F0FAFF.
            int[] iColors = {
                ColorTranslator.ToWin32(color)
            };

            // This runs before the registry write and does not depend on it, so the new colour
            // takes effect for this session even when saving fails.
            NativeMethods.SetSysColors(iElements.Length, iElements, iColors);

            // Stays empty on success; otherwise it holds a message for the caller to show.
            string result = string.Empty;

            try
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Control Panel\Colors", true);

                if (regKey != null)
                {
                    // Stored as decimal "R G B", for example "255 250 240".
                    regKey.SetValue("Window", string.Format(@"{0} {1} {2}", color.R, color.G, color.B));
                    regKey.Close();
                }

            }
            catch (System.Security.SecurityException)
            {
                result = "保存设置失败，需要管理员权限，请以管理员身份运行后尝试设置。";
            }
            catch (Exception ex)
            {
                result = "保存设置时时出现如下错误：" + ex.Message;
            }

            return result;
        }

        /// <summary>
        /// 设置开机启动
        /// </summary>
        public bool SetAutoExec(bool IsAuto, string fullPath)
        {
            // Without elevation it offers an elevated restart and returns false whatever the
            // answer. It also returns false for a missing file or any error, and true otherwise.
            if (!IsRunAdmin())
            {
                if (MessageBox.Show(@"设置“开机时自动运行”需要管理员权限，是否以管理员身份重启？", @"提示 - 迷你定时提醒", MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Utils.RunAsAdmin();
                }
                return false;
            }
            try
            {
                if (File.Exists(fullPath))
                {
                    // The value name is the file name without its extension, so
                    // C:\Tools\Reminder.exe gives Reminder, and enabling twice overwrites the same
                    // single entry.
                    string programName = Path.GetFileNameWithoutExtension(fullPath);
                    RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

                    if (regKey != null)
                    {
                        if (IsAuto)
                        {
                            regKey.SetValue(programName, fullPath);
                        }
                        else
                        {
                            // Passing false makes DeleteValue do nothing when the value is absent,
                            // so disabling twice does not throw.
                            regKey.DeleteValue(programName, false);
                        }
                        regKey.Close();
                    }
                    return true;
                }
                else
                {
                    MessageBox.Show("找不到启动程序：" + fullPath, "错误 - 迷你定时提醒", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show(@"设置“开机时自动运行”需要管理员权限，请以管理员身份重启应用。", @"错误 - 迷你定时提醒", MessageBoxButtons.OK,
                    MessageBoxIcon.Question);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"设置“开机时自动运行”时出现如下错误：" + Environment.NewLine + ex.Message, @"错误 - 迷你定时提醒", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Under UAC this is true only in an elevated process, because a filtered token does not
        /// report the Administrators role.
        /// </summary>
        private bool IsRunAdmin()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// The COLOR_ values are indices into the system colour table used by SetSysColors; the
        /// SPI_ and SPIF_ values are arguments for SystemParametersInfo.
        /// </summary>
        private static class NativeMethods
        {
            /// <summary>
            /// Sets the current wallpaper
            /// </summary>
            public const int SPI_SETDESKWALLPAPER = 20;
            /// <summary>
            /// Writes the new system-wide parameter setting to the user profile
            /// </summary>
            public const int SPIF_UPDATEINIFILE = 0x01;
            /// <summary>
            /// Broadcasts the WM_SETTINGCHANGE message after updating the user profile
            /// </summary>
            public const int SPIF_SENDWININICHANGE = 0x02;


            public const int COLOR_SCROLLBAR = 0;
            public const int COLOR_BACKGROUND = 1;
            public const int COLOR_ACTIVECAPTION = 2;
            public const int COLOR_INACTIVECAPTION = 3;
            public const int COLOR_MENU = 4;
            public const int COLOR_WINDOW = 5;
            public const int COLOR_WINDOWFRAME = 6;
            public const int COLOR_MENUTEXT = 7;
            public const int COLOR_WINDOWTEXT = 8;
            public const int COLOR_CAPTIONTEXT = 9;
            public const int COLOR_ACTIVEBORDER = 10;
            public const int COLOR_INACTIVEBORDER = 11;
            public const int COLOR_APPWORKSPACE = 12;
            public const int COLOR_HIGHLIGHT = 13;
            public const int COLOR_HIGHLIGHTTEXT = 14;
            public const int COLOR_BTNFACE = 15;
            public const int COLOR_BTNSHADOW = 16;
            public const int COLOR_GRAYTEXT = 17;
            public const int COLOR_BTNTEXT = 18;
            public const int COLOR_INACTIVECAPTIONTEXT = 19;
            public const int COLOR_BTNHIGHLIGHT = 20;
            public const int COLOR_2NDACTIVECAPTION = 27;
            public const int COLOR_2NDINACTIVECAPTION = 28;

            [DllImport("user32.dll")]
            public static extern bool SetSysColors(int cElements, int[] lpaElements, int[] lpaRgbValues);

            [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);
        }


    }
}
