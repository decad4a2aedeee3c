/*
 * Shows a variant data table in a read-only grid when the form loads. The source is either the
 * first configured cdp_infile_path file, if it exists on disk, or the active JObject file.
 * CreatTable picks that source and builds a DtcReadForm, kept in cdp. It then turns the JSON
 * Variant_data_set node into a DataTable and names columns and headers from the
 * TableOfContentID_<i> titles. In the JObject branch only, Showchanged is hooked to the grid's
 * ScrollValueChanged, and it rebuilds the table from cdp whenever the grid's language value
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Eol.Class;

namespace Eol.Help
{
    /// <summary>
    /// Signature shared by this form's ScrollValueChanged event and Showchanged, carrying the
    /// sender and a string value.
    /// </summary>
    public delegate void ScrollValueChangedEventHandler(object sender, string value);

    public class CDP_Start : Form
    {
        public event ScrollValueChangedEventHandler ScrollValueChanged;
        /// <summary>
        /// Holds the loaded data for both CreatTable and Showchanged; it stays null unless one of
        /// CreatTable's two branches creates it, and Showchanged does nothing while it is null.
        /// </summary>
        private DtcReadForm cdp;
        /// <summary>
        /// Working table for CreatTable; the finally block nulls it, so after loading the data
        /// lives only in the grid's DataSource.
        /// </summary>
        DataTable ls_datasuorce;
        int flag = 0;
        private IContainer components;
        private SplitContainer splitContainer1;
        private Button button1;
        private DataGridView2 dataGridView21;
        public CDP_Start()
        {
            InitializeComponent();
        }

        private void CDP_Start_Load(object sender, EventArgs e)
        {
            CreatTable();
        }

        private void CreatTable()
        {
            // Collects cdp_infile_path for every ECU in the project config; only the first entry
            // is read below.
            List<CanFaList_DTC> File_List = myConfigFile.ConfigFile.myPublic_Fun.Select_XmlNode_DTC(@"$.Config.Projects.ECU_Set.ECU[*].cdp_infile_path");
            try
            {
                // The first entry's value, passed through RegularCharacter2, is the key for the
                // GetActiveJObject fallback.
                string ecu = Variable.RegularCharacter2($"{File_List[0].Config_Value}");
                if (File_List.Count > 0 && File_List[0] != null && File_List[0].Config_Value != null && File.Exists(File_List[0].Config_Value))
                {
                    cdp = new DtcReadForm($"{Path.GetFileName(File_List[0].Config_Value)}", File_List[0].Config_Value);
                }
                else if (JObject.GetActiveJObject(ecu)!=null)
                {
                    cdp = new DtcReadForm($"{Path.GetFileName(JObject.ActiveCDPPahtJsonFile)}", JObject.ActiveCDPPahtJsonFile);
                    // Level starts at 4 and is then set from the active area's Type: 0 gives 3, 1
                    // gives 2, 2 gives 4, and any other Type keeps 4.
                    dataGridView21.effectedLevel = 4;
                    // Only this branch subscribes, so language changes rebuild the grid only for
                    // JObject-sourced data.
                    dataGridView21.ScrollValueChanged += Showchanged;
                    switch(Convert.ToInt32(cdp.Construction_received_all.json["Value"][JObject.ActiveArea]["Type"]))
                    {
                        case 0:
                            dataGridView21.effectedLevel = 3;
                            break;
                        case 1:
                            dataGridView21.effectedLevel = 2;
                            break;
                        case 2:
                            dataGridView21.effectedLevel = 4;
                            break;
                    }
                    
                }
                dataGridView21.llenguatge.SelectedIndex = -1;
                ls_datasuorce = Variable.ConvertXML($"{cdp.Construction_received_all.json["Value"]["Variant_data_set"]}");
                // Renames the first 55 DataTable columns, column i taking the TableOfContentID_i
                // title, e.g. column 0 gets TableOfContentID_0.
                for (int i = 0; i < 55; i++)
                {
                    ls_datasuorce.Columns[i].ColumnName = $"{cdp.Construction_received_all.json["Value"]["Variant_data_string_id"]["title"]["TableOfContentID_" + i]}";
                }
                dataGridView21.DataSource = ls_datasuorce;
                

                // Sets header text from the same titles for every column except the last.
                for (int i = 0; i < dataGridView21.Columns.Count - 1; i++)
                {
                    dataGridView21.Columns[i].HeaderText = $"{cdp.Construction_received_all.json["Value"]["Variant_data_string_id"]["title"]["TableOfContentID_" + i]}";
                }
            }
            catch (Exception ex)
            {
                // On any failure, binds whatever table was built before the exception (null if it
                // failed first) and reports the message.
                DataTable dt_t = ls_datasuorce;
                dataGridView21.DataSource = dt_t;
                MessageBox.Show(ex.Message);

            }
            finally
            {
                // Runs on success and failure alike, leaving the grid read-only, with no selection
                // and no language chosen.
                ls_datasuorce = null;
                dataGridView21.HideSelection = false;
                dataGridView21.ClearSelection();
                dataGridView21.ReadOnly = true;
                dataGridView21.llenguatge.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Acts only when cdp exists, the grid is not exporting, and the value differs from the
        /// stored langul. It stores the new value, then rebuilds the table from the same
        /// Variant_data_set node and renames 59 columns and headers from the TableOfContentID
        /// titles.
        /// </summary>
        private void Showchanged(object sender, string value)
        {
            if (cdp != null && !dataGridView21.exports)
            {
                if (value != dataGridView21.langul)
                {
                    dataGridView21.langul = value;
                    DataTable ls_datasuorce0 = Variable.ConvertXML($"{cdp.Construction_received_all.json["Value"]["Variant_data_set"]}");
                    for (int i = 0; i < 59; i++)
                    {
                        ls_datasuorce0.Columns[i].ColumnName = $"{cdp.Construction_received_all.json["Value"]["Variant_data_string_id"]["title"]["TableOfContentID_" + i]}";
                    }
                    dataGridView21.DataSource = ls_datasuorce0;
                    for (int i = 0; i < 59; i++)
                    {
                        dataGridView21.Columns[i].HeaderText = $"{cdp.Construction_received_all.json["Value"]["Variant_data_string_id"]["title"]["TableOfContentID_" + i]}";
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {


        }

        private void CDP_Start_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dataGridView21_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Drops the reference to the loaded data when the form is disposed.
            cdp = null;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.button1 = new Button();
            this.dataGridView21 = new DataGridView2();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView21);
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // dataGridView21
            // 
            this.dataGridView21.Dock = DockStyle.Fill;
            this.dataGridView21.Name = "dataGridView21";
            this.dataGridView21.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView21_CellContentClick);
            // 
            // CDP_Start
            // 
            this.Controls.Add(this.splitContainer1);
            this.Name = "CDP_Start";
            this.Load += new EventHandler(this.CDP_Start_Load);
            this.Paint += new PaintEventHandler(this.CDP_Start_Paint);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// SetDefaultCulture takes a CultureInfo but its body has no statements.
    /// </summary>
    public class CultureInfo_Set
    {
        /// <summary>
        /// 设置默认的CultureInfo
        /// </summary>
        /// <param name="culture"></param>
        public static void SetDefaultCulture(System.Globalization.CultureInfo culture)
        {

        }
    }
}
