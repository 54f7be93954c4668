/*
 * Shows a borderless splash image and removes it when it is clicked or after ten seconds,
 * whichever comes first. A single timer drives this. spMode selects what each tick does: the first
 * tick triggers CloseForm, and later ticks slide the form off the screen or shrink it step by
 * step. CloseForm pumps messages in a loop while those ticks run, and returns only once the form
 * has left the screen or is at most 25 pixels wide. It then clears IsActive and closes the form,
 * even after an error.
 */
namespace ebookbrowser
{
    using ebookbrowser.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class splash : Form
    {
        private IContainer components;
        private PictureBox pictureBox1;
        private Timer timer1;

        /// <summary>
        /// Stays true while the splash is up; CloseForm sets it false just before closing the form.
        /// </summary>
        public bool IsActive
        {
            get { return m_IsActive; }
            set { m_IsActive = value; }
        }

        private bool m_IsActive = true;

        // use animation or the wipe     ie; if both are true animation gets used
        private bool useAnimation;

        private bool useWipe = true;
        private WipeTypes wType = WipeTypes.Center;

        /// <summary>
        /// Holds 0 until CloseForm runs, then 1 for the slide or 2 for the wipe; timer1_Tick
        /// switches on this value.
        /// </summary>
        private int spMode;

        /// <summary>
        /// Wx and Hx are the per-tick wipe steps, which CloseForm computes from the form's size.
        /// </summary>
        private int Wx;

        private int Hx;

        #region splash

        public splash()
        {
            this.InitializeComponent();
        }

        #endregion

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pictureBox1 = new PictureBox();
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = Resources.ebbfixed;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(486, 368);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // splash
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(486, 368);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "splash";
            this.ShowInTaskbar = false;
            this.Text = "splash";
            this.Load += new EventHandler(this.splash_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region splash_Load

        private void splash_Load(object sender, EventArgs e)
        {
            // up to 10 seconds before your main form pops up
            timer1.Interval = 10000;
            // this is the fallback timer event, if you didnt start or start and 
            // cancel the main form CloseForm()
            timer1.Enabled = true;
            timer1.Start();
        }

        #endregion

        #region pictureBox1_Clicked

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        #endregion

        #region CloseForm
        /// <summary>
        /// With the defaults (useAnimation false, useWipe true) this takes the wipe path. Each loop
        /// pumps messages so the timer's ticks can run and move or resize the form, and TopMost is
        /// set again on every pass to keep the form above other windows.
        /// </summary>
        private void CloseForm()
        {
            try
            {
                if (useAnimation)
                {
                    spMode = 1;
                    timer1.Stop();
                    // double speed
                    timer1.Interval = 1;
                    timer1.Start();
                    while (true)
                    {
                        TopMost = true;
                        System.Windows.Forms.Application.DoEvents();
                        // Ends once the form's left edge passes the primary screen's width or its
                        // top edge passes the screen's height; each tick adds 16 to both.
                        if (this.Left >= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width ||
                            this.Top >= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
                        {
                            break;
                        }
                    }
                }
                else if (useWipe)
                {
                    spMode = 2;
                    int WipeSpeed = 90;
                    // wipe executuion time
                    Wx = this.Width / WipeSpeed;
                    Hx = this.Height / WipeSpeed;
                    timer1.Stop();
                    // max speed
                    timer1.Interval = 10;
                    timer1.Start();
                    while (true)
                    {
                        TopMost = true;
                        System.Windows.Forms.Application.DoEvents();
                        if (this.Width <= 25)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even when an error was swallowed above, so the form is always marked
                // inactive and closed.
                m_IsActive = false;
                TopMost = false;
                Close();
            }
        }

        #endregion

        #region timer1_Tick
        private enum WipeTypes
        {
            Horizontal,
            Vertical,
            Both,
            Center,
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            switch (spMode)
            {
                // spMode starts at 0, so the ten-second tick calls CloseForm. That call sets
                // spMode to 1 or 2, and later ticks then move or shrink the form instead. It runs
                // once this tick has returned: Mono does not tick a timer again inside its own
                // Tick handler, so CloseForm's loop would wait for the wipe for ever.
                case 0:     // close the form  setting 1st
                    BeginInvoke(new MethodInvoker(CloseForm));
                    break;

                case 1:     // animation
                    this.Left += 16;
                    this.Top += 16;
                    break;

                case 2:     // wipe it out, used if 'useAnimation = false and useWipe = true'
                    switch (wType)
                    {
                        case WipeTypes.Horizontal:
                            this.Width -= Wx;
                            break;

                        case WipeTypes.Vertical:
                            this.Height -= Hx;
                            break;

                        case WipeTypes.Both:
                            this.Width -= Wx;
                            this.Height -= Hx;
                            break;

                        case WipeTypes.Center:
                            // Shrinking the size by Wx and Hx while moving the left and top edges
                            // by the same amounts keeps the right and bottom edges fixed.
                            this.Width -= Wx;
                            this.Height -= Hx;
                            this.Left += Wx;
                            this.Top += Hx;
                            break;
                    }
                    break;
            }
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
