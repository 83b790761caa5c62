// The example host's window: does the host application's part for the SWAAT extension. It shows a cache
// on the map, adds the sketch layer, hands the extension the map and the caches, initializes it with the
// host's own configuration and docks its toolbar above the map.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ARM360.Core;
using ARM360.Interfaces;
using ESRI.ArcGIS.Mobile;
using ESRI.ArcGIS.Mobile.FeatureCaching;
using ESRI.ArcGIS.Mobile.WinForms;

namespace Zendano.ARM360.SWAATExtension.Example
{
    public class HostWindow : Form
    {
        public const string HostURL = "http://localhost/arm360";

        public HostWindow(MobileCache cache)
        {
            Map = new Map { Dock = DockStyle.Fill };
            Map.MobileCaches.Add(cache);
            Map.MapGraphicLayers.Add(new SketchGraphicLayer());

            Extension = new ARM360SWAATControl();
            Extension.Map = Map;
            Extension.MobileCaches = new List<MobileCache> { cache };
            Extension.LicenseType = ARM360LicenseClass.APP_LICENSE_TYPE.EDITOR;
            Extension.Initialize(new ExtensionConfiguration { GeneralConfiguration = new GeneralConfiguration { URL = HostURL } });

            Text = "ARM360 - " + Extension.DisplayText;
            ClientSize = new Size(800, 560);
            Extension.Content.Dock = DockStyle.Top;
            Controls.Add(Map);
            Controls.Add(Extension.Content);
        }

        public Map Map { get; private set; }

        public IARM360Actions Extension { get; private set; }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Extension.Shutdown();
            base.OnFormClosed(e);
        }
    }
}
