/*
 * Form for viewing a picture in a docked panel with AutoScroll, so a picture larger than the
 * window can be scrolled. Mouse wheel events on the picture box go to PictureBox_MouseWheel. GDI's
 * BitBlt is imported for copying pixel blocks between device contexts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Eol.Help
{
    public class PictureZoom : Form
    {
        /// <summary>
        /// Field for a mouse position, separate from the inherited static Control.MousePosition.
        /// </summary>
        private Point mousePosition;
        private IContainer components;
        private Panel panel1;
        private PictureBox pictureBox1;

        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool BitBlt(IntPtr hdcDestination, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSource, int nXSrc, int nYSrc, uint dwRop);
        public PictureZoom()
        {
            InitializeComponent();
        }

        private void PictureZoom_Load(object sender, EventArgs e)
        {

        }

        private void PictureBox_MouseWheel(object sender, MouseEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseWheel += new MouseEventHandler(this.PictureBox_MouseWheel);
            // 
            // PictureZoom
            // 
            this.Controls.Add(this.panel1);
            this.Name = "PictureZoom";
            this.Load += new EventHandler(this.PictureZoom_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
