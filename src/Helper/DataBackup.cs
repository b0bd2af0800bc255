/*
 * Backs up, restores and exports the program's data. Backup copies the data file to a path the
 * user picks. Restore accepts a file only if it parses as XML with a root element named root, and
 * then copies it over the data file; the dialog overload shows its result in a message box.
 * ExportToCSV writes any DataTable as comma-joined lines.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace MiniAlert.Helper
{
    /// <summary>
    /// 数据文件的备份、还原和导出
    /// </summary>
    public class DataBackup
    {
        /// <summary>
        /// 备份数据文件
        /// </summary>
        public void Backup()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "XML文件 (*.xml)|*.xml", FileName = "MiniAlert.xml" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The save dialog has already asked about replacing an existing file, so the
                    // copy may overwrite it.
                    File.Copy(Settings.XmlDataFile, dialog.FileName, true);
                }
            }
        }

        /// <summary>
        /// 还原数据文件
        /// </summary>
        public void Restore()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "XML文件 (*.xml)|*.xml" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string msg = Restore(dialog.FileName);
                    MessageBox.Show(msg.Length > 0 ? msg : "还原成功！", "提示 - " + XmlConfigBase.AppName);
                }
            }
        }

        /// <summary>
        /// Replaces the data file with the backup. An empty string means success; otherwise the
        /// text can be shown to the user as is.
        /// </summary>
        public string Restore(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            bool isBackup;
            try
            {
                doc.Load(fileName);
                // A file that parses but has another root, such as <settings />, is refused in the
                // same way as one that is not XML. Only XmlException is caught, so any other error
                // from Load leaves the method.
                isBackup = doc.DocumentElement.Name == "root";
            }
            catch (XmlException)
            {
                isBackup = false;
            }
            if (!isBackup)
            {
                return "还原失败，该文件不是有效的备份文件。";
            }
            File.Copy(fileName, Settings.XmlDataFile, true);
            // Built after the copy, so that TaskHelper reads the restored file; rereading the
            // event list is left to the caller, as the tests do with AlertEvent.ReLoad.
            new TaskHelper();
            return string.Empty;
        }

        /// <summary>
        /// 导出CSV
        /// </summary>
        public void ExportToCSV(DataTable dataTable)
        {
            string fileName;
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV文件 (*.csv)|*.csv", FileName = "事件.csv" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The path is kept and the dialog disposed before the text is built; Cancel
                // returns before anything is written.
                fileName = dialog.FileName;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(",", dataTable.Columns.Cast<DataColumn>().Select(col => col.ColumnName)));
            foreach (DataRow row in dataTable.Rows)
            {
                // Each value is joined by its ToString text, so null and DBNull become empty
                // fields.
                sb.AppendLine(string.Join(",", row.ItemArray));
            }
            // Encoding.UTF8 writes a byte-order mark before the text.
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
        }
    }
}
