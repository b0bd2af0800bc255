using System;
using System.IO;
using System.Windows.Forms;
using MiniAlert.Helper;

namespace MiniAlert
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // The data file is saved into this folder before any setting may have created it.
            Directory.CreateDirectory(XmlConfigBase.DataRootPath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An action that fails, such as a change to a data file that cannot be read, says why
            // and the program goes on, as the Windows exception dialog lets it.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
            Application.Run(new Form1());
        }
    }
}
