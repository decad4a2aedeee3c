/*
 * Reads trouble codes from the controller over CAN through Pub.SendDataToCANAndRecData, decodes
 * them, and shows them in a list view and in the DataTable ls_TroubleData. A read runs from
 * button1_Click to ReadDTC, which rewrites each seven-byte record after the five-byte header in
 * place using GetHexCode. DesTrouble then reads those rewritten bytes back, looks up texts through
 * ADCU_dtcdescribe and GetMcSm, and logs each code through the MdiMain parent. ReadDTC must run on
 * the buffer before DesTrouble, because DesTrouble expects the SPN in record bytes 0 and 1, where
 * ReadDTC puts it. button3_Click clears codes on the device, button4_Click rebuilds the list view
 * columns, and ReadFreeze builds a freeze-frame table from two text files.
 */
using Eol;
using Eol.Public;
using CalveNex;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Eol.ADCU
{
	/// <summary>
	/// Each handler runs from a button on this form, and the state they share is the list view and
	/// ls_TroubleData.
	/// </summary>
	public class ADCUTroubleCode : Form
	{
		public static byte manufactory = 0;

		private string VehicleVIN;

		/// <summary>
		/// Freeze-frame table. ReadFreeze creates a new instance on each call instead of clearing
		/// the old one.
		/// </summary>
		private DataTable lsfzdt;

		/// <summary>
		/// Holds one row per decoded code, filled by DesTrouble with the columns CreateTroubleData
		/// defines. Its rows are emptied at the start of every read and every clear.
		/// </summary>
		private DataTable ls_TroubleData;

		private IContainer components;

		private Panel groupBox1;

		private Button button4;

		private Button button3;

		private Button button1;

		private Button exit;

		private ListView listView1;

		private ColumnHeader SPN;

		private ColumnHeader 状态;

		private ColumnHeader 错误名称;

		private ColumnHeader 优先级;

		private ImageList imageList1;

		private ColumnHeader 警告灯颜色;

		private GroupBox groupBox2;

		private ColumnHeader FMI;

		private ColumnHeader No;

		private ColumnHeader 故障描述;
        private ColumnHeader 维修建议;
		private ColumnHeader lc;

		/// <summary>
		/// CreateTroubleData runs after InitializeComponent so that ls_TroubleData exists before
		/// any button handler clears its rows.
		/// </summary>
		public ADCUTroubleCode()
		{
			InitializeComponent();
			CreateTroubleData();
		}

		/// <summary>
		/// Turns three code bytes into two hex strings by regrouping bits. The first field is byte
		/// 0's bits plus one more bit. The second field is byte 1's eight bits plus three of its
		/// own bits, eleven in all. Byte 2 forms the last field. Only byte 0 values of 0x20 and
		/// above set the extra bits; for smaller values they stay spaces. Worked case for 0x20,
		/// 0x81, 0x05: "010" is 2, "10000001110" is 0x40E and "101" is 5, giving "240E05", split
		/// into "240E" and "05".
		/// </summary>
		private string[] GetHexCode(byte[] dtc)
		{
			byte[] array = new byte[3] { dtc[0], dtc[1], dtc[2] };
			byte b = array[0];
			byte b2 = array[1];
			byte b3 = array[2];
			string text = Convert.ToString(b, 2);
			string text2 = Convert.ToString(b2, 2).PadLeft(8, '0');
			string text3 = Convert.ToString(b3, 2);
			char[] array2 = text.ToCharArray();
			char[] array3 = text2.ToCharArray();
			char[] array4 = text3.ToCharArray();
			char c = ' ';
			char c2 = ' ';
			char c3 = ' ';
			char c4 = ' ';
			// A byte 0 of 0x80 or more gives eight bits. Its top bit goes to c, and bits 0, 1 and
			// 2 of byte 1 go to c2, c3 and c4. Byte 1 is padded to eight bits, so its indexes below
			// name the same bits whatever its value.
			if (array2.Length == 8)
			{
				// For an eight-bit byte 0 the leading digit is always 1, so c is 1. text4 then has
				// nine bits with value 2*b+1, from 257 to 511, written as three hex digits.
				switch (array2[0])
				{
				case '0':
					c = '0';
					break;
				case '1':
					c = '1';
					break;
				}
				switch (array3[7])
				{
				case '0':
					c2 = '0';
					break;
				case '1':
					c2 = '1';
					break;
				}
				switch (array3[6])
				{
				case '0':
					c3 = '0';
					break;
				case '1':
					c3 = '1';
					break;
				}
				switch (array3[5])
				{
				case '0':
					c4 = '0';
					break;
				case '1':
					c4 = '1';
					break;
				}
			}
			else if (array2.Length == 7)
			{
				// With seven bits, byte 0's leading digit is always 1 and becomes c2, and bits 1
				// and 2 of byte 1 become c3 and c4. Example: 0x41 gives text4 "10000010", which is
				// two hex digits, so the four-character split takes in one digit of the eleven-bit
				// field.
				c = '0';
				switch (array2[0])
				{
				case '0':
					c2 = '0';
					break;
				case '1':
					c2 = '1';
					break;
				}
				switch (array3[6])
				{
				case '0':
					c3 = '0';
					break;
				case '1':
					c3 = '1';
					break;
				}
				switch (array3[5])
				{
				case '0':
					c4 = '0';
					break;
				case '1':
					c4 = '1';
					break;
				}
			}
			else if (array2.Length == 6)
			{
				// With six bits, only byte 0's top bit is kept, as "01" plus c, so text4 is always
				// "010", value 2, and the result is exactly six characters. Here c2 is byte 1's
				// top bit, and c3 and c4 are its bits 0 and 1.
				c = '0';
				array2 = new char[2] { '0', array2[0] };
				switch (array3[0])
				{
				case '0':
					c2 = '0';
					break;
				case '1':
					c2 = '1';
					break;
				}
				switch (array3[7])
				{
				case '0':
					c3 = '0';
					break;
				case '1':
					c3 = '1';
					break;
				}
				switch (array3[6])
				{
				case '0':
					c4 = '0';
					break;
				case '1':
					c4 = '1';
					break;
				}
			}
			string text4 = new string(array2) + c;
			string text5 = new string(array3) + c2 + c3 + c4;
			string text6 = new string(array4);
			// text5 holds eleven bits and is always written as three digits. text4's width is a
			// minimum: above 15 the result is longer than six characters and the split into four
			// and two characters moves.
			string text7 = Convert.ToInt32(text4, 2).ToString("X1") + Convert.ToInt32(text5, 2).ToString("X3") + Convert.ToInt32(text6, 2).ToString("X2");
			return new string[2]
			{
				text7.Substring(0, 4),
				text7.Substring(4, 2)
			};
		}

		/// <summary>
		/// A successful ReadDTC fills source and ls_nums; only then is the buffer displayed. The
		/// button is disabled whether or not the read succeeded, and only a successful clear in
		/// button3_Click enables it again.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			ls_TroubleData.Rows.Clear();
			byte[] source = new byte[1500];
			int ls_nums = 0;
			string state = "Active";
			// ReadDTC passes command bytes 0 and 1 as separate arguments besides the array. On
			// success it rewrites source in place for DesTrouble.
			int num = ReadDTC(new byte[5] { 19, 0, 0, 255, 0 }, ref ls_nums, ref source);
			if (num == 1) {

				string zhonge = name.ADCU.ADCUTypename;
				switch (zhonge)
				{
					case "GS43DCT":
						// For this type name, the text taken from the buffer is written over the
						// type's database.txt under the startup folder.
						// ADCU_getmangerdescribeIformation is then called before DesTrouble runs.
						// Other type names go straight to DesTrouble.
						string modifiedContent = CVLI_Structure.ecxfunction.deviceContent(ref source);
						string path = System.Windows.Forms.Application.StartupPath + @"\database\" + zhonge + @"\database.txt";
						using (FileStream fs = File.Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite))
						{
							fs.Seek(0, SeekOrigin.Begin);
							byte[] newdata = System.Text.Encoding.UTF8.GetBytes(modifiedContent);
							fs.Write(newdata, 0, newdata.Length);
							// Writing from offset 0 and then truncating to the new length drops
							// any tail left by a longer earlier file.
							fs.SetLength(newdata.Length);
						}
						ADCU_dtcdescribe.ADCU_getmangerdescribeIformation(name.ADCU.ADCUTypename);
						break;
				}
				DesTrouble(ls_nums, source, state);
			}
			button1.Enabled = false;
		}

		/// <summary>
		/// Sends a three-byte request and decodes everything after the five-byte reply header as
		/// text. A result shorter than 17 characters gets DataSecureClass.GetInternalVIN()
		/// appended. A failed send returns an empty string.
		/// </summary>
		private string GetVinFromVehice()
		{
			byte[] array = new byte[3] { 34, 240, 241 };
			byte[] array2 = new byte[1500];
			Pub.RecvFrame recvFrame = default(Pub.RecvFrame);
			int num = Pub.SendDataToCANAndRecData(array, 0, 3, array2, ref recvFrame, 655350, false);
			string result = "";
			if (num == 1)
			{
				string @string = Pub.str.GetString(array2, 5, array2.Length - 5);
				result = ((@string.Length < 17) ? (@string + DataSecureClass.GetInternalVIN()) : @string);
			}
			return result;
		}

        /// <summary>
        /// Returns 1 when the reply holds codes and 0 otherwise. Both the explicit throws and any
        /// send error end in a message box and a return of 0, so callers never see an exception.
        /// The record count is (dlc - 5) / 7: dlc 19 gives two records, at offsets 5 and 12, and
        /// any remainder is ignored.
        /// </summary>
        private int ReadDTC(byte[] command, ref int ls_nums, ref byte[] dtccode)
        {
            try
			{
				Pub.RecvFrame recvFrame = default(Pub.RecvFrame);
				int num = Pub.SendDataToCANAndRecData(command, command[0], command[1], dtccode, ref recvFrame, 65535, false);
				if (num == 1)
				{
					ls_nums = ((recvFrame.dlc - 5) / 7);
					// A zero first reply byte counts as failure even when the send itself
					// succeeded.
					if (0 != dtccode[0])
					{
						for (int i = 1; i <= ls_nums; i++)
						{
							byte[] array = new byte[7];
							for (int j = 0; j <= 6; j++)
							{
								array[j] = dtccode[7 * (i - 1) + 5 + j];
							}
							byte[] array2 = new byte[3]
							{
								array[1],
								array[2],
								array[3]
							};
							string[] hexCode = GetHexCode(array2);
							// The low seven bits of record byte 3 are the FMI, and the top three
							// bits of byte 5 are the priority. DesTrouble extracts both again the
							// same way, and byte 3 is not overwritten below.
							int num2 = (array[3] & 0x7F);
							int num3 = array[5] >> 5 & 7;
							string text2 = Convert.ToString(num3, 2);
							// The priority's binary digits are appended to the two-character
							// second part.
							hexCode[1] += text2;
							string text3 = hexCode[0];
							string text4 = hexCode[1];
							string text5 = num2.ToString("X2");
							// The byte writes overlap the record being decoded. Byte 5 is
							// overwritten first, but array holds a copy, so reading from it stays
							// correct. The four-digit code goes into two bytes, high first, where
							// DesTrouble reads the SPN.
							int spn = Convert.ToInt32(text3, 16);
							// Worked case: code "240E" is 9230, stored as 0x24 and 0x0E.
							// DesTrouble reads this back as 0x24*256+0x0E = 9230 and shows it in
							// decimal.
							dtccode[7 * (i - 1) + 5] = (byte)(spn >> 8);
							dtccode[7 * (i - 1) + 6] = (byte)spn;
							// Record byte 2 receives the FMI value. DesTrouble reads that byte
							// into num but takes the FMI it shows from byte 3.
							dtccode[7 * (i - 1) + 7] = Convert.ToByte(text5, 16);
						}
                        return 1;
					}
                    throw new Exception("读取DTC失败: recvFrame.dlc 为 0");
				}
                throw new Exception("读取DTC失败: SendDataToCANAndRecData 返回值不为 1");
            }
			catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return 0;
		}

		/// <summary>
		/// Returns 1 when the send reports success, 2 when it reports anything else, and 0 after an
		/// exception, which is shown in a message box. button3_Click treats every value but 1 as
		/// failure.
		/// </summary>
		private int ClearDTC()
		{
            try
            {
                byte[] command = new byte[5] { 20, 12, 0, 255, 0 };
                byte[] dtccode = new byte[1500];
                Pub.RecvFrame recvFrame = default(Pub.RecvFrame);
                int num = Pub.SendDataToCANAndRecData(command, 20, 12, dtccode, ref recvFrame, 655350, false);
                return (num != 1) ? 2 : 1;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return 0;

		}

		/// <summary>
		/// Builds lsfzdt with one row per character of GetDTCFreeze's result. As written that
		/// result is "000000", so there are six rows named 000001 to 000006. Rows are first filled
		/// with placeholder text, then overwritten with the character as both value and status. A
		/// result of exactly "0" leaves a table with columns but no rows.
		/// </summary>
		private void ReadFreeze(int ls_nums, byte[] VCUDTC, byte isold)
		{
            try
            {
                string text = GetDTCFreeze(VCUDTC, isold);
                lsfzdt = new DataTable();
                lsfzdt.Columns.Add("DTCName", typeof(string));
                lsfzdt.Columns.Add("DTC", typeof(string));
                lsfzdt.Columns.Add("DTCValues", typeof(string));
                lsfzdt.Columns.Add("DTCunit", typeof(string));
                lsfzdt.Columns.Add("DTCStatus", typeof(string));
                if (text != "0")
                {
                    int[] array = new int[text.Length];
                    for (int i = 0; i < array.Length; i++)
                    {
                        array[i] = 0;
                    }
                    DataRow[] array2 = new DataRow[text.Length];
                    for (int j = 0; j < array2.Length; j++)
                    {
                        array2[j] = lsfzdt.NewRow();
                    }
                    int num = 1;
                    for (int k = 0; k < text.Length; k++)
                    {
                        array2[k]["DTCName"] = num.ToString().PadLeft(6, '0');
                        array2[k]["DTC"] = "0123456789";
                        array2[k]["DTCValues"] = "0123456789";
                        array2[k]["DTCunit"] = "0123456789";
                        array2[k]["DTCStatus"] = "ppppppppppp";
                        lsfzdt.Rows.Add(array2[k]);
                        num++;
                    }
                    for (int l = 0; l < text.Length; l++)
                    {
                        array[0] = Convert.ToInt32(text[l].ToString());
                        lsfzdt.Rows[l]["DTC"] = "F01-F10";
                        lsfzdt.Rows[l]["DTCValues"] = array[0].ToString().Trim();
                        lsfzdt.Rows[l]["DTCunit"] = "";
                        lsfzdt.Rows[l]["DTCStatus"] = text[l].ToString().Trim();
                    }
                    StreamReader streamReader = null;
                    DataColumn dataColumn = new DataColumn();
                    dataColumn.ColumnName = "故障描述";
                    dataColumn.DataType = typeof(string);
                    lsfzdt.Columns.Add(dataColumn);
                    DataColumn dataColumn2 = new DataColumn();
                    dataColumn2.ColumnName = "报警等级";
                    dataColumn2.DataType = typeof(string);
                    lsfzdt.Columns.Add(dataColumn2);
                    // Each GB2312 line is split on commas. Every row whose status text occurs
                    // anywhere inside field 0 takes field 1 as its description and field 2 as its
                    // level. Because the match is a substring test, a status of "0" matches any
                    // key containing a 0.
                    streamReader = new StreamReader(ADCU_system.publicfuntion.mdfreezecFile, Encoding.GetEncoding("GB2312"));
                    string text2;
                    while ((text2 = streamReader.ReadLine()) != null)
                    {
                        if (text2.Length > 0)
                        {
                            char[] separator = new char[1] { ',' };
                            string[] array3 = text2.Split(separator);
                            if (array3.Length >= 2)
                            {
                                for (int m = 0; m < lsfzdt.Rows.Count; m++)
                                {
                                    if (array3[0].Contains(lsfzdt.Rows[m]["DTCStatus"].ToString().Trim()))
                                    {
                                        lsfzdt.Rows[m]["故障描述"] = array3[1].ToString();
                                        lsfzdt.Rows[m]["报警等级"] = array3[2].ToString();
                                    }
                                }
                            }
                        }
                    }
                    streamReader.Close();
                    // This second file is read after the first, so where both match a row, its
                    // values are the ones kept.
                    streamReader = new StreamReader(ADCU_system.publicfuntion.mdfreezeRFile, Encoding.GetEncoding("GB2312"));
                    while ((text2 = streamReader.ReadLine()) != null)
                    {
                        if (text2.Length > 0)
                        {
                            char[] separator2 = new char[1] { ',' };
                            string[] array4 = text2.Split(separator2);
                            if (array4.Length >= 2)
                            {
                                for (int n = 0; n < lsfzdt.Rows.Count; n++)
                                {
                                    if (array4[0].Contains(lsfzdt.Rows[n]["DTCStatus"].ToString().Trim()))
                                    {
                                        lsfzdt.Rows[n]["故障描述"] = array4[1].ToString();
                                        lsfzdt.Rows[n]["报警等级"] = array4[2].ToString();
                                    }
                                }
                            }
                        }
                    }
                    streamReader.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

		private string GetDTCFreeze(byte[] VCUDTC, byte isold)
		{
			return "000000";
		}

		/// <summary>
		/// Shows ls_nums records that ReadDTC has already rewritten, so bytes 0 and 1 of each hold
		/// the SPN rather than the raw code. For each record it adds a list item and a table row
		/// and writes one log line.
		/// </summary>
		private void DesTrouble(int ls_nums, byte[] ADCUDTC, string state)
		{
			for (int i = 0; i < ls_nums; i++)
			{
				int num = ADCUDTC[i * 7 + 5 + 2];
				string text = (ADCUDTC[i * 7 + 5 + 0] * 256 + ADCUDTC[i * 7 + 5 + 1]).ToString();
				int num2 = ADCUDTC[i * 7 + 5 + 3] & 0x7F;
				int num3 = ADCUDTC[i * 7 + 5 + 5] >> 5 & 7;
                // The lamp is RED when the top bit of record byte 3 is set or byte 4 equals
                // exactly 1, and YELLOW otherwise.
                bool lsbdef =
                (((ADCUDTC[i * 7 + 5 + 3] & 0x80) == 0x80) || ((ADCUDTC[i * 7 + 5 + 4])) == 1);
				string[] array = new string[4] { "", "", "", "" };
				string[] array2 = new string[2];
				// Lookups key on the FMI as two uppercase hex digits and on the SPN in decimal.
				// The list view and the table show the FMI in lowercase, so 0x0A looks up "0A" but
				// displays "0a".
				array[0] =  ADCU_dtcdescribe.ADCU_getdtcstrInformation( num2.ToString("X2"),
				                                                        text.ToString(),
				                                                        "错误名称").ToString().Trim();
				array[1] = state;
				array[2] = num3.ToString();
				array[3] = ADCU_dtcdescribe.ADCU_getdtcstrInformation( num2.ToString("X2"),
				                                                       text.ToString(),
				                                                       "维修建议").ToString().Trim();
				array2[0] = "";
				array2[1] = ((!lsbdef) ? "YELLOW" : "RED");
				string s = "示例厂".ToString().Trim();
				string s2 = array2[1].ToString().Trim();
				string s3 = array[2].ToString().Trim();
				int image;
				// Image 1 needs the lamp word to occur within s and the priority to be exactly
				// "1"; every other case uses image 0.
				if (s.Contains(s2) && (s3 == "1"))
				{
					image = 1;
				}
				else
				{
					image = 0;
				}

				// The seven values fill the first seven designer columns in order, so the repair
				// advice lands under 维修建议.
				ListViewItem listViewItem = new ListViewItem(new string[7]
				{
				  text,
				  array[1],
				  array[0],
				  array[2],
				  array2[1],
				  num2.ToString("x2"),
				  array[3]
				}, image);
				// Invoke moves the add onto the UI thread when DesTrouble runs on another thread.
				// The table row below is added on the calling thread either way.
				if (listView1.InvokeRequired)
				{
					listView1.Invoke((MethodInvoker)delegate
					{
						listView1.Items.Add(listViewItem);
					});
				}
				else
				{
					listView1.Items.Add(listViewItem);
				}
				DataRow dataRow = ls_TroubleData.NewRow();
				dataRow["SPN"] = text;
				dataRow["状态"] = state;
				dataRow["错误名称"] = array[0];
				dataRow["优先级"] = array[2];
				// Column 故障描述 receives the repair-advice text, the same value as the list's
				// seventh column.
				dataRow["故障描述"] = array[3];
				dataRow["警告灯颜色"] = array2[1];
				dataRow["FMI"] = num2.ToString("x2");
				ls_TroubleData.Rows.Add(dataRow);
				string spnfmi = text + "_" + num2.ToString("X2");
				// The key joins the SPN and the uppercase FMI, for example "9230_0A". A "0" in the
				// first slot is GetMcSm's no-match marker.
				string[] mcSm = GetMcSm(new string[1] { spnfmi });
				string ls_mcdis;
				string ls_smdis;
				if (mcSm[0] != "0")
				{
					ls_mcdis = mcSm[0];
					ls_smdis = mcSm[1];
				}
				else
				{
					ls_mcdis = "无MC";
					ls_smdis = "无SM";
				}
				string text2 = "车辆存在整车故障码：" + text + "_" + num2.ToString("X2") + ";现象：" + ls_mcdis + ";SM：" + ls_smdis;
				// The form's MDI parent must be an MdiMain, because the cast result is used
				// directly to write the log.
				MdiMain mdiMain = this.MdiParent as MdiMain;
				mdiMain.bll.insertlog("CAN" + Pub.Canal.ToString(), "通讯协议", text2);
			}
		}

		/// <summary>
		/// Only the first key is used. Quotes in the key and in the type name are doubled before
		/// both are spliced into the query, and only the first returned row is read. With no rows,
		/// the pair is "0" and an empty string.
		/// </summary>
		private string[] GetMcSm(string[] spnfmi)
		{
			SqlDataOperate sqlDataOperate = new SqlDataOperate();
			string[] array = new string[2] { "", "" };
			string spnfmiValue = (spnfmi[0] ?? "").Replace("'", "''");
			string typeValue = (name.ADCU.ADCUTypename ?? "").Replace("'", "''");
			DataSet dataSet = sqlDataOperate.SqlStringToDataSet("SELECT ls_mangerdes,ls_suggestdes FROM dbo.TPT_mangerdescribe where ls_spnfmi = '" + spnfmiValue + "' and Ls_Type= '" + typeValue + "'");
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				array[0] = dataSet.Tables[0].Rows[0].ItemArray[0].ToString();
				array[1] = dataSet.Tables[0].Rows[0].ItemArray[1].ToString();
			}
			else
			{
				array[0] = "0";
				array[1] = "";
			}
			return array;
		}
        
		/// <summary>
		/// Defines the seven columns DesTrouble fills. The constructor calls it once, while
		/// ls_TroubleData is still null.
		/// </summary>
		private void CreateTroubleData()
		{
			if (ls_TroubleData == null)
			{
				ls_TroubleData = new DataTable();
			}
			else
			{
				ls_TroubleData.Clear();
			}
			ls_TroubleData.Columns.Add("SPN", typeof(string));
			ls_TroubleData.Columns.Add("状态", typeof(string));
			ls_TroubleData.Columns.Add("错误名称", typeof(string));
			ls_TroubleData.Columns.Add("优先级", typeof(string));
			ls_TroubleData.Columns.Add("故障描述", typeof(string));
			ls_TroubleData.Columns.Add("警告灯颜色", typeof(string));
			ls_TroubleData.Columns.Add("FMI", typeof(string));
		}

		/// <summary>
		/// Returns the marker text if any byte is 2 or 255, checked in two passes. Otherwise it
		/// returns the bytes decoded through Pub.str, wrapped in double quotes. Example: {0x41,
		/// 0x02} gives the marker, whatever the other bytes are.
		/// </summary>
		public static string ByteToString(byte[] lschar)
		{
			string empty = string.Empty;
			byte[] array = lschar;
			for (int i = 0; i < array.Length; i++)
			{
				byte b = array[i];
				if (2 == b)
				{
					return "数据帧未定义";
				}
			}
			byte[] array2 = lschar;
			for (int j = 0; j < array2.Length; j++)
			{
				byte b2 = array2[j];
				if (255 == b2)
				{
					return "数据帧未定义";
				}
			}
			return '"' + Pub.str.GetString(lschar) + '"';
		}

		private void w_troublecode_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The table rows are emptied before the device is asked to clear, so they are gone even
		/// when clearing fails. The list view items are left as they are.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
            try
            {
                ls_TroubleData.Rows.Clear();
                int num = ClearDTC();
                if (num == 1)
                {
                    MessageBox.Show("故障码清除成功!", "操作提示");
                    button1.Enabled = true;
                }
                else
                {
                    MessageBox.Show("故障码清除失败,请重试或检查故障码清除指令!", "操作提示");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

		/// <summary>
		/// listView1.Clear removes columns as well as items, so the columns are rebuilt and a
		/// heading item with image 2 becomes the first row. The tested text is a fixed string that
		/// contains what it is tested for, so the seven-column branch runs, whose last column is
		/// no.; DesTrouble's seventh value, the repair advice, then appears under it.
		/// ls_TroubleData is not touched.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
            try
            {
                listView1.Clear();
                string text = "示例厂".ToString();
                if (text != null)
                {
                    if(text.Contains("示例厂"))
                    {
                        ListViewItem listViewItem = new ListViewItem(new string[7]
                        {
                        "SPN",
                        "状态",
                        "错误名称",
                        "优先级",
                        "警告灯颜色",
                        "FMI",
                        "no."
                        }, 2);
                        listView1.Columns.Clear();
                        listView1.Columns.Add("SPN", 150);
                        listView1.Columns.Add("状态", 120);
                        listView1.Columns.Add("错误名称", 200);
                        listView1.Columns.Add("优先级", 150);
                        listView1.Columns.Add("警告灯颜色", 180);
                        listView1.Columns.Add("FMI", 180);
                        listView1.Columns.Add("no.", 180);
                        listView1.SmallImageList = imageList1;
                        listView1.Items.Add(listViewItem);
                    }
                }
                else
                {
                    ListViewItem listViewItem = new ListViewItem(new string[6]
                    {
                    "SPN",
                    "状态",
                    "错误名称",
                    "优先级",
                    "警告灯颜色",
                    "FMI"
                    }, 2);
                    listView1.Columns.Clear();
                    listView1.Columns.Add("SPN", 150);
                    listView1.Columns.Add("状态", 120);
                    listView1.Columns.Add("错误名称", 200);
                    listView1.Columns.Add("优先级", 150);
                    listView1.Columns.Add("警告灯颜色", 180);
                    listView1.Columns.Add("FMI", 180);
                    listView1.Columns.Add("维修建议", 480);
                    listView1.SmallImageList = imageList1;
                    listView1.Items.Add(listViewItem);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

		private void exit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docks a 60-pixel button panel at the bottom and lets the list view fill the group box
		/// above it. Of the ten columns, the first seven match DesTrouble's value order. The image
		/// list is loaded from the form's resources, and DesTrouble and button4_Click pick its
		/// images by index.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ADCUTroubleCode));
			groupBox1 = new Panel();
			button4 = new Button();
			button3 = new Button();
			button1 = new Button();
			exit = new Button();
			groupBox2 = new GroupBox();
			listView1 = new ListView();
			SPN = new ColumnHeader();
			状态 = new ColumnHeader();
			错误名称 = new ColumnHeader();
			优先级 = new ColumnHeader();
			警告灯颜色 = new ColumnHeader();
			FMI = new ColumnHeader();
			维修建议 = new ColumnHeader();
			故障描述 = new ColumnHeader();
			No = new ColumnHeader();
			lc = new ColumnHeader();
			imageList1 = new ImageList(components);
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			SuspendLayout();

			groupBox1.Controls.Add(button1);
			groupBox1.Controls.Add(button3);
			groupBox1.Controls.Add(button4);
			groupBox1.Controls.Add(exit);
			groupBox1.Dock = DockStyle.Bottom;
			groupBox1.Location = new Point(0, 500);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(1000, 60);
			groupBox1.TabIndex = 0;

			button1.Location = new Point(20, 12);
			button1.Name = "button1";
			button1.Size = new Size(120, 36);
			button1.TabIndex = 0;
			button1.Text = "读取故障码";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(button1_Click);

			button3.Location = new Point(160, 12);
			button3.Name = "button3";
			button3.Size = new Size(120, 36);
			button3.TabIndex = 1;
			button3.Text = "清除故障码";
			button3.UseVisualStyleBackColor = true;
			button3.Click += new EventHandler(button3_Click);

			button4.Location = new Point(300, 12);
			button4.Name = "button4";
			button4.Size = new Size(120, 36);
			button4.TabIndex = 2;
			button4.Text = "清空列表";
			button4.UseVisualStyleBackColor = true;
			button4.Click += new EventHandler(button4_Click);

			exit.Location = new Point(440, 12);
			exit.Name = "exit";
			exit.Size = new Size(120, 36);
			exit.TabIndex = 3;
			exit.Text = "退出";
			exit.UseVisualStyleBackColor = true;
			exit.Click += new EventHandler(exit_Click);

			groupBox2.Controls.Add(listView1);
			groupBox2.Dock = DockStyle.Fill;
			groupBox2.Location = new Point(0, 0);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(1000, 500);
			groupBox2.TabIndex = 1;
			groupBox2.TabStop = false;
			groupBox2.Text = "故障码";

			listView1.Columns.AddRange(new ColumnHeader[10] { SPN, 状态, 错误名称, 优先级, 警告灯颜色, FMI, 维修建议, 故障描述, No, lc });
			listView1.Dock = DockStyle.Fill;
			listView1.FullRowSelect = true;
			listView1.GridLines = true;
			listView1.Location = new Point(3, 17);
			listView1.Name = "listView1";
			listView1.Size = new Size(994, 480);
			listView1.SmallImageList = imageList1;
			listView1.TabIndex = 0;
			listView1.UseCompatibleStateImageBehavior = false;
			listView1.View = View.Details;

			SPN.Text = "SPN";
			SPN.Width = 150;
			状态.Text = "状态";
			状态.Width = 120;
			错误名称.Text = "错误名称";
			错误名称.Width = 200;
			优先级.Text = "优先级";
			优先级.Width = 150;
			警告灯颜色.Text = "警告灯颜色";
			警告灯颜色.Width = 180;
			FMI.Text = "FMI";
			FMI.Width = 180;
			维修建议.Text = "维修建议";
			维修建议.Width = 480;
			故障描述.Text = "故障描述";
			故障描述.Width = 200;
			No.Text = "no.";
			No.Width = 80;
			lc.Text = "";
			lc.Width = 80;

			imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			imageList1.TransparentColor = Color.Transparent;

			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1000, 560);
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Name = "ADCUTroubleCode";
			Text = "故障码";
			Load += new EventHandler(w_troublecode_Load);
			groupBox1.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
