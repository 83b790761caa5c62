// Stand-in for the map SDK's feature cache (ESRI.ArcGIS.Mobile.FeatureCaching): a small in-memory cache,
// opened from one XML file, whose feature sources hand out tables and readers of their features and take
// back what is saved in those tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using ESRI.ArcGIS.Mobile.Geometries;

namespace ESRI.ArcGIS.Mobile.FeatureCaching
{
    public class MobileCache
    {
        public MobileCache(string storagePath)
        {
            StoragePath = storagePath;
            FeatureSources = new List<FeatureSource>();
        }

        public string StoragePath { get; private set; }

        public List<FeatureSource> FeatureSources { get; private set; }

        /// <summary>
        /// Reads the cache file: its coded-value domains, then its feature sources.
        /// </summary>
        public void Open()
        {
            XElement cache = XDocument.Load(StoragePath).Root;
            Dictionary<string, DataTable> domains = cache.Elements("Domain")
                .ToDictionary(d => (string)d.Attribute("Name"), d => CodedValues(d.Elements("CodedValue")));

            foreach (XElement source in cache.Elements("FeatureSource"))
                FeatureSources.Add(new FeatureSource(source, domains));
        }

        internal static DataTable CodedValues(IEnumerable<XElement> items)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Value");
            foreach (XElement item in items)
                table.Rows.Add((string)item.Attribute("Code"), (string)item.Attribute("Value"));
            return table;
        }
    }

    public class FeatureSource
    {
        internal const string ShapeField = "SHAPE";
        private const string ObjectIdField = "OBJECTID";

        private readonly FeatureDataTable _features = new FeatureDataTable();

        // A field's own domain is keyed by the field's name, a subtype's by "field|subtype code".
        private readonly Dictionary<string, DataTable> _domains = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);
        private int _lastObjectId;

        internal FeatureSource(XElement source, Dictionary<string, DataTable> domains)
        {
            Name = (string)source.Attribute("Name");
            GeometryType = (GeometryType)Enum.Parse(typeof(GeometryType), (string)source.Attribute("GeometryType"));
            Subtypes = MobileCache.CodedValues(source.Elements("Subtype"));

            _features.TableName = Name;
            _features.FeatureSource = this;
            _features.Columns.Add(ObjectIdField, typeof(int));
            _features.Columns.Add(ShapeField, typeof(Geometry));
            foreach (XElement field in source.Elements("Field"))
            {
                string name = (string)field.Attribute("Name");
                _features.Columns.Add(name, Type.GetType((string)field.Attribute("Type") ?? "System.String"));
                if (field.Attribute("Domain") != null)
                    _domains[name] = domains[(string)field.Attribute("Domain")];
                foreach (XElement subtype in field.Elements("Subtype"))
                    _domains[name + "|" + (string)subtype.Attribute("Code")] = domains[(string)subtype.Attribute("Domain")];
            }

            foreach (XElement feature in source.Elements("Feature"))
            {
                FeatureDataRow row = _features.NewRow();
                row[ObjectIdField] = ++_lastObjectId;
                foreach (XAttribute value in feature.Attributes())
                    row[value.Name.LocalName] = value.Name == ShapeField ? ParseShape(value.Value) : (object)value.Value;
                _features.Rows.Add(row);
            }
            _features.AcceptChanges();
        }

        public string Name { get; private set; }

        public GeometryType GeometryType { get; private set; }

        public DataTable Subtypes { get; private set; }

        /// <summary>
        /// The coded values (Code, Value) of a field for the subtype where the data gives the subtype its
        /// own, else the field's; null when the field has no domain.
        /// </summary>
        public DataTable GetDomain(string fieldName, int subtypeCode)
        {
            DataTable domain;
            if (_domains.TryGetValue(fieldName + "|" + subtypeCode, out domain) || _domains.TryGetValue(fieldName, out domain))
                return domain;
            return null;
        }

        public FeatureDataTable GetDataTable()
        {
            FeatureDataTable table = (FeatureDataTable)_features.Copy();
            table.FeatureSource = this;
            return table;
        }

        /// <summary>
        /// The features whose shape meets the filter's geometry; every field is read.
        /// </summary>
        public FeatureDataReader GetDataReader(QueryFilter filter, string[] columns)
        {
            FeatureDataTable table = GetDataTable();
            return new FeatureDataReader(table, table.Rows.Cast<FeatureDataRow>().Where(r => r.Geometry.Intersects(filter.Geometry)).ToList());
        }

        /// <summary>
        /// The features within the tolerance of a point, as the map selects them.
        /// </summary>
        internal FeatureDataTable Select(Geometry point, double tolerance)
        {
            FeatureDataTable table = GetDataTable();
            foreach (FeatureDataRow row in table.Rows.Cast<FeatureDataRow>().ToList())
                if (row.Geometry.Distance(point) > tolerance)
                    table.Rows.Remove(row);
            return table;
        }

        /// <summary>
        /// Commits the rows' changes: an added row is given the next object id, a changed one replaces the
        /// feature of its id, and a deleted one deletes it.
        /// </summary>
        internal void Save(IEnumerable<DataRow> rows)
        {
            foreach (DataRow row in rows.ToList())
            {
                if (row.RowState == DataRowState.Added)
                {
                    row[ObjectIdField] = ++_lastObjectId;
                    _features.ImportRow(row);
                }
                else if (row.RowState == DataRowState.Modified)
                    Find(row[ObjectIdField]).ItemArray = row.ItemArray;
                else if (row.RowState == DataRowState.Deleted)
                    Find(row[ObjectIdField, DataRowVersion.Original]).Delete();
                row.AcceptChanges();
            }
            _features.AcceptChanges();
        }

        private DataRow Find(object objectId)
        {
            return _features.Rows.Cast<DataRow>().First(r => r[ObjectIdField].Equals(objectId));
        }

        private Geometry ParseShape(string text)
        {
            Geometry shape = GeometryType == GeometryType.Point ? new Point()
                : GeometryType == GeometryType.Polyline ? (Geometry)new Polyline() : new Polygon();
            foreach (string[] xy in text.Split(',').Select(pair => pair.Trim().Split(' ')))
                shape.AddVertex(new Coordinate(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture)));
            return shape;
        }
    }

    public class FeatureDataTable : DataTable
    {
        internal FeatureSource FeatureSource;

        public new FeatureDataRow NewRow()
        {
            return (FeatureDataRow)base.NewRow();
        }

        public void SaveInFeatureSource()
        {
            FeatureSource.Save(Rows.Cast<DataRow>());
        }

        protected override DataTable CreateInstance()
        {
            return new FeatureDataTable();
        }

        protected override Type GetRowType()
        {
            return typeof(FeatureDataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new FeatureDataRow(builder);
        }
    }

    public class FeatureDataRow : DataRow
    {
        internal FeatureDataRow(DataRowBuilder builder) : base(builder) { }

        public FeatureSource FeatureSource
        {
            get { return ((FeatureDataTable)Table).FeatureSource; }
        }

        /// <summary>
        /// The row keeps a copy of the shape it is given, so a sketch that goes on changing leaves it alone.
        /// </summary>
        public Geometry Geometry
        {
            get { return this[FeatureSource.ShapeField] as Geometry; }
            set { this[FeatureSource.ShapeField] = value.Copy(); }
        }
    }

    public class FeatureDataReader : IDisposable
    {
        private readonly DataTable _table;
        private readonly List<FeatureDataRow> _rows;
        private int _index = -1;

        internal FeatureDataReader(DataTable table, List<FeatureDataRow> rows)
        {
            _table = table;
            _rows = rows;
        }

        public bool Read()
        {
            return ++_index < _rows.Count;
        }

        /// <summary>
        /// The field's ordinal, -1 when the feature source has no such field.
        /// </summary>
        public int GetOrdinal(string name)
        {
            return _table.Columns.IndexOf(name);
        }

        public object GetValue(int ordinal)
        {
            return _rows[_index][ordinal];
        }

        public Geometry GetGeometry()
        {
            return _rows[_index].Geometry;
        }

        public void Dispose()
        {
            _rows.Clear();
        }
    }

    public enum GeometricRelationshipType { Intersects }

    public class QueryFilter
    {
        /// <summary>
        /// A filter for the features that meet the geometry; intersection is the one relationship.
        /// </summary>
        public QueryFilter(Geometry geometry, GeometricRelationshipType relationship)
        {
            Geometry = geometry;
        }

        public Geometry Geometry { get; private set; }
    }
}
