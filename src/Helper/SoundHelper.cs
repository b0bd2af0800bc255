/*
 * Plays sound files by sending MCI command strings to winmm, addressing each opened file by an
 * alias derived from its path. Play opens and starts a file. Stop, Pause and Close must be given
 * the same path string so that they reach the same alias.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MiniAlert.Helper
{
    public class SoundHelper
    {
        [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
        private static extern int mciSendString(
            string lpstrCommand,
            string lpstrReturnString,
            int uReturnLength,
            int hwndCallback);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int GetShortPathName(
            [MarshalAs(UnmanagedType.LPWStr)] string path,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder shortPath,
            int shortPathLength
        );

        /// <summary>
        /// Missing files are skipped without any report. The method returns while the sound is
        /// still playing, because the play command carries no wait flag.
        /// </summary>
        public static void Play(string fileName)
        {
            if (File.Exists(fileName))
            {
                StringBuilder shortPath = new StringBuilder(255);

                // MCI commands split on spaces, so the path is quoted; where the volume has 8.3
                // names, the short path is used as well.
                GetShortPathName(fileName, shortPath, shortPath.Capacity);

                string shortPathName = shortPath.ToString();

                string aliasName = GetAliasName(fileName);
                mciSendString("open \"" + shortPathName + "\" alias " + aliasName, "", 0, 0);

                mciSendString("play " + aliasName, "", 0, 0);
            }
        }

        public static void Stop(string fileName)
        {
            mciSendString("stop " + GetAliasName(fileName), "", 0, 0);
        }

        public static void Pause(string fileName)
        {
            mciSendString("pause " + GetAliasName(fileName), "", 0, 0);
        }

        public static void Close(string fileName)
        {
            string aliasName = GetAliasName(fileName);
            mciSendString("close " + aliasName, "", 0, 0);
        }

        /// <summary>
        /// The same string gives the same hash within one process, which is what ties Stop to the
        /// earlier Play. All blank names share the one fixed alias.
        /// </summary>
        private static string GetAliasName(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return "tmp_song";
            }
            else
            {
                return fileName.GetHashCode().ToString();
            }
        }
    }
}
