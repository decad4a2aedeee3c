/*
 * A Windows Forms window holding one label and the designer's component container.
 */
namespace Eol.Motor_48V
{
    using System.Windows.Forms;

    public class Motor_48V_Start : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;

        public Motor_48V_Start()
        {
        }

        /// <summary>
        /// Frees the component container when disposing explicitly, then calls Form's Dispose.
        /// </summary>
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
        }
    }
}
