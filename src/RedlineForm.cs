/*
 * Edits one feature row in place through a dialog. The constructor fills the element-type list
 * from the field's domain for subtype 0. LoadForm shows the row's stored code as its domain value,
 * along with the row's notes. OK writes the chosen value back as a code, together with the trimmed
 * notes. The form changes the row but does not save it, so the caller checks return_val after the
 * dialog closes to learn whether OK went through.
 */
using ARM360.Core;
using System.Windows.Forms;

namespace Zendano.ARM360.SWAATExtension
{
    public class RedlineForm : System.Windows.Forms.Form
    {
        #region Public Properties
        /// <summary>
        /// Set to 1 only when OK passes its check; Cancel or closing the window leaves it at 0.
        /// </summary>
        public int return_val = 0;
        #endregion

        #region Private Properties
        private ESRI.ArcGIS.Mobile.FeatureCaching.FeatureDataRow _feature;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ElementTypeComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NotesTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;
        #endregion

        public RedlineForm(ESRI.ArcGIS.Mobile.FeatureCaching.FeatureDataRow dr)
        {
            InitializeComponent();

            this._feature = dr;
            DomainHelpersClass.LoadDomainValues(this.ElementTypeComboBox, _feature.FeatureSource, "ElementType", 0);
        }

        /// <summary>
        /// Shows the saved element type and notes of the redline point.
        /// </summary>
        public void LoadForm()
        {
            ElementTypeComboBox.Text = DomainHelpersClass.GetDomainValue(_feature.FeatureSource, "ElementType", _feature["ElementType"].ToString());
            NotesTextBox.Text = _feature["NOTES"].ToString();
        }

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // The list is drop-down only, so empty text means no element type was picked.
            if (ElementTypeComboBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please select an element type to continue.");
                return;
            }

            _feature["ElementType"] = DomainHelpersClass.GetDomainCode(_feature.FeatureSource, "ElementType", ElementTypeComboBox.Text, 0);
            _feature["NOTES"] = NotesTextBox.Text.Trim();

            return_val = 1;
            Close();
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ElementTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NotesTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Element Type:";
            // 
            // ElementTypeComboBox
            // 
            this.ElementTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ElementTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ElementTypeComboBox.FormattingEnabled = true;
            this.ElementTypeComboBox.Location = new System.Drawing.Point(143, 13);
            this.ElementTypeComboBox.Name = "ElementTypeComboBox";
            this.ElementTypeComboBox.Size = new System.Drawing.Size(242, 28);
            this.ElementTypeComboBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Notes:";
            // 
            // NotesTextBox
            // 
            this.NotesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NotesTextBox.Location = new System.Drawing.Point(12, 78);
            this.NotesTextBox.Multiline = true;
            this.NotesTextBox.Name = "NotesTextBox";
            this.NotesTextBox.Size = new System.Drawing.Size(373, 47);
            this.NotesTextBox.TabIndex = 3;
            // 
            // OkButton
            // 
            this.OkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.Location = new System.Drawing.Point(72, 145);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(107, 50);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(218, 145);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(107, 50);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // RedlineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(397, 210);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.NotesTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ElementTypeComboBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RedlineForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Redline Point";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
