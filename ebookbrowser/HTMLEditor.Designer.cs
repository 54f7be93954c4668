namespace ebookbrowser
{
    partial class HTMLEditor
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabHTML = new System.Windows.Forms.TabPage();
            this.txtHTML = new System.Windows.Forms.TextBox();
            this.tabText = new System.Windows.Forms.TabPage();
            this.txtText = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabHTML.SuspendLayout();
            this.tabText.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabHTML);
            this.tabControl1.Controls.Add(this.tabText);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            //
            // tabHTML
            //
            this.tabHTML.Controls.Add(this.txtHTML);
            this.tabHTML.Name = "tabHTML";
            this.tabHTML.TabIndex = 0;
            this.tabHTML.Text = "HTML";
            this.tabHTML.UseVisualStyleBackColor = true;
            //
            // txtHTML
            //
            this.txtHTML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHTML.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtHTML.Multiline = true;
            this.txtHTML.Name = "txtHTML";
            this.txtHTML.ReadOnly = true;
            this.txtHTML.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHTML.TabIndex = 0;
            this.txtHTML.WordWrap = false;
            //
            // tabText
            //
            this.tabText.Controls.Add(this.txtText);
            this.tabText.Name = "tabText";
            this.tabText.TabIndex = 1;
            this.tabText.Text = "Text";
            this.tabText.UseVisualStyleBackColor = true;
            //
            // txtText
            //
            this.txtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.TabIndex = 0;
            //
            // HTMLEditor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.tabControl1);
            this.Name = "HTMLEditor";
            this.Text = "Internal Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HTMLEditor_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabHTML.ResumeLayout(false);
            this.tabHTML.PerformLayout();
            this.tabText.ResumeLayout(false);
            this.tabText.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabHTML;
        private System.Windows.Forms.TextBox txtHTML;
        private System.Windows.Forms.TabPage tabText;
        private System.Windows.Forms.TextBox txtText;
    }
}
