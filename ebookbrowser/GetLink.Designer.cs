namespace ebookbrowser
{
    partial class GetLink
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInstructions = new System.Windows.Forms.Label();
            this.cboLinks = new System.Windows.Forms.ComboBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblInstructions
            //
            this.lblInstructions.Location = new System.Drawing.Point(12, 9);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(400, 60);
            this.lblInstructions.TabIndex = 0;
            //
            // cboLinks
            //
            this.cboLinks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinks.Location = new System.Drawing.Point(12, 76);
            this.cboLinks.Name = "cboLinks";
            this.cboLinks.Size = new System.Drawing.Size(400, 21);
            this.cboLinks.TabIndex = 1;
            //
            // btnSelect
            //
            this.btnSelect.Location = new System.Drawing.Point(337, 106);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            //
            // GetLink
            //
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 141);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.cboLinks);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetLink";
            this.ShowInTaskbar = false;
            this.Text = "Select Link";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetLink_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.ComboBox cboLinks;
        private System.Windows.Forms.Button btnSelect;
    }
}
