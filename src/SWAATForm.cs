using ARM360.Core;
using System;
using System.Windows.Forms;

namespace Zendano.ARM360.SWAATExtension
{
    /// <summary>
    /// Dialog that records a SWAAT inspection on one feature row. The row is written only when OK
    /// passes ValidateData.
    /// </summary>
    public class SWAATForm : System.Windows.Forms.Form
    {
        #region Public Properties
        public ESRI.ArcGIS.Mobile.FeatureCaching.FeatureDataRow Feature { get { return this._feature; } }
        public SWAATAsset Asset { get { return this._asset; } }
        /// <summary>
        /// This stays 0 unless OK saved the row, in which case it is 1.
        /// </summary>
        public int return_val = 0;
        #endregion

        #region Private Properties
        private ESRI.ArcGIS.Mobile.FeatureCaching.FeatureDataRow _feature;
        private SWAATAsset _asset;
        /// <summary>
        /// These hold the rating text shown in the labels, recomputed on every defect or check box
        /// change. "Not Set" blocks saving, and any other value is stored through its domain code.
        /// </summary>
        private string _sRate = "";
        private string _fRate = "";

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox InspectionTypeComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox InspectionContraintComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox StructuralDefect2ComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox StructuralDefect1ComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label StructuralRatingLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox NoStructuralDefectsCheckBox;
        private System.Windows.Forms.ComboBox StructuralDefect3ComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label FunctionalRatingLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox NoFunctionalDefectsCheckBox;
        private System.Windows.Forms.ComboBox FunctionalDefect3ComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox FunctionalDefect2ComboBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox FunctionalDefect1ComboBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox InspectionActionComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox NotesTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;

        #region "System.Windows.Forms.Designer Generated Code "
        // The form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components=null;
        #endregion        
#endregion

        public SWAATForm(ESRI.ArcGIS.Mobile.FeatureCaching.FeatureDataRow dr, SWAATAsset asset)
        {
            InitializeComponent();

            if (asset != null)
            {
                // The title changes only if Name or InspectionID is non-empty. Otherwise the
                // designer title "SWAAT" stays, while a null asset gives "Edit SWAAT".
                if (!(String.IsNullOrEmpty(asset.Name) && String.IsNullOrEmpty(asset.InspectionID)))
                {
                    this.Text = asset.Name + ": " + asset.InspectionID;
                }
            }
            else
            {
                this.Text = "Edit SWAAT";
            }

            this._feature = dr;
            this._asset = asset;
        }

      

        /// <summary>
        /// Both ratings are recomputed after loading because assigning a value that is already
        /// current raises no change event. Without this, the labels could stay blank.
        /// </summary>
        private void SWAATForm_Load(object sender, System.EventArgs e)
        {
            LoadControls();
            SetStructuralRating();
            SetFunctionalRating();
        }

