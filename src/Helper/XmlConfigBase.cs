/*
 * Saves the public properties of a derived settings object to an XML file and reads them back.
 * Save reads each property by reflection into a string dictionary, which SetSettings writes as
 * child elements of a settings root. Load reads those elements back through LoadSettings and
 * converts each text to the property's type. Both use the same path, DataRootPath joined with
 * XmlFile, and Save raises the static Changed event once the file is written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Runtime.CompilerServices;

namespace MiniAlert.Helper
{
	public class XmlConfigBase	{	
		#region Stałe
		public const string AppName = "迷你定时提醒";
		public const string ProductName = "MiniAlert";
		#endregion

		#region Wydarzenia
		/// <summary>
		/// Wydarzenie zostaje wyzwolone przez metodę OnChanged po zapisaniu konfiguracji.
		/// </summary>
        public static event EventHandler<EventArgs> Changed;
		#endregion

        #region Pola
        public string XmlFile { get; set; } = "config.xml";
        #endregion

        #region Prywatne metody
        private IDictionary<String, PropertyInfo> GetSettingsTypePropertyDict()
		{
			Type type = this.GetType();
            
			// StringDictionary lowercases its keys, so names read from the file or written by Save
			// are lowercase; the case-insensitive comparer lets them still match the property
			// names.
			Dictionary<String, PropertyInfo> dict = new Dictionary<String, PropertyInfo>(StringComparer.OrdinalIgnoreCase);

			foreach(PropertyInfo pi in type.GetProperties())
			{
				// If two properties differ only in case, the later one overwrites the earlier
				// entry.
				dict[pi.Name] = pi;
			}

			return dict;
		}
        
        /// <summary>
        /// Wyzwalacz zmiany danych konfiguracji
        /// </summary>
        private static void OnChanged()
		{
			if (Changed != null)
			{
				// The sender is always null, so handlers cannot tell which instance saved.
				Changed(null, new EventArgs());
			}
		}
		#endregion
        
        /// <summary>
        /// Wczytanie konfiguracji
        /// </summary>
        public void Load()
		{
			StringDictionary settings = LoadSettings();

			IDictionary<String, PropertyInfo> typeProDic = GetSettingsTypePropertyDict();

			foreach (DictionaryEntry de in settings)
			{
				// nazwa właściwości
				String key = (string)de.Key;
				PropertyInfo prop = null;
				// Elements with no matching property are ignored.
				if (!typeProDic.TryGetValue(key, out prop)) continue;
				
				// A failed conversion is only logged, so that property keeps its current value and
				// the remaining entries are still applied; for example, an empty text for an int
				// property makes Convert.ChangeType throw.
				try
				{
					if (!prop.CanWrite) continue;
                    var value = (String)de.Value;              
					Type t = prop.PropertyType;

					if (t.IsEnum)
						prop.SetValue(this, Enum.Parse(t, value), null);
					else if (t.Name == "Color")
						prop.SetValue(this, ColorTranslator.FromHtml(value), null);
					else
						prop.SetValue(this, Convert.ChangeType(value, t, CultureInfo.CurrentCulture), null);
				}
				catch (Exception ex)
				{			
					Utils.Log($"Error loading blog settings: {ex.Message}");
				}
			}

		}

        /// <summary>
        /// Zapis konfiguracji
        /// </summary>
        public void Save()
		{
			StringDictionary settings = new StringDictionary();

			foreach (PropertyInfo prop in this.GetType().GetProperties())
			{
                // Instance and XmlFile are left out, so the file path itself is never stored in
                // the file.
                if(prop.Name != "Instance" && prop.Name !="XmlFile")
                {
                    // Null, int.MinValue and float.MinValue are written as empty text; on Load an
                    // empty text fails numeric conversion, so such properties keep their current
                    // values.
                    object value = prop.GetValue(this, null);
                    string v;
                    // Obsługa wartości null, obsługa kolorów
                    if (value == null || value.Equals(int.MinValue) || value.Equals(float.MinValue))
                        v = string.Empty;
                    else if (prop.PropertyType.Name == "Color")
                    {
                        var c = (Color)value;
                        if (c.IsEmpty)
                            v = string.Empty;
                        else
                        {
                            // Only RGB is written, so alpha is dropped: Color.FromArgb(128, 255,
                            // 0, 16) becomes "#FF0010".
                            v = $"#{c.R.ToString("X2")}{c.G.ToString("X2")}{c.B.ToString("X2")}";
                        }
                    }
                    else
                        v = value.ToString();
                    // Other values use ToString, which follows the current culture like Load's
                    // Convert.ChangeType, so a float 1.5 may be stored as "1,5".
                    settings.Add(prop.Name, v);
                }         
			}

			SetSettings(settings);

			// Informuje innych użytkowników, że dane konfiguracji zostały już zapisane
			OnChanged();
		}
        
        /// <summary>
        /// Załadować ustawienia z pliku
        /// </summary>
        /// <returns>Dane ustawień wyrażone jako StringDictionary</returns>
        private StringDictionary LoadSettings()
		{
			string settingsFile= Path.Combine(DataRootPath,XmlFile);
			StringDictionary sd =new StringDictionary();
			// A missing file yields an empty dictionary, so Load leaves every property unchanged.
			if(!File.Exists(settingsFile)) return sd;
            
            XmlDocument doc = new XmlDocument();
            doc.Load(settingsFile);
            // A document whose root element is not named settings also yields no entries.
            XmlNode node = doc.SelectSingleNode("settings");
            if(node!=null)
            { 
                foreach (XmlNode child in node.ChildNodes)
                {
                    string name = child.Name;
                    string value = child.InnerText;

                    // StringDictionary.Add throws on a repeated key, and exceptions from this
                    // method are not caught by Load.
                    sd.Add(name, value);                  
                }
            }
            
			return sd;
		}

		/// <summary>
		/// Fizyczny zapis danych konfiguracji
		/// </summary>
		/// <param name="settings">Dane konfiguracyjne</param>
		private void SetSettings(StringDictionary settings)
		{
			if (settings == null) throw new ArgumentNullException("settings");

			// Jeżeli katalog nie istnieje, to go utworzyć
			if(!Directory.Exists(DataRootPath)) Directory.CreateDirectory(DataRootPath);
			
			string settingsFile = Path.Combine(DataRootPath, XmlFile);

			var xws = new XmlWriterSettings() { Indent = true };
			
			// XmlWriter.Create replaces any existing file, so the file holds exactly the entries
			// passed in.
			using (XmlWriter xw = XmlWriter.Create(settingsFile, xws))
			{
				xw.WriteStartElement("settings");

				foreach (String key in settings.Keys)
				{
					xw.WriteElementString(key, settings[key]);
				}

				xw.WriteEndElement();
			}
		}

		#region API - Wspoldzielone zasoby
		/// <summary>
		/// Shared by every instance; changing it redirects both Load and Save.
		/// </summary>
		public static string DataRootPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "VELVETRA", "MiniAlert");
		#endregion
	}
}
