/*
 * Opens the sample cache file from the program's own folder, makes any UI-thread exception show
 * its message in a box, and runs the host window over the open cache.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Mobile.FeatureCaching;

namespace Zendano.ARM360.SWAATExtension.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            MobileCache cache = new MobileCache(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleCache.xml"));
            cache.Open();
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
            Application.Run(new HostWindow(cache));
        }
    }
}
