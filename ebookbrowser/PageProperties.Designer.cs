namespace ebookbrowser
{
    partial class PageProperties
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblURL = new System.Windows.Forms.Label();
            this.lvProperties = new System.Windows.Forms.ListView();
            this.colCategory = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            //
            // lblName
            //
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(464, 20);
            this.lblName.TabIndex = 0;
            //
            // lblURL
            //
            this.lblURL.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(464, 20);
            this.lblURL.TabIndex = 1;
            //
            // lvProperties
            //
            this.lvProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCategory,
            this.colName,
            this.colValue});
            this.lvProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProperties.FullRowSelect = true;
            this.lvProperties.Name = "lvProperties";
            this.lvProperties.TabIndex = 2;
            this.lvProperties.View = System.Windows.Forms.View.Details;
            //
            // colCategory
            //
            this.colCategory.Text = "Category";
            this.colCategory.Width = 120;
            //
            // colName
            //
            this.colName.Text = "Name";
            this.colName.Width = 140;
            //
            // colValue
            //
            this.colValue.Text = "Value";
            this.colValue.Width = 200;
            //
            // PageProperties
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 321);
            this.Controls.Add(this.lvProperties);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.lblName);
            this.Name = "PageProperties";
            this.ShowInTaskbar = false;
            this.Text = "Page Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageProperties_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.ListView lvProperties;
        private System.Windows.Forms.ColumnHeader colCategory;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;
    }
}