        /// <summary>
        /// Blank or "None" defect selections are stored as the domain code of "None", so no defect
        /// field is left empty. Empty notes are stored as DBNull.
        /// </summary>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            int assetId = 0;
            string identityName;
            string[] identityNameParts;
            // A rejected OK returns before any field is written, so the row stays unchanged.
            if (ValidateData())
            {
                if (_asset != null)
                {
                    // assetId is the subtype code for every domain lookup below, and it must match
                    // the one LoadControls used to fill the lists.
                    assetId = _asset.SubTypeCode;
                    _feature["ElementType"] = _asset.SubTypeCode;
                    // A null InspectionID is stored as an empty string.
                    _feature["INSPECTIONID"] = string.IsNullOrEmpty(_asset.InspectionID) ? string.Empty : _asset.InspectionID;
                }
                else
                {
                    // With no asset, the row's ElementType must hold an integer, or Int32.Parse
                    // throws. DBNull converts to "" and also throws.
                    assetId = Int32.Parse(_feature["ElementType"].ToString());
                }

                // Inspector
                identityName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                identityNameParts = identityName.Split('\\');
                _feature["INSPECTOR"] = identityNameParts[(identityNameParts.Length - 1)];

                // Inspection Date
                _feature["INSPECTIONDATE"] = DateTime.Now;

                // Inspection Type
                _feature["INSPECTIONTYPE"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "INSPECTIONTYPE", InspectionTypeComboBox.Text, assetId);

                // Structural Defect 1
                if (StructuralDefect1ComboBox.Text.Trim().Length > 0 && !StructuralDefect1ComboBox.Text.Trim().Equals("None"))
                    _feature["S1"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "S1", StructuralDefect1ComboBox.Text, assetId);
                else
                    _feature["S1"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "S1", "None", assetId);

                // Structural Defect 2
                if (StructuralDefect2ComboBox.Text.Trim().Length > 0 && !StructuralDefect2ComboBox.Text.Trim().Equals("None"))
                    _feature["S2"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "S2", StructuralDefect2ComboBox.Text, assetId);
                else
                    _feature["S2"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "S2", "None", assetId);

                // Structural Defect 3
                if (StructuralDefect3ComboBox.Text.Trim().Length > 0 && !StructuralDefect3ComboBox.Text.Trim().Equals("None"))
                    _feature["S3"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "S3", StructuralDefect3ComboBox.Text, assetId);
                else
                    _feature["S3"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "S3", "None", assetId);

                // Structural Rating
                _feature["SRATE"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "SRATE", _sRate, assetId);

                // Functional Defect 1
                if (FunctionalDefect1ComboBox.Text.Trim().Length > 0 && !FunctionalDefect1ComboBox.Text.Trim().Equals("None"))
                    _feature["F1"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "F1", FunctionalDefect1ComboBox.Text, assetId);
                else
                    _feature["F1"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "F1", "None", assetId);

                // Functional Defect 2
                if (FunctionalDefect2ComboBox.Text.Trim().Length > 0 && !FunctionalDefect2ComboBox.Text.Trim().Equals("None"))
                    _feature["F2"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "F2", FunctionalDefect2ComboBox.Text, assetId);
                else
                    _feature["F2"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "F2", "None", assetId);

                // Functional Defect 3
                if (FunctionalDefect3ComboBox.Text.Trim().Length > 0 && !FunctionalDefect3ComboBox.Text.Trim().Equals("None"))
                    _feature["F3"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "F3", FunctionalDefect3ComboBox.Text, assetId);
                else
                    _feature["F3"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "F3", "None", assetId);

                // Functional Rating
                _feature["FRATE"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "FRATE", _fRate, assetId);

                // Inspection Action
                _feature["INSPECTIONACTION"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "INSPECTIONACTION", InspectionActionComboBox.Text, assetId);

                // Inspection Constraint
                _feature["INSPECTIONCONSTRAINT"] = global::ARM360.Core.DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "INSPECTIONCONSTRAINT", InspectionContraintComboBox.Text, assetId);

                // Notes
                if (NotesTextBox.Text.Trim().Length > 0)
                    _feature["NOTES"] = NotesTextBox.Text.Trim();
                else
                    _feature["NOTES"] = DBNull.Value;

