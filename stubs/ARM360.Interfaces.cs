// Stand-in for the host application's extension interface (ARM360.Interfaces): what the host calls on a
// toolbar extension that it loads.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ARM360.Core;
using ESRI.ArcGIS.Mobile.FeatureCaching;
using ESRI.ArcGIS.Mobile.WinForms;

namespace ARM360.Interfaces
{
    public interface IARM360Actions
    {
        UserControl Content { get; }
        string ControlName { get; }
        string FileName { get; }
        string Version { get; }
        string DisplayText { get; }
        Image DisplayImage { get; }
        bool Group { get; }
        int Order { get; }
        List<string> MapLayers { get; }
        Map Map { set; }
        List<MobileCache> MobileCaches { set; }
        ARM360LicenseClass.APP_LICENSE_TYPE LicenseType { set; }

        void Initialize(ExtensionConfiguration arm360AppConfig);
        void Shutdown();
        void ResetToolStatus();
        void SetControlStatus(string controlName, bool enabled);
        void EditFeature(FeatureDataRow ftrDataRow);
        void ExecuteCommand(string command);
    }
}
