/*
 * Small form with a plain label and a link label. On load, the link is coloured red (RGB 255, 0,
 * 0) in its normal, visited and active states, so it looks the same whatever the user does.
 * Clicking the link reaches an empty handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Numerics;
using System.Windows.Forms;

namespace Eol.Help
{
    public class OldVersion : Form
    {
        private IContainer components;
        private LinkLabel linkLabel1;
        private Label label1;

        public OldVersion()
        {
            InitializeComponent();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void OldVersion_Load(object sender, EventArgs e)
        {
            // The three-argument FromArgb overload takes red, green and blue, giving full red with
            // default opacity.
            linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00);
            linkLabel1.LinkColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00);
            linkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(0xFF, 0x00, 0x00);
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
            this.linkLabel1 = new LinkLabel();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            // 
            // OldVersion
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel1);
            this.Name = "OldVersion";
            this.Load += new EventHandler(this.OldVersion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
