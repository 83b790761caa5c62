using ESRI.ArcGIS.Mobile.Geometries;

namespace Zendano.ARM360.SWAATExtension
{
    /// <summary>
    /// An asset found near an inspection point: its layer, its facility id, the SWAAT subtype it is
    /// inspected as and its shape.
    /// </summary>
    public class SWAATAsset
    {
        public string Name { get; set; }
        public string InspectionID { get; set; }
        public string SubTypeValue { get; set; }
        public int SubTypeCode { get; set; }
        public Geometry AssetGeometry { get; set; }
    }
}
