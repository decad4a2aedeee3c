/*
 * Runs an end-of-line gateway handshake through a shared DiagnosticClient. It opens a diagnostic
 * session with "10 03", retrying and re-initialising the link on failure. It then sends up to four
 * service 27 requests that carry a 32-bit tester value, and packs four bytes of the reply into a
 * 32-bit ECU value. GatewayTesterOnlineSub does the work; Gateway_TesterOnline only calls it with
 * the bytes 0x3e and 0x00. The sending path, timeouts, retry limit and recovery steps come from
 * static state (EolWinForm.NewFormText1, UdsControl.automonitor and GradeControl), so that state
 * must be set before the call. Results return through the ref parameters, and both are set to zero
 * on any failure or caught exception.
 */
using System;
using Eol.Class;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Eol.ELVORA;
using System.Resources;
using EolBase;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using System.Diagnostics;
namespace Eol.Gateway_RenteZaNew
{
    #region 网关

    /// <summary>
    /// Wraps the DiagnosticClient given to the constructor. Every request in the handshake is
    /// written as text to its send_str before a send call, and reply bytes are read from its
    /// readevt array.
    /// </summary>
    public class Gateway_RenteZaNew_UDS
    {
        /// <summary>
        /// Client set only by the constructor. All session, security and adapter calls below go
        /// through this one object, so its send_str and readevt are shared by every step.
        /// </summary>
        Eol.Class.DiagnosticClient add_uds;
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        IntPtr INVALID_HANDLE_VALUE;
        private int GatewayChannel;
        public static bool GAreadpvalve = false;
        private bool GAsetauto = false;
        /// <summary>
        /// Public static channel number passed to CheckAOLIANANSWER, ALIANAC_BUS_RESET,
        /// ALIANAC_LIN_WRITE and ALIANAC_LINSETZERO. Because it is static, changing it affects
        /// every instance.
        /// </summary>
        public static int AOLIANACChannel = 250;
        public static byte manufactory;
        Eol.ELVORA.ELVORA_UDS vg;

        /// <summary>
        /// Stores the client without checking it. A null client throws at the first readevt read,
        /// which sits outside the try block, so the exception reaches the caller and the ref
        /// outputs keep their old values.
        /// </summary>
        public Gateway_RenteZaNew_UDS(Eol.Class.DiagnosticClient uds)
        {
            add_uds = uds;
        }

        /// <param name="manufactory">0:数字C生产厂家；1：数字C非生产厂家</param>
        public void Gateway_TesterOnline(ref uint UsbFlag, ref uint EcuFlag, ref byte manufactory)
        {
            // The fixed arguments become bytes 4 and 6 of every 27 request. For the first attempt
            // the request starts "27 01 25 3E B5 00".
            GatewayTesterOnlineSub(ref UsbFlag, ref EcuFlag, 0x3e, 0x00, ref manufactory);
            return;
        }

