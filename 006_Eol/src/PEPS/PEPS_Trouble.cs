/*
 * Holds the state of a Windows Forms trouble-code window: a DataTable of trouble-code data, a
 * DateTime field, and the controls it declares, namely a group box, a panel, four buttons, and a
 * list view with eight column headers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Eol.PEPS;

namespace Eol.PEPS
{
    /// <summary>
    /// 故障码读取窗体
    /// </summary>
    public class PEPS_Trouble : Form
    {
        /// <summary>
        /// 故障码数据
        /// </summary>
        private DataTable ls_TroubleData;

        private DateTime ls_opdate;

        private IContainer components;

        private GroupBox groupBox2;

        /// <summary>
        /// Despite its name, groupBox1 is declared as a Panel, not a GroupBox like groupBox2.
        /// </summary>
        private Panel groupBox1;

        private Button exit;

        private Button button4;

        private Button button3;

        private Button read_fault;

        private ListView listView1;

        private ColumnHeader columnHeader1;

        private ColumnHeader 故障码;

        private ColumnHeader DTC名称;

        private ColumnHeader SPN;

        private ColumnHeader FMI;

        private ColumnHeader 监测条件;

        private ColumnHeader 故障原因;

        private ColumnHeader 维修建议;
    }
}
