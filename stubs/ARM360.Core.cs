// Stand-in for the host application's core library (ARM360.Core): an extension's configuration file,
// the licence type that the host hands in, and the helpers for map layers, saving and coded-value
// domains.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using ESRI.ArcGIS.Mobile.FeatureCaching;

namespace ARM360.Core
{
    public class ARM360LicenseClass
    {
        public enum APP_LICENSE_TYPE { EDITOR }
    }

    public class ExtensionInfo
    {
        public string Version;
        public string FileName;
        public string ConfigFileName;
    }

    public class GeneralConfiguration
    {
        public string URL;
        public string SyncInterval;
    }

    public class ExtensionProperty
    {
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public string Value;
    }

    public class ExtensionConfiguration
    {
        public ExtensionInfo ExtensionInfo = new ExtensionInfo();
        public GeneralConfiguration GeneralConfiguration = new GeneralConfiguration();
        [XmlArrayItem("Layer")]
        public List<string> Layers = new List<string>();
        [XmlArrayItem("Property")]
        public List<ExtensionProperty> Properties = new List<ExtensionProperty>();

        /// <summary>
        /// Reads the named configuration file from the folder of the calling extension's assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtensionConfiguration GetConfiguration(string fileName)
        {
            string folder = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath);
            using (FileStream stream = File.OpenRead(Path.Combine(folder, fileName)))
                return (ExtensionConfiguration)new XmlSerializer(typeof(ExtensionConfiguration)).Deserialize(stream);
        }

        /// <summary>
        /// The value of the named property, empty when there is none.
        /// </summary>
        public string GetStringProperty(string name)
        {
            ExtensionProperty property = Properties.FirstOrDefault(p => p.Name == name);
            return property == null ? string.Empty : property.Value;
        }
    }

    public static class MapHelpers
    {
        /// <summary>
        /// The feature source of that name in any of the caches, or null.
        /// </summary>
        public static FeatureSource GetFeatureLayerFromMap(List<MobileCache> mobileCaches, string name)
        {
            return mobileCaches.SelectMany(c => c.FeatureSources).FirstOrDefault(f => f.Name == name);
        }
    }

    public static class DataHelpersClass
    {
        public static void SaveData(FeatureDataRow row)
        {
            row.FeatureSource.Save(new DataRow[] { row });
        }

        public static void SaveData(FeatureDataTable table)
        {
            table.SaveInFeatureSource();
        }
    }

    public static class DomainHelpersClass
    {
        /// <summary>
        /// Fills the combo box with the values of the field's domain for the subtype.
        /// </summary>
        public static void LoadDomainValues(ComboBox combo, FeatureSource featureSource, string field, int subtype)
        {
            combo.Items.Clear();
            DataTable domain = featureSource.GetDomain(field, subtype);
            if (domain != null)
                foreach (DataRow row in domain.Rows)
                    combo.Items.Add(row["Value"]);
        }

        public static string GetDomainValue(FeatureSource featureSource, string field, string code)
        {
            return GetDomainValue(featureSource, field, code, 0);
        }

        /// <summary>
        /// The value for the code, empty when the domain has none.
        /// </summary>
        public static string GetDomainValue(FeatureSource featureSource, string field, string code, int subtype)
        {
            return (string)Lookup(featureSource, field, subtype, "Code", code, "Value") ?? string.Empty;
        }

        /// <summary>
        /// The code for the value, DBNull when the domain has none.
        /// </summary>
        public static object GetDomainCode(FeatureSource featureSource, string field, string value, int subtype)
        {
            return Lookup(featureSource, field, subtype, "Value", value, "Code") ?? DBNull.Value;
        }

        private static object Lookup(FeatureSource featureSource, string field, int subtype, string from, string text, string to)
        {
            DataTable domain = featureSource.GetDomain(field, subtype);
            DataRow row = domain == null ? null : domain.Rows.Cast<DataRow>().FirstOrDefault(r => r[from].Equals(text));
            return row == null ? null : row[to];
        }
    }
}
