// Stand-in for the host application's synchronization manager (ARM360.SyncManager). The server that a
// synchronization exchanges the caches' edits with can't be had: registrations are kept and run here,
// and nothing is contacted.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Mobile.FeatureCaching;
using ESRI.ArcGIS.Mobile.WinForms;

namespace ARM360.SyncManager
{
    public class SyncRegistration
    {
        public List<MobileCache> MobileCaches;
        public Map Map;
        public List<string> Layers;
        public string URL;
        public int Interval;
        public int Runs;
    }

    public static class MobileSynchronizer
    {
        public static readonly Dictionary<string, SyncRegistration> Registrations = new Dictionary<string, SyncRegistration>();

        /// <summary>
        /// Registers a synchronization of the layers with the server at the URL, every interval, and
        /// returns its id.
        /// </summary>
        public static string Add(List<MobileCache> mobileCaches, Map map, List<string> layers, string url, int interval)
        {
            string id = Guid.NewGuid().ToString();
            Registrations.Add(id, new SyncRegistration { MobileCaches = mobileCaches, Map = map, Layers = layers, URL = url, Interval = interval });
            return id;
        }

        public static void Synchronize(string id)
        {
            Registrations[id].Runs++;
        }
    }
}
