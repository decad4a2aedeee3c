/*
 * Defines a Windows Forms window that keeps its check boxes, numeric up-down fields, radio
 * buttons, buttons, labels, panels and group boxes as private fields. The constructor calls
 * InitializeComponent, and each handler method takes the sender and EventArgs pair that Windows
 * Forms events use.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Eol.CommRail
{
    /// <summary>
    /// Deriving from Form makes this class a window that can be shown and closed like any other
    /// form.
    /// </summary>
    public class CommRailECU_Config : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is the only field typed as an IContainer rather than a control.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox10;
        private Panel panel4;
        private NumericUpDown tb_csxz;
        private Label label13;
        private LinkLabel linkLabel1;
        private Panel panel3;
        private CheckBox ExhaustBrakesetting;
        private CheckBox IdleSW;
        private CheckBox VehicleSpeedSensor;
        private CheckBox CruiseSW;
        private CheckBox EngineOilPresSensor;
        private CheckBox EngineBrakeRelaysetting;
        private CheckBox ATCANsetting;
        private CheckBox METERCANsetting;
        private Panel panel2;
        private CheckBox idleup;
        private CheckBox PTOAccelPedalSensor;
        private CheckBox EngineStopSW;
        private CheckBox IntakeHeatersetting;
        private CheckBox SemiAutosetting;
        private CheckBox ABSCANsetting;
        private Button button4;
        private Button button6;
        private GroupBox groupBox11;
        private Label label9;
        private NumericUpDown tb_max;
        /// <summary>
        /// Windows Forms allows only one radio button in the same parent container to be checked at
        /// a time.
        /// </summary>
        private RadioButton rb_inactive;
        private Label label11;
        private RadioButton rb_cruis;
        private NumericUpDown tb_dsz;
        private RadioButton rb_acc;
        private Button write2;
        private Button read2;
        private CheckBox ASCCANsetting;
        private CheckBox ACCCANsetting;

        /// <summary>
        /// Reference-type fields start as null, so any setup of the controls has to run here before
        /// they are used.
        /// </summary>
        public CommRailECU_Config()
        {
            InitializeComponent();
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void read2_Click(object sender, EventArgs e)
        {
        }

        private string GetBit(byte bt)
        {
            return null;
        }

        private void write2_Click(object sender, EventArgs e)
        {
        }

        private void ECU_Config_Load(object sender, EventArgs e)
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
