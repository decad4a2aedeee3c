using Eol.Class;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eol.RECU
{
    /// <summary>
    /// Handlers such as IxdalinStart_Load are attached by name in InitializeComponent. Renaming one
    /// means changing that wiring too, and InitializeComponent must run before any control field is
    /// used.
    /// </summary>
    public class RECUStart : Form
    {
        private IContainer components;
        private Button button1;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button button2;
        private TextBox textBox3;
        private Button button3;
        private TextBox textBox4;
        private Button button4;
        private TextBox textBox5;

        public RECUStart()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void IxdalinStart_Load(object sender, EventArgs e)
        {

        }

        private void ReadData()
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
