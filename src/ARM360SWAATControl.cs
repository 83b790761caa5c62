/*
 * Provides a toolbar control that plugs into the ARM360 host through IARM360Actions and lets a
 * user add, edit and delete features on two map layers: inspection points and redline points. The
 * host sets Map and MobileCaches, then calls Initialize, which reads the extension configuration
 * and registers those caches with MobileSynchronizer. The SWAAT and Redline buttons arm a point
 * sketch; when the sketch becomes valid, AddFeature looks for nearby assets, lets the user fill in
 * a form and saves a new row. Edit and Delete arm one shared SelectionMapAction whose
 * StatusChanged handlers are tracked in selectEvents, so ClearSelectionEvents can detach them
 * before the next tool is armed.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using ARM360.Core;
using ARM360.Interfaces;
using ARM360.SyncManager;

using ESRI.ArcGIS.Mobile;
using ESRI.ArcGIS.Mobile.WinForms;
using ESRI.ArcGIS.Mobile.Geometries;
using ESRI.ArcGIS.Mobile.FeatureCaching;

using System.Reflection;

namespace Zendano.ARM360.SWAATExtension
{
    public partial class ARM360SWAATControl : UserControl, IARM360Actions
    {
        /// <summary>
        /// Name of the file that the Configuration property reads on every access.
        /// </summary>
        private const string CONFIG_FILE_NAME = "Zendano.ARM360.SWAATExtension.config";

        private Map _map;
        private List<MobileCache> _mobileCacheList;
        /// <summary>
        /// Set in Initialize, which falls back to "SWAAT" and "RedlinePoint" when the configuration
        /// leaves them empty. Feature lookups, edit routing and delete routing all compare against
        /// these two names.
        /// </summary>
        private string _swaatMapLayerName = "";
        private string _redlineMapLayerName = "";

        /// <summary>
        /// Set by the SWAAT or Redline button. AddFeature reads it to decide which layer receives
        /// the sketched point and which form to show.
        /// </summary>
        private string _currentEditLayer = "";

        /// <summary>
        /// The sketch layer found by SetupSketchAction. Geometry_GeometryChanged and AddFeature
        /// read its geometry, so a sketch must be set up before either of them runs.
        /// </summary>
        private SketchGraphicLayer _sketchLayer = null;

        /// <summary>
        /// Copies of the StatusChanged delegates attached to selectionMapAction. Delegates with the
        /// same target and method compare equal, so removing these copies detaches the attached
        /// handlers.
        /// </summary>
        ArrayList selectEvents = new ArrayList();

        private string _syncID = string.Empty;
        private ARM360LicenseClass.APP_LICENSE_TYPE _licenseType = ARM360LicenseClass.APP_LICENSE_TYPE.EDITOR;

        /// <summary>
        /// Limits the configuration version warning to one showing per control instance, even
        /// though Configuration is read many times.
        /// </summary>
        private bool showMessage = true;

        /// <summary>
        /// One selection action shared by Edit and Delete. Its feature sources and handlers are
        /// reset each time either button is clicked.
        /// </summary>
        private SelectionMapAction selectionMapAction = new SelectionMapAction();

        public ARM360SWAATControl()
        {
            InitializeComponent();
        }

        public ARM360LicenseClass.APP_LICENSE_TYPE LicenseType
        {
            set { _licenseType = value; }
        }

        /// <summary>
        /// Map and MobileCaches must be set before this runs, because their current values are
        /// handed to MobileSynchronizer.Add. Any exception is shown in a message box and is not
        /// passed on to the host.
        /// </summary>
        public void Initialize(ExtensionConfiguration arm360AppConfig)
        {
            try
            {
                _swaatMapLayerName = Configuration.GetStringProperty("SWAATMapLayerName");
                if (string.IsNullOrEmpty(_swaatMapLayerName))
                    _swaatMapLayerName = "SWAAT";
                _redlineMapLayerName = Configuration.GetStringProperty("RedlineMapLayerName");
                if (string.IsNullOrEmpty(_redlineMapLayerName))
                    _redlineMapLayerName = "RedlinePoint";

                // A missing interval becomes an empty string, which fails TryParse, so no
                // synchronizer is registered. For example, "15" parses to 15 and registers one
                // with that interval, while "abc" or null skips sync entirely.
                object syncInterval = Configuration.GeneralConfiguration.SyncInterval;

                if (syncInterval == null)
                    syncInterval = "";

                int interval;

                if (int.TryParse(syncInterval.ToString(), out interval))
                {
                    // The extension's own URL is preferred. The host application's URL is used
                    // only when the extension's URL is empty.
                    if (!string.IsNullOrEmpty(Configuration.GeneralConfiguration.URL))
                        _syncID = MobileSynchronizer.Add(_mobileCacheList, _map, Configuration.Layers,
                            Configuration.GeneralConfiguration.URL, interval);
                    else
                        _syncID = MobileSynchronizer.Add(_mobileCacheList, _map, Configuration.Layers,
                            arm360AppConfig.GeneralConfiguration.URL, interval);

                    // Starts a first synchronization right away, using the ID returned by Add.
                    MobileSynchronizer.Synchronize(_syncID);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void Shutdown()
        {
            _map = null;
        }

        #region IARM360Actions

        public UserControl Content
        {
            get { return this; }
        }

        public string ControlName
        {
            get { return "SWAAT"; }
        }

        /// <summary>
        /// Returns the executing assembly's simple name with ".dll" appended.
        /// </summary>
        public string FileName
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                return assembly.GetName().Name + ".dll";
            }
        }

        /// <summary>
        /// Returns the full four-part assembly version, whereas Configuration compares only the
        /// first two parts.
        /// </summary>
        public string Version
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                return assembly.GetName().Version.ToString();
            }
        }

        public string DisplayText
        {
            get { return "SWAAT"; }
        }

        /// <summary>
        /// Reuses the SWAAT button's designer image as the icon the host shows for this extension.
        /// </summary>
        public System.Drawing.Image DisplayImage
        {
            get { return SWAATButton.Image; }
        }

        public bool Group
        {
            get
            {
                return true;
            }
        }

        public int Order
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Returns a new empty list on each call, so this extension declares no map layers to the
        /// host.
        /// </summary>
        public List<string> MapLayers
        {
            get
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Must be set before Initialize and before any button is used, because every tool writes
        /// _map.MapAction.
        /// </summary>
        public Map Map
        {
            set { _map = value; }
        }

        /// <summary>
        /// These caches are searched by MapHelpers.GetFeatureLayerFromMap on every layer lookup and
        /// are handed to the synchronizer in Initialize.
        /// </summary>
        public List<MobileCache> MobileCaches
        {
            set { _mobileCacheList = value; }
        }

        /// <summary>
        /// Unchecks every button on the strip. For an item that is not a ToolStripButton, the cast
        /// gives null. The exception that follows is swallowed by the empty catch, and the loop
        /// moves on to the next item.
        /// </summary>
        public void ResetToolStatus()
        {
            ToolStripItemCollection ctrls = SWAATToolStrip.Items;

            for (int x = 0; x < ctrls.Count; x++)
            {
                try
                {
                    ToolStripButton ctrl = ctrls[x] as ToolStripButton;

                    ctrl.Checked = false;
                }
                catch { }
            }
        }

        /// <summary>
        /// Compares against the item's Name (for example "Edit_Button"), not its display text,
        /// after trimming and lower-casing both sides, so " edit_button " also matches. Only the
        /// first match is changed, and an unknown name changes nothing.
        /// </summary>
        public void SetControlStatus(string controlName, bool enabled)
        {
            ToolStripItemCollection ctrls = SWAATToolStrip.Items;
            for (int x = 0; x < ctrls.Count; x++)
            {
                try
                {
                    ToolStripButton ctrl = ctrls[x] as ToolStripButton;

                    if (ctrl.Name.Trim().ToLower() == controlName.Trim().ToLower())
                    {
                        ctrl.Enabled = enabled;
                        return;
                    }

                }
                catch { }
            }
        }

        /// <summary>
        /// Routes a selected row by its feature source name, using an exact, case-sensitive
        /// comparison; rows from any other layer are ignored. The current map action is cancelled
        /// before the modal form opens. The row is saved only when the form sets return_val to 1.
        /// </summary>
        public void EditFeature(FeatureDataRow ftrDataRow)
        {
            if (string.Equals(ftrDataRow.FeatureSource.Name, _swaatMapLayerName))
            {
                // No nearby asset is passed when editing an existing inspection, unlike the add
                // path in AddFeature.
                SWAATForm frm = new SWAATForm(ftrDataRow, null);
                _map.MapAction.Cancel();
                frm.ShowDialog();
                if (frm.return_val == 1)
                {
                    DataHelpersClass.SaveData(ftrDataRow);
                    System.Windows.Forms.MessageBox.Show("SWAAT feature has been updated.");
                }
            }
            else if (string.Equals(ftrDataRow.FeatureSource.Name, _redlineMapLayerName))
            {
                RedlineForm frm = new RedlineForm(ftrDataRow);
                // LoadForm is called here before ShowDialog, whereas the add path in AddFeature
                // shows the redline form without calling it.
                frm.LoadForm();
                _map.MapAction.Cancel();
                frm.ShowDialog();
                if (frm.return_val == 1)
                {
                    DataHelpersClass.SaveData(ftrDataRow);
                    System.Windows.Forms.MessageBox.Show("Redline Point has been updated.");
                }
            }
        }

        /// <summary>
        /// Splits on '|' and uses only the first two parts, so "edit|abc" gives the command "edit"
        /// and the options "abc". The command is trimmed and lower-cased, so " Edit " also arms the
        /// edit tool; any other command does nothing.
        /// </summary>
        public void ExecuteCommand(string command)
        {
            try
            {
                string mainCommand = command;
                string options = "";
                if (command.Contains("|"))
                {
                    string[] commandSplit = command.Split('|');
                    mainCommand = commandSplit[0];
                    options = commandSplit[1];
                }

                if (mainCommand.Trim().ToLower() == "edit")
                {
                    Edit_Button_Click(this, EventArgs.Empty);
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion IARM360Actions

        #region Configuration

        public ExtensionConfiguration Configuration
        {
            get
            {
                ExtensionConfiguration obj = new ExtensionConfiguration();
                ExtensionConfiguration data = obj.GetConfiguration(CONFIG_FILE_NAME);

                // let's do a check to see if we need to repave the config file?
                Assembly assembly = Assembly.GetExecutingAssembly();
                string[] ver1 = assembly.GetName().Version.ToString().Split('.');
                string myVer = ver1[0] + "." + ver1[1];

                object ver = data.ExtensionInfo.Version;

                if (ver == null)
                    return data;

                string[] ver2 = ver.ToString().Split('.');
                ver = ver2[0] + "." + ver2[1];

                if (myVer != ver.ToString())
                {
                    // let's warn the user their configuration file does not match the extension !
                    if (showMessage)
                    {
                        MessageBox.Show(string.Format("WARNING: Your configuration file {0} does not match the version of the extension you are running in the file {1}.\n\nPlease contact your application administrator for assistance.",
                            data.ExtensionInfo.ConfigFileName, data.ExtensionInfo.FileName), "ARM360 Configuration Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        showMessage = false;
                    }
                }

                return data;
            }
        }

        #endregion Configuration

        private void SWAATButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The sketch tool is set before the layer check, so it stays active even when the
                // layer is missing and the error message is shown.
                _map.MapAction = new AddVertexSketchTool();
                FeatureSource swaatFeature = MapHelpers.GetFeatureLayerFromMap(_mobileCacheList, _swaatMapLayerName);

                if (swaatFeature == null)
                    throw new Exception("[MISSING LAYER] Unable to locate the map layer named '" + _swaatMapLayerName + "'.");

                // The point geometry is set before the target layer is recorded. The layer only
                // matters once the user places a point and GeometryChanged fires.
                this.SetupSketchAction(GeometryType.Point);
                this._currentEditLayer = this._swaatMapLayerName;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same flow as the SWAAT button, but new points go to the redline layer.
        /// </summary>
        private void RedlineButton_Click(object sender, EventArgs e)
        {
            try
            {
                _map.MapAction = new AddVertexSketchTool();
                FeatureSource redlineFeature = MapHelpers.GetFeatureLayerFromMap(_mobileCacheList, _redlineMapLayerName);

                if (redlineFeature == null)
                    throw new Exception("[MISSING LAYER] Unable to locate the map layer named '" + _redlineMapLayerName + "'.");

                this.SetupSketchAction(GeometryType.Point);
                this._currentEditLayer = this._redlineMapLayerName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Puts a fresh, empty geometry of the requested type on every sketch graphic layer in the
        /// map and subscribes to that geometry's GeometryChanged event. A type other than point,
        /// polygon or polyline leaves the geometry null. For a polygon, the method returns after
        /// the first sketch layer. Because each call creates a new geometry object, the handler is
        /// attached to the new object and does not stack on an old one.
        /// </summary>
        private void SetupSketchAction(GeometryType type)
        {

            // *** Create geometry of the given type and assign to sketch layer. *** //
            Geometry geom = null;
            switch (type)
            {
                case GeometryType.Point:
                    geom = new ESRI.ArcGIS.Mobile.Geometries.Point();
                    break;
                case GeometryType.Polygon:
                    geom = new ESRI.ArcGIS.Mobile.Geometries.Polygon();
                    break;
                case GeometryType.Polyline:
                    geom = new ESRI.ArcGIS.Mobile.Geometries.Polyline();
                    break;
            }

            foreach (MapGraphicLayer graphicLayer in _map.MapGraphicLayers)
                if (graphicLayer is SketchGraphicLayer)
                {
                    _sketchLayer = (graphicLayer as SketchGraphicLayer);
                    _sketchLayer.Geometry = geom;

                    // *** Polygons get no geometry changed event *** //
                    if (geom is Polygon)
                        return;

                    // Point and polyline geometries report each change, so AddFeature runs as soon
                    // as the sketch becomes valid.
                    _sketchLayer.Geometry.GeometryChanged +=
                        new EventHandler<GeometryChangedEventArgs>(Geometry_GeometryChanged);
                }
        }

        /// <summary>
        /// This method will be entered when the sketch geometry changes.
        /// </summary>
        public void Geometry_GeometryChanged(object sender, GeometryChangedEventArgs e)
        {
            // A point sketch becomes valid once its vertex is placed. Errors from AddFeature,
            // which rethrows them, end up in the message box here.
            try
            {
                // *** Check to verify a valid feature is created. *** //
                if (_sketchLayer.Geometry.IsValid)
                {
                    AddFeature(_sketchLayer.Geometry);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred when adding the new geometry: " + ex.Message + ".");
            }
        }

        /// <summary>
        /// Builds a new row in the layer named by _currentEditLayer and returns without a message
        /// when that layer is not found. For inspections, it searches for assets near the sketched
        /// point and opens SWAATForm with the nearest one. For any other layer, it opens
        /// RedlineForm on the sketched point. The row is added to the table and saved only when the
        /// form sets return_val to 1.
        /// </summary>
        private void AddFeature(Geometry geom)
        {
            try
            {
                FeatureSource fs = MapHelpers.GetFeatureLayerFromMap(_mobileCacheList, _currentEditLayer);

                if (fs == null)
                    return;

                FeatureDataTable fdt = fs.GetDataTable();
                FeatureDataRow row = fdt.NewRow();

                // g is the same sketch geometry that GeometryChanged passed in as geom; both names
                // are used below.
                Geometry g = _sketchLayer.Geometry;
                #region SWAAT Feature Edit
                // Compared after trimming and lower-casing, unlike the exact match used in
                // EditFeature.
                if (_currentEditLayer.Trim().ToLower().Equals(_swaatMapLayerName.Trim().ToLower()))
                {

                    //have the point - find what layers touch the point
                    Envelope env = new Envelope(g.Extent.Center, 100, 100);
                    // The search area is a 100 by 100 envelope around the center of the sketch's
                    // extent, in map units. Any asset that intersects it is a candidate.
                    QueryFilter filter = new QueryFilter(env, GeometricRelationshipType.Intersects);

                    string str_structureLyrs = Configuration.GetStringProperty("StructureLayerNameList");
                    // Candidate layer names come from three comma-separated configuration lists,
                    // joined in order: structures, swales or ditches, then pipes. The names are
                    // not trimmed. A name listed twice is read twice, so its hits are added twice
                    // under the same key.
                    List<string> lst_assetLyrs = str_structureLyrs.Split(',').ToList();

                    string str_swlLyrs = Configuration.GetStringProperty("SwaleOrDitchLayerNameList");
                    lst_assetLyrs.AddRange(str_swlLyrs.Split(',').ToList());

                    string str_pipesLyrs = Configuration.GetStringProperty("PipesLayerNameList");
                    lst_assetLyrs.AddRange(str_pipesLyrs.Split(',').ToList());

                    // A key is added only when its layer returns at least one feature, so the key
                    // count equals the number of layers with hits.
                    Dictionary<string, List<SWAATAsset>> dicResults = new Dictionary<string, List<SWAATAsset>>();

                    foreach (string layerName in lst_assetLyrs)
                    {
                        FeatureSource assetFS = MapHelpers.GetFeatureLayerFromMap(_mobileCacheList, layerName);
                        if (assetFS != null)
                        {
                            using (FeatureDataReader reader = assetFS.GetDataReader(filter, null))
                            {
                                while (reader.Read())
                                {
                                    SWAATAsset asset = new SWAATAsset();

                                    if (!dicResults.Keys.Contains(layerName))
                                    {
                                        dicResults.Add(layerName, new List<SWAATAsset>());
                                    }
                                    asset.Name = layerName;

                                    // FACILITYID is copied only when the layer has that field.
                                    if (reader.GetOrdinal("FACILITYID") != -1)
                                        asset.InspectionID = (reader.GetValue(reader.GetOrdinal("FACILITYID"))).ToString();

                                    // When a redline layer appears in the asset lists, its
                                    // ElementType code is translated to domain text, which is
                                    // later matched against the inspection layer's subtype values.
                                    if (assetFS.Name.ToLower().Equals(_redlineMapLayerName.ToLower()))
                                        asset.SubTypeValue = DomainHelpersClass.GetDomainValue(assetFS, "ElementType", (reader.GetValue(reader.GetOrdinal("ElementType"))).ToString());

                                    asset.AssetGeometry = reader.GetGeometry();

                                    dicResults[layerName].Add(asset);
                                }
                            }
                        }
                    }

                    String selectedLayerName = "";
                    // With hits in two or more layers the user picks the layer. With one, that
                    // layer is used directly. With none, selectedLayerName stays empty, the block
                    // below is skipped, and nothing is added and no message is shown.
                    if (dicResults.Keys.Count > 1)
                    {
                        SWAATPickerForm frm = new SWAATPickerForm(dicResults.Keys.ToList<string>());
                        frm.ShowDialog();
                        selectedLayerName = frm.SelectedLayer;
                    }
                    else if (dicResults.Keys.Count > 0)
                        selectedLayerName = dicResults.Keys.ToArray()[0];


                    // Starts as an empty asset with no geometry. distance starts at MaxValue, so
                    // the first candidate always wins the comparison.
                    SWAATAsset nearestAsset = new SWAATAsset();
                    double distance= double.MaxValue;


                    // Keeps the candidate with the smallest distance to the sketched point; ties
                    // keep the earlier one. For example, distances of 40, 12 and 12 leave the
                    // second asset.
                    if (!string.IsNullOrEmpty(selectedLayerName))
                    {
                        foreach (SWAATAsset asset in dicResults[selectedLayerName])
                        {
                            if (asset.AssetGeometry.Distance(geom) < distance)
                            {
                                // closer point
                                nearestAsset = asset;
                                distance = nearestAsset.AssetGeometry.Distance(geom);

                                //Translate coded val
                                if (selectedLayerName.ToLower().Equals(_redlineMapLayerName.ToLower()))
                                {
                                    //Redline, get domain coded values directly.

                                    FeatureSource SWAATLayer = MapHelpers.GetFeatureLayerFromMap(_mobileCacheList, _swaatMapLayerName);

                                    // Finds the inspection-layer subtype whose Value equals the
                                    // redline's translated ElementType and takes its Code. If
                                    // nothing matches, SubTypeCode is left unchanged.
                                    foreach (DataRow dr in SWAATLayer.Subtypes.Rows)
                                        if (dr["Value"].Equals(nearestAsset.SubTypeValue))
                                        {
                                            nearestAsset.SubTypeCode = int.Parse(dr["Code"].ToString());
                                            break;
                                        }
                                    
                                }
                                else
                                {
                                    //Work from struct layer.  Replication of SWAAT tool val calc

                                    //Structure
                                    if (str_structureLyrs.Contains(selectedLayerName))
                                    {
                                        // The classification above uses substring tests on the raw
                                        // configuration strings, not list membership, and each of
                                        // the three branches sets SubTypeCode to 1.
                                        nearestAsset.SubTypeCode = 1;
                                    }
                                    //Linear
                                    else if (str_swlLyrs.Contains(selectedLayerName))
                                    {
                                        nearestAsset.SubTypeCode = 1;
                                    }
                                    else
                                    {
                                        //Pipe
                                       nearestAsset.SubTypeCode = 1;
                                    } 
                                }
                            }
                        }

                        // nearestAsset is still a fresh, empty asset when no candidate was chosen, so
                        // a null geometry here means no asset was found.
                        if (nearestAsset.AssetGeometry == null)
                        {
                            MessageBox.Show("No asset found.  You must select an asset for inspection.  If asset needs to be mapped, use the redline tool.");
                            return;
                        }
                        else
                        {
                            // When the nearest asset is a point, the new row takes the asset's own
                            // location. For line or polygon assets, the row keeps the sketched
                            // point.
                            if (nearestAsset.AssetGeometry.GeometryType == GeometryType.Point)
                                row.Geometry = nearestAsset.AssetGeometry;
                            else
                                row.Geometry = g;

                            // The form receives the unsaved row together with the nearest asset.
                            // The row joins the table only when return_val is 1.
                            SWAATForm frm = new SWAATForm(row, nearestAsset);
                            frm.ShowDialog();

                            if (frm.return_val == 1)
                            {
                                fdt.Rows.Add(row);
                                DataHelpersClass.SaveData(fdt);
                            }

                        }


                    }
                }
                #endregion SWAAT Feature Edit
                #region Redline Feature Edit
                else
                {
                    // Redline points use the sketched location as is, with no asset search.
                    row.Geometry = g;

                    RedlineForm frm = new RedlineForm(row);
                    frm.ShowDialog();

                    if (frm.return_val == 1)
                    {
                        fdt.Rows.Add(row);
                        DataHelpersClass.SaveData(fdt);
                    }
                }
                #endregion Redline Feature Edit

            }
            catch
            {
                throw;
            }
        }

        private void SaveSWAATFeature(SWAATForm form)
        {

        }




        #region Delete

        /// <summary>
        /// Clears earlier handlers first, so only this delete handler is attached. It then limits
        /// point selection, with a tolerance of 25, to the inspection and redline layers. A missing
        /// layer throws, and the rethrow lets the exception leave the click handler.
        /// </summary>
        private void Delete_Button_Click(object sender, EventArgs e)
        {

            ClearSelectionEvents();
            try
            {
                selectionMapAction.SelectionType = SelectionType.Point;
                selectionMapAction.PointSelectionTolerance = 25;

                selectionMapAction.SelectionFeatureSources.Clear();

                FeatureSource fs_swaat = MapHelpers.GetFeatureLayerFromMap(_mobileCacheList, _swaatMapLayerName);
                if (fs_swaat != null)
                {
                    selectionMapAction.SelectionFeatureSources.Add(fs_swaat);
                }
                else
                    throw new Exception("[MISSING LAYER] Unable to locate the map layer named '" + _swaatMapLayerName + "'.");


                FeatureSource fs_redline = MapHelpers.GetFeatureLayerFromMap(_mobileCacheList, _redlineMapLayerName);
                if (fs_redline != null)
                {
                    selectionMapAction.SelectionFeatureSources.Add(fs_redline);
                }
                else
                    throw new Exception("[MISSING LAYER] Unable to locate the map layer named '" + _redlineMapLayerName + "'.");


                // The action is installed before the handler is attached. A copy of the delegate
                // goes into selectEvents for ClearSelectionEvents.
                this._map.MapAction = selectionMapAction;
                selectionMapAction.StatusChanged += new EventHandler<MapActionStatusChangedEventArgs>(Map_DeleteFeature);
                selectEvents.Add(new EventHandler<MapActionStatusChangedEventArgs>(Map_DeleteFeature));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on every status change of the selection action and returns when nothing is
        /// selected. Tables are handled in order, and the loop stops at the first table from
        /// neither layer, so any later tables are skipped.
        /// </summary>
        private void Map_DeleteFeature(object sender, MapActionStatusChangedEventArgs e)
        {
            try
            {
                IList<FeatureDataTable> tables = selectionMapAction.SelectedFeatures;
                if (tables == null || tables.Count == 0)
                    return;

                foreach (FeatureDataTable fdt in tables)
                {
                    if (string.Equals(fdt.TableName, _swaatMapLayerName))
                    {
                        DeleteSWAAT(fdt);
                    }
                    else if (string.Equals(fdt.TableName, _redlineMapLayerName))
                    {
                        DeleteRedline(fdt);
                    }
                    else
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes only the first selected row, after a Yes/No prompt, and writes the change back
        /// with SaveInFeatureSource. Handlers are cleared whatever the answer, so further clicks do
        /// nothing until Delete is pressed again. An empty table returns before that point and
        /// leaves the handler attached.
        /// </summary>
        private void DeleteRedline(FeatureDataTable fdt)
        {
            if (fdt.Rows.Count == 0)
                return;

            _map.MapAction.Cancel();
            DialogResult result = MessageBox.Show("Delete Redline Point feature?", "Delete Redline Feature", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                fdt.Rows[0].Delete();

                fdt.SaveInFeatureSource();
                MessageBox.Show("Redline Point feature has been deleted.");
            }
            ClearSelectionEvents();
        }

        /// <summary>
        /// Same steps as DeleteRedline, applied to inspection features.
        /// </summary>
        private void DeleteSWAAT(FeatureDataTable fdt)
        {
            if (fdt.Rows.Count == 0)
                return;

            _map.MapAction.Cancel();
            DialogResult result = MessageBox.Show("Delete SWAAT feature?", "Delete SWAAT Feature", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                fdt.Rows[0].Delete();

                fdt.SaveInFeatureSource();
                MessageBox.Show("SWAAT feature has been deleted.");
            }
            ClearSelectionEvents();
        }

        #endregion Delete




        #region Manage SelectionActions

        /// <summary>
        /// Arms the same shared selection action as Delete, with the same tolerance and layers, but
        /// attaches Map_EditFeature instead. ExecuteCommand("edit") also lands here, with this
        /// control as sender.
        /// </summary>
        private void Edit_Button_Click(object sender, EventArgs e)
        {
            try
            {
                ClearSelectionEvents();
                selectionMapAction.SelectionType = SelectionType.Point;
                selectionMapAction.PointSelectionTolerance = 25;

                selectionMapAction.SelectionFeatureSources.Clear();


                FeatureSource fs_swaat = MapHelpers.GetFeatureLayerFromMap(_mobileCacheList, _swaatMapLayerName);
                if (fs_swaat != null)
                {
                    selectionMapAction.SelectionFeatureSources.Add(fs_swaat);
                }
                else
                    throw new Exception("[MISSING LAYER] Unable to locate the map layer named '" + _swaatMapLayerName + "'.");


                FeatureSource fs_redline = MapHelpers.GetFeatureLayerFromMap(_mobileCacheList, _redlineMapLayerName);
                if (fs_redline != null)
                {
                    selectionMapAction.SelectionFeatureSources.Add(fs_redline);
                }
                else
                    throw new Exception("[MISSING LAYER] Unable to locate the map layer named '" + _redlineMapLayerName + "'.");


                this._map.MapAction = selectionMapAction;
                selectionMapAction.StatusChanged += new EventHandler<MapActionStatusChangedEventArgs>(Map_EditFeature);
                selectEvents.Add(new EventHandler<MapActionStatusChangedEventArgs>(Map_EditFeature));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens EditFeature on the first row of each selected table. The handler stays attached
        /// afterwards, so further selections keep opening forms until another tool clears the
        /// handlers.
        /// </summary>
        private void Map_EditFeature(object sender, MapActionStatusChangedEventArgs e)
        {
            try
            {
                if (selectionMapAction.SelectionFeatureSources.Count > 0)
                {
                    IList<FeatureDataTable> tables = selectionMapAction.SelectedFeatures;
                    if (tables == null || tables.Count == 0)
                        return;

                    foreach (FeatureDataTable fdt in tables)
                    {
                        this.EditFeature(fdt.Rows[0] as FeatureDataRow);
                    }
                }
                else
                    return;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Detaches every tracked handler from the shared action and then empties the list, so the
        /// next tool starts with no handlers attached.
        /// </summary>
        private void ClearSelectionEvents()
        {
            foreach (EventHandler<MapActionStatusChangedEventArgs> evnt in selectEvents)
            {
                this.selectionMapAction.StatusChanged -= evnt;
            }
            selectEvents.Clear();
        }

        #endregion Manage SelectionActions


        /// <summary>
        /// Default exception message for the method
        /// </summary>
        /// <param name="ex">Exception</param>
        private void HandleException(Exception ex)
        {
            // Shows the exception message prefixed with "An error occurred: ".
            MessageBox.Show("An error occurred: " + ex.Message + ".");
        }


    }
}
