namespace ebookbrowser
{
    partial class DayCalc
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
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblDays = new System.Windows.Forms.Label();
            this.nudDays = new System.Windows.Forms.NumericUpDown();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblResultDate = new System.Windows.Forms.Label();
            this.chkShowInCalendar = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays)).BeginInit();
            this.SuspendLayout();
            //
            // lblFromDate
            //
            this.lblFromDate.Location = new System.Drawing.Point(12, 15);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(90, 20);
            this.lblFromDate.TabIndex = 0;
            this.lblFromDate.Text = "From Date:";
            //
            // dtpFromDate
            //
            this.dtpFromDate.Location = new System.Drawing.Point(108, 12);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(200, 20);
            this.dtpFromDate.TabIndex = 1;
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            //
            // lblDays
            //
            this.lblDays.Location = new System.Drawing.Point(12, 41);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(90, 20);
            this.lblDays.TabIndex = 2;
            this.lblDays.Text = "Days (+/-):";
            //
            // nudDays
            //
            this.nudDays.Location = new System.Drawing.Point(108, 38);
            this.nudDays.Maximum = new decimal(new int[] { 36500, 0, 0, 0 });
            this.nudDays.Minimum = new decimal(new int[] { 36500, 0, 0, -2147483648 });
            this.nudDays.Name = "nudDays";
            this.nudDays.Size = new System.Drawing.Size(100, 20);
            this.nudDays.TabIndex = 3;
            this.nudDays.ValueChanged += new System.EventHandler(this.nudDays_ValueChanged);
            //
            // lblResult
            //
            this.lblResult.Location = new System.Drawing.Point(12, 67);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(90, 20);
            this.lblResult.TabIndex = 4;
            this.lblResult.Text = "Result Date:";
            //
            // lblResultDate
            //
            this.lblResultDate.Location = new System.Drawing.Point(108, 67);
            this.lblResultDate.Name = "lblResultDate";
            this.lblResultDate.Size = new System.Drawing.Size(200, 20);
            this.lblResultDate.TabIndex = 5;
            //
            // chkShowInCalendar
            //
            this.chkShowInCalendar.Location = new System.Drawing.Point(108, 90);
            this.chkShowInCalendar.Name = "chkShowInCalendar";
            this.chkShowInCalendar.Size = new System.Drawing.Size(200, 20);
            this.chkShowInCalendar.TabIndex = 6;
            this.chkShowInCalendar.Text = "Show in Calendar";
            this.chkShowInCalendar.UseVisualStyleBackColor = true;
            this.chkShowInCalendar.CheckedChanged += new System.EventHandler(this.chkShowInCalendar_CheckedChanged);
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(233, 118);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // DayCalc
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(320, 153);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.dtpFromDate);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.nudDays);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblResultDate);
            this.Controls.Add(this.chkShowInCalendar);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DayCalc";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Date Calculator";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DayCalc_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nudDays)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.NumericUpDown nudDays;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblResultDate;
        private System.Windows.Forms.CheckBox chkShowInCalendar;
        private System.Windows.Forms.Button btnClose;
    }
}
