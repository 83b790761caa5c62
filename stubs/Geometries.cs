// Stand-in for the map SDK's geometries (ESRI.ArcGIS.Mobile.Geometries): the point, line, polygon and
// envelope that the extension builds and measures. Distances and intersection tests hand on to
// NetTopologySuite.
using System;
using System.Collections.Generic;
using System.Linq;
using Nts = NetTopologySuite.Geometries;

namespace ESRI.ArcGIS.Mobile.Geometries
{
    public enum GeometryType { Point, Polyline, Polygon }

    public class Coordinate
    {
        public Coordinate(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
    }

    public class GeometryChangedEventArgs : EventArgs { }

    public abstract class Geometry
    {
        internal static readonly Nts.GeometryFactory Factory = new Nts.GeometryFactory();

        internal List<Coordinate> Coordinates = new List<Coordinate>();

        public event EventHandler<GeometryChangedEventArgs> GeometryChanged;

        public abstract GeometryType GeometryType { get; }

        public abstract bool IsValid { get; }

        public virtual Envelope Extent
        {
            get
            {
                Nts.Envelope extent = ToNts().EnvelopeInternal;
                return new Envelope(new Coordinate(extent.Centre.X, extent.Centre.Y), extent.Width, extent.Height);
            }
        }

        public double Distance(Geometry geometry)
        {
            return ToNts().Distance(geometry.ToNts());
        }

        internal bool Intersects(Geometry geometry)
        {
            return ToNts().Intersects(geometry.ToNts());
        }

        /// <summary>
        /// Adds a vertex after the last one and tells the listeners that the geometry changed.
        /// </summary>
        public virtual void AddVertex(Coordinate coordinate)
        {
            Coordinates.Add(coordinate);
            if (GeometryChanged != null)
                GeometryChanged(this, new GeometryChangedEventArgs());
        }

        /// <summary>
        /// A copy with the same vertices and no listeners, for a feature to keep.
        /// </summary>
        internal Geometry Copy()
        {
            Geometry copy = (Geometry)MemberwiseClone();
            copy.Coordinates = new List<Coordinate>(Coordinates);
            copy.GeometryChanged = null;
            return copy;
        }

        internal abstract Nts.Geometry ToNts();

        internal Nts.Coordinate[] ToNtsCoordinates()
        {
            return Coordinates.Select(c => new Nts.Coordinate(c.X, c.Y)).ToArray();
        }
    }

    public class Point : Geometry
    {
        public Point() { }

        public Point(Coordinate coordinate)
        {
            Coordinates.Add(coordinate);
        }

        public override GeometryType GeometryType { get { return GeometryType.Point; } }

        public override bool IsValid { get { return Coordinates.Count == 1; } }

        /// <summary>
        /// A point has one vertex: the new one takes the place of the old.
        /// </summary>
        public override void AddVertex(Coordinate coordinate)
        {
            Coordinates.Clear();
            base.AddVertex(coordinate);
        }

        internal override Nts.Geometry ToNts()
        {
            return IsValid ? Factory.CreatePoint(ToNtsCoordinates()[0]) : Factory.CreatePoint();
        }
    }

    public class Polyline : Geometry
    {
        public override GeometryType GeometryType { get { return GeometryType.Polyline; } }

        public override bool IsValid { get { return Coordinates.Count >= 2; } }

        internal override Nts.Geometry ToNts()
        {
            return Factory.CreateLineString(ToNtsCoordinates());
        }
    }

    public class Polygon : Geometry
    {
        public override GeometryType GeometryType { get { return GeometryType.Polygon; } }

        public override bool IsValid { get { return Coordinates.Count >= 3; } }

        internal override Nts.Geometry ToNts()
        {
            if (!IsValid)
                return Factory.CreatePolygon();
            Nts.Coordinate[] ring = ToNtsCoordinates();
            return Factory.CreatePolygon(ring.Concat(new[] { ring[0] }).ToArray());
        }
    }

    /// <summary>
    /// The rectangle of the given width and height around a centre.
    /// </summary>
    public class Envelope : Geometry
    {
        public Envelope(Coordinate center, double width, double height)
        {
            Center = center;
            Width = width;
            Height = height;
        }

        public Coordinate Center { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }

        public override GeometryType GeometryType { get { return GeometryType.Polygon; } }

        public override bool IsValid { get { return true; } }

        public override Envelope Extent { get { return this; } }

        internal override Nts.Geometry ToNts()
        {
            return Factory.ToGeometry(new Nts.Envelope(Center.X - Width / 2, Center.X + Width / 2, Center.Y - Height / 2, Center.Y + Height / 2));
        }
    }
}
