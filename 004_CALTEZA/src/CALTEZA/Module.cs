/*
 * Turns raw diagnostic reply bytes into readable fault codes, freeze-frame values and data-flow
 * values, using XML tables read from the application directory when a Module is built. The two
 * Convert_Dtc overloads cut the reply into fixed-size records, pull bit fields from each record
 * and look up text in a table chosen by a version or edition string. For data flow,
 * Convert_DataFlow first has ecuAddressToXmlAddress fill the shared fields DID, addressAvailable
 * and dataValue. For each address, GetDetail then loads the matching entry into data_DataFlow and
 * sets Datatype and method, which Sign, ConvertFunction and PracticeNumber read, so GetDetail must
 * run first for each item. The public methods report the outcome as an int, and the success code
 * is 0 in some methods and 1 in others.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace CALTEZA
{
    public class Module
    {

        /// <summary>
        /// Fields of the data-flow entry being converted; recreated by Convert_DataFlow and
        /// overwritten by GetDetail for each address.
        /// </summary>
        private DataFlow data_DataFlow;
        /// <summary>
        /// Same length and order as addressAvailable; each entry holds the hex digits taken from
        /// the reply for one requested item.
        /// </summary>
        private string[] dataValue;//dataflow响应数据
        /// <summary>
        /// Four-hex-digit keys that GetDataFlowXml compares with characters 4 to 7 of an entry's
        /// address text.
        /// </summary>
        private string[] addressAvailable;//dataflow XML中地址数组
        /// <summary>
        /// Root strtDTC; which child table is searched depends on the version or edition string.
        /// </summary>
        private XmlDocument dtcXml = new XmlDocument();
        /// <summary>
        /// Root egc4dtc, with one child table per edition family, picked in getXmlNode_EGC4.
        /// </summary>
        private XmlDocument dtcEGC4 = new XmlDocument();
        private XmlDataDocument dtcEDC7 = new XmlDataDocument();
       
        /// <summary>
        /// Data-flow tables (root WEOL), loaded with the DTC tables.
        /// </summary>
        private XmlDataDocument dataFlowXml = new XmlDataDocument();
        /// <summary>
        /// Whitespace-separated words of the entry's datatype; the first word decides between a
        /// single value and a curve.
        /// </summary>
        private string[] Datatype = new string[] { };
        /// <summary>
        /// Whitespace-separated words of the conversion method, read in groups of seven by
        /// ConvertFunction.
        /// </summary>
        private string[] method = new string[] { };
        /// <summary>
        /// One row per address record, holding its raw bytes; 100 rows, so a request with more
        /// records runs past the array and ends in Convert_DataFlow's catch.
        /// </summary>
        private byte[,] DID = new byte[100, 6];
        /// <summary>
        /// Number of curve points, read from the first two reply bytes by PracticeNumber.
        /// </summary>
        private int curve_num = 0;
        /// <summary>
        /// Byte size worked out by GetDetail from the datatype words via SwordType.
        /// </summary>
        private int data_length = 0;

        /// <summary>
        /// Each instance loads its own copy of all four tables, so every construction reads the
        /// four files again.
        /// </summary>
        public Module() //加载DtcXml
        {
            // The three DTC tables and the data-flow tables are loaded from the application
            // directory on construction. A missing or malformed file throws here.
            dtcXml.Load(AppDomain.CurrentDomain.BaseDirectory + "\\EDC17dtc.xml");
            dtcEGC4.Load(AppDomain.CurrentDomain.BaseDirectory + "\\EGC4\\NEWEGC4dtcPID.xml");
            dtcEDC7.Load(AppDomain.CurrentDomain.BaseDirectory + "\\dtc.xml");
            dataFlowXml.Load(AppDomain.CurrentDomain.BaseDirectory + "\\dataflow.xml");
        }

        #region convert function

        /// <summary>
        /// Decodes 4-byte records; returns 0 on success and 1 if any step throws, by which point
        /// the caller's reference already points at the new array.
        /// </summary>
        public int Convert_Dtc(byte[] data, ref DtcCode[] data_DtcCode, string version)
        {
            try
            {
                // Integer division drops trailing bytes, so 10 bytes give 2 records; the third
                // byte of each record is never read.
                int recordCount = data.Length / 4;
                data_DtcCode = new DtcCode[recordCount];
                string hexstr1 = null;
                string hexstr2 = null;
                string hexstr4 = null;
                // i stays 3 here, so both switches take their case 3 branch: dtc_string is the low
                // 14 bits and the lookup goes through the version-based getXmlNode.
                int i = 3;
                for (int k = 0; k < recordCount; k++)
                {
                    int j = k * 4;
                    // The first two bytes as four hex digits, high byte first: bytes 0x12 0x34
                    // give "1234", which parses to 0x1234.
                    hexstr1 = Convert.ToString(data[j], 16).PadLeft(2, '0') + Convert.ToString(data[j + 1], 16).PadLeft(2, '0');
                    hexstr2 = Convert.ToString(data[j], 16).PadLeft(2, '0') + Convert.ToString(data[j + 1], 16).PadLeft(2, '0');
                    hexstr4 = Convert.ToString(data[j + 3], 16).PadLeft(2, '0');
                    int int1 = Convert.ToInt32(hexstr1, 16);
                    data_DtcCode[k].dtccode = hexstr2.PadLeft(4, '0');
                    // Low nibble as four binary digits: 0x1234 & 0xF is 4, giving "0100".
                    int int_faulttype = int1 & 0x000f;
                    data_DtcCode[k].faulttype_string = Convert.ToString(int_faulttype, 2).PadLeft(4, '0');
                    int int_dtc = 0;
                    switch (i)
                    {
                        case 3:
                            // Low 14 bits: 0x1234 & 0x3FFF is 0x1234, giving "1234".
                            int_dtc = int1 & 0x3fff;
                            data_DtcCode[k].dtc_string = Convert.ToString(int_dtc, 16).PadLeft(4, '0');
                            break;
                        case 2:
                            int_dtc = int1 & 0x3fff;
                            data_DtcCode[k].dtc_string = Convert.ToString(int_dtc, 16).PadLeft(4, '0');
                            break;
                        case 1:
                            // Bits 4 to 13 shifted down: 0x1234 gives 0x1230 >> 4 = 0x123, so
                            // "0123".
                            int_dtc = int1 & 0x3ff0;
                            data_DtcCode[k].dtc_string = Convert.ToString(int_dtc >> 4, 16).PadLeft(4, '0');
                            break;
                    }
                    // Bit 14 becomes "0000" or "0001"; bit 15 is handled the same way below.
                    int int_reserve = int1 & 0x4000;
                    data_DtcCode[k].sporadicflag_string = Convert.ToString(int_reserve >> 14, 16).PadLeft(4, '0');
                    int int_historic = int1 & 0x8000;
                    data_DtcCode[k].ongoingflag_string = Convert.ToString(int_historic >> 15, 16).PadLeft(4, '0');
                    int int3 = Convert.ToInt32(hexstr4,16);
                    // Bits 2 and 3 of the fourth byte: 0x04 or 0x0C give 1 or 3 (current), 0x08
                    // gives 2 (historic), and anything else leaves the text empty.
                    int int4 = (int3 & (1 << 2 | 1 << 3)) >> 2;
                    if (int4 == 1 || int4 == 3)
                    {
                        data_DtcCode[k].data_DtcStatus.DtcStorageState_string = "当前故障";
                    }
                    else if (int4 == 2)
                    {
                        data_DtcCode[k].data_DtcStatus.DtcStorageState_string = "历史故障";
                    }
                    else
                    {
                        data_DtcCode[k].data_DtcStatus.DtcStorageState_string = "";
                    }
                    XmlNode xn;
                    switch (i)
                    {
                        case 3:
                            // Any version other than 732, 420 or 500 leaves the table null inside
                            // getXmlNode; the exception that follows ends in the catch, so this
                            // overload returns 1.
                            xn = getXmlNode(data_DtcCode[k].dtc_string, version);
                            if (xn == null)//如果没找到对应的故障码
                            {
                                data_DtcCode[k].data = "未知错误";
                                data_DtcCode[k].service = "";
                            }
                            else
                            {
                                // Child 2 of the matched record is the description and child 3 the
                                // service text.
                                data_DtcCode[k].data = xn.ChildNodes[2].InnerText;
                                data_DtcCode[k].service = xn.ChildNodes[3].InnerText;
                            }
                            break;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                return 1;
            }

        }//将后面4位转化为可读故障码


        /// <summary>
        /// Decodes 3-byte records; the first two bytes are read as in the 4-byte overload, and the
        /// third is a status byte. Returns 1 on success and 0 on any exception.
        /// </summary>
        public int Convert_Dtc(byte[] data, string information_edition, ref DtcCode[] data_DtcCode)
        {
            try
            {
                int recordCount = data.Length / 3;
                data_DtcCode = new DtcCode[recordCount];
                string hexstr1 = null;
                string hexstr2 = null;
                string hexstr3 = null;
                for (int i = 0; i < recordCount; i++)
                {
                    int j = i * 3;
                    hexstr1 = Convert.ToString(data[j], 16).PadLeft(2, '0') + Convert.ToString(data[j + 1], 16).PadLeft(2, '0');
                    hexstr2 = Convert.ToString(data[j], 16).PadLeft(2, '0') + Convert.ToString(data[j + 1], 16).PadLeft(2, '0');
                    hexstr3 = Convert.ToString(data[j + 2], 16).PadLeft(2, '0');
                    int int1 = Convert.ToInt32(hexstr1, 16);
                    data_DtcCode[i].dtccode = hexstr2.PadLeft(4, '0');
                    int int_faulttype = int1 & 0x000f;
                    data_DtcCode[i].faulttype_string = Convert.ToString(int_faulttype, 2).PadLeft(4, '0');
                    // Always uses bits 4 to 13: 0x1234 gives "0123".
                    int int_dtc = int1 & 0x3ff0;
                    data_DtcCode[i].dtc_string = Convert.ToString(int_dtc >>4, 16).PadLeft(4, '0');
                    int int_reserve = int1 & 0x4000;
                    data_DtcCode[i].sporadicflag_string = Convert.ToString(int_reserve >> 14, 16).PadLeft(4, '0');
                    int int_historic = int1 & 0x8000;
                    data_DtcCode[i].ongoingflag_string = Convert.ToString(int_historic >> 15, 16).PadLeft(4, '0');
                    // Status byte layout: bits 0 to 3 are the symptom, bit 4 readiness, bits 5 and
                    // 6 storage state, and bit 7 the lamp. For 0x65 these are "0101" (not a named
                    // symptom), "0" (test completed), "11" (current fault) and "0".
                    int int2 = Convert.ToInt32(hexstr3, 16);
                    int int_faultsymptom = int2 & 0x000f;
                    data_DtcCode[i].data_DtcStatus.DtcFaultSymptom_string = translateDtcFaultSynptom(Convert.ToString(int_faultsymptom, 2).PadLeft(4,'0'));
                    int int_readlnessflag = int2 & 0x0010;
                    // Readiness and lamp are passed as a single binary digit with no padding,
                    // which matches the "0" cases of their translators.
                    data_DtcCode[i].data_DtcStatus.DtcReadlnessFlag_string = translateDtcReadlnessFlag(Convert.ToString(int_readlnessflag >> 4, 2));
                    int int_storagestate = int2 & 0x0060;
                    data_DtcCode[i].data_DtcStatus.DtcStorageState_string = translateDtcStorageState(Convert.ToString(int_storagestate >> 5, 2).PadLeft(2, '0'));
                    int int_warninglampcalibrationstatus = int2 & 0x0080;
                    data_DtcCode[i].data_DtcStatus.DtcWarningLampCalibrationStatus_string = translateDtcWarningLampCalibrationStatus(Convert.ToString(int_warninglampcalibrationstatus >> 7, 2));

                    // Evaluated for every record but depends only on the edition, so all records
                    // use the same table; kind 0 does no lookup and leaves the text fields unset.
                    int tint = editionJudge(information_edition);
                    XmlNode xn;
                    switch (tint)
                    {
                        case 1:
                            xn = getXmlNode(data_DtcCode[i].dtc_string);
                            if (xn == null)//如果没找到对应的故障码
                            {
                                data_DtcCode[i].data = "未知错误";
                                    
                            }
                            else
                            {
                                // Children 2 to 7 of the matched record give description, service,
                                // reason, result and the two method texts.
                                data_DtcCode[i].data = xn.ChildNodes[2].InnerText;
                                data_DtcCode[i].reason = xn.ChildNodes[4].InnerText;
                                data_DtcCode[i].result = xn.ChildNodes[5].InnerText;
                                data_DtcCode[i].method = xn.ChildNodes[6].InnerText;
                                data_DtcCode[i].method1 = xn.ChildNodes[7].InnerText;
                                data_DtcCode[i].service = xn.ChildNodes[3].InnerText;
                            }
                            break;
                        case 2:
                            xn = getXmlNode_EDC7(data_DtcCode[i].dtc_string);
                            if (xn == null)//如果没找到对应的故障码
                            {
                                data_DtcCode[i].data = "未知错误";
                            }
                            else
                            {
                                // Only the description is read from the EDC7 table; the other
                                // fields get fixed text.
                                data_DtcCode[i].data = xn.ChildNodes[2].InnerText;
                                data_DtcCode[i].reason = " ";
                                data_DtcCode[i].result = " ";
                                data_DtcCode[i].method = " ";
                                data_DtcCode[i].method1 = " ";
                                data_DtcCode[i].service = "国三暂不支持";
                            }
                            break;
                        case 3:
                            xn = getXmlNode_EGC4(data_DtcCode[i].dtc_string, information_edition);
                            if (xn == null)//如果没找到对应的故障码
                            {
                                data_DtcCode[i].data = "未知错误";
                            }
                            else
                            {
                                // The EGC4 table gives description, reason, result and one method,
                                // from children 2, 4, 5 and 6.
                                data_DtcCode[i].data = xn.ChildNodes[2].InnerText;
                                data_DtcCode[i].reason = xn.ChildNodes[4].InnerText;
                                data_DtcCode[i].result = xn.ChildNodes[5].InnerText;
                                data_DtcCode[i].method = xn.ChildNodes[6].InnerText;
                                data_DtcCode[i].method1 = "";
                                data_DtcCode[i].service = "暂不支持";
                            }
                            break;
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }//将后面3位转化为可读故障码


        /// <summary>
        /// Each content entry describes one field in reply order: its length in bytes and six
        /// coefficients. Fields are read back to back from data. Returns 1 on success and 0 on any
        /// exception, such as a reply shorter than the summed lengths.
        /// </summary>
        public int Convert_FreezeFrame(byte[] data, ref FreezeFrame[] FF_test, value_content[] content)
        {
            try
            {
                List<String> data_list = new List<String>();
                for (int i = 0; i < data.Length; i++)
                {
                    data_list.Add(Convert.ToString(data[i], 16).PadLeft(2, '0'));
                }
                FF_test=new FreezeFrame [content.Length];
                // Running end offset: after adding field i's length it points just past that
                // field, so the field spans star - length up to star.
                int star=0;
                for (int i = 0; i < content.Length; i++)
                {
                    FF_test[i].EnglishName = content[i].name;
                    FF_test[i].Name = content[i].c_name;
                    FF_test[i].Unit = content[i].unit;
                    FF_test[i].coffii = content[i].coff;
                    FF_test[i].length = content[i].length;
                    star += FF_test[i].length;
                    double value, hexValue;
                    string temp = null;
                    for (int k = 0; k < FF_test[i].length; k++)
                    {
                        // Each byte is appended as two hex digits and the result is parsed as hex,
                        // most significant byte first. Bytes are taken from the window of length
                        // bytes that ends at star.
                        temp += data_list[star - FF_test[i].length + k];
                    }
                    // Parsed as a signed 32-bit value, so a 4-byte field with the top bit set
                    // reads negative, and more than four bytes overflows into the catch.
                    hexValue = Convert.ToInt32(temp, 16);
                    double a = FF_test[i].coffii[0];
                    double b = FF_test[i].coffii[1];
                    double c = FF_test[i].coffii[2];
                    double dd = FF_test[i].coffii[3];
                    double ee = FF_test[i].coffii[4];
                    double ff = FF_test[i].coffii[5];
                    // With a and d zero the value is (f*raw - c)/b: coefficients 0,4,0,0,0,1 and
                    // raw 100 give 25.
                    if (a == 0 && dd == 0)
                    {
                        value = (ff * hexValue - c) / b;
                    }
                    else
                    {
                        // Otherwise the value is the plus-sign root v of raw = (a v² + b v + c)/(d
                        // v² + e v + f), which is (a - d*raw)v² + (b - e*raw)v + (c - f*raw) = 0
                        // after rearranging.
                        value = (ee * hexValue - b + Math.Sqrt((b - ee * hexValue) * (b - ee * hexValue) - 4 * (a - dd * hexValue) * (c - ff * hexValue))) / (2 * (a - dd * hexValue));
                    }
                    FF_test[i].Data = Convert.ToString(value);
                }
                return 1;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Decodes a fixed ten-field freeze frame whose names, byte counts and scaling are built
        /// into the method, choosing a layout from editionJudge. Kinds 0 and 3 leave FF_test as
        /// passed in and still return 1.
        /// </summary>
        public int Convert_FreezeFrame_dead(byte[] data, string information_edition, ref FreezeFrame[] FF_test)
        {
            try
            {
                List<String> data_list = new List<String>();
                for (int i = 0; i < data.Length; i++)
                {
                    data_list.Add(Convert.ToString(data[i], 16).PadLeft(2, '0'));
                }
                int kind = editionJudge(information_edition);
                string[] AD7 = new string[] { "负荷率", "水温", "进气压力", "转速", "车速", "燃油压力", "环境空气压力", "电瓶电压", "进气温度", "踏板" };
                string[] EDC7 = new string[] { "转速", "踏板", "进气压力", "轨压", "车速", "水温", "喷油量", "进气温度", "大气压力", "机油温度" };
                string[] EGC4 = new string[] { "CoETS_rTrq", "CEngDsT_tSens", "Air_pSensPIntkVUs", "Epm_nEng", "VehV_vSens", "RailP_pLin", "EnvP_pSens", "BattU_uSens", "EnvT_tSens", "APP_uRaw1unLim" };
                string[] Eng_Ad7 = new string[] {"Eng_nAvrg", "APPCD_rApp1Unflt", "BPSCD_plin", "RailCD_pLin", "VSSCD_v", "CTSCD_tClnt", "InjCtl_qCurr", "IATSCD_tAir", "APSCD_pVal", "OTSCD_tEngOil" };
                string[] AD7unit = new string[] { "%", "deg C", "hPa", "rpm", "km/h", "kPa", "hPa", "V", " C", "%" };
                string[] EDC7unit = new string[] { "rpm", "%", "kpa", "hPa", "km/h", "deg C", "mg/cyc", " C", "hPa", "deg C" };
                // Byte counts per field for the two layouts, indexed like the name arrays.
                int[] EGC4num = new int[] { 2, 1, 1, 2, 1, 2, 1, 2, 1, 1 };
                int[] EDC7num = new int[] { 2, 1, 1, 2, 1, 1, 1, 1, 1, 1 };
                // Layout 1 scales as EGC4val * raw + EDC7val; layout 2 as EDC7val_E * raw +
                // EDC7val_P.
                double[] EGC4val = new double[] { 0, 1, 1, 0.25, 1, 3, 1, 0.001, 1, 0 };
                double[] EDC7val = new double[] { 0, -40, 0, 0, 0, 0, 0, 0, 40, 0 };
                double[] EDC7val_E = new double[] { 0.25, 0, 1, 100, 1, 1, 0.02, 1, 1, 0.1 };
                double[] EDC7val_P = new double[] { 0, 0, 0, 0, 0, -40, 0, 40, 0, -273.14 };
                switch (kind)
                {
                    case 1:
                        FF_test = new FreezeFrame[EGC4.Length];
                        for (int i = 0; i < 10; i++)
                        {
                            FF_test[i].EnglishName = EGC4[i];
                            FF_test[i].Name = AD7[i];
                            FF_test[i].Unit = AD7unit[i];
                            // The condition reads EGC4num[k], which is 2 at k = 0 and 1 at k = 1,
                            // so the body runs once per field.
                            for (int k = 0; k < EGC4num[k]; k++)
                            {
                                // In layout 1, field i starts at 2 plus, for each earlier field, 2
                                // bytes plus that field's length. For i = 3 this is 2 + 4 + 3 + 3
                                // = 12, so it reads bytes 12 and 13.
                                int count = 2;
                                for (int j = 0; j < i; j++)
                                {
                                    count += 2 + EGC4num[j];
                                }
                                string temp = null;
                                for (int m = 0; m < EGC4num[i]; m++)
                                {
                                    temp += data_list[count + m];
                                }
                                // Each byte is appended as two hex digits and the result is parsed
                                // as hex, most significant byte first. The value is gain times raw
                                // plus offset.
                                FF_test[i].Data = Convert.ToString(EGC4val[i] * Convert.ToUInt32(temp, 16) + EDC7val[i]);
                            }
                        }
                        break;
                    case 2:
                        FF_test = new FreezeFrame[10];
                        for (int i = 0; i < 10; i++)
                        {
                            FF_test[i].EnglishName = Eng_Ad7[i];
                            FF_test[i].Name = EDC7[i];
                            FF_test[i].Unit = EDC7unit[i];
                            for (int k = 0; k < EDC7num[k]; k++)
                            {
                                // In layout 2 there are no gap bytes: field i starts at 1 plus the
                                // summed lengths of earlier fields, so field 3 reads bytes 5 and
                                // 6.
                                int count = 0;
                                for (int j = 0; j < i; j++)
                                {
                                    count += EDC7num[j];
                                }
                                string temp = null;
                                for (int m = 0; m < EDC7num[i]; m++)
                                {
                                    temp += data_list[count + 1 + m];

                                }
                                // Field 0 with raw 0x0C80 gives 0.25 * 3200 = 800; field 5 with
                                // raw 0x5A (90) gives 90 - 40 = 50.
                                FF_test[i].Data = Convert.ToString(EDC7val_E[i] * Convert.ToUInt32(temp, 16) + EDC7val_P[i]);
                            }
                        }
                        break;
                    case 0:
                        break;
                }
                return 1;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Returns 0 on success and 1 on any exception. valueShow is replaced with one entry per
        /// address record, and ultima_data is replaced whenever a curve entry is met.
        /// </summary>
        public int Convert_DataFlow(byte[] data, byte[] ecuAddress,string information_edition,ref Value[] valueShow,ref string[,] ultima_data)
        {
            try
            {
                data_DataFlow = new DataFlow();
                
                // Must run first, because it sizes valueShow and fills addressAvailable and
                // dataValue, which the loop indexes in step.
                ecuAddressToXmlAddress(data, ecuAddress,information_edition, ref valueShow);
                for (int i = 0; i < addressAvailable.Length; i++)
                {
                    // Sets data_DataFlow, Datatype and method for this address; Sign and the
                    // converters below read only these fields.
                    GetDetail(addressAvailable[i], information_edition);
                    // 1 converts this item's own hex with the first method group; 2 decodes the
                    // whole reply as a curve; MAP and unknown types return 0 and leave the entry
                    // untouched.
                    switch (Sign())
                    {
                        case 1:
                            string[] converted_data = ConvertFunction(dataValue[i]);
                            valueShow[i].data = converted_data[0];
                            valueShow[i].unit = data_DataFlow.unit;
                            valueShow[i].name = data_DataFlow.name;
                            break;
                        case 2:
                            PracticeNumber(data, ref ultima_data);
                            break;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                return 1;
            }
        }//将报文返回为可读dataflow信息

        #endregion

        #region support function

        /// <summary>
        /// Reads ecuAddress as a single 4-byte record when it is exactly 4 bytes long, and as
        /// 6-byte records otherwise, so 8 bytes give one 6-byte record with 2 bytes left over.
        /// </summary>
        private void ecuAddressToXmlAddress(byte[] data,byte[] ecuAddress,string information_editon,ref Value[] valueShow)
        {
            if (ecuAddress.Length != 4)
            {
                int addressCount = ecuAddress.Length / 6;
                valueShow = new Value[addressCount];
                System.Collections.ArrayList list1 = new System.Collections.ArrayList();
                string hexstrtemp = null;
                // The reply becomes one lowercase hex string, two digits per byte, so byte
                // positions map to character positions times two.
                for (int j = 0; j < data.Length; j++)
                {
                    list1.Add(Convert.ToString(data[j], 16).PadLeft(2, '0'));
                }
                for (int j = 0; j < list1.Count; j++)
                {
                    hexstrtemp += list1[j];
                }
                addressAvailable = new string[addressCount];
                dataValue = new string[addressCount];
                for (int j = 0; j < addressCount; j++)
                {
                    DID[j, 0] = ecuAddress[6 * j];
                    DID[j, 1] = ecuAddress[6 * j + 1];
                    DID[j, 2] = ecuAddress[6 * j + 2];
                    DID[j, 3] = ecuAddress[6 * j + 3];
                    DID[j, 4] = ecuAddress[6 * j + 4];
                    DID[j, 5] = ecuAddress[6 * j + 5];
                    // In a 6-byte record, byte 1 is the 1-based start in the reply and byte 2 the
                    // length in bytes. A start of 0 gives a negative index and throws.
                    int start = Convert.ToInt32(DID[j, 1]);
                    int length = Convert.ToInt32(DID[j, 2]);
                    // With reply 62 f1 90 0c 80, start 3 and length 2 select "900c", which the
                    // swap below turns into "0c90", read as 0x0C90 = 3216.
                    string tt = hexstrtemp.Substring((start - 1) * 2, length * 2);

                    if (length == 2)//高低字节装换
                    {
                        // Only 2-byte values are swapped from low-byte-first to high-byte-first;
                        // other lengths keep reply order.
                        dataValue[j] = tt.Substring(2, 2) + tt.Substring(0, 2);
                    }
                    else dataValue[j] = tt;
                }
                for (int j = 0; j < addressCount; j++)
                {
                    // Key from bytes 4 and 5: 0x12 and 0x05 give "1205".
                    addressAvailable[j] = Convert.ToString(DID[j, 4], 16).PadLeft(2, '0') + Convert.ToString(DID[j, 5], 16).PadLeft(2, '0');
                }
            }
            else
            {
                int addressCount = ecuAddress.Length / 4;
                valueShow = new Value[addressCount];
                dataValue = new string[addressCount];
                addressAvailable = new string[addressCount];
                for (int j = 0; j < addressCount; j++)
                {
                    DID[j, 0] = ecuAddress[4 * j];
                    DID[j, 1] = ecuAddress[4 * j + 1];
                    DID[j, 2] = ecuAddress[4 * j + 2];
                    DID[j, 3] = ecuAddress[4 * j + 3];
                    // The 4-byte record names no start or length, so its value is the whole
                    // reply, in the received order.
                    dataValue[j] = BitConverter.ToString(data).Replace("-", "");
                    // Key from bytes 1 and 2 of the 4-byte record.
                    addressAvailable[j] = Convert.ToString(DID[j, 1], 16).PadLeft(2, '0') + Convert.ToString(DID[j, 2], 16).PadLeft(2, '0');
                }
            }
        }//将报文要读取的dataflow地址栏写入数组，若workshop是发送DID，则是处理流程
        /// <summary>
        /// Reads children 0 and 2 to 8 of the matched entry by position, so entries need at least
        /// nine children.
        /// </summary>
        private void GetDetail(string address,string information_edition)
        {
            XmlNode xn = GetDataFlowXml(address, information_edition);
            data_DataFlow.name = xn.ChildNodes[0].InnerText.ToString();
            data_DataFlow.address = xn.ChildNodes[2].InnerText.ToString();
            data_DataFlow.record_layout = xn.ChildNodes[3].InnerText.ToString();
            data_DataFlow.convert_method = xn.ChildNodes[4].InnerText.ToString();
            data_DataFlow.length = xn.ChildNodes[5].InnerText.ToString();
            data_DataFlow.datalength = xn.ChildNodes[6].InnerText.ToString();
            data_DataFlow.datatype = xn.ChildNodes[7].InnerText.ToString();
            data_DataFlow.unit = xn.ChildNodes[8].InnerText.ToString();
            // length is parsed as decimal here and used as the point count for CURVE and MAP
            // sizes.
            int tempnum = Convert.ToInt16(data_DataFlow.length);
            // An empty separator array splits on whitespace.
            Datatype = data_DataFlow.datatype.Split(new char[0]);

            // CURVE and MAP need at least four words. For "CURVE UBYTE SWORD SWORD" with length 8,
            // the size is 1 + (2 + 2) * 8 = 33.
            if (Datatype[0] == "CURVE" || Datatype[0] == "MAP")
            {
                int sts = SwordType(Datatype[1]);
                int sts1 = SwordType(Datatype[2]);
                int sts2 = SwordType(Datatype[3]);
                data_length = sts + (sts1 + sts2) * tempnum;

            }
            else
            {
                data_length = SwordType(Datatype[0]);
            }
            method = data_DataFlow.convert_method.Split(new char[0]);

        }//将Dataflow详细信息取出并按空白分开存为数组method，length是16进制dataflow位数，datalength是十进制返回报文数据位数
        /// <summary>
        /// Byte size per type word; unknown words count 0.
        /// </summary>
        private int SwordType(string type)
        {
            switch (type)
            {
                case "SWORD":
                    return 2;
                case "UBYTE":
                    return 1;
                case "VALUE":
                    return 1;
                case "VAL_BLK":
                    return 1;
                default:
                    return 0;
            }
        }//根据Dataflow类型返回数据位数
        /// <summary>
        /// Decides how Convert_DataFlow handles the entry; MAP is not listed and returns 0.
        /// </summary>
        private int Sign()
        {
            switch (Datatype[0])
            {
                case "SWORD":
                    return 1;
                case "UBYTE":
                    return 1;
                case "VALUE":
                    return 1;
                case "VAL_BLK":
                    return 1;
                case "CURVE":
                    return 2;
                default:
                    return 0;
            }
        }//判断若只有一个数据返回1 若有曲线流量返回2
        /// <summary>
        /// method is read in groups of seven words. Word 0 of each group is skipped, words 1 to 6
        /// are a to f, and leftover words are ignored; fewer than seven words give an empty array.
        /// </summary>
        private string[] ConvertFunction(string temp)
        {
            var s = new string[method.Length / 7];
            for (int i = 0; i < method.Length / 7; i++)
            {
                double value;//得到要返回的真实值
                double a = Convert.ToDouble(method[1 + i * 7]);
                double b = Convert.ToDouble(method[2 + i * 7]);
                double c = Convert.ToDouble(method[3 + i * 7]);
                double d = Convert.ToDouble(method[4 + i * 7]);
                double e = Convert.ToDouble(method[5 + i * 7]);
                double f = Convert.ToDouble(method[6 + i * 7]);
                // Signed 32-bit parse; the formulas below are the same as in Convert_FreezeFrame.
                double hexValue = Convert.ToInt32(temp, 16);//收到的十六进制数据转化

                if (a == 0 && d == 0)
                {
                    value = (f * hexValue - c) / b;
                }
                else
                {
                    value = (e * hexValue - b + Math.Sqrt((b - e * hexValue) * (b - e * hexValue) - 4 * (a - d * hexValue) * (c - f * hexValue))) / (2 * (a - d * hexValue));
                }
                s[i] = Convert.ToString(value);
            }
            return s;
        }//将换算函数执行，并将dataflow换算函数保存为数组方便执行，因为有的数有多个执行方法
        /// <summary>
        /// Reads two blocks of curve_num two-byte values after a two-byte count. Values in the
        /// first block use method group one, and values in the second use group two, so method
        /// needs at least fourteen words.
        /// </summary>
        private string[,] PracticeNumber(byte[] data, ref string[,] ultima_data)
        {
            //ultima_data='2'=the latest two times datastream
            int length = Convert.ToInt32(data_DataFlow.datalength,16);
            // Count is low byte first: data[0] = 0x10 and data[1] = 0x00 give "0" + "10", which is
            // 16.
            curve_num = Convert.ToInt32(Convert.ToString(data[1], 16) + Convert.ToString(data[0], 16), 16);
            ultima_data = new string[2, curve_num];
            string[] temper = new string[curve_num];
            for (int i = 0; i < curve_num * 2; i += 2)
            {
                // Point i of the first block is bytes 2+2i (low) and 3+2i (high); only the low
                // byte is padded to two digits.
                string temp = Convert.ToString(data[i + 3], 16) + Convert.ToString(data[i + 2], 16).PadLeft(2, '0');
                string[] s = ConvertFunction(temp);
                temper[i / 2] = s[0];

            }
            for (int i = 0; i < curve_num; i++)
            {
                ultima_data[0, i] = temper[i];
            }

            for (int i = 0; i < curve_num * 2; i += 2)
            {
                // The second block starts right after the first, at byte 2 + 2*curve_num.
                string temp = Convert.ToString(data[i + 3 + curve_num * 2], 16) + Convert.ToString(data[i + 2 + curve_num * 2], 16).PadLeft(2, '0');
                string[] s = ConvertFunction(temp);
                temper[i / 2] = s[1];
            }
            for (int i = 0; i < curve_num; i++)
            {
                ultima_data[1, i] = temper[i];
            }
            return ultima_data;

        }//曲线流量处理
        /// <summary>
        /// SWORD joins two bytes low byte first; UBYTE uses one byte; any other type name is
        /// returned as given.
        /// </summary>
        private string Temp(byte[] data, string datatype, int i)
        {
            string a;
            switch (datatype)
            {
                case "SWORD":
                    a = Convert.ToString(data[i + 1], 16) + Convert.ToString(data[i], 16);
                    return a;
                case "UBYTE":
                    a = Convert.ToString(data[i], 16);
                    return a;
                default:
                    return datatype;
            }
        }//dataflow值中多字节换算函数

        /// <summary>
        /// Only single-bit patterns have names; "0011" or any other mix falls to the default text.
        /// </summary>
        private string translateDtcFaultSynptom(string DtcFaultSymptom_string)
        {
            switch (DtcFaultSymptom_string)
            {
                case "0000":
                    return "该故障码没有有效的错误征兆";
                case "0001":
                    return "超过最大上限";
                case "0010":
                    return "低于最小下限";
                case "0100":
                    return "没有信号";
                case "1000":
                    return "无效信号";
                default:
                    return "未知错误";
            }
        }//故障码状态位处理
        private string translateDtcReadlnessFlag(string DtcReadlnessFlag_string)
        {
            switch (DtcReadlnessFlag_string)
            {
                case "0":
                    return "该故障码完成测试";
                default:
                    return "该故障码未完成测试";
            }
        }//故障码状态位处理
        /// <summary>
        /// "11" (both bits set) falls to the default, which reads as a current fault.
        /// </summary>
        private string translateDtcStorageState(string DtcStorageState)
        {
            switch (DtcStorageState)
            {
                case "00":
                    return "无故障";
                case "01":
                    return "历史故障";
                case "10":
                    return "间歇故障";
                default:
                    return "当前故障 ";
            }
        }//故障码状态位处理
        private string translateDtcWarningLampCalibrationStatus(string dtcWarningLampCalibrationStatus)
        {
            switch (dtcWarningLampCalibrationStatus)
            {
                case "0":
                    return "disabled waring lamp not illuminated for this dtc";
                default:
                    return "enabled waring lamp illuminated for this dtc";
            }
        }//故障码状态位处理
        /// <summary>
        /// Searches the first child table of strtDTC and matches child 1 exactly and
        /// case-sensitively. dtc_string holds lowercase hex, so letters in the table must be
        /// lowercase to match. Returns null when nothing matches.
        /// </summary>
        private XmlNode getXmlNode(string dtccode)
        {
            XmlNode dt402 = dtcXml.SelectSingleNode("strtDTC").FirstChild;
            XmlNode xmlNode = null;
            foreach (XmlNode xn in dt402.ChildNodes)
            {
                if (xn.ChildNodes[1].InnerText == dtccode)
                {
                    xmlNode = xn;


                    break;
                }
            }
            return xmlNode;
        }//故障码读取xml文档处理

        private XmlNode getXmlNode(string dtccode, string info_edition)
        {
            XmlNode dt;
            string ss = "";

            // 732 uses the first child table with no prefix; 420 and 500 use children 3 and 4 and
            // prefix "P".
            switch (info_edition)
            {
                case "732":
                    dt = dtcXml.SelectSingleNode("strtDTC").FirstChild;
                    ss = "";
                    break;
                case "420":
                    dt = dtcXml.SelectSingleNode("strtDTC").ChildNodes[3];
                    ss = "P";
                    break;
                case "500":
                    dt = dtcXml.SelectSingleNode("strtDTC").ChildNodes[4];
                    ss = "P";
                    break;
                default:
                    dt = null;
                    break;
            }

            XmlNode xmlNode = null;
            foreach (XmlNode xn in dt.ChildNodes)
            {
                // Both sides are uppercased, so "1a2b" with prefix matches "P1A2B".
                if (xn.ChildNodes[1].InnerText.ToUpper() == (ss + dtccode).ToUpper())
                {
                    xmlNode = xn;
                    break;
                }
            }
            return xmlNode;
        }//故障码读取xml文档处理
        private XmlNode getXmlNode_EDC7(string dtccode)
        {
            XmlNode dt402 = dtcEDC7.SelectSingleNode("strtDTC").FirstChild;
            XmlNode xmlNode = null;
            foreach (XmlNode xn in dt402.ChildNodes)
            {
                // Table codes are left-padded with zeros first, so "123" in the table matches
                // "0123"; the comparison is case-sensitive.
                if (xn.ChildNodes[1].InnerText.PadLeft(4, '0') == dtccode)
                {
                    xmlNode = xn;
                    break;
                }
            }
            return xmlNode;
        }//故障码读取xml文档处理  

        private XmlNode getXmlNode_EGC4(string dtccode, string info_edition)
        {
            XmlNode dt402;
            if (info_edition != null && info_edition.Trim() != "")
            {
                // Substring tests are tried in this order and the first hit picks the table, so an
                // edition containing both "A00" and "920" uses VA00.
                if (info_edition.Contains("A00"))
                {
                    dt402 = dtcEGC4.SelectSingleNode("egc4dtc//VA00");
                }
                else if (info_edition.Contains("900"))
                {
                    dt402 = dtcEGC4.SelectSingleNode("egc4dtc//V900");
                }
                else if (info_edition.Contains("B00"))
                {
                    dt402 = dtcEGC4.SelectSingleNode("egc4dtc//VB008");
                }
                else if (info_edition.Contains("920"))
                {
                    dt402 = dtcEGC4.SelectSingleNode("egc4dtc//V920");
                }
                else if (info_edition.Contains("950"))
                {
                    dt402 = dtcEGC4.SelectSingleNode("egc4dtc//V950");
                }
                else if (info_edition.Contains("B10"))
                {
                    dt402 = dtcEGC4.SelectSingleNode("egc4dtc//VB10");
                }
                else if (info_edition.Contains("C009"))
                {
                    dt402 = dtcEGC4.SelectSingleNode("egc4dtc//VC009");
                }
                else if (info_edition.Contains("VD00") || info_edition.Contains("VD10"))
                {
                    dt402 = dtcEGC4.SelectSingleNode("egc4dtc//VD10");
                }

                else return null;
                XmlNode xmlNode = null;
                foreach (XmlNode xn in dt402.ChildNodes)
                {
                    if (xn.ChildNodes[1].InnerText.ToUpper() == dtccode.ToUpper())
                    {
                        xmlNode = xn;
                        break;
                    }
                }
                return xmlNode;
            }
            else
            {
                // A null or blank edition falls back to the V900 table.
                dt402 = dtcEGC4.SelectSingleNode("egc4dtc//V900");
                XmlNode xmlNode = null;
                foreach (XmlNode xn in dt402.ChildNodes)
                {
                    if (xn.ChildNodes[1].InnerText.ToUpper() == dtccode.ToUpper())
                    {
                        xmlNode = xn;
                        break;
                    }
                }
                return xmlNode;
            }
        }//故障码读取xml文档处理


        private XmlNode GetDataFlowXml(string address,string information_edition)
        {
            XmlNode dt;
            // 732 uses the first child of WEOL, 720 or 7.2.0 the third, and every other edition
            // the second.
            if (information_edition.Contains("732"))
            {
                dt = dataFlowXml.SelectSingleNode("WEOL").FirstChild;
            }
            else if (information_edition.Contains("7.2.0") || information_edition.Contains("720"))
            {
                dt = dataFlowXml.SelectSingleNode("WEOL").ChildNodes[2];
            }
            else{
                dt = dataFlowXml.SelectSingleNode("WEOL").ChildNodes[1];
            }
            
            XmlNode xmlNode = dt.FirstChild;
            int count = 0;
            foreach (XmlNode xn in dt.ChildNodes)
            {
                count++;
                // Characters 4 to 7 of child 2 are compared with the key ignoring case; text
                // shorter than eight characters throws.
                String s = xn.ChildNodes[2].InnerText.Substring(4,4);
                if (s.ToLower() == address.ToLower())
                {
                    xmlNode = xn;
                    break;
                }
                else
                    if (count == dt.ChildNodes.Count)
                    {
                        // When no entry matches, the table's first entry is returned, so an
                        // unknown address gets the first entry's details.
                        return xmlNode;
                    }
            }
            return xmlNode;
        }//dataflowXml文档繁在地址循环读取并返回fg-control下子节点，address为fg-control子节点的第一子节点address


        /// <summary>
        /// Checks run in this order and the first match wins: an edition containing both "46" and
        /// "900" gives 2, "V732" gives 1, and an edition matching none gives 0.
        /// </summary>
        private int editionJudge(string information_edition)
        {
            if (information_edition.Contains("732") || information_edition.Contains("720") || information_edition.Contains("710") || information_edition.Contains("700"))
            {
                return 1;
            }
            else if (information_edition.Contains("46"))
            {
                return 2;
            }
            else if (information_edition.Contains("A00") || information_edition.Contains("900") || information_edition.Contains("B00") ||
                information_edition.Contains("920") || information_edition.Contains("950") || information_edition.Contains("B10") ||
                information_edition.Contains("C009") || information_edition.Contains("VD00") || information_edition.Contains("VD10"))
            {
                return 3;
            }
            else
            {
                return 0;
            }
        }
        #endregion

    }

}
