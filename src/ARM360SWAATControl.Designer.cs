namespace Zendano.ARM360.SWAATExtension
{
    partial class ARM360SWAATControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ARM360SWAATControl));
            this.SWAATToolStrip = new System.Windows.Forms.ToolStrip();
            this.SWAATButton = new System.Windows.Forms.ToolStripButton();
            this.RedlineButton = new System.Windows.Forms.ToolStripButton();
            this.Edit_Button = new System.Windows.Forms.ToolStripButton();
            this.Delete_Button = new System.Windows.Forms.ToolStripButton();
            this.SWAATToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // SWAATToolStrip
            // 
            this.SWAATToolStrip.AutoSize = false;
            this.SWAATToolStrip.BackColor = System.Drawing.Color.White;
            this.SWAATToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SWAATToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.SWAATToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SWAATButton,
            this.RedlineButton,
            this.Edit_Button,
            this.Delete_Button});
            this.SWAATToolStrip.Location = new System.Drawing.Point(0, 0);
            this.SWAATToolStrip.Name = "SWAATToolStrip";
            this.SWAATToolStrip.Size = new System.Drawing.Size(435, 60);
            this.SWAATToolStrip.Stretch = true;
            this.SWAATToolStrip.TabIndex = 1;
            this.SWAATToolStrip.Text = "toolStrip1";
            // 
            // SWAATButton
            // 
            this.SWAATButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWAATButton.Image = ((System.Drawing.Image)(resources.GetObject("SWAATButton.Image")));
            this.SWAATButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SWAATButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SWAATButton.Name = "SWAATButton";
            this.SWAATButton.Size = new System.Drawing.Size(51, 57);
            this.SWAATButton.Text = "SWAAT";
            this.SWAATButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SWAATButton.ToolTipText = "Add New Asset Inspection";
            this.SWAATButton.Click += new System.EventHandler(this.SWAATButton_Click);
            // 
            // RedlineButton
            // 
            this.RedlineButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RedlineButton.Image = ((System.Drawing.Image)(resources.GetObject("RedlineButton.Image")));
            this.RedlineButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RedlineButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RedlineButton.Name = "RedlineButton";
            this.RedlineButton.Size = new System.Drawing.Size(50, 57);
            this.RedlineButton.Text = "Redline";
            this.RedlineButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.RedlineButton.ToolTipText = "Add New Redline Point";
            this.RedlineButton.Click += new System.EventHandler(this.RedlineButton_Click);
            // 
            // Edit_Button
            // 
            this.Edit_Button.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit_Button.Image = ((System.Drawing.Image)(resources.GetObject("Edit_Button.Image")));
            this.Edit_Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Edit_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Edit_Button.Name = "Edit_Button";
            this.Edit_Button.Size = new System.Drawing.Size(36, 57);
            this.Edit_Button.Text = "Edit";
            this.Edit_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Edit_Button.ToolTipText = "Edit an existing feature.";
            this.Edit_Button.Click += new System.EventHandler(this.Edit_Button_Click);
            // 
            // Delete_Button
            // 
            this.Delete_Button.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Delete_Button.Image = ((System.Drawing.Image)(resources.GetObject("Delete_Button.Image")));
            this.Delete_Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Delete_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Delete_Button.Name = "Delete_Button";
            this.Delete_Button.Size = new System.Drawing.Size(44, 57);
            this.Delete_Button.Text = "Delete";
            this.Delete_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Delete_Button.ToolTipText = "Delete a feature.";
            this.Delete_Button.Click += new System.EventHandler(this.Delete_Button_Click);
            // 
            // ARM360SWAATControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SWAATToolStrip);
            this.Name = "ARM360SWAATControl";
            this.Size = new System.Drawing.Size(435, 60);
            this.SWAATToolStrip.ResumeLayout(false);
            this.SWAATToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip SWAATToolStrip;
        private System.Windows.Forms.ToolStripButton SWAATButton;
        private System.Windows.Forms.ToolStripButton RedlineButton;
        public System.Windows.Forms.ToolStripButton Delete_Button;
        public System.Windows.Forms.ToolStripButton Edit_Button;
    }
}
