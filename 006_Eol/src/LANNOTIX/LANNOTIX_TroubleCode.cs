/*
 * Declares the fields of a Windows Forms window: a DataTable, a DateTime, a designer component
 * container, a group box, a panel, four buttons and a list view, plus ten column headers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Eol.LANNOTIX;

public class LANNOTIX_TroubleCode : Form
{
    private DataTable ls_TroubleData;

    private DateTime ls_opdate;

    private IContainer components;

    private GroupBox groupBox2;

    private Panel groupBox1;

    private Button exit;

    private Button button4;

    private Button button3;

    private Button read_fault;

    private ListView listView1;

    private ColumnHeader columnHeader1;

    /// <summary>
    /// These column header fields use Chinese names as identifiers, which C# accepts because
    /// identifiers may contain Unicode letters.
    /// </summary>
    private ColumnHeader 故障码;

    private ColumnHeader DTC含义;

    private ColumnHeader 故障属性;

    private ColumnHeader 故障成熟条件;

    private ColumnHeader 系统表现;

    private ColumnHeader 故障解除条件;

    private ColumnHeader 故障原因;

    private ColumnHeader 维修建议;

    private ColumnHeader 状态;
}
