/*
 * Hosts the main window of an end-of-line diagnostic tool and a set of static UDS routines for
 * several controller variants. Toolbar clicks are forwarded to shared EOLfunction handlers,
 * usually along with the MDI tab strip. A WinForms timer probes the ECU and reopens the link when
 * the probe fails. The static methods request security-access seeds, write one EOL data record per
 * call, and run a start-routine then request-results checksum sequence. Every one of them works
 * through the same static DiagnosticClient and its UdsTester wrapper, so any field they set on the
 * shared tester or client stays set for the next call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Eol.Communication;
using Eol.Class;
using Eol.Comm;
using MdiTabStrip;
using Eol.QKSW2009;
using System.Threading;
using System.Runtime.InteropServices;
using Eol.Communication;
using System.Diagnostics;
using LZ77CompressDLL;


namespace Eol.QKSWCWise15
{
    /// <summary>
    /// All diagnostic state is held in static fields, so every instance of this form, and every
    /// caller of its static methods, shares one client, one tester and one timer.
    /// </summary>
    public class ZENLAROWise15Main : Form
    {
        #region//变量定义

        /// <summary>
        /// Written by the timer tick after a successful reopen, copied from the tester's
        /// ECUInfomation.EcuType. The tick uses the value 13 to choose how UdsService.Protocal is
        /// set.
        /// </summary>
        public static int ecutype=0;

        /// <summary>
        /// 定义一个超时检测变量，默认0s
        /// </summary>
        public static System.Windows.Forms.Timer timer_testzt = new System.Windows.Forms.Timer();
        /// <summary>
        /// Static initializers run in textual order, so this client must stay declared above the
        /// two wrappers that receive it in their constructors. Otherwise they would be built with a
        /// null client.
        /// </summary>
        public static DiagnosticClient UdsService=new DiagnosticClient();
        /// <summary>
        /// Wraps the same DiagnosticClient instance as UdsService, so session, timeout and response
        /// state seen through either object is shared.
        /// </summary>
        public static UdsTester Uds3Service = new UdsTester(UdsService);

        /// <summary>
        /// A third wrapper around the same shared client, built after UdsService for the same
        /// ordering reason.
        /// </summary>
        public static UdsDiagnosticClient ZenlaroUdsService=new UdsDiagnosticClient(UdsService);

        public static string Pfilenamepublic = "";//服务器上的文件目录
        public static string ecutypeflag = "";
        public static string Pversion = "";

        public static uint ls_usb=3,CbcuLinkState=3;
        
        EcuTool ixdalin_ecutool = null;

        private int timeswtall;
        private int ls_spqcount;
        private int ls_ecucount;
        #endregion

        #region//界面控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tl_begin;
        private System.Windows.Forms.ToolStripButton tl_end;
        private System.Windows.Forms.ToolStripButton tl_dy;
        private System.Windows.Forms.ToolStripButton tl_ls;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private MdiTabStrip.MdiTabStrip mdiTabStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel shipeiqi;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel tl_CBCU;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tls_ecuswno;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel tls_pfile;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel enginetype;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
        private System.Windows.Forms.ToolStripStatusLabel renzhenghao;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel tls_vers;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        #endregion

        /// <summary>
        /// Native seed-to-key entry points bound by P/Invoke. The byte arrays are passed as
        /// pointers to their first element, so the caller must allocate Key large enough for what
        /// the native routine writes. keylen is a one-element array whose first element carries a
        /// length back to managed code, as VelmeFen13GReadSecurityAccess reads it.
        /// </summary>
        [DllImport("WISE13C_0x01_86.dll", EntryPoint = "XCP_ComputeKeyFromSeed", CallingConvention = CallingConvention.Cdecl)]
        public static extern int seed2Key_new(byte Byte1, byte Byte2,
             byte[] Seed, int[] keylen, byte[] Key);

        /// <summary>
        /// Argument order differs from the other imports: seed buffer, a single byte, key buffer,
        /// then the length array. Callers must follow this order, not the seed-length-second
        /// pattern used elsewhere.
        /// </summary>
        [DllImport("WISE13C_0x0F_x86.dll", EntryPoint = "seed2Key_SINOTRUK", CallingConvention = CallingConvention.Cdecl)]
        public static extern int seed2Key_new2(byte[] Seed, byte Byte2,
             byte[] Key, int[] keylen);

        /// <summary>
        /// Same seed, seed length, key, key-length shape as the imports below it. It declares no
        /// explicit calling convention, so the platform default is used.
        /// </summary>
        [DllImport("C121.dll", EntryPoint = "seed2Key")]
        public static extern int seed2Key(byte[] Seed, int sendlen, byte[] Key, int[] keylen);


        [DllImport("seed_13E.dll", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
        public static extern int seedToKey(byte[] Seed, int sendlen, byte[] Key, int[] keylen);//13E

        /// <summary>
        /// The only import called in this form. VelmeFen13GReadSecurityAccess passes the seed with
        /// its length and reads the key length back from keylen[0].
        /// </summary>
        [DllImport("G131.dll", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
        public static extern int seedToKeyG131(byte[] Seed, int sendlen, byte[] Key, int[] keylen);//13G
        
        [DllImport("TIMEg.ini", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
        public static extern int seedToKeyG(byte[] Seed, int sendlen, byte[] Key, int[] keylen);//13G241

        [DllImport("13H_0x01&0x0F_new.dll", EntryPoint = "seed2Key_WC", CallingConvention = CallingConvention.Cdecl)]
        public static extern int seed2Key_WC(byte[] Seed, int sendlen, byte[] Key, int[] keylen);//13H

        public ZENLAROWise15Main()
        {
            // Builds the controls and attaches the Load and FormClosing handlers, so neither
            // handler runs before construction completes.
            InitializeComponent();
        }


        /// <summary>
        /// 窗口第一次加载完毕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CBCUMain_Load(object sender, EventArgs e)
        {
            tl_dy.Visible = true;
            tl_end.Visible = true;
            tl_ls.Visible = true;

            // Writes the tool identity, then the host machine name and IP from MainFun, to the
            // trace log once at startup.
            MainFun.traceLog.Info("工具名称：ZENLARO   WC-CBCU");
            MainFun.traceLog.Info("电脑名称："+MainFun.pcName+"     IP："+MainFun.pIP);

            // Runs after the form has loaded so that EOLfunction receives an existing tab strip.
            EOLfunction.QueryMaskingLampState(mdiTabStrip1);
        }

        /// <summary>
        /// ECU超时控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_testzt_Tick(object sender, EventArgs e)
        {

            //偶尔会出现异常
            bool ret = UdsService.GoToSessionMode(0x01);

            // GoToSessionMode(0x01) requests the UDS default session and serves as a liveness
            // probe. A true result means the ECU answered. Any false result is treated as the ECU
            // having powered down.
            if (ret == true)
            {
                MainFun.traceLog.Debug("当前ECU控制器正常!!!" + ret);
            }
            else
            {

                MainFun.traceLog.Error("ECU满足静默时间，完全下电了!!!" + ret);
                // Disabling happens before the reopen attempt, so a failed reopen leaves the timer
                // stopped. No further probing happens until something else sets Enabled again.
                timer_testzt.Enabled = false;//添加这句防止timer_testzt持续传出多个串口消息导致的各种问题
                bool isopen = false;
                // Only a return of 1 counts as opened. 0 and every other value leave isopen false.
                int re = UdsService.Open_ECU();
                switch (re)
                {
                    case 0:
                        break;

                    case 1:
                        isopen = true;
                        break;
                    default:
                        break;
                }
                if(isopen==true)
                {
                    // Re-reads the ECU type from the tester after reopening, because the shared
                    // tester state is what the following protocol choice depends on.
                    ZENLAROWise15Main.ecutype = ZENLAROWise15Main.Uds3Service.ECUInfomation.EcuType;
                    // Protocol choice, traced: with ecutype 13 and Protocol 1 the result is 2;
                    // with ecutype 13 and Protocol 3 the result is 3; with any other ecutype the
                    // result is 2, whatever Protocol holds.
                    ZENLAROWise15Main.UdsService.Protocal = (ZENLAROWise15Main.ecutype == 13) ? ((ZENLAROWise15Main.Uds3Service.ECUInfomation.Protocol == 1) ? 2 : ZENLAROWise15Main.Uds3Service.ECUInfomation.Protocol) : 2;
                    MainFun.traceLog.Error("单片机打开成" + re);
                    // Probing resumes only after a successful reopen.
                    timer_testzt.Enabled = true;
                }
                else
                    MainFun.traceLog.Error("单片机打开失败，请重新检查"+re);
            }

           

        }
        /// <summary>
        /// 测试一下ECU的状态，看看ECU有没有掉电
        /// </summary>
        private void TestZt()
        {

        }
        /// <summary>
        /// The toolbar handlers forward to EOLfunction, but the names do not line up. tl_begin
        /// calls toolStripButton16_Click, tl_end calls toolStripButton13_Click, tl_dy calls
        /// toolStripButton14_Click, and tl_ls calls toolStripButton3_Click. Follow this mapping,
        /// not the names, when changing a button.
        /// </summary>
        private void tl_begin_Click(object sender, EventArgs e)
        {
            // Passing mdiTabStrip1 lets the shared handler work with this form's tab strip.
            EOLfunction.toolStripButton16_Click(sender, e, mdiTabStrip1);
        }

        private void tl_end_Click(object sender, EventArgs e)
        {
            EOLfunction.toolStripButton13_Click(sender, e, mdiTabStrip1);
        }

        private void tl_dy_Click(object sender, EventArgs e)
        {
            EOLfunction.toolStripButton14_Click(sender, e, mdiTabStrip1);
        }

        private void tl_ls_Click(object sender, EventArgs e)
        {
            // Calls the same EOLfunction handler as toolStripButton3_Click below, so both buttons
            // trigger identical behaviour.
            EOLfunction.toolStripButton3_Click(sender, e, mdiTabStrip1);

        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // This shared handler takes no tab strip, unlike the four above.
            EOLfunction.toolStripButton10_Click(sender, e);
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CBCUMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped before the link is closed, so no later tick probes the ECU or
            // reopens it through Open_ECU after Close_ECU has run.
            timer_testzt.Enabled = false;
            UdsService.Close_ECU(1);
        }




        #region//维修模式，功能区

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The maintenance buttons forward to EOLfunction handlers of the same name. Only the
            // handlers for buttons 3, 4 and 9 receive the tab strip.
            EOLfunction.toolStripButton2_Click(sender, e);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            EOLfunction.toolStripButton3_Click(sender, e, mdiTabStrip1);
        }

        /// <summary>
        /// CBCU整机下线重量估值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Hands the tab strip to the shared handler, which performs the work. The trailing
            // return has no effect.
            EOLfunction.toolStripButton4_Click(sender, e, mdiTabStrip1);
            return;
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            EOLfunction.toolStripButton6_Click(sender, e);
            return;
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            EOLfunction.toolStripButton7_Click(sender, e);
            return;
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            EOLfunction.toolStripButton8_Click(sender, e);
            return;
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            EOLfunction.toolStripButton9_Click(sender, e, mdiTabStrip1);
            return;
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            EOLfunction.toolStripButton11_Click(sender, e);
            return;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton15_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton16_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region//安全访问13C
        /// <summary>
        /// 获取种子
        /// </summary>
        /// <param name="AccMode"></param>
        /// <returns></returns>
        public static UdsTester.ResponseError VelmeFen13C_newReadSecurityAccess(byte AccMode)
        {
            int len = 0;
            // Two-byte payload {0x01, 0x00} sent with sub-function 0x03. The 13C_new2 variant
            // sends {0x03, 0x00}, and the 13E variant sends {0x01, 0x01}.
            byte[] mydata = new byte[2];
            mydata[0] = 0x01;
            mydata[1] = 0x00;

            MainFun.traceLog.Debug(String.Format("13C{0}安全访问1：获取种子 Write", Uds3Service.GetTestName(Uds3Service.TestManfacture)));

            #region//有些ECU误识别13E功能寻址 进入安全访问
            // The type is forced to 0x0C on the shared tester before the request. The value stays
            // on the tester after this method returns and affects later calls that read EcuType.
            Uds3Service.ECUInfomation.EcuType = 0x0C;
            #endregion

            MainFun.traceLog.Debug(String.Format("下发：{0}", Common.ByteToStr(mydata)));
            // Only the seed request is sent here; no key is computed or returned. The result
            // reports whether the request itself succeeded.
            UdsTester.ResponseError ret = Uds3Service.SecurityAccess0x27New(0x03, mydata, out len, true);
            
            return ret;
        }

        /// <summary>
        /// 获取种子
        /// </summary>
        /// <param name="AccMode"></param>
        /// <returns></returns>
        public static UdsTester.ResponseError VelmeFen13C_new2ReadSecurityAccess(byte AccMode)
        {
            // Same flow as VelmeFen13C_newReadSecurityAccess, except that the first payload byte
            // is 0x03 and the overload used returns no seed length.
            byte[] mydata = new byte[2];
            mydata[0] = 0x03;
            mydata[1] = 0x00;

            MainFun.traceLog.Debug(String.Format("13C{0}安全访问12：获取种子 Write", Uds3Service.GetTestName(Uds3Service.TestManfacture)));

            #region//有些ECU误识别13E功能寻址 进入安全访问
            Uds3Service.ECUInfomation.EcuType = 0x0C;
            #endregion

            MainFun.traceLog.Debug(String.Format("下发：{0}", Common.ByteToStr(mydata)));
            // Uses the SecurityAccess0x27New overload without an out length, so the caller gets
            // only the status.
            UdsTester.ResponseError ret = Uds3Service.SecurityAccess0x27New(0x03, mydata, true);

            return ret;
        }

        //13C 早期的解安全
        /// <summary>
        /// 解安全
        /// </summary>
        /// <param name="AccMode"></param>
        /// <returns></returns>
        public static UdsTester.ResponseError VelmeFen13CReadSecurityAccess(byte AccMode)
        {
            // Always returns 读取失败, so any caller that still routes to this method fails the
            // unlock.
            return UdsTester.ResponseError.读取失败;
        }
        #endregion

        #region//13C刷写数据

        /// <summary>
        /// EOL数据刷写到13E控制器里面
        /// </summary>
        /// <param name="Eol_Data"></param>
        /// <param name="pg">写入进度变量</param>
        /// <returns></returns>
        public static Flash.ErrorCode VelmeFen13C_Write(DiagnosticClient uds, UdsTester uds3, ref Flash.EolData[] Value, ref int pg)
        {
            Flash.ErrorCode ret = Flash.ErrorCode.操作失败;

            // Exactly one EolData entry is accepted. An array of any other length returns
            // 操作失败 without sending anything to the ECU.
            if (Value.Length == 1)
            {
                #region//有些ECU误识别13E功能寻址 进入编程模式
                // Forces the tester's ECU type to 0x0C before any traffic in this write, so the
                // session and write calls below use that type.
                uds3.ECUInfomation.EcuType = 0x0C;
                #endregion

                #region//延长EOL刷写会话

                // Sends a DiagnosticSessionCont request through the low-level client before the
                // data exchange. This variant passes 36 where the other write methods pass 3600.
                uds.USDTSend(new Request(Service.DiagnosticSessionCont, true),10,36);
                #endregion

                // Receive is given the single record together with the progress counter, which it
                // can advance by reference.
                ret = uds3.Receive(true, Value[0], ref pg, 11);

                #region//有些配置明文，输入十六进制标签，刚好十六进制数据有字母或者空格，则需转换为对应的
                // When Data is not a plain numeric string it is converted with StrToBCD before the
                // write. Because the assignment goes into the array element, the caller sees the
                // converted Data after this method returns.
                if (Common.IsStringNumber(Value[0].Data) == false)
                {
                    Value[0].Data = Common.StrToBCD(Value[0].Data);
                }
                #endregion

                // pg is an out argument here, so the write sets the final progress value,
                // replacing whatever Receive left in it.
                ret = uds3.WriteProjectVariable2EE_Project0x2E(Value[0], out pg, true);//单包写入
                return ret;
            }
            else
                return ret;
        }
        #endregion

        #region//13E通讯控制器
        /// <summary>
        /// 系统时控制
        /// </summary>
        /// <param name="xs"></param>
        /// <returns></returns>
        public static int RoutineControlLoginWrite13C(double xs)
        {
            return 0;
        }


        /// <summary>
        /// 系统时控制
        /// </summary>
        /// <param name="xs"></param>
        /// <returns></returns>
        public static int RoutineControlLoginWrite13G(double xs)
        {
            DiagnosticClient.ResponseError rr;

            // The start-routine request must succeed before the results are queried. A failure
            // here returns 0 without sending the query.
            rr = IxdalinCheckSumEOLWrite13G();

            if (DiagnosticClient.ResponseError.OK != rr)
            {
                MainFun.traceLog.Error("Eol.ZENLARO2009.ZENLARO2009Main:ZENLARO RoutineControlLoginWrite 写条码失败!");
                {
                    return 0;
                }
            }

            // Any status other than OK, including the pending and not-confirmed codes that
            // QuestRoutineResults13G maps from the response byte, makes this method return 0.
            rr = QuestRoutineResults13G();
            if (DiagnosticClient.ResponseError.OK != rr)
            {

                MainFun.traceLog.Error("Eol.ZENLARO2009.ZENLARO2009Main:ZENLARO RoutineControlLoginWrite 读取结果失败!");
                return 0;
            }

            // 1 is returned only when both the start request and the result query report OK.
            return 1;
        }
        #endregion

        #region//IxdalinCheckSumEOLWrite13G
        /// <summary>
        /// 请求写入数据到博世缸内直喷ECU 13G
        /// </summary>
        /// <returns></returns>
        public static DiagnosticClient.ResponseError IxdalinCheckSumEOLWrite13G()
        {
            DiagnosticClient.ResponseError ret;

            Byte[] data = new Byte[1];
            // UDS RoutineControl sub-function 1 starts a routine. The identifier argument passed
            // is 18, which is 0x12.
            Byte ROUTINE_CONTROL_START_ROUTINE = 1; //规范 ROUTINE_CONTROL_START_ROUTINE = 0X01;
            Byte ROUTINE_INDENTIFIER_WRITECODE_ECU = 18; //0XFF12

            MainFun.traceLog.Debug("13期博世EOL校验位写入!-----------------");
            MainFun.traceLog.Debug("10H+03H->31H+01H+0212 write ");
            //下发：31 01 02 12
            ret = UdsService.RoutineControl(ROUTINE_CONTROL_START_ROUTINE, ROUTINE_INDENTIFIER_WRITECODE_ECU, null);
            return ret;
        }

        /// <summary>
        /// 博世缸内直喷CS结果查询 13G
        /// </summary>
        /// <returns></returns>
        public static DiagnosticClient.ResponseError QuestRoutineResults13G()
        {
            DiagnosticClient.ResponseError ret;

            Byte[] data = new Byte[1];
            // Sub-function 3 requests the routine results for the same identifier argument, 18,
            // that IxdalinCheckSumEOLWrite13G starts.
            Byte ROUTINE_CONTROL_QUEST_ROUTINE_RESULTS = 3;  //   规范  QUEST_ROUTINE_RESULTS 0x03;
            Byte ROUTINE_INDENTIFIER_WRITECODE_ECU = 18;      //0XFF12

            MainFun.traceLog.Debug("13期博世EOL校验位查询!-------------");
            MainFun.traceLog.Debug("31H+03H->71H+03H+0212 read ");
            //下发：31 03 02 12
            //接收：71  03  02 12 数据(两个字节) + CRC 
            ret = UdsService.RoutineControl(ROUTINE_CONTROL_QUEST_ROUTINE_RESULTS, ROUTINE_INDENTIFIER_WRITECODE_ECU, null);
            // The response byte is inspected only after an OK status. Any other status is
            // collapsed to ReqCorrectlyRcvd_RspPend in the else branch.
            if(ret==DiagnosticClient.ResponseError.OK)
            {
                // If RequestCommands is null or has fewer than three bytes, indexing it throws.
                // The catch turns that into ReqCorrectlyRcvd_RspPend.
                try//添加判断，否则异常
                {
                    // The byte at index 2 of the client's RequestCommands after the call selects
                    // the outcome. 0 gives OK, 1 gives ReqCorrectlyRcvd_RspPend, 2 gives
                    // NotResponseFromATS, and any other value gives ReqCorrectlyRcvd_RspPend.
                    switch (UdsService.RequestCommands[2])
                    {
                        case 0://正常
                            MainFun.traceLog.Debug("博世13CS写入校验结果 正常");
                            ret = DiagnosticClient.ResponseError.OK;
                            break;
                        case 1://CS信息无效
                            MainFun.traceLog.Debug("博世13CS写入校验结果 CS无效");
                            // Reusing ReqCorrectlyRcvd_RspPend as the invalid-checksum code means
                            // callers cannot tell this case apart from an unknown byte or a failed
                            // request. They only see a status other than OK.
                            ret = DiagnosticClient.ResponseError.ReqCorrectlyRcvd_RspPend;
                            break;
                        case 2://CS信息未确认
                            MainFun.traceLog.Debug("博世13CS写入校验结果 未确认");
                            ret = DiagnosticClient.ResponseError.NotResponseFromATS;
                            break;
                        default://未知
                            MainFun.traceLog.Debug("博世13CS写入校验结果 未知");
                            ret = DiagnosticClient.ResponseError.ReqCorrectlyRcvd_RspPend;//改为12D
                            break;
                    }
                }
                catch
                {
                    MainFun.traceLog.Debug("博世13CS写入校验结果 未知");
                    ret = DiagnosticClient.ResponseError.ReqCorrectlyRcvd_RspPend;
                }
            }
            else
            {
                MainFun.traceLog.Debug("博世13CS写入校验结果 未知");
                ret = DiagnosticClient.ResponseError.ReqCorrectlyRcvd_RspPend;
            }

            return ret;
        }
        #endregion

        #region//IxdalinCheckSumEOLWrite15
        /// <summary>
        /// 15期请求写入数据到博世缸内直喷ECU
        /// </summary>
        /// <returns></returns>
        public static DiagnosticClient.ResponseError IxdalinCheckSumEOLWrite15()
        {
            DiagnosticClient.ResponseError ret;

            Byte[] data = new Byte[1];
            Byte ROUTINE_CONTROL_START_ROUTINE = 1;              //规范    ROUTINE_CONTROL_START_ROUTINE = 0X01;
            Byte ROUTINE_INDENTIFIER_WRITECODE_ECU = 18;  //0XFF12

           

            MainFun.traceLog.Debug("15期博世EOL校验位写入!-----------------");

            MainFun.traceLog.Debug("10H+03H->31H+01H+0212 write ");

            // Identical request to IxdalinCheckSumEOLWrite13G: sub-function 1 with identifier
            // argument 18 and no data. Only the log text differs.
            ret = UdsService.RoutineControl(ROUTINE_CONTROL_START_ROUTINE, ROUTINE_INDENTIFIER_WRITECODE_ECU, null);


            return ret;
        }

        /// <summary>
        /// 博世缸内直喷CS结果查询
        /// </summary>
        /// <returns></returns>
        public static DiagnosticClient.ResponseError QuestRoutineResults15()
        {
            DiagnosticClient.ResponseError ret;

            Byte[] data = new Byte[1];
            Byte ROUTINE_CONTROL_QUEST_ROUTINE_RESULTS = 3;    //   规范  QUEST_ROUTINE_RESULTS 0x03;
            Byte ROUTINE_INDENTIFIER_WRITECODE_ECU = 18;  //0XFF12

            MainFun.traceLog.Debug("15期博世EOL校验位查询!-------------");
            MainFun.traceLog.Debug("31H+03H->71H+03H+0212 read ");
            // Blocks the calling thread for 200 ms before the results request. If this is called
            // from the UI thread, the window stops responding for that time.
            Thread.Sleep(200);

            ret = UdsService.RoutineControl(ROUTINE_CONTROL_QUEST_ROUTINE_RESULTS, ROUTINE_INDENTIFIER_WRITECODE_ECU, null);
            if(ret==DiagnosticClient.ResponseError.OK)
            {
                try//添加判断，否则异常
                {
                    // Same byte-to-status mapping as QuestRoutineResults13G: 0 gives OK, 2 gives
                    // NotResponseFromATS, and 1 or any other value gives ReqCorrectlyRcvd_RspPend.
                    switch (UdsService.RequestCommands[2])
                    {
                        case 0://正常
                            MainFun.traceLog.Debug("QKS博世15CS写入校验结果 正常");//QKS改为15,原来是13
                            ret = DiagnosticClient.ResponseError.OK;
                            break;
                        case 1://CS信息无效
                            MainFun.traceLog.Debug("QKS博世15CS写入校验结果 CS无效");//QKS改为15,原来是13
                            ret = DiagnosticClient.ResponseError.ReqCorrectlyRcvd_RspPend;
                            break;
                        case 2://CS信息未确认
                            MainFun.traceLog.Debug("QKS博世15CS写入校验结果 未确认");//QKS改为15,原来是13
                            ret = DiagnosticClient.ResponseError.NotResponseFromATS;
                            break;
                        default://未知
                            MainFun.traceLog.Debug("QKS博世15CS写入校验结果 未知");//QKS改为15,原来是13
                            ret = DiagnosticClient.ResponseError.ReqCorrectlyRcvd_RspPend; //改为12D
                            break;
                    }
                }
                catch
                {
                    MainFun.traceLog.Debug("博世15CS写入校验结果 未知");
                    ret = DiagnosticClient.ResponseError.ReqCorrectlyRcvd_RspPend;
                }
            }
            else
            {
                MainFun.traceLog.Debug("博世15CS写入校验结果 未知");
                ret = DiagnosticClient.ResponseError.ReqCorrectlyRcvd_RspPend;
            }

            return ret;
        }
        #endregion

        #region 13E安全访问

        /// <summary>
        /// E13的地址读取
        /// </summary>
        /// <param name="address"></param>
        /// <param name="length"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int WCWise13EReadAddress(byte[] address, byte length, ref byte[] data)
        {
            int rc;
            // Sets the timeout on the shared client, and the setting remains in force for every
            // later request on UdsService, not just this read.
            UdsService.ReceiveTimeout = 1000;
            // Replaces whatever array the caller passed with a new one of exactly length bytes. A
            // length of 0 yields an empty array.
            data = new byte[length];

            // The return code of ReadDataByAddress is passed through unchanged; this method does
            // not interpret it.
            rc = UdsService.ReadDataByAddress(length, address, ref data);
            return rc;
        }

        /// <summary>
        /// EOL数据刷写到13E控制器里面
        /// </summary>
        /// <param name="Eol_Data"></param>
        /// <param name="pg">写入进度变量</param>
        /// <returns></returns>
        public static Flash.ErrorCode VelmeFen13E_Write(DiagnosticClient uds, UdsTester uds3, ref Flash.EolData[] Value, ref int pg)
        {
            Flash.ErrorCode ret = Flash.ErrorCode.操作失败;

            if (Value.Length == 1)
            {
                #region//有些ECU误识别13E功能寻址 进入编程模式
                // Both regions assign 0x0E, so the shared tester ends up with type 0x0E for this
                // write, unlike the 0x0C used by the 13C write.
                uds3.ECUInfomation.EcuType = 0x0E;//E13安全 
                #endregion

                #region//有些ECU误识别13C功能寻址 进入编程模式
                uds3.ECUInfomation.EcuType = 0x0E;//E13安全 之前是c13,现改为E13是因为部分BOSCH 13电装进不了安全也刷不进去
                #endregion

                #region//延长EOL刷写会话

                // Same DiagnosticSessionCont request as the 13C write, but with 3600 in the last
                // argument.
                uds.USDTSend(new Request(Service.DiagnosticSessionCont, true), 10, 3600);
                #endregion

                ret = uds3.Receive(true, Value[0], ref pg, 11);
                #region//有些配置明文，输入十六进制标签，刚好十六进制数据有字母或者空格，则需转换为对应的
                // Same conversion as in the 13C write. The converted Data is written back into the
                // caller's array element.
                if (Common.IsStringNumber(Value[0].Data) == false)
                {
                    Value[0].Data = Common.StrToBCD(Value[0].Data);
                }
                #endregion
                // pg is set by the write, so any progress value left by Receive is replaced.
                ret = uds3.WriteProjectVariable2EE_Project0x2E(Value[0], out pg, true);//单包写入
                return ret;
            }
            else
                return ret;
        }

        /// <summary>
        /// 13E 新方案 0x0F方案
        /// </summary>
        /// <param name="AccMode"></param>
        /// <returns></returns>
        public static UdsTester.ResponseError VelmeFen13ReadSecurityAccess(byte AccMode)
        {
            int len = 0;

            byte[] mydata = new byte[2];
            mydata[0] = 0x01;
            // Payload {0x01, 0x01} with sub-function 0x03. The second byte is the only difference
            // from the 13H seed request payload.
            mydata[1] = 0x01;

            #region//有些ECU误识别13E功能寻址 进入安全访问
            Uds3Service.ECUInfomation.EcuType = 0x0E;//E13安全
            #endregion

            #region//有些ECU误识别13C功能寻址 进入安全访问
            // The tester type stays 0x0E on the shared instance after this returns.
            Uds3Service.ECUInfomation.EcuType = 0x0E;//E13安全 之前是c13,现改为E13是因为部分BOSCH 13电装进不了安全也刷不进去
            #endregion

            MainFun.traceLog.Debug(String.Format("\r\n"+"13E{0}安全访问1：获取种子 Write", Uds3Service.GetTestName(Uds3Service.TestManfacture)));
            MainFun.traceLog.Debug(String.Format("下发：{0}", Common.ByteToStr(mydata)));


            // Only the seed is requested. The seed length goes into len, which is not returned to
            // the caller.
            UdsTester.ResponseError ret = Uds3Service.SecurityAccess0x27New(0x03, mydata, out len, true);
            return ret;
        }

        /// <summary>
        /// 13E流程
        /// </summary>
        /// <param name="xs"></param>
        /// <returns></returns>
        public static int RoutineControlLoginWrite13E(double xs)
        {
            DiagnosticClient.ResponseError rr;

            // Uses the 15 routines, including the 200 ms wait before the query, rather than the
            // 13G pair, though the request bytes are the same.
            rr = IxdalinCheckSumEOLWrite15();

            if (DiagnosticClient.ResponseError.OK != rr)
            {
                MainFun.traceLog.Error("Eol.ZENLARO2015.ZENLARO2015Main:ZENLARO RoutineControlLoginWrite 写条码失败!");//QKS改为15,原来是13


                {
                    return 0;
                }
            }

            // Returns 0 if the query reports anything but OK. The ECU's pending and not-confirmed
            // answers count as failures.
            rr = QuestRoutineResults15();//博世的QKS2015里名字取错了

            if (DiagnosticClient.ResponseError.OK != rr)
            {
                MainFun.traceLog.Error("Eol.ZENLARO2015.ZENLARO2015Main:ZENLARO RoutineControlLoginWrite 读取结果失败!");//QKS改为15,原来是13
                return 0;
            }

            // 1 is returned only when both steps succeed, matching RoutineControlLoginWrite13G.
            return 1;
        }
        #endregion

        #region 13G通讯控制器安全访问

        /// <summary>
        /// 13G通讯控制器安全访问
        /// </summary>
        /// <param name="AccMode"></param>
        /// <returns></returns>
        public static UdsTester.ResponseError VelmeFen13GReadSecurityAccess131(byte AccMode)
        {
            // This variant sends sub-function 0x03 with two payload bytes and leaves the key
            // exchange to the caller, unlike VelmeFen13GReadSecurityAccess, which completes both
            // steps itself.
            int len = 0;

            byte[] mydata = new byte[2];
            mydata[0] = 0x01;
            mydata[1] = 0x01;

            MainFun.traceLog.Debug(String.Format("13G{0}安全访问1：获取种子 Write", Uds3Service.GetTestName(Uds3Service.TestManfacture)));

            MainFun.traceLog.Debug(String.Format("下发：{0}", Common.ByteToStr(mydata)));


            // Sets no EcuType before the request, so whatever value an earlier call left on the
            // shared tester applies here. The overload used passes no trailing flag.
            UdsTester.ResponseError ret = Uds3Service.SecurityAccess0x27New(0x03, mydata, out len);
            return ret;

        }

        /// <summary>
        /// 13G通讯控制器安全访问
        /// </summary>
        /// <param name="AccMode"></param>
        /// <returns></returns>
        public static UdsTester.ResponseError VelmeFen13GReadSecurityAccess(byte AccMode)
        {
            int len = 0;

            byte[] mydata = new byte[2];
            mydata[0] = 0x01;
            mydata[1] = 0x00;

            MainFun.traceLog.Debug("13G"+Uds3Service.GetTestName(Uds3Service.TestManfacture)+"安全访问：获取种子");
            // The payload is shrunk to zero length, so the seed request carries only sub-function
            // 0x01.
            Array.Resize(ref mydata, 0);
            UdsTester.ResponseError ret = Uds3Service.SecurityAccess0x27New(0x01, mydata, out len, false);
            // On any failure the seed-request status is returned at once, and the native key
            // routine is never called.
            if (UdsTester.ResponseError.成功 == ret)
            {
                MainFun.traceLog.Debug(String.Format("下发：{0}", Common.ByteToStr(mydata)));
                // A fixed 16-byte key buffer is handed to the native routine, which must not write
                // more than that.
                byte[] key = new byte[16];
                // len, filled by the seed request, sets the seed size.
                byte[] seed = new byte[len];

                //原来13E的流程
                Array.Copy(UdsService.RequestCommands, 2, seed, 0, len);

                int[] len1 = new int[1];

                 
                // The native routine fills key and puts the key length in len1[0].
                seedToKeyG131(seed, seed.Length, key, len1);

                // mydata is resized to the reported key length and the first len1[0] key bytes are
                // copied in. A length of 3, for example, sends key[0] to key[2].
                Array.Resize(ref mydata, len1[0]);
                Array.Copy(key, mydata, len1[0]);

                MainFun.traceLog.Debug("密钥 : " + Common.ByteToStr(mydata));
                // The key is sent with sub-function 0x02, and its status becomes the method
                // result.
                ret = Uds3Service.SecurityAccess0x27New(0x02, mydata, false);

            }
            return ret;

        }
        #endregion

        #region//13G编程模式
        /// <summary>
        /// EOL数据刷写到13E控制器里面
        /// </summary>
        /// <param name="Eol_Data"></param>
        /// <param name="pg">写入进度变量</param>
        /// <returns></returns>
        public static Flash.ErrorCode VelmeFen13G_Write131(DiagnosticClient uds, UdsTester uds3, ref Flash.EolData[] Value, ref int pg)
        {
            Flash.ErrorCode ret = Flash.ErrorCode.操作失败;

            // Unlike the 13C, 13E and 13H writes, this one sets no EcuType, so the shared tester
            // keeps whatever type an earlier call set.
            if (Value.Length == 1)
            {
                #region//延长EOL刷写会话

                // Same session request and argument values as the 13E write.
                uds.USDTSend(new Request(Service.DiagnosticSessionCont, true), 10, 3600);
                #endregion

                ret = uds3.Receive(true, Value[0], ref pg, 11);
                #region//有些配置明文，输入十六进制标签，刚好十六进制数据有字母或者空格，则需转换为对应的
                // Same conversion rule: a non-numeric Data string is replaced with its StrToBCD
                // form in the caller's array.
                if (Common.IsStringNumber(Value[0].Data) == false)
                {
                    Value[0].Data = Common.StrToBCD(Value[0].Data);
                }
                #endregion
                // The single-packet flag is passed as true. This is the only difference from
                // VelmeFen13G_Write.
                ret = uds3.WriteProjectVariable2EE_Project0x2E(Value[0], out pg, true);//单包写入
                return ret;
            }
            else
                return ret;
        }

        /// <summary>
        /// EOL数据刷写到13E控制器里面
        /// </summary>
        /// <param name="Eol_Data"></param>
        /// <param name="pg">写入进度变量</param>
        /// <returns></returns>
        public static Flash.ErrorCode VelmeFen13G_Write(DiagnosticClient uds, UdsTester uds3, ref Flash.EolData[] Value, ref int pg)
        {
            Flash.ErrorCode ret = Flash.ErrorCode.操作失败;

            if (Value.Length == 1)
            {
                #region//延长EOL刷写会话

                uds.USDTSend(new Request(Service.DiagnosticSessionCont, true), 10, 3600);
                #endregion

                ret = uds3.Receive(true, Value[0], ref pg, 11);
                #region//有些配置明文，输入十六进制标签，刚好十六进制数据有字母或者空格，则需转换为对应的
                if (Common.IsStringNumber(Value[0].Data) == false)
                {
                    Value[0].Data = Common.StrToBCD(Value[0].Data);
                }
                #endregion
                // The write is called without the trailing flag that the other write methods pass
                // as true.
                ret = uds3.WriteProjectVariable2EE_Project0x2E(Value[0], out pg);
                return ret;
            }
            else
                return ret;
        }
        #endregion

        #region//13H编程模式 主控刷写
        /// <summary>
        /// EOL数据刷写到13E控制器里面
        /// </summary>
        /// <param name="Eol_Data"></param>
        /// <param name="pg">写入进度变量</param>
        /// <returns></returns>
        public static Flash.ErrorCode VelmeFen13H_Write(DiagnosticClient uds, UdsTester uds3, ref Flash.EolData[] Value, ref int pg)
        {
            Flash.ErrorCode ret = Flash.ErrorCode.操作失败;

            if (Value.Length == 1)
            {
                #region//有些ECU误识别13E功能寻址 进入编程模式
                // Sets type 0x0E on the shared tester before the session request, as the 13E write
                // does.
                uds3.ECUInfomation.EcuType = 0x0E;
                #endregion

                #region//延长EOL刷写会话

                // Same session request arguments as the 13E and 13G writes.
                uds.USDTSend(new Request(Service.DiagnosticSessionCont, true), 10, 3600);
                #endregion

                ret = uds3.Receive(true, Value[0], ref pg, 11);
                #region//有些配置明文，输入十六进制标签，刚好十六进制数据有字母或者空格，则需转换为对应的
                if (Common.IsStringNumber(Value[0].Data) == false)
                {
                    Value[0].Data = Common.StrToBCD(Value[0].Data);
                }
                #endregion
                // Single-packet write. pg receives the progress value from this call.
                ret = uds3.WriteProjectVariable2EE_Project0x2E(Value[0], out pg, true);//单包写入
            
                return ret;
            }
            else
                return ret;
        }

        #endregion

        #region//13H安全访问
        /// <summary>
        /// 13H 新方案 0x0F方案
        /// </summary>
        /// <param name="AccMode"></param>
        /// <returns></returns>
        public static UdsTester.ResponseError VelmeFen13HReadSecurityAccess(byte AccMode)
        {
            int len = 0;

            byte[] mydata = new byte[2];
            mydata[0] = 0x01;
            // Payload {0x01, 0x00} with sub-function 0x03, the same bytes as the 13C seed request
            // but under tester type 0x0E.
            mydata[1] = 0x00;

            #region//有些ECU误识别13E功能寻址 进入安全访问
            Uds3Service.ECUInfomation.EcuType = 0x0E;
            #endregion

            MainFun.traceLog.Debug(String.Format("13H{0}安全访问1：获取种子 Write", Uds3Service.GetTestName(Uds3Service.TestManfacture)));

            MainFun.traceLog.Debug(String.Format("下发：{0}", Common.ByteToStr(mydata)));
            // Uses the overload without the trailing flag, so only the seed status is returned and
            // the seed length stays local.
            UdsTester.ResponseError ret = Uds3Service.SecurityAccess0x27New(0x03, mydata, out len);

            return ret;
        }
        #endregion

        #region//窗体设计
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is released here. The static client and the
            // timer are stopped and closed in the FormClosing handler, not here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, suspends layout while the tool strip and status strip are filled,
        /// and attaches each button's Click handler. It makes the form an MDI container, so the tab
        /// strip can host child windows. The Load and FormClosing handlers are attached last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tl_begin = new System.Windows.Forms.ToolStripButton();
            this.tl_end = new System.Windows.Forms.ToolStripButton();
            this.tl_dy = new System.Windows.Forms.ToolStripButton();
            this.tl_ls = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.mdiTabStrip1 = new MdiTabStrip.MdiTabStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.shipeiqi = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tl_CBCU = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tls_ecuswno = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tls_pfile = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.enginetype = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.renzhenghao = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tls_vers = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tl_begin,
            this.tl_end,
            this.tl_dy,
            this.tl_ls,
            this.toolStripButton10,
            this.toolStripSeparator2,
            this.toolStripButton2,
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripButton11,
            this.toolStripSeparator1,
            this.toolStripButton12,
            this.toolStripButton13,
            this.toolStripButton14,
            this.toolStripButton15,
            this.toolStripButton16});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // tl_begin
            // 
            this.tl_begin.Name = "tl_begin";
            this.tl_begin.Click += new System.EventHandler(this.tl_begin_Click);
            // 
            // tl_end
            // 
            this.tl_end.Name = "tl_end";
            this.tl_end.Click += new System.EventHandler(this.tl_end_Click);
            // 
            // tl_dy
            // 
            this.tl_dy.Name = "tl_dy";
            this.tl_dy.Click += new System.EventHandler(this.tl_dy_Click);
            // 
            // tl_ls
            // 
            this.tl_ls.Name = "tl_ls";
            this.tl_ls.Click += new System.EventHandler(this.tl_ls_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Click += new System.EventHandler(this.toolStripButton14_Click);
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Click += new System.EventHandler(this.toolStripButton15_Click);
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Click += new System.EventHandler(this.toolStripButton16_Click);
            // 
            // mdiTabStrip1
            // 
            this.mdiTabStrip1.Name = "mdiTabStrip1";
            this.mdiTabStrip1.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shipeiqi,
            this.toolStripStatusLabel2,
            this.tl_CBCU,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel3,
            this.tls_ecuswno,
            this.toolStripStatusLabel5,
            this.tls_pfile,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel7,
            this.enginetype,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel9,
            this.renzhenghao,
            this.toolStripStatusLabel4,
            this.tls_vers});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 2;
            // 
            // status labels
            // 
            this.shipeiqi.Name = "shipeiqi";
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.tl_CBCU.Name = "tl_CBCU";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.tls_ecuswno.Name = "tls_ecuswno";
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.tls_pfile.Name = "tls_pfile";
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.enginetype.Name = "enginetype";
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.renzhenghao.Name = "renzhenghao";
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.tls_vers.Name = "tls_vers";
            // 
            // ZENLAROWise15Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.IsMdiContainer = true;
            this.Controls.Add(this.mdiTabStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ZENLAROWise15Main";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CBCUMain_FormClosing);
            this.Load += new System.EventHandler(this.CBCUMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
