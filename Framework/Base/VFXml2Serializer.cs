using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// DormeDor's settings (VFParameter Load/Save under a parent key): a plain XML file, Settings.xml in
    /// VFDirectories.Root (in place of the Windows registry), read at the first use and written by SaveSettingsFile.
    /// </summary>
    public class VFXml2Serializer
    {
        public static VFXml2Serializer Instance { get; } = new VFXml2Serializer();

        private Dictionary<string, string> m_settings;

        public string SettingsFile
        {
            get { return Path.Combine(VFDirectories.Root, "Settings.xml"); }
        }

        private Dictionary<string, string> Settings
        {
            get
            {
                if (m_settings == null)
                {
                    m_settings = File.Exists(SettingsFile)
                        ? XDocument.Load(SettingsFile).Root.Elements("Setting").ToDictionary(e => (string)e.Attribute("Key"), e => (string)e.Attribute("Value"))
                        : new Dictionary<string, string>();
                }
                return m_settings;
            }
        }

        /// <summary>
        /// The stored text of the setting, or null.
        /// </summary>
        public string GetSetting(string parentKey, string name)
        {
            lock (this)
            {
                string value;
                return Settings.TryGetValue(parentKey + "\\" + name, out value) ? value : null;
            }
        }

        public void SetSetting(string parentKey, string name, string value)
        {
            lock (this)
            {
                Settings[parentKey + "\\" + name] = value;
            }
        }

        /// <summary>
        /// Writes the settings to the file.
        /// </summary>
        public void SaveSettingsFile()
        {
            lock (this)
            {
                new XElement("Settings", Settings.Select(s => new XElement("Setting", new XAttribute("Key", s.Key), new XAttribute("Value", s.Value)))).Save(SettingsFile);
            }
        }
    }
}
