// Stand-in for the map SDK's map control, map actions and graphic layers (ESRI.ArcGIS.Mobile.WinForms,
// ESRI.ArcGIS.Mobile). It renders no real map: the features of the caches it shows and the sketch are
// drawn as plain dots and lines, one pixel one map unit, and a tap is handed to the current map action.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Mobile.FeatureCaching;
using ESRI.ArcGIS.Mobile.Geometries;

namespace ESRI.ArcGIS.Mobile
{
    public abstract class MapGraphicLayer { }

    public class SketchGraphicLayer : MapGraphicLayer
    {
        public Geometry Geometry { get; set; }
    }
}

namespace ESRI.ArcGIS.Mobile.WinForms
{
    public class Map : Control
    {
        public Map()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            MobileCaches = new List<MobileCache>();
            MapGraphicLayers = new List<MapGraphicLayer>();
        }

        /// <summary>
        /// The caches whose features the map shows.
        /// </summary>
        public List<MobileCache> MobileCaches { get; private set; }

        public List<MapGraphicLayer> MapGraphicLayers { get; private set; }

        public MapAction MapAction { get; set; }

        public void Tap(Coordinate coordinate)
        {
            if (MapAction != null)
                MapAction.OnTap(this, coordinate);
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Tap(new Coordinate(e.X, e.Y));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (FeatureSource source in MobileCaches.SelectMany(c => c.FeatureSources))
                foreach (FeatureDataRow row in source.GetDataTable().Rows)
                    Draw(e.Graphics, row.Geometry, Brushes.Black);
            foreach (SketchGraphicLayer sketch in MapGraphicLayers.OfType<SketchGraphicLayer>())
                if (sketch.Geometry != null)
                    Draw(e.Graphics, sketch.Geometry, Brushes.Red);
        }

        private static void Draw(Graphics graphics, Geometry geometry, Brush brush)
        {
            PointF[] points = geometry.Coordinates.Select(c => new PointF((float)c.X, (float)c.Y)).ToArray();
            if (points.Length == 1)
                graphics.FillEllipse(brush, points[0].X - 4, points[0].Y - 4, 8, 8);
            else if (points.Length > 1)
                using (Pen pen = new Pen(brush, 2))
                    graphics.DrawLines(pen, points);
        }
    }

    public abstract class MapAction
    {
        /// <summary>
        /// A tap is handled whole, so no action is left half done for Cancel to undo.
        /// </summary>
        public void Cancel() { }

        internal abstract void OnTap(Map map, Coordinate coordinate);
    }

    /// <summary>
    /// Adds the tapped point as a vertex to the geometry of each sketch layer.
    /// </summary>
    public class AddVertexSketchTool : MapAction
    {
        internal override void OnTap(Map map, Coordinate coordinate)
        {
            foreach (SketchGraphicLayer sketch in map.MapGraphicLayers.OfType<SketchGraphicLayer>().ToList())
                if (sketch.Geometry != null)
                    sketch.Geometry.AddVertex(coordinate);
        }
    }

    public enum SelectionType { Point }

    public class MapActionStatusChangedEventArgs : EventArgs { }

    /// <summary>
    /// Selects, in each selection feature source, the features within PointSelectionTolerance pixels of
    /// the tap, and tells of it through StatusChanged.
    /// </summary>
    public class SelectionMapAction : MapAction
    {
        public SelectionMapAction()
        {
            SelectionFeatureSources = new List<FeatureSource>();
            SelectedFeatures = new List<FeatureDataTable>();
        }

        public SelectionType SelectionType { get; set; }

        public int PointSelectionTolerance { get; set; }

        public List<FeatureSource> SelectionFeatureSources { get; private set; }

        /// <summary>
        /// One table for each selection feature source that has a feature near the last tap.
        /// </summary>
        public IList<FeatureDataTable> SelectedFeatures { get; private set; }

        public event EventHandler<MapActionStatusChangedEventArgs> StatusChanged;

        internal override void OnTap(Map map, Coordinate coordinate)
        {
            Geometries.Point tapped = new Geometries.Point(coordinate);
            SelectedFeatures = SelectionFeatureSources.Select(s => s.Select(tapped, PointSelectionTolerance))
                .Where(t => t.Rows.Count > 0).ToList();
            if (StatusChanged != null)
                StatusChanged(this, new MapActionStatusChangedEventArgs());
        }
    }
}
