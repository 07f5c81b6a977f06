/*
 * Saves and loads a settings object as XML through XmlSerializer, one file per type, named after
 * the type, in a PartsTrimOutCS folder under the application-data folder. Preferences uses the
 * same ReadFile and WriteFile, so Preferences.xml sits beside UISetting.xml. ReadFile throws when
 * the file is missing, and callers fall back to defaults.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace PartsTrimOutCS
{
    /// <summary>
    /// The last export path, kept as an XML file in the user's application-data folder.
    /// </summary>
    public class UISetting
    {
        public string SavePath = "";

        /// <summary>
        /// Throws when nothing was saved yet.
        /// </summary>
        public static UISetting Read()
        {
            return (UISetting)ReadFile(typeof(UISetting));
        }

        public void Write()
        {
            WriteFile(this);
        }

        #region XML file

        private static string GetFilePath(Type type)
        {
            string szDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PartsTrimOutCS");
            return Path.Combine(szDir, type.Name + ".xml");
        }

        internal static object ReadFile(Type type)
        {
            XmlSerializer xml = new XmlSerializer(type);
            using (StreamReader sr = new StreamReader(GetFilePath(type))){
                return xml.Deserialize(sr);
            }
        }

        internal static void WriteFile(object obj)
        {
            string szPath = GetFilePath(obj.GetType());
            // The folder is created on the first write; CreateDirectory does nothing when it
            // already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(szPath));
            XmlSerializer xml = new XmlSerializer(obj.GetType());
            // StreamWriter replaces any earlier file with the new XML.
            using (StreamWriter sw = new StreamWriter(szPath)){
                xml.Serialize(sw, obj);
            }
        }

        #endregion
    }
}