        /// <param name="manufactory">0:数字C生产厂家；1：数字C非生产厂家</param>
        public void GatewayTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, ref byte manufactory)
        {
            // Counts polls while waiting for ViVid to report 0x01 after a disconnect. Each wait
            // allows at most 11 polls about 100 ms apart.
            int IndexClass = 0;
            // Keeps the array reference read from readevt on entry. The finally block builds
            // EcuFlag from bytes 5 to 8 of this array.
            byte[] readdata = add_uds.readevt;
            Stopwatch sw;
            // New generator per call. It is used only when ECUSET is false, to pick a tester
            // value.
            Random ra = new Random();
            DialogResult MessageResult;

            // The "TSP1959CHINA" form text selects fixed timeouts, a six-attempt limit and adapter
            // re-initialisation. Every other value uses GradeControl settings and power-line
            // recovery.
            if (EolWinForm.NewFormText1 == "TSP1959CHINA")
            {
                // sendflag records that the request went out and sendrev that a matching reply
                // came back. nextflag is both the loop exit and the final verdict the finally
                // block uses to fill or zero the outputs.
                bool sendflag = false, sendrev = true, nextflag = false;
                uint num = 0;
                try
                {
                    // Creates the Flash folder under the application base directory before any
                    // traffic. If this throws, the catch sets the outputs to zero.
                    if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Flash"))
                    {
                        Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Flash");
                    }
                    num = 0;
                    do
                    {
                        // Rewritten on every pass because later steps in the pass may leave other
                        // request text in send_str.
                        add_uds.send_str = "10 03 ";

                        // Outside automonitor modes 1 and 3, the request goes out through
                        // Send_WELVOVIKMail and the reply is checked in a separate step.
                        if (UdsControl.automonitor != 1 && UdsControl.automonitor != 3)
                        {
                            sendflag = add_uds.Send_WELVOVIKMail();
                            if (sendflag == true)
                            {
                                sendrev = add_uds.CheckAOLIANANSWER(AOLIANACChannel, 0x02, 120);
                                // sendrev ends up holding this wait's result. The wait uses 4000
                                // as its time argument and expects 0x21 0x00 on GatewayChannel.
                                sendrev = add_uds.HaveData0x27(4000, 0x21, 0x00, GatewayChannel);
                            }
                        }
                        else
                        {
                            // In modes 1 and 3 a single call both sends and waits with 200 as its
                            // time argument. sendrev is forced true here, so only sendflag decides
                            // success.
                            sendflag = add_uds.SendCmdWithResponseAndResult(0, GatewayChannel, 0x03, 200);

                            sendrev = true;
                        }

                        // Both flags true means the session is open. The loop ends with nextflag
                        // true and the handshake follows.
                        if (sendflag == true && sendrev == true)
                        {
                            nextflag = true;
                            break;
                        }
                        else
                        {
                            // Recovery runs only outside modes 1 and 3. In those modes a failed
                            // attempt is just counted and retried.
                            if (UdsControl.automonitor != 1 && UdsControl.automonitor != 3)
                            {
                                // Reconnects and reopens the adapter, sets LIN, combines the CAN
                                // bus and resets the bus, in that order, before the ECU start is
                                // tried.
                                add_uds.ALIANAC_LINCONNECT();
                                add_uds.ALIANAC_ECU_OPEN();
                                add_uds.ALIANAC_LINSET(Eol.Class.DiagnosticClient.UsbChannel, 2);
                                add_uds.Combin_CAN_BUS(1);
                                add_uds.ALIANAC_BUS_RESET(AOLIANACChannel);
                                // If the ECU start fails, control jumps to end0 and the attempt
                                // counts as spent.
                                if (add_uds.ALIANAC_ECU_START(add_uds.BusChannel, 2) == false)
                                {
                                    EolTray.RTBwirteline("ECU Start FAIL！");
                                    goto end0;
                                }
                                // Polls the LIN write for up to 600 ms and stops early on the
                                // first true result.
                                sw = Stopwatch.StartNew();
                                do
                                {
                                    if (add_uds.ALIANAC_LIN_WRITE(AOLIANACChannel) == true)
                                    {
                                        EolTray.RTBwirteline("ECU start Success！");
                                        break;
                                    }
                                } while (sw.ElapsedMilliseconds < 600);
                                // A timeout skips to the retry counter. A success still leaves
                                // nextflag false, so the loop goes round and sends "10 03" again.
                                if (sw.ElapsedMilliseconds >= 600)
                                {
                                    goto end0;
                                }
                                else
                                {
                                    EolTray.RTBwirteline("ECU start Sucess！");
                                }
                            }
                        }
                        // Every recovery exit lands here, so each pass, whatever its result, adds
                        // one to num.
                        end0:;
                        num++;
                        // num is incremented before this test, so num > 5 allows six attempts
                        // before the handshake is abandoned with nextflag false.
                        if (num > 5)
                        {
                            EolTray.RTBwirteline("TSP1959CHINA初始化和诊断会话启动失败！");
                            nextflag = false;
                            break;
                        }
                    } while (nextflag == false);
                    // The security exchange runs only after the session opens. Otherwise nextflag
                    // stays false and the finally block sets the outputs to zero.
                    if (nextflag == true)
                    {
                        //开始握手
                        //2979 D1 87 1234567812345678 7777777777777777 
                        //此处加入了代码，从配置文件中读对应值
                        if (Eol.Class.DiagnosticClient.ECUSET)
                        {
                            // Packs bytes 12 to 15 of the protection record, most significant
                            // first. For example, 12 34 56 78 gives 0x12345678.
                            UsbFlag = (uint)(((add_uds.ProtectPart.bUSBDNumber[12] << 24) & 0xff000000) | ((add_uds.ProtectPart.bUSBDNumber[13] << 16) & 0x00ff0000) | ((add_uds.ProtectPart.bUSBDNumber[14] << 8) & 0x0000ff00) | (add_uds.ProtectPart.bUSBDNumber[15] & 0x000000ff));
                        }
                        else
                        {
                            // Random.Next excludes its upper bound, so the tester value falls
                            // between 0xFF00 and 0xFFFE and its top two bytes are 00.
                            UsbFlag = (uint)ra.Next(0xff00, UInt16.MaxValue);
                        }
                        // Up to four tries. The subfunction byte is 0x1 + 2 * ss, giving 01, 03,
                        // 05 and 07, and the same value is repeated as byte 9.
                        for (byte ss = 0; ss <= 3; ss++)
                        {
                            // For ss = 0, dex 0x3e, firdata 0 and UsbFlag 0xFF3A, the request is
                            // "27 01 25 3E B5 00 00 00 01 00 00 FF 3A". The last four bytes are
                            // UsbFlag, most significant first.
                            add_uds.send_str = "27" + " " + (0x1 + 2 * ss).ToString("X2") + " " + "25" + " " + (dex).ToString("X2")
                                         + " " + "B5" + " " + (firdata).ToString("X2") + " " + "00" + " " + "00" + " " +
                            (0x01 + 2 * ss).ToString("X2") + " " + (UsbFlag >> 24).ToString("X2") + " " +
                            ((UsbFlag & 0x00ff0000) >> 16).ToString("X2") + " " +
                            ((UsbFlag & 0x0000ff00) >> 8).ToString("X2") + " " + (UsbFlag & 0x000000ff).ToString("X2");
                            // The loop stops at the first attempt that gets the expected 0x21 0x00
                            // reply within the 2000 time argument.
                            sendrev = add_uds.HaveData0x27(2000, 0x21, 0x00, GatewayChannel);
                            if (sendrev == true)
                            {
                                break;
                            }
                        }
                        // If all four 27 attempts fail, control goes to the else branch below and
                        // the outputs are set to zero.
                        if (sendrev == true)
                        {
                            // A value of 0xaa in reply byte 5 asks the operator to choose. Any
                            // other value keeps nextflag true, and EcuFlag is built directly from
                            // bytes 5 to 8.
                            if (add_uds.readevt[0x05] == 0xaa)
                            {
                                // The modal dialog blocks this thread until the operator answers.
                                MessageResult = MessageBox.Show("Find Guest Lanc Please Click Yes To Exit,Click No Continue", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                if (MessageResult == DialogResult.Yes)
                                {
                                    //重新启动ECU(开关ECU电压)站坐线体
                                    EolWinForm.getCure.reblank();
                                    // After the ECU restart request, a 200 ms pause comes before
                                    // polling for the disconnect.
                                    Thread.Sleep(200);
                                    EolTray.RTBwirteline("disconnect");
                                    nextflag = false;
                                    IndexClass = 0;
                                    // Whether or not ViVid reports 0x01 within 11 polls, nextflag
                                    // stays false here, so the Yes path always ends with both
                                    // outputs set to zero.
                                    do
                                    {
                                        if (add_uds.ViVid(Eol.Class.DiagnosticClient.UsbChannel) == 0x01)
                                        {
                                            EolTray.RTBwirteline("disconnect sucess");
                                            nextflag = false;
                                            break;
                                        }
                                        else
                                        {
                                            Thread.Sleep(100);
                                        }
                                        IndexClass++;
                                        if (IndexClass > 10)
                                        {
                                            EolTray.RTBwirteline("disconnect failed");
                                            nextflag = false;
                                            break;
                                        }
                                    } while (nextflag == false);
                                }
                                else
                                {
                                    // On the No path the ECU is not restarted. The same disconnect
                                    // wait runs, then the line is powered again through cmd_usb_4.
                                    Thread.Sleep(200);
                                    EolTray.RTBwirteline("disconnect");
                                    nextflag = false;
                                    IndexClass = 0;
                                    do
                                    {
                                        if (add_uds.ViVid(Eol.Class.DiagnosticClient.UsbChannel) == 0x01)
                                        {
                                            EolTray.RTBwirteline("disconnect sucess");
                                            nextflag = false;
                                            break;
                                        }
                                        else
                                        {
                                            Thread.Sleep(100);
                                        }
                                        IndexClass++;
                                        if (IndexClass > 10)
                                        {
                                            EolTray.RTBwirteline("disconnect failed");
                                            nextflag = false;
                                            break;
                                        }
                                    } while (nextflag == false);
                                    //沿用G线体返回生产
                                    if (add_uds.cmd_usb_4(Eol.Class.DiagnosticClient.UsbChannel, 0, 0x01, 1, 10000) == 0x01)
                                    {
                                        // This is the only place on the 0xaa path that sets
                                        // nextflag true. EcuFlag then takes reply byte 5 (0xaa) as
                                        // its top byte.
                                        EolTray.RTBwirteline("ECU 6P CAN Write Success!");
                                        nextflag = true;
                                    }
                                    else
                                    {
                                        //重新启动ECU(开关ECU电压)站坐线体
                                        EolWinForm.getCure.reblank();
                                        // When the power write fails, the ECU is restarted and the
                                        // disconnect wait runs. nextflag stays false, so the
                                        // outputs are set to zero.
                                        Thread.Sleep(200);
                                        EolTray.RTBwirteline("disconnect");
                                        nextflag = false;
                                        IndexClass = 0;
                                        do
                                        {
                                            if (add_uds.ViVid(Eol.Class.DiagnosticClient.UsbChannel) == 0x01)
                                            {
                                                EolTray.RTBwirteline("disconnect sucess");
                                                nextflag = false;
                                                break;
                                            }
                                            else
                                            {
                                                Thread.Sleep(100);
                                            }
                                            IndexClass++;
                                            if (IndexClass > 10)
                                            {
                                                EolTray.RTBwirteline("disconnect failed");
                                                nextflag = false;
                                                break;
                                            }
                                        } while (nextflag == false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when none of the four 27 requests got a reply. Setting
                            // nextflag false makes the finally block set both outputs to zero.
                            EolTray.RTBwirteline("40周期内未发现CAN导通电压 ，重新握手");
                            nextflag = false;
                        }
                    }
                }
                catch (Exception err)
                {
                    // Any exception, such as a folder error or a short reply array, is only
                    // logged. The finally block still runs and sets the outputs to zero.
                    EolTray.RTBwirteline(err.Message);
                    nextflag = false;
                }
                finally
                {
                    // This block runs on every exit from the try, including after an exception, so
                    // the ref outputs are always assigned here.
                    if (nextflag == false)
                    {
                        EolTray.RTBwirteline("握手信息发生异常");
                        UsbFlag = 0;
                        EcuFlag = 0;
                    }
                    else
                    {
                        // Packs reply bytes 5 to 8, most significant first. For example, AA 01 02
                        // 03 gives 0xAA010203.
                        EcuFlag = (uint)(((readdata[5] << 24) & 0xff000000) | ((readdata[6] << 16) & 0x00ff0000) | ((readdata[7] << 8) & 0x0000ff00) | (readdata[8] & 0x000000ff));
                    }
                }
            }
            else
            {
                // The general branch takes its timeouts, power-line values and retry limit from
                // GradeControl instead of fixed numbers.
                bool sendflag = false, sendrev = true, nextflag = false;
                uint num = 0;
                try
                {
                    if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Flash"))
                    {
                        Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Flash");
                    }
                    num = 0;
                    do
                    {
                        add_uds.send_str = "10 03 ";
                        if (UdsControl.automonitor != 1 && UdsControl.automonitor != 3)
                        {
                            sendflag = add_uds.Send_WELVOVIKMail();
                            if (sendflag == true)
                            {
                                // GradeControl.HandSayEnd and HandSayOut replace the fixed 120 and
                                // 4000. sendrev again ends up with the HaveData0x27 result.
                                sendrev = add_uds.CheckAOLIANANSWER(AOLIANACChannel, 0x02, GradeControl.HandSayEnd);
                                sendrev = add_uds.HaveData0x27(GradeControl.HandSayOut, 0x21, 0x00, GatewayChannel);
                            }
                        }
                        else
                        {
                            // As in the other branch, modes 1 and 3 use one send-and-wait call,
                            // and sendrev is forced true.
                            sendflag = add_uds.SendCmdWithResponseAndResult(0, GatewayChannel, 0x03, GradeControl.HandSayEnd);

                            sendrev = true;
                        }
                        if (sendflag == true && sendrev == true)
                        {
                            nextflag = true;
                            break;
                        }
                        else
                        {

                            // Recovery here drops the LIN setting and disconnects the module. It
                            // then waits up to 11 polls for ViVid to report 0x01, giving up
                            // silently if it does not.
                            add_uds.ALIANAC_LINSETZERO(AOLIANACChannel);
                            add_uds.LINF_Disconnect(Eol.Class.DiagnosticClient.WELVOVIKMoule);
                            sendrev = true;
                            nextflag = false;
                            IndexClass = 0;
                            do
                            {
                                if (add_uds.ViVid(Eol.Class.DiagnosticClient.UsbChannel) == 0x01)
                                {
                                    nextflag = false;
                                    break;
                                }
                                else
                                {
                                    Thread.Sleep(100);
                                }
                                IndexClass++;
                                if (IndexClass > 10)
                                {

                                    break;
                                }
                            } while (nextflag == false);
                            // Allows 300 ms after the disconnect wait before the line is powered
                            // again.
                            Thread.Sleep(300);
                            // The three power arguments come from GradeControl.arrray elements 0
                            // to 2, with 10000 as the time argument. Element 1 is also shown in
                            // the log text.
                            if (add_uds.cmd_usb_4(Eol.Class.DiagnosticClient.UsbChannel, GradeControl.arrray[0], (ushort)GradeControl.arrray[1], GradeControl.arrray[2], 10000) == 0x01)//LHD 0X00 0X500 0X01
                            {
                                EolTray.RTBwirteline("ECU " + GradeControl.arrray[1] + "P CAN Write Success!");
                                // A successful power write ends the loop with nextflag true,
                                // unless the count test below forces it false. The handshake then
                                // starts without another "10 03" being sent.
                                nextflag = true;
                            }
                        }
                        num++;
                        // num is incremented first, so with arrray[3] = 3 the loop allows four
                        // passes before giving up.
                        if (num > GradeControl.arrray[3])
                        {
                            EolTray.RTBwirteline("ECU初始化和诊断会话启动失败！");
                            nextflag = false;
                            break;
                        }
                    } while (nextflag == false);
                    if (nextflag == true)
                    {
                        //start handshark
                        //2979 D1 87 1234567812345678 7777777777777777 
                        //此处加入了代码，从配置文件中读对应值
                        if (Eol.Class.DiagnosticClient.ECUSET)
                        {
                            UsbFlag = (uint)(((add_uds.ProtectPart.bUSBDNumber[12] << 24) & 0xff000000) | ((add_uds.ProtectPart.bUSBDNumber[13] << 16) & 0x00ff0000) | ((add_uds.ProtectPart.bUSBDNumber[14] << 8) & 0x0000ff00) | (add_uds.ProtectPart.bUSBDNumber[15] & 0x000000ff));
                        }
                        else
                        {
                            // Most products get a tester value from 0xFF00 to 0xFFFE. The three
                            // listed form texts draw from 0x7FFFFF00 to 0x7FFFFFFE, so all four
                            // bytes of the request are non-zero.
                            if (EolWinForm.NewFormText1 != "DCBCML3" && EolWinForm.NewFormText1 != "DCP20/22BAT" && EolWinForm.NewFormText1 != "DCP352HV")
                            {
                                UsbFlag = (uint)ra.Next(0xff00, UInt16.MaxValue);
                            }
                            else
                            {
                                UsbFlag = (uint)ra.Next(0x7fffff00, Int32.MaxValue);
                            }
                        }
                        for (byte ss = 0; ss <= 3; ss++)
                        {
                            // Unlike the other branch, byte 7 is EolWinForm.OperationSub converted
                            // to a byte. If the conversion throws, the catch sets the outputs to
                            // zero; otherwise with OperationSub 2 the request reads "27 01 25 3E
                            // B5 00 02 00 01 ...".
                            add_uds.send_str = "27" + " " + (0x1 + 2 * ss).ToString("X2") + " " + "25" + " " + (dex).ToString("X2")
                                         + " " + "B5" + " " + (firdata).ToString("X2") + " " + (Convert.ToByte(EolWinForm.OperationSub)).ToString("X2") + " " + "00" + " " +
                            (0x01 + 2 * ss).ToString("X2") + " " + (UsbFlag >> 24).ToString("X2") + " " +
                            ((UsbFlag & 0x00ff0000) >> 16).ToString("X2") + " " +
                            ((UsbFlag & 0x0000ff00) >> 8).ToString("X2") + " " + (UsbFlag & 0x000000ff).ToString("X2");
                            sendrev = add_uds.HaveData0x27(2000, 0x21, 0x00, GatewayChannel);
                            if (sendrev == true)
                            {
                                break;
                            }
                        }
                        if (sendrev == true)
                        {
                            // Same 0xaa check as the other branch. Here the ECU restart on both
                            // the Yes path and the failed-power path is skipped in automonitor
                            // modes 1 and 3.
                            if (add_uds.readevt[0x05] == 0xaa)
                            {
                                MessageResult = MessageBox.Show("Find Guest Lanc Please Click Yes To Exit,Click No Continue", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                if (MessageResult == DialogResult.Yes)
                                {
                                    //重新启动ECU(开关ECU电压)站坐线体
                                    if (UdsControl.automonitor != 1 && UdsControl.automonitor != 3)
                                        EolWinForm.getCure.reblank();
                                    // The 200 ms pause happens even when the restart was skipped.
                                    Thread.Sleep(200);
                                    EolTray.RTBwirteline("断开链接");
                                    nextflag = false;
                                    IndexClass = 0;
                                    // Disconnect wait of at most 11 polls. nextflag stays false,
                                    // so the Yes path ends with both outputs set to zero.
                                    do
                                    {
                                        if (add_uds.ViVid(Eol.Class.DiagnosticClient.UsbChannel) == 0x01)
                                        {
                                            EolTray.RTBwirteline("断开成功");
                                            nextflag = false;
                                            break;
                                        }
                                        else
                                        {
                                            Thread.Sleep(100);
                                        }
                                        IndexClass++;
                                        if (IndexClass > 10)
                                        {
                                            EolTray.RTBwirteline("断开失败");
                                            nextflag = false;
                                            break;
                                        }
                                    } while (nextflag == false);
                                }
                                else
                                {
                                    // The No path waits for the disconnect and then re-powers
                                    // using GradeControl elements 0 and 1, with a fixed 1 as the
                                    // third argument.
                                    Thread.Sleep(200);
                                    EolTray.RTBwirteline("断开链接");
                                    nextflag = false;
                                    IndexClass = 0;
                                    do
                                    {
                                        if (add_uds.ViVid(Eol.Class.DiagnosticClient.UsbChannel) == 0x01)
                                        {
                                            EolTray.RTBwirteline("断开成功");
                                            nextflag = false;
                                            break;
                                        }
                                        else
                                        {
                                            Thread.Sleep(100);
                                        }
                                        IndexClass++;
                                        if (IndexClass > 10)
                                        {
                                            EolTray.RTBwirteline("断开失败");
                                            nextflag = false;
                                            break;
                                        }
                                    } while (nextflag == false);
                                    //沿用G线体返回生产
                                    if (add_uds.cmd_usb_4(Eol.Class.DiagnosticClient.UsbChannel, GradeControl.arrray[0], (ushort)GradeControl.arrray[1], 1, 10000) == 0x01)//LHD 上下电0x500
                                    {
                                        // A successful power write keeps nextflag true, so EcuFlag
                                        // is built from the reply that carried 0xaa.
                                        EolTray.RTBwirteline("ECU " + GradeControl.arrray[1] + "P CAN Write Success!");
                                        nextflag = true;
                                    }
                                    else
                                    {
                                        //重新启动ECU(开关ECU电压)站坐线体
                                        if (UdsControl.automonitor != 1 && UdsControl.automonitor != 3)
                                            EolWinForm.getCure.reblank();
                                        // After a failed power write, the line is optionally
                                        // restarted and the disconnect wait runs. nextflag stays
                                        // false.
                                        Thread.Sleep(200);
                                        EolTray.RTBwirteline("断开链接");
                                        nextflag = false;
                                        IndexClass = 0;
                                        do
                                        {
                                            if (add_uds.ViVid(Eol.Class.DiagnosticClient.UsbChannel) == 0x01)
                                            {
                                                EolTray.RTBwirteline("断开成功");
                                                nextflag = false;
                                                break;
                                            }
                                            else
                                            {
                                                Thread.Sleep(100);
                                            }
                                            IndexClass++;
                                            if (IndexClass > 10)
                                            {
                                                EolTray.RTBwirteline("断开失败");
                                                nextflag = false;
                                                break;
                                            }
                                        } while (nextflag == false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when none of the four 27 requests got a reply within their
                            // waits. The outputs are set to zero in the finally block.
                            EolTray.RTBwirteline("40周期内未发现CAN导通电压 ，重新握手");
                            nextflag = false;
                        }
                    }
                }
                catch (Exception err)
                {
                    EolTray.RTBwirteline(err.Message);
                    nextflag = false;
                }
                finally
                {
                    // As above, nextflag alone decides whether the outputs are filled from the
                    // reply or set to zero.
                    if (nextflag == false)
                    {
                        EolTray.RTBwirteline("握手信息发生异常");
                        UsbFlag = 0;
                        EcuFlag = 0;
                    }
                    else
                    {
                        if (EolWinForm.NewFormText1 != "SUKF4T-PA")
                        {
                            // Packs reply bytes 5 to 8 into EcuFlag, most significant first.
                            EcuFlag = (uint)(((readdata[5] << 24) & 0xff000000) | ((readdata[6] << 16) & 0x00ff0000) | ((readdata[7] << 8) & 0x0000ff00) | (readdata[8] & 0x000000ff));
                        }
                        else
                        {
                            EcuFlag = (uint)(((readdata[5] << 24) & 0xff000000) | ((readdata[6] << 16) & 0x00ff0000) | ((readdata[7] << 8) & 0x0000ff00) | (readdata[8] & 0x000000ff));
                        }
                    }
                }
            }
        }

        public Eol.Class.Flash.ErrorCode WriteBCU_Flash(string FileName, ref int per, Eol.Class.DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode)
        {
            return new Eol.Class.Flash.ErrorCode();
        }

        public Eol.Class.Flash.ErrorCode WriteBCU_File(Gateway_RenteZaNew_UDS.VCUFileInfo FileName, ref int per, Eol.Class.DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode)
        {
            return new Eol.Class.Flash.ErrorCode();
        }

        public Eol.Class.DiagnosticClient.ResponseError Gateway_EraseFlash(byte[] address)
        {
            return new Eol.Class.DiagnosticClient.ResponseError();
        }

        public Eol.Class.DiagnosticClient.ResponseError RequestDownload(byte[] address)
        {
            return new Eol.Class.DiagnosticClient.ResponseError();
        }

        public Eol.Class.DiagnosticClient.ResponseError VCUCheckSum(byte[] address)
        {
            return new Eol.Class.DiagnosticClient.ResponseError();
        }

        public Eol.Class.DiagnosticClient.ResponseError Gateway_EraseFlash()
        {
            return new Eol.Class.DiagnosticClient.ResponseError();
        }

        public Eol.Class.DiagnosticClient.ResponseError SecurityAccess(byte AccMode)
        {
            return new Eol.Class.DiagnosticClient.ResponseError();
        }

        static UInt32 SeedToKey(UInt32 seed)
        {
            return (uint)1;
        }
       
        public static byte[] Int32ToByte(Int32 u)
        {
            return null;
        }

        public byte[] CopyArray(byte[] SourcArray, byte[] TagerArray, uint SourceStartIndex, uint TagerStartIndex)
        {
            return default;
        }

        /// <summary>
        /// Property holder for one file entry: its type text, file name, size and address.
        /// WriteBCU_File takes one as its FileName argument.
        /// </summary>
        public class VCUFileInfo
        {
            private string fileType;
            private string fn;
            private uint size;
            private uint address;
            public string type
            {
                get { return fileType; }
                set { fileType = value; }
            }

            public string Fn
            {
                get { return fn; }
                set { fn = value; }
            }

            public uint Size
            {
                get { return size; }
                set { size = value; }
            }

            public uint Address
            {
                get { return address; }
                set { address = value; }
            }
        }

        /// <summary>
        /// Property holder for one block of data with its start address, end address and size. IsFF
        /// is true for a new instance until it is set, and nothing here keeps Size, Data and
        /// EndAddress consistent with each other.
        /// </summary>
        public class FilePage
        {
            private bool isFF = true;
            private byte[] data;
            private uint size;
            private uint address;
            private uint endAddr;
            public bool IsFF
            {
                set { isFF = value; }
                get { return isFF; }
            }

            public byte[] Data
            {
                set { data = value; }
                get { return data; }
            }

            public uint Size
            {
                set { size = value; }
                get { return size; }
            }

            public uint Address
            {
                set { address = value; }
                get { return address; }
            }

            public uint EndAddress
            {
                set { endAddr = value; }
                get { return endAddr; }
            }
        }
        /// <summary>
        /// 添加安全访问
        /// </summary>
        public Eol.Class.DiagnosticClient.ResponseError SecurityAccessNetwork(byte AccMode, Eol.Class.DiagnosticClient uds)
        {
            return new Eol.Class.DiagnosticClient.ResponseError();
        }

        public byte[] Aes_Cmac(byte[] key, byte[] data)
        {
            return default;
        }

        static byte[] Rol(byte[] b)
        {
            return default;
        }

       
        public byte[] AesEncrypt(byte[] keys, byte[] iv, byte[] data)
        {
            return default;
        }

        /// <summary>
        /// 从网关下载
        /// </summary>
        private void GetWayFromGateway()
        {
        }

        /// <summary>
        /// 添加NT网关通信
        /// </summary>
        public void GatewayNt_TesterOnline(ref uint UsbFlag, ref uint EcuFlag, ref byte manufactory)
        {
            // Passes the same fixed bytes 0x3e and 0x00 as Gateway_TesterOnline, but to
            // GatewayNtTesterOnlineSub.
            GatewayNtTesterOnlineSub(ref UsbFlag, ref EcuFlag, 0x3e, 0x00, ref manufactory);
            return;
        }

        public void GatewayNtTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, ref byte manufactory)
        {
        }

        public void GatewayNt_TesterOnlineF(ref uint UsbFlag, ref uint EcuFlag, ref byte manufactory)
        {
            // Same forwarding with 0x3e and 0x00, here to GatewayNtTesterOnlineSubF.
            GatewayNtTesterOnlineSubF(ref UsbFlag, ref EcuFlag, 0x3e, 0x00, ref manufactory);
            return;
        }
        public void GatewayNtTesterOnlineSubF(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, ref byte manufactory)
        {
        }

        public Eol.Class.Flash.ErrorCode WriteGateWay_Flash(string FileName, ref int per, Eol.Class.DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode)
        {
            return new Eol.Class.Flash.ErrorCode();
        }

        public Eol.Class.DiagnosticClient.ResponseError Gateway_EraseFlash(int SleepTime, byte[] add, byte[] size, int outtime, Eol.Class.DiagnosticClient uds)
        {
            return new Eol.Class.DiagnosticClient.ResponseError();
        }
    }

    #endregion
}
