/*
 * A dialog that lists the given layer names and preselects the first. After it closes,
 * SelectedLayer holds the name chosen with OK. It stays empty when the dialog is cancelled or
 * closed, which the caller can test for.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zendano.ARM360.SWAATExtension
{
    public class SWAATPickerForm : System.Windows.Forms.Form
    {
        #region Public Properties
        public string SelectedLayer { get { return this._selectedLayer; } }
        #endregion

        #region Private Properties
        private string _selectedLayer = "";

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox LayerListBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;
        #endregion

        public SWAATPickerForm(List<string> layerNames)
        {
            InitializeComponent();

            // Names go in the order given, duplicates included, so the first name in the list is
            // the default choice.
            foreach (string layerName in layerNames)
                LayerListBox.Items.Add(layerName);
            if (LayerListBox.Items.Count > 0)
                LayerListBox.SelectedIndex = 0;
        }

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            _selectedLayer = LayerListBox.SelectedItem.ToString();
            Close();
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.LayerListBox = new System.Windows.Forms.ListBox();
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
            this.label1.Size = new System.Drawing.Size(300, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Assets were found in several layers:";
            // 
            // LayerListBox
            // 
            this.LayerListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LayerListBox.FormattingEnabled = true;
            this.LayerListBox.Location = new System.Drawing.Point(12, 45);
            this.LayerListBox.Name = "LayerListBox";
            this.LayerListBox.Size = new System.Drawing.Size(346, 124);
            this.LayerListBox.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.Location = new System.Drawing.Point(60, 185);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(107, 50);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(203, 185);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(107, 50);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SWAATPickerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(370, 250);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.LayerListBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SWAATPickerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Asset Layer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
