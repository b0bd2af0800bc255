/*
 * Compares a version string with the running assembly's version to decide whether an update
 * exists. VersionModel is a plain holder for version details.
 */
using System;

namespace MiniAlert.Helper
{
    public class Updater
    {
        /// <summary>
        /// 是否存在最新版本
        /// </summary>
        /// <param name="version">最新的版本号</param>
        /// <returns>如果最新的版本号大于当前的版本号，返回true，否则返回false。</returns>
        public bool IsExistNewestVersion(string version)
        {
            // Null or empty input returns false without parsing. Any other input goes to
            // ShouldUpdate, which throws FormatException on a non-numeric part such as "2a".
            return !string.IsNullOrEmpty(version) && ShouldUpdate(version);
        }

        /// <summary>
        /// 获取当前版本号
        /// </summary>
        public string GetAssemblyVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// 比较版本号
        /// </summary>
        private bool ShouldUpdate(string newestVersion)
        {
            string currAssemblyVersion = GetAssemblyVersion();
            int[] v1Ele = ToIntArray(newestVersion.Split(new[] { '.' }));
            int[] v2Ele = ToIntArray(currAssemblyVersion.Split(new[] { '.' }));

            for (int i = 0; i < Math.Min(v1Ele.Length, v2Ele.Length); i++)
            {
                if (v1Ele[i] > v2Ele[i]) return true;
                if (v1Ele[i] < v2Ele[i]) return false;
            }

            return false;
        }

        /// <summary>
        /// 类型转换
        /// </summary>
        private int[] ToIntArray(string[] strArray)
        {
            int[] intArray = new int[strArray.Length];
            for (int i = 0; i < intArray.Length; i++)
            {
                intArray[i] = int.Parse(strArray[i]);
            }
            return intArray;
        }

        public class VersionModel
        {
            public string Name { get; set; }

            public string Url { get; set; }

            public string Download { get; set; }

            public string DownloadBackup { get; set; }

            public string Md5 { get; set; }

            public string Version { get; set; }

            public string VersionType { get; set; }

            public string Description { get; set; }
        }
    }
}