                // This is set only after every field has been written.
                return_val = 1;
                Close();
            }
        }

        private void CancelButton_Click(object sender, System.EventArgs e) 
        {
            Close();
        }

        private void NoStructuralDefectsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking the box disables and clears all three lists. SelectedIndex -1 empties
                // their text, so the rating treats them as having no defect. Unchecking it does
                // not bring back the earlier selections.
                bool defectsEnabled = (NoStructuralDefectsCheckBox.Checked == false);
                StructuralDefect1ComboBox.Enabled = defectsEnabled;
                StructuralDefect2ComboBox.Enabled = defectsEnabled;
                StructuralDefect3ComboBox.Enabled = defectsEnabled;
                if (StructuralDefect1ComboBox.Enabled == false)
                    StructuralDefect1ComboBox.SelectedIndex = -1;
                if (StructuralDefect2ComboBox.Enabled == false)
                    StructuralDefect2ComboBox.SelectedIndex = -1;
                if (StructuralDefect3ComboBox.Enabled == false)
                    StructuralDefect3ComboBox.SelectedIndex = -1;
                // This is called directly because clearing lists that are already empty raises no
                // SelectedIndexChanged, and the label must still switch to "Excellent".
                SetStructuralRating();
            }
            catch { throw; }
        }

        private void NoFunctionalDefectsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the structural box: checking it disables and clears all three
                // functional lists.
                bool defectsEnabled = (NoFunctionalDefectsCheckBox.Checked == false);
                FunctionalDefect1ComboBox.Enabled = defectsEnabled;
                FunctionalDefect2ComboBox.Enabled = defectsEnabled;
                FunctionalDefect3ComboBox.Enabled = defectsEnabled;
                if (FunctionalDefect1ComboBox.Enabled == false)
                    FunctionalDefect1ComboBox.SelectedIndex = -1;
                if (FunctionalDefect2ComboBox.Enabled == false)
                    FunctionalDefect2ComboBox.SelectedIndex = -1;
                if (FunctionalDefect3ComboBox.Enabled == false)
                    FunctionalDefect3ComboBox.SelectedIndex = -1;

                SetFunctionalRating();
            }
            catch { throw; }

        }

        /// <summary>
        /// Any single change recomputes the whole rating, since the result depends on all three
        /// lists.
        /// </summary>
        private void StructuralDefect1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetStructuralRating();
        }

        private void StructuralDefect2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetStructuralRating();
        }

        private void StructuralDefect3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetStructuralRating();
        }

        private void FunctionalDefect1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFunctionalRating();
        }

        private void FunctionalDefect2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFunctionalRating();
        }

        private void FunctionalDefect3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFunctionalRating();
        }

        /// <summary>
        /// Each list is filled before its saved value is assigned below, because a DropDownList can
        /// only show the text of one of its items.
        /// </summary>
        private void LoadControls()
        {
            int assetTypeCode = 0;

            try
            {
                // Same subtype rule as OkButton_Click: the asset's code wins, and otherwise
                // ElementType must parse as an integer.
                if (_asset != null)
                    assetTypeCode = _asset.SubTypeCode;
                else
                    assetTypeCode = Int32.Parse(_feature["ElementType"].ToString());

                DomainHelpersClass.LoadDomainValues(this.InspectionTypeComboBox, _feature.FeatureSource, "INSPECTIONTYPE", assetTypeCode);
                // "NPDES" is preselected only if the list holds it. The stored inspection type is
                // assigned to Text below, after this default.
                if (InspectionTypeComboBox.FindStringExact("NPDES") > -1)
                    InspectionTypeComboBox.SelectedIndex = InspectionTypeComboBox.FindStringExact("NPDES");
                DomainHelpersClass.LoadDomainValues(this.InspectionContraintComboBox, _feature.FeatureSource, "INSPECTIONCONSTRAINT", assetTypeCode);
                DomainHelpersClass.LoadDomainValues(this.StructuralDefect1ComboBox, _feature.FeatureSource, "S1", assetTypeCode);
                DomainHelpersClass.LoadDomainValues(this.StructuralDefect2ComboBox, _feature.FeatureSource, "S2", assetTypeCode);
                DomainHelpersClass.LoadDomainValues(this.StructuralDefect3ComboBox, _feature.FeatureSource, "S3", assetTypeCode);
                DomainHelpersClass.LoadDomainValues(this.FunctionalDefect1ComboBox, _feature.FeatureSource, "F1", assetTypeCode);
                DomainHelpersClass.LoadDomainValues(this.FunctionalDefect2ComboBox, _feature.FeatureSource, "F2", assetTypeCode);
                DomainHelpersClass.LoadDomainValues(this.FunctionalDefect3ComboBox, _feature.FeatureSource, "F3", assetTypeCode);
                DomainHelpersClass.LoadDomainValues(this.InspectionActionComboBox, _feature.FeatureSource, "INSPECTIONACTION", assetTypeCode);

                InspectionTypeComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "INSPECTIONTYPE", _feature["INSPECTIONTYPE"].ToString(), assetTypeCode);
                InspectionContraintComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "INSPECTIONCONSTRAINT", _feature["INSPECTIONCONSTRAINT"].ToString(), assetTypeCode);
                StructuralDefect1ComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "S1", _feature["S1"].ToString(), assetTypeCode);
                StructuralDefect2ComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "S2", _feature["S2"].ToString(), assetTypeCode);
                StructuralDefect3ComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "S3", _feature["S3"].ToString(), assetTypeCode);
                FunctionalDefect1ComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "F1", _feature["F1"].ToString(), assetTypeCode);
                FunctionalDefect2ComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "F2", _feature["F2"].ToString(), assetTypeCode);
                FunctionalDefect3ComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "F3", _feature["F3"].ToString(), assetTypeCode);
                InspectionActionComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "INSPECTIONACTION", _feature["INSPECTIONACTION"].ToString(), assetTypeCode);

                // A DBNull value passes this check and shows as empty text.
                if (_feature["Notes"] != null)
                    NotesTextBox.Text = _feature["Notes"].ToString();


                // The box is reset first and set only when all three defects read "none", in any
                // case. A blank defect therefore leaves it unchecked. Setting it raises
                // CheckedChanged, which clears and disables the lists.
                this.NoStructuralDefectsCheckBox.Checked = false;
                if (StructuralDefect1ComboBox.Text.Trim().ToLower() == "none"
                    && StructuralDefect2ComboBox.Text.Trim().ToLower() == "none"
                    && StructuralDefect3ComboBox.Text.Trim().ToLower() == "none")
                    this.NoStructuralDefectsCheckBox.Checked = true;

                this.NoFunctionalDefectsCheckBox.Checked = false;
                if (FunctionalDefect1ComboBox.Text.Trim().ToLower() == "none"
                    && FunctionalDefect2ComboBox.Text.Trim().ToLower() == "none"
                    && FunctionalDefect3ComboBox.Text.Trim().ToLower() == "none")
                    this.NoFunctionalDefectsCheckBox.Checked = true;
            }
            catch { throw; }
        }

        /// <summary>
        /// Defect 1 outranks 2, and 2 outranks 3. The checks run from 3 up to 1 so the most severe
        /// one present is applied last and wins. Example: Defect 1 blank, Defect 2 and 3 set, gives
        /// "Poor" in orange. Here "None" is compared case-sensitively.
        /// </summary>
        private void SetStructuralRating()
        {
            try
            {
                // With no defect and the box unchecked, the rating stays "Not Set", which
                // ValidateData rejects.
                _sRate = "Not Set";
                System.Drawing.Color foreColor = System.Drawing.Color.White;
                // Any defect found below overrides "Excellent". A checked box clears all the
                // lists, though, so both seldom hold at once.
                if (NoStructuralDefectsCheckBox.Checked)
                    _sRate = "Excellent";
                if (StructuralDefect3ComboBox.Text.Trim().Length > 0 && !StructuralDefect3ComboBox.Text.Trim().Equals("None"))
                {
                    _sRate = "Fair";
                    foreColor = System.Drawing.Color.Yellow;
                }
                if (StructuralDefect2ComboBox.Text.Trim().Length > 0 && !StructuralDefect2ComboBox.Text.Trim().Equals("None"))
                {
                    _sRate = "Poor";
                    foreColor = System.Drawing.Color.Orange;
                }
                if (StructuralDefect1ComboBox.Text.Trim().Length > 0 && !StructuralDefect1ComboBox.Text.Trim().Equals("None"))
                {
                    _sRate = "Failed";
                    foreColor = System.Drawing.Color.Red;
                }

                StructuralRatingLabel.Text = _sRate;
                StructuralRatingLabel.ForeColor = foreColor;
            }
            catch { throw; }
        }

        /// <summary>
        /// Same ranking as SetStructuralRating: Defect 1 gives "Failed", 2 gives "Poor", 3 gives
        /// "Fair", and the box alone gives "Excellent".
        /// </summary>
        private void SetFunctionalRating()
        {
            try
            {
                _fRate = "Not Set";
                System.Drawing.Color foreColor = System.Drawing.Color.White;
                if (NoFunctionalDefectsCheckBox.Checked)
                    _fRate = "Excellent";
                if (FunctionalDefect3ComboBox.Text.Trim().Length > 0 && !FunctionalDefect3ComboBox.Text.Trim().Equals("None"))
                {
                    _fRate = "Fair";
                    foreColor = System.Drawing.Color.Yellow;
                }
                if (FunctionalDefect2ComboBox.Text.Trim().Length > 0 && !FunctionalDefect2ComboBox.Text.Trim().Equals("None"))
                {
                    _fRate = "Poor";
                    foreColor = System.Drawing.Color.Orange;
                }
                if (FunctionalDefect1ComboBox.Text.Trim().Length > 0 && !FunctionalDefect1ComboBox.Text.Trim().Equals("None"))
                {
                    _fRate = "Failed";
                    foreColor = System.Drawing.Color.Red;
                }

                FunctionalRatingLabel.Text = _fRate;
                FunctionalRatingLabel.ForeColor = foreColor;
            }
            catch { throw; }
        }

        /// <summary>
        /// Each failing check overwrites the message, so the last one wins. The checks run in
        /// reverse screen order, so only the first problem is shown, in the order type, constraint,
        /// structural, functional, action. Example: with type and action both empty, only the type
        /// message appears.
        /// </summary>
        private bool ValidateData()
        {
            try
            {
                string s = string.Empty;

                if (InspectionActionComboBox.Text.Trim().Length == 0)
                    s = "Please select an inspection action to continue.";

                if (_fRate.Trim().ToLower() == "not set")
                    s = "Please enter the functional inspection details to continue.";
                if (_sRate.Trim().ToLower() == "not set")
                    s = "Please enter the structural inspection details to continue.";

                if (InspectionContraintComboBox.Text.Trim().Length == 0)
                    s = "Please select an inspection contraint to continue.";

                if (InspectionTypeComboBox.Text.Trim().Length == 0)
                    s = "Please select an inspection type to continue.";

                if (s.Trim().Length > 0)
                {
                    MessageBox.Show(s);
                    return false;
                }
                else
                    return true;
            }
            catch { throw; }
        }

        private void HandleError(Exception ex)
        {
            MessageBox.Show("An error occurred: " + ex.Message + ".");
        }

        /// <summary>
        /// This returns at most length characters, and s itself if it is already short enough. A
        /// null s throws, and a negative length throws from Substring whenever s is not empty.
        /// </summary>
        private string Left(string s, int length)
        {
            try
            {
                if (s.Length > length)
                    return s.Substring(0, length);
                else
                    return s;
            }
            catch { throw; }
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SWAATForm));
            this.label1 = new System.Windows.Forms.Label();
            this.InspectionTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.InspectionContraintComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.StructuralRatingLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.NoStructuralDefectsCheckBox = new System.Windows.Forms.CheckBox();
            this.StructuralDefect3ComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.StructuralDefect2ComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.StructuralDefect1ComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FunctionalRatingLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.NoFunctionalDefectsCheckBox = new System.Windows.Forms.CheckBox();
            this.FunctionalDefect3ComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.FunctionalDefect2ComboBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.FunctionalDefect1ComboBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.InspectionActionComboBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.NotesTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Inspection Type:";
            // 
            // InspectionTypeComboBox
            // 
            this.InspectionTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InspectionTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InspectionTypeComboBox.FormattingEnabled = true;
            this.InspectionTypeComboBox.Location = new System.Drawing.Point(143, 12);
            this.InspectionTypeComboBox.Name = "InspectionTypeComboBox";
            this.InspectionTypeComboBox.Size = new System.Drawing.Size(214, 28);
            this.InspectionTypeComboBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(377, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(164, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Inspection Constraint:";
            // 
            // InspectionContraintComboBox
            // 
            this.InspectionContraintComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InspectionContraintComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InspectionContraintComboBox.FormattingEnabled = true;
            this.InspectionContraintComboBox.Location = new System.Drawing.Point(547, 12);
            this.InspectionContraintComboBox.Name = "InspectionContraintComboBox";
            this.InspectionContraintComboBox.Size = new System.Drawing.Size(214, 28);
            this.InspectionContraintComboBox.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.StructuralRatingLabel);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.NoStructuralDefectsCheckBox);
            this.groupBox1.Controls.Add(this.StructuralDefect3ComboBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.StructuralDefect2ComboBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.StructuralDefect1ComboBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(12, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(749, 130);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Structural Inspection";
            // 
            // StructuralRatingLabel
            // 
            this.StructuralRatingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.StructuralRatingLabel.ForeColor = System.Drawing.Color.White;
            this.StructuralRatingLabel.Location = new System.Drawing.Point(587, 98);
            this.StructuralRatingLabel.Name = "StructuralRatingLabel";
            this.StructuralRatingLabel.Size = new System.Drawing.Size(156, 23);
            this.StructuralRatingLabel.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(430, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "Structural Rating:";
            // 
            // NoStructuralDefectsCheckBox
            // 
            this.NoStructuralDefectsCheckBox.AutoSize = true;
            this.NoStructuralDefectsCheckBox.ForeColor = System.Drawing.Color.White;
            this.NoStructuralDefectsCheckBox.Location = new System.Drawing.Point(512, 27);
            this.NoStructuralDefectsCheckBox.Name = "NoStructuralDefectsCheckBox";
            this.NoStructuralDefectsCheckBox.Size = new System.Drawing.Size(231, 24);
            this.NoStructuralDefectsCheckBox.TabIndex = 5;
            this.NoStructuralDefectsCheckBox.Text = "No Structural Defects Found";
            this.NoStructuralDefectsCheckBox.UseVisualStyleBackColor = true;
            this.NoStructuralDefectsCheckBox.CheckedChanged += new System.EventHandler(this.NoStructuralDefectsCheckBox_CheckedChanged);
            // 
            // StructuralDefect3ComboBox
            // 
            this.StructuralDefect3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StructuralDefect3ComboBox.FormattingEnabled = true;
            this.StructuralDefect3ComboBox.Location = new System.Drawing.Point(102, 95);
            this.StructuralDefect3ComboBox.Name = "StructuralDefect3ComboBox";
            this.StructuralDefect3ComboBox.Size = new System.Drawing.Size(307, 28);
            this.StructuralDefect3ComboBox.TabIndex = 4;
            this.StructuralDefect3ComboBox.SelectedIndexChanged += new System.EventHandler(this.StructuralDefect3ComboBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(6, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "Defect 3:";
            // 
            // StructuralDefect2ComboBox
            // 
            this.StructuralDefect2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StructuralDefect2ComboBox.FormattingEnabled = true;
            this.StructuralDefect2ComboBox.Location = new System.Drawing.Point(102, 60);
            this.StructuralDefect2ComboBox.Name = "StructuralDefect2ComboBox";
            this.StructuralDefect2ComboBox.Size = new System.Drawing.Size(307, 28);
            this.StructuralDefect2ComboBox.TabIndex = 3;
            this.StructuralDefect2ComboBox.SelectedIndexChanged += new System.EventHandler(this.StructuralDefect2ComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(6, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "Defect 2:";
            // 
            // StructuralDefect1ComboBox
            // 
            this.StructuralDefect1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StructuralDefect1ComboBox.FormattingEnabled = true;
            this.StructuralDefect1ComboBox.Location = new System.Drawing.Point(102, 25);
            this.StructuralDefect1ComboBox.Name = "StructuralDefect1ComboBox";
            this.StructuralDefect1ComboBox.Size = new System.Drawing.Size(307, 28);
            this.StructuralDefect1ComboBox.TabIndex = 2;
            this.StructuralDefect1ComboBox.SelectedIndexChanged += new System.EventHandler(this.StructuralDefect1ComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(6, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Defect 1:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FunctionalRatingLabel);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.NoFunctionalDefectsCheckBox);
            this.groupBox2.Controls.Add(this.FunctionalDefect3ComboBox);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.FunctionalDefect2ComboBox);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.FunctionalDefect1ComboBox);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(12, 185);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(749, 130);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Functional Inspection:";
            // 
            // FunctionalRatingLabel
            // 
            this.FunctionalRatingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.FunctionalRatingLabel.ForeColor = System.Drawing.Color.White;
            this.FunctionalRatingLabel.Location = new System.Drawing.Point(587, 100);
            this.FunctionalRatingLabel.Name = "FunctionalRatingLabel";
            this.FunctionalRatingLabel.Size = new System.Drawing.Size(156, 23);
            this.FunctionalRatingLabel.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(430, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(156, 20);
            this.label8.TabIndex = 7;
            this.label8.Text = "Functional Rating:";
            // 
            // NoFunctionalDefectsCheckBox
            // 
            this.NoFunctionalDefectsCheckBox.AutoSize = true;
            this.NoFunctionalDefectsCheckBox.ForeColor = System.Drawing.Color.White;
            this.NoFunctionalDefectsCheckBox.Location = new System.Drawing.Point(507, 23);
            this.NoFunctionalDefectsCheckBox.Name = "NoFunctionalDefectsCheckBox";
            this.NoFunctionalDefectsCheckBox.Size = new System.Drawing.Size(236, 24);
            this.NoFunctionalDefectsCheckBox.TabIndex = 9;
            this.NoFunctionalDefectsCheckBox.Text = "No Functional Defects Found";
            this.NoFunctionalDefectsCheckBox.UseVisualStyleBackColor = true;
            this.NoFunctionalDefectsCheckBox.CheckedChanged += new System.EventHandler(this.NoFunctionalDefectsCheckBox_CheckedChanged);
            // 
            // FunctionalDefect3ComboBox
            // 
            this.FunctionalDefect3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FunctionalDefect3ComboBox.FormattingEnabled = true;
            this.FunctionalDefect3ComboBox.Location = new System.Drawing.Point(102, 97);
            this.FunctionalDefect3ComboBox.Name = "FunctionalDefect3ComboBox";
            this.FunctionalDefect3ComboBox.Size = new System.Drawing.Size(307, 28);
            this.FunctionalDefect3ComboBox.TabIndex = 8;
            this.FunctionalDefect3ComboBox.SelectedIndexChanged += new System.EventHandler(this.FunctionalDefect3ComboBox_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(6, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 20);
            this.label9.TabIndex = 4;
            this.label9.Text = "Defect 3:";
            // 
            // FunctionalDefect2ComboBox
            // 
            this.FunctionalDefect2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FunctionalDefect2ComboBox.FormattingEnabled = true;
            this.FunctionalDefect2ComboBox.Location = new System.Drawing.Point(102, 59);
            this.FunctionalDefect2ComboBox.Name = "FunctionalDefect2ComboBox";
            this.FunctionalDefect2ComboBox.Size = new System.Drawing.Size(307, 28);
            this.FunctionalDefect2ComboBox.TabIndex = 7;
            this.FunctionalDefect2ComboBox.SelectedIndexChanged += new System.EventHandler(this.FunctionalDefect2ComboBox_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(6, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "Defect 2:";
            // 
            // FunctionalDefect1ComboBox
            // 
            this.FunctionalDefect1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FunctionalDefect1ComboBox.FormattingEnabled = true;
            this.FunctionalDefect1ComboBox.Location = new System.Drawing.Point(102, 21);
            this.FunctionalDefect1ComboBox.Name = "FunctionalDefect1ComboBox";
            this.FunctionalDefect1ComboBox.Size = new System.Drawing.Size(307, 28);
            this.FunctionalDefect1ComboBox.TabIndex = 6;
            this.FunctionalDefect1ComboBox.SelectedIndexChanged += new System.EventHandler(this.FunctionalDefect1ComboBox_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(6, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "Defect 1:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(377, 332);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(136, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "Inspection Action:";
            // 
            // InspectionActionComboBox
            // 
            this.InspectionActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InspectionActionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InspectionActionComboBox.FormattingEnabled = true;
            this.InspectionActionComboBox.Location = new System.Drawing.Point(519, 329);
            this.InspectionActionComboBox.Name = "InspectionActionComboBox";
            this.InspectionActionComboBox.Size = new System.Drawing.Size(242, 28);
            this.InspectionActionComboBox.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(12, 360);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(55, 20);
            this.label12.TabIndex = 12;
            this.label12.Text = "Notes:";
            // 
            // NotesTextBox
            // 
            this.NotesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NotesTextBox.Location = new System.Drawing.Point(12, 383);
            this.NotesTextBox.Multiline = true;
            this.NotesTextBox.Name = "NotesTextBox";
            this.NotesTextBox.Size = new System.Drawing.Size(749, 47);
            this.NotesTextBox.TabIndex = 13;
            // 
            // OkButton
            // 
            this.OkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.Location = new System.Drawing.Point(239, 450);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(107, 50);
            this.OkButton.TabIndex = 11;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(427, 450);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(107, 50);
            this.CancelButton.TabIndex = 12;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SWAATForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(773, 512);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.NotesTextBox);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.InspectionActionComboBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.InspectionContraintComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.InspectionTypeComboBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SWAATForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SWAAT";
            this.Load += new System.EventHandler(this.SWAATForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
