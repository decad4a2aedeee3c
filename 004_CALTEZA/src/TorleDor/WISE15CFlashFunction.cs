/*
 * Runs ECU diagnostic sequences over a CALTEZA.Device: session switches, seed/key security access,
 * reading and writing parameters, and flashing a parameter area. Every request goes through
 * TransmitReceive, to iTID or to the same ID written as a literal, and the reply is read back from
 * the shared bData list. SecretAccessWISE turns the ECU's seed into a key, using fixed answers for
 * a few known seeds and otherwise a 256-entry table read from the file at strSeedKeyFilePath. The
 * write paths read a 16 KB flash window, patch parameter bytes into it, then erase, request
 * download, transfer the window in 253-byte blocks and exit. CaliEOL fills downloadData, which
 * DownloadData sends later. Calls on one instance must not overlap, because they share bData,
 * result and downloadData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace TorleDor
{
    internal class WISE15CFlashFunction
    {
        /// <summary>
        /// Transport for every request in this class; it is set once by the constructor and used by
        /// all sends.
        /// </summary>
        CALTEZA.Device FunctionDevice;
        /// <summary>
        /// Table source for key computation. It stays null until a SecretAccessWISE branch that
        /// computes a key creates it, so GetSeedKeyData called before that ends in its catch and
        /// returns 4.
        /// </summary>
        CALTEZA.Data yuanSeedKey;
        CALTEZA.Device xcpDevice;
        /// <summary>
        /// Scratch result shared by DiagnosticSessionControl, routing31, Reset and DownloadData;
        /// each call overwrites it.
        /// </summary>
        int result;
        /// <summary>
        /// Response buffer passed by ref to every TransmitReceive. The code reads the latest reply
        /// from it, with index 0 as the response service byte, so its contents are only meaningful
        /// right after a send.
        /// </summary>
        List<byte> bData = new List<byte>();
        /// <summary>
        /// Result holder used only by the two-argument SecretAccessWISE.
        /// </summary>
        int ReceivejudgeInt = 0;
        /// <summary>
        /// Outcome of OpenPort1 in DownloadData.
        /// </summary>
        bool resultBool;
        
        /// <summary>
        /// Image built by CaliEOL and sent block by block by DownloadData. Nothing in this class
        /// clears it, so repeated CaliEOL calls add to or overwrite the same buffer.
        /// </summary>
        List<byte> downloadData = new List<byte>();

        /// <summary>
        /// Request ID used by the methods that pass iTID. WriteEOLParas_WISE15C and the Pelvozo
        /// methods pass the literal 0x18DA00F1 instead, so changing this field does not redirect
        /// them.
        /// </summary>
        public int iTID = 0x18DA00F1; //发送ID

        /// <summary>
        /// Table file path, built from the application base directory plus the Support folder.
        /// GetSeedKeyData returns 2 if this is empty.
        /// </summary>
        public string strSeedKeyFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "\\Support\\WISE15C_EOL_1.mot";

        /// <summary>
        /// Stores only the device. No port is opened here; DownloadData opens it itself, and the
        /// other public methods expect the port to be usable already.
        /// </summary>
        public WISE15CFlashFunction(CALTEZA.Device device)
        {
            this.FunctionDevice = device;
        }
        /// <summary>
        /// 切换诊断模式
        /// </summary>
        /// <param name="Mode"></param>
        /// <returns></returns>
        private int DiagnosticSessionControl(byte Mode)
        {
            // Sends the session request (0x10 plus Mode) and returns the TransmitReceive result
            // unchanged, leaving the reply in bData. Callers use 0x61 for parameter access and
            // 0x02 before erasing and downloading.
            byte[] diagnosticSessionControl = { 0x10, Mode };
            result = this.FunctionDevice.TransmitReceive(iTID, diagnosticSessionControl, ref bData);
            return result;
        }
        /// <summary>
        /// Fills luCCITT with 256 32-bit table entries for the chosen mode. The result is 0 on
        /// success, 2 for an empty path or an unknown mode, and 4 if anything throws, such as a
        /// null yuanSeedKey or a short string. Entries are appended, so callers pass an empty list.
        /// </summary>
        public int GetSeedKeyData(ref List<uint> luCCITT, int iSKMode)
        {
            try
            {
                string strAddress = "";
                string strLength = "";
                if (strSeedKeyFilePath != "")
                {
                    // The mode picks one of three table regions, each requested with the same
                    // length string. SecretAccessWISE passes its subfunction byte here, so
                    // subfunction 0x01 uses the first region and any value outside 1 to 3 returns
                    // 2.
                    switch (iSKMode)
                    {
                        case 1:
                            strAddress = "00010000";
                            strLength = "400";
                            break;
                        case 2:
                            strAddress = "00011400";
                            strLength = "400";
                            break;
                        case 3:
                            strAddress = "00012800";
                            strLength = "400";
                            break;
                        default:
                            return 2;
                    }
                    // GetData on yuanSeedKey reads the region from the file, so yuanSeedKey must
                    // already be constructed.
                    string strCCITT = yuanSeedKey.GetData(strAddress, strLength, strSeedKeyFilePath);
                    // Each entry is 8 hex digits, so the string needs at least 2048 characters.
                    // For example, a string starting "1021A5B3…" gives the first entry 0x1021A5B3.
                    // A shorter string throws in Substring and ends in the catch with 4.
                    for (int i = 0; i < 256; i++)
                    {
                        luCCITT.Add(Convert.ToUInt32(strCCITT.Substring(i * 8, 8), 16));
                    }
                }
                else
                {
                    return 2;
                }
                return 0;
            }
            catch
            {
                // Any parse or read exception is reported as 4. Callers add 9984 to this, giving
                // 9988.
                return 4;
            }
        }
        /// <summary>
        /// 算法加密
        /// </summary>
        /// <param name="lbSeed"></param>
        /// <param name="iSeedLength"></param>
        /// <param name="uKeys"></param>
        /// <param name="iSKMode"></param>
        /// <returns></returns>
        private int SeeDToKey(List<byte> lbSeed, int iSeedLength, ref uint uKeys, int iSKMode)
        {
            try
            {
                // Loads the table fresh on every call, so each key computation rereads the file
                // region.
                List<uint> luCCITT = new List<uint>();
                int iResult = GetSeedKeyData(ref luCCITT, iSKMode);
                if (iResult != 0)
                {
                    return iResult;
                }
                // A table-driven fold over the seed. Each byte is XORed into the low byte of the
                // running value to pick an entry, and the running value shifted right by 16 is
                // XORed with that entry. With uKeys = 0 and seed 0x5A, 0x10, the first step gives
                // T[0x5A]. The second step gives (T[0x5A] >> 16) ^ T[(T[0x5A] ^ 0x10) & 0xFF]. The
                // result depends on the starting uKeys, so callers start it at 0.
                for (int b = 0; b < iSeedLength; b++)
                {
                    uKeys = (uKeys >> 16) ^ luCCITT[(int)(uKeys ^ lbSeed[b]) & 0xFF];
                }
                return 0;
            }
            catch
            {
                return 4;
            }
        }
        /// <summary>
        /// EOL安全访问
        /// </summary>
        /// <returns>无错返回0，失败返回非0</returns>
        public int SecretAccessWISE(byte subfun_byte)
        {
            // Unlocks the ECU with one subfunction byte. It sends the seed request, builds a key
            // from the seed, sends the key on subfunction + 1, and returns 0 only when the key
            // reply starts with 0x67. Replies of 0x37 or 0x22 are waited out and retried. Failures
            // return the transport result, 2 for an unknown 2-byte seed, 9984 plus a table error,
            // or 4 on an exception.
            try
            {
                List<byte> lbSeed = new List<byte>();
                int iSeedLength = 0;
                UInt32 uKeys = 0;
                // The subfunction also selects the table region in GetSeedKeyData. For example,
                // 0x01 selects mode 1.
                int picheng = Convert.ToByte(subfun_byte);
                // The unlock runs in the session the caller has switched to (0x61, or 0x02 before
                // erase and download).

                //安全访问1
                byte[] securityAccess1 = { 0x27, subfun_byte };
                int iKeyResult;
                int iResult1 = FunctionDevice.TransmitReceive(iTID, securityAccess1, ref bData);
                // While the seed request returns 0x37 or 0x22, the loop sends five 0x3E 0x00
                // messages one second apart, about 5 s in all, then asks again. There is no retry
                // limit, and a failing 0x3E returns that result at once.
                while (iResult1 == 0x37 || iResult1 == 0x22)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        Thread.Sleep(1000);
                        byte[] ReSenddata = { 0x3E, 0x00 };
                        int iResult2 = FunctionDevice.TransmitReceive(iTID, ReSenddata, ref bData);
                        if (iResult2 != 0)
                        {
                            return iResult2;
                        }
                    }
                    iResult1 = FunctionDevice.TransmitReceive(iTID, securityAccess1, ref bData);
                }
                // Only a zero result with a 0x67 first byte goes on to key building. Any other
                // reply returns iResult1, which is the transport result, or 0 when only the first
                // byte differs.
                if (iResult1 == 0)
                {
                    if (bData[0] == 0x67)
                    {
                        // A 4-byte reply carries a 2-byte seed at indexes 2 and 3. Only the seed
                        // 0x12 0x34 has an answer here, a fixed 2-byte key; any other 2-byte seed
                        // returns 2.
                        if (bData.Count == 4)
                        {
                            if (bData[2] == 0x12 && bData[3] == 0x34)
                            {
                                byte[] data = { 0x27, 0x00, 0xED, 0xCB };
                                data[1] = Convert.ToByte(subfun_byte + 1);
                                iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                            }
                            else
                            {
                                return 2;
                            }
                        }
                        else if (bData.Count == 6)
                        {
                            // A 6-byte reply carries a 4-byte seed at indexes 2 to 5. Two specific
                            // seeds get fixed replies without reading the table; every other
                            // 4-byte seed uses the table below.
                            if (bData[2] == 0x00 && bData[3] == 0x00 && bData[4] == 0x00 && bData[5] == 0x00)
                            {
                                byte[] data = { 0x27, 0x00, 0x00, 0x00, 0x00, 0x00 };
                                data[1] = Convert.ToByte(subfun_byte + 1);
                                iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                            }
                            else if (bData[2] == 0x00 && bData[3] == 0x01 && bData[4] == 0x02 && bData[5] == 0x03)
                            {
                                byte[] data = { 0x27, 0x00, 0x03, 0x02, 0x01, 0x00 };
                                data[1] = Convert.ToByte(subfun_byte + 1);
                                iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                            }
                            else
                            {
                                // The table path creates yuanSeedKey here because GetSeedKeyData
                                // reads through it.
                                yuanSeedKey = new CALTEZA.Data(strSeedKeyFilePath);
                                //除了SID过滤其他参数
                                for (int i = 2; i < bData.Count; i++)
                                {
                                    lbSeed.Add(bData[i]);
                                }
                                // The seed length drives both the fold in SeeDToKey and the size
                                // of the key message, so the key has as many bytes as the seed.
                                iSeedLength = lbSeed.Count;
                                int iResult = this.SeeDToKey(lbSeed, iSeedLength, ref uKeys, picheng);
                                if (iResult != 0)
                                {
                                    // 9984 is 0x2700, so a table error 2 becomes 9986 (0x2702) and
                                    // an exception becomes 9988.
                                    return 9984 + iResult;
                                }
                                byte[] data = new byte[2 + iSeedLength];
                                data[0] = 0x27;
                                data[1] = Convert.ToByte(subfun_byte + 1);
                                int k = 0;
                                // Packs the key most significant byte first, taking the low
                                // iSeedLength bytes of uKeys. For a 4-byte seed and uKeys
                                // 0xA1B2C3D4, the bytes sent after 0x27 and the subfunction are A1
                                // B2 C3 D4.
                                for (int j = iSeedLength; j > 0; j--)
                                {
                                    data[2 + k] = (Byte)((uKeys >> (8 * (j - 1))) & 0xFF);
                                    k++;
                                }
                                iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                                // This branch returns the key-send result straight away. It skips
                                // the 0x37/0x22 retry and the 0x67 check that the other branches
                                // reach below.
                                return iKeyResult;
                            }

                        }
                        else
                        {
                            // Any reply length other than 4 or 6 is treated as a seed of length
                            // Count minus 2, and the key is always computed from the table.
                            yuanSeedKey = new CALTEZA.Data(strSeedKeyFilePath);
                            //除了SID过滤其他参数
                            for (int i = 2; i < bData.Count; i++)
                            {
                                lbSeed.Add(bData[i]);
                            }
                            iSeedLength = lbSeed.Count;
                            int iResult = this.SeeDToKey(lbSeed, iSeedLength, ref uKeys, picheng);
                            if (iResult != 0)
                            {
                                return 9984 + iResult;
                            }
                            byte[] data = new byte[2 + iSeedLength];
                            data[0] = 0x27;
                            data[1] = Convert.ToByte(subfun_byte + 1);
                            int k = 0;
                            for (int j = iSeedLength; j > 0; j--)
                            {
                                data[2 + k] = (Byte)((uKeys >> (8 * (j - 1))) & 0xFF);
                                k++;
                            }
                            iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                        }
                        // The key send can also return 0x37 or 0x22. In that case the method waits
                        // the same five tester-present periods, requests a new seed, and repeats
                        // the same seed branches before checking iKeyResult again.
                        while (iKeyResult == 0x37 || iKeyResult == 0x22)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                Thread.Sleep(1000);
                                byte[] ReSenddata = { 0x3E, 0x00 };
                                int iResult2 = FunctionDevice.TransmitReceive(iTID, ReSenddata, ref bData);
                                if (iResult2 != 0)
                                {
                                    return iResult2;
                                }
                            }
                            // Requests a fresh seed. lbSeed and uKeys are cleared first, so
                            // table-derived retries use only the new bytes.
                            lbSeed.Clear();
                            uKeys = 0;
                            iResult1 = FunctionDevice.TransmitReceive(iTID, securityAccess1, ref bData);
                            // If the new seed request returns nonzero, iKeyResult is left as it
                            // was, so the loop waits and requests again instead of returning.
                            if (iResult1 == 0)
                            {
                                if (bData[0] == 0x67)
                                {
                                    if (bData.Count == 4)
                                    {
                                        if (bData[2] == 0x12 && bData[3] == 0x34)
                                        {
                                            byte[] data = { 0x27, 0x00, 0xED, 0xCB };
                                            data[1] = Convert.ToByte(subfun_byte + 1);
                                            iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                                        }
                                        else
                                        {
                                            return 2;
                                        }
                                    }
                                    else if (bData.Count == 6)
                                    {
                                        if (bData[2] == 0x00 && bData[3] == 0x00 && bData[4] == 0x00 && bData[5] == 0x00)
                                        {
                                            byte[] data = { 0x27, 0x00, 0x00, 0x00, 0x00, 0x00 };
                                            data[1] = Convert.ToByte(subfun_byte + 1);
                                            iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                                        }
                                        else if (bData[2] == 0x00 && bData[3] == 0x01 && bData[4] == 0x02 && bData[5] == 0x03)
                                        {
                                            byte[] data = { 0x27, 0x00, 0x03, 0x02, 0x01, 0x00 };
                                            data[1] = Convert.ToByte(subfun_byte + 1);
                                            iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                                        }
                                        else
                                        {
                                            yuanSeedKey = new CALTEZA.Data(strSeedKeyFilePath);
                                            //除了SID过滤其他参数
                                            for (int i = 2; i < bData.Count; i++)
                                            {
                                                lbSeed.Add(bData[i]);
                                            }
                                            iSeedLength = lbSeed.Count;
                                            int iResult = this.SeeDToKey(lbSeed, iSeedLength, ref uKeys, picheng);
                                            if (iResult != 0)
                                            {
                                                return 9984 + iResult;
                                            }
                                            byte[] data = new byte[2 + iSeedLength];
                                            data[0] = 0x27;
                                            data[1] = Convert.ToByte(subfun_byte + 1);
                                            int k = 0;
                                            for (int j = iSeedLength; j > 0; j--)
                                            {
                                                data[2 + k] = (Byte)((uKeys >> (8 * (j - 1))) & 0xFF);
                                                k++;
                                            }
                                            iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                                        }

                                    }
                                    else
                                    {
                                        yuanSeedKey = new CALTEZA.Data(strSeedKeyFilePath);
                                        //除了SID过滤其他参数
                                        for (int i = 2; i < bData.Count; i++)
                                        {
                                            lbSeed.Add(bData[i]);
                                        }
                                        iSeedLength = lbSeed.Count;
                                        int iResult = this.SeeDToKey(lbSeed, iSeedLength, ref uKeys, picheng);
                                        if (iResult != 0)
                                        {
                                            return 9984 + iResult;
                                        }
                                        byte[] data = new byte[2 + iSeedLength];
                                        data[0] = 0x27;
                                        data[1] = Convert.ToByte(subfun_byte + 1);
                                        int k = 0;
                                        for (int j = iSeedLength; j > 0; j--)
                                        {
                                            data[2 + k] = (Byte)((uKeys >> (8 * (j - 1))) & 0xFF);
                                            k++;
                                        }
                                        iKeyResult = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                                    }
                                }
                                else
                                {
                                    return iResult1;
                                }
                            }
                        }
                        // Success needs both a zero transport result and a 0x67 reply to the key.
                        if (iKeyResult == 0)
                        {
                            if (bData[0] == 0x67)
                            {
                                return 0;
                            }
                            else
                            {
                                return iResult1;
                            }
                        }
                        else
                        {
                            return iKeyResult;
                        }
                    }
                    else
                    {
                        return iResult1;
                    }
                }
                else
                {
                    return iResult1;
                }
            }
            catch (Exception)
            {
                return 4;
            }
        }

        /// <summary>
        /// Single-shot version of the unlock. It uses the same seed branches, but sends each
        /// request once with no tester-present wait or retry. Transport and table failures are
        /// returned as 9984 plus their code, and exceptions as 4. mode_byte does not affect the
        /// request.
        /// </summary>
        public int SecretAccessWISE(byte subfun_byte, byte mode_byte)
        {
            try
            {
                List<byte> lbSeed = new List<byte>();
                int iSeedLength = 0;
                UInt32 uKeys = 0;
                int picheng = Convert.ToByte(subfun_byte);
                
                //安全访问1
                byte[] securityAccess1 = { 0x27, subfun_byte };
                // Uses the shared ReceivejudgeInt field instead of a local, so its last value
                // stays on the instance after the call.
                ReceivejudgeInt = FunctionDevice.TransmitReceive(iTID, securityAccess1, ref bData);
                if (ReceivejudgeInt != 0)
                {
                    // For example, a transport result of 0x35 comes back as 0x2735.
                    return 9984 + ReceivejudgeInt;
                }
                if (bData[0] == 0x67)
                {
                    if (bData.Count == 4)
                    {
                        if (bData[2] == 0x12 && bData[3] == 0x34)
                        {
                            byte[] data = { 0x27, 0x00, 0xED, 0xCB };
                            data[1] = Convert.ToByte(subfun_byte + 1);
                            ReceivejudgeInt = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                        }
                    }
                    else if (bData.Count == 6)
                    {
                        if (bData[2] == 0x00 && bData[3] == 0x00 && bData[4] == 0x00 && bData[5] == 0x00)
                        {
                            byte[] data = { 0x27, 0x00, 0x00, 0x00, 0x00, 0x00 };
                            data[1] = Convert.ToByte(subfun_byte + 1);
                            ReceivejudgeInt = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                        }
                        else if (bData[2] == 0x00 && bData[3] == 0x01 && bData[4] == 0x02 && bData[5] == 0x03)
                        {
                            byte[] data = { 0x27, 0x00, 0x03, 0x02, 0x01, 0x00 };
                            data[1] = Convert.ToByte(subfun_byte + 1);
                            ReceivejudgeInt = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                        }
                        else
                        {
                            yuanSeedKey = new CALTEZA.Data(strSeedKeyFilePath);
                            //除了SID过滤其他参数
                            for (int i = 2; i < bData.Count; i++)
                            {
                                lbSeed.Add(bData[i]);
                            }
                            iSeedLength = lbSeed.Count;
                            int iResult = SeeDToKey(lbSeed, iSeedLength, ref uKeys, picheng);
                            if (iResult != 0)
                            {
                                return 9984 + iResult;
                            }
                            byte[] data = new byte[2 + iSeedLength];
                            data[0] = 0x27;
                            data[1] = Convert.ToByte(subfun_byte + 1);
                            int k = 0;
                            for (int j = iSeedLength; j > 0; j--)
                            {
                                data[2 + k] = (Byte)((uKeys >> (8 * (j - 1))) & 0xFF);
                                k++;
                            }
                            ReceivejudgeInt = FunctionDevice.TransmitReceive(iTID, data, ref bData);

                        }
                    }
                    else
                    {
                        yuanSeedKey = new CALTEZA.Data(strSeedKeyFilePath);
                        //除了SID过滤其他参数
                        for (int i = 2; i < bData.Count; i++)
                        {
                            lbSeed.Add(bData[i]);
                        }
                        iSeedLength = lbSeed.Count;
                        int iResult = SeeDToKey(lbSeed, iSeedLength, ref uKeys, picheng);
                        if (iResult != 0)
                        {
                            return 9984 + iResult;
                        }
                        byte[] data = new byte[2 + iSeedLength];
                        data[0] = 0x27;
                        data[1] = Convert.ToByte(subfun_byte + 1);
                        int k = 0;
                        for (int j = iSeedLength; j > 0; j--)
                        {
                            data[2 + k] = (Byte)((uKeys >> (8 * (j - 1))) & 0xFF);
                            k++;
                        }
                        ReceivejudgeInt = FunctionDevice.TransmitReceive(iTID, data, ref bData);
                    }

                    if (ReceivejudgeInt != 0)
                    {
                        return 9984 + ReceivejudgeInt;
                    }
                }
                else
                {
                    // This branch runs only after a zero transport result, so a reply whose first
                    // byte is not 0x67 returns exactly 9984.
                    return 9984 + ReceivejudgeInt;
                }
                return 0;
            }
            catch (Exception)
            {
                return 4;
            }
        }

        /// <summary>
        /// EOL定标
        /// </summary>
        /// <returns>错误码</returns>
        public string CaliEOL(List<ParaStruct> Paras, string softVersion, int startAddrFlash)
        {
            // Lays each parameter's bytes into downloadData at its flash address minus
            // startAddrFlash. It returns "0" on success and an error text if any conversion or
            // index throws, for example when an address lies below the start.
            try
            {
                foreach (ParaStruct para in Paras)
                {
                    // For example, startAddrFlash 0x80032000 with addressFlash "80032010" and 3
                    // values gives offset 16. The buffer grows to 19 bytes, bytes 0 to 15 get
                    // 0xFF, and bytes 16 to 18 get the values.
                    int offset = Convert.ToInt32(para.addressFlash, 16) - startAddrFlash;
                    int count = para.values.Count;
                    // The buffer grows to hold each parameter; bytes no parameter covers keep
                    // the erased-flash value 0xFF.
                    while (downloadData.Count < offset + count)
                        downloadData.Add(0xFF);
                    // Parameters are applied in list order, so a later parameter that overlaps an
                    // earlier one overwrites its bytes.
                    for (int i = 0; i < count; i++)
                    {
                        downloadData[offset + i] = para.values[i];
                    }
                }
                return "0";
            }
            catch
            {
                return "数据标定过程出错";
            }
        }

        public string WriteEOLParas_WISE15C(List<ParaStruct> Paras)
        {
            // Reads the 16 KB window at 0x80032000 in the current session, patches each
            // parameter's values in, and reprograms the window. The order is: switch to session
            // 0x02, unlock, erase, request download, transfer, exit. Errors return the service
            // byte as text followed by the hex result; exceptions return the text plus the
            // exception text.
            try
            {              
                int result;
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                UInt32 femmAddress = 0x80032000;
                UInt32 deformationAddress = 0x80032000;
                // The window size also sets the read count and the length in the download request
                // below, which is 0x4000 bytes.
                int deformationFlashLength = 16 * 1024;
                // The byte 0x14 after 0x23 gives the layout that follows: a 4-byte address, then a
                // 1-byte length. Bytes 2 to 6 are rewritten before each read.
                byte[] readMemoryByAddress = { 0x23, 0x14, 0x1, 0x2, 0x3, 0x4, 0xfe };
                List<byte> deformationFlash = new List<byte>();
                // 16384 / 254 = 64 full reads covering 16256 bytes. The remaining 128 bytes come
                // from one shorter read below.
                for (int i = 0; i < deformationFlashLength / 254; i++)
                {

                    readMemoryByAddress[2] = Convert.ToByte((deformationAddress >> 24) & 0xFF);
                    readMemoryByAddress[3] = Convert.ToByte((deformationAddress >> 16) & 0xFF);
                    readMemoryByAddress[4] = Convert.ToByte((deformationAddress >> 8) & 0xFF);
                    readMemoryByAddress[5] = Convert.ToByte((deformationAddress) & 0xFF);
                    readMemoryByAddress[6] = 0xFE;
                    result = this.FunctionDevice.TransmitReceive(0x18DA00F1, readMemoryByAddress, ref bData);
                    if (result == 0)
                    {
                        // Drops the response service byte so only memory bytes are added to the
                        // image.
                        bData.RemoveAt(0);
                        deformationFlash.AddRange(bData);
                        deformationAddress += 254;
                    }
                    else
                    {
                        // The result is appended as hex text. For example, result 0x31 gives
                        // "0x2331".
                        return "0x23" + Convert.ToString(result, 16);
                    }
                }
                // With 16 KB this always runs, reading the last 128 bytes at 0x80035F80.
                if (deformationFlashLength % 254 != 0)
                {
                    readMemoryByAddress[2] = Convert.ToByte((deformationAddress >> 24) & 0xFF);
                    readMemoryByAddress[3] = Convert.ToByte((deformationAddress >> 16) & 0xFF);
                    readMemoryByAddress[4] = Convert.ToByte((deformationAddress >> 8) & 0xFF);
                    readMemoryByAddress[5] = Convert.ToByte(deformationAddress & 0xFF);
                    readMemoryByAddress[6] = Convert.ToByte(deformationFlashLength % 254);
                    result = this.FunctionDevice.TransmitReceive(0x18DA00F1, readMemoryByAddress, ref bData);
                    if (result == 0)
                    {
                        bData.RemoveAt(0);
                        deformationFlash.AddRange(bData);
                        deformationAddress += 254;
                    }
                    else
                    {
                        return "0x23" + Convert.ToString(result, 16);
                    }
                }

                // Parameter offsets are relative to 0x80032000. An address outside the 16 KB
                // window throws and ends in the catch.
                for (int i = 0; i < Paras.Count; i++)
                {
                    UInt32 paraAddress = Convert.ToUInt32(Paras[i].addressFlash, 16);
                    for (int j = 0; j < Paras[i].values.Count; j++)
                    {
                        deformationFlash[Convert.ToInt32(paraAddress - femmAddress) + j] = Paras[i].values[j];
                    }
                }
                // The session switch comes after the read-back, and the unlock comes after the
                // switch, because the erase and download below are sent in session 0x02.
                byte[] eraseMemoryByJumpingS1 = { 0x10, 0x02 };
                result = this.FunctionDevice.TransmitReceive(0x18DA00F1, eraseMemoryByJumpingS1, ref bData);
                if (result != 0)
                {
                    return "0x10" + Convert.ToString(result, 16);
                }
                result = SecretAccessWISE(0x01);
                if (result != 0)
                {
                    return "WISE15刷写安全访问未通过：" + Convert.ToString(result, 16);
                }
                // Routine control start (0x01) for routine 0xFF00 with one option byte 0x05. It is
                // the same request that DownloadData sends through routing31.
                byte[] erasedStruct = { 0x31, 0x01, 0xff, 0x00, 0x05 };
                result = this.FunctionDevice.TransmitReceive(0x18DA00F1, erasedStruct, ref bData);
                if (result != 0)
                {
                    return "0x31" + Convert.ToString(result, 16);
                }
                // Request download with data format 0x00 and layout 0x44 (4-byte address, 4-byte
                // size), for address 0x00014000 and size 0x4000. That size matches the 16 KB
                // image.
                byte[] applyDownload = { 0x34, 0x00, 0x44, 0x00, 0x01, 0x40, 0x00, 0x00, 0x00, 0x40, 0x00 };
                result = this.FunctionDevice.TransmitReceive(0x18DA00F1, applyDownload, ref bData);
                if (result != 0)
                {
                    return "0x34" + Convert.ToString(result, 16);
                }             
                // Sends full 253-byte blocks with a block counter starting at 1. 16384 / 253 = 64
                // full blocks covering 16192 bytes, and the last 192 bytes go as block 65 below.
                for (int i = 0; i < deformationFlash.Count / 253; i++)
                {
                    byte[] transmitData = new byte[255];
                    transmitData[0] = 0x36;
                    transmitData[1] = Convert.ToByte((i + 1) & 0xff);
                    for (int j = 0; j < 253; j++)
                    {
                        transmitData[2 + j] = deformationFlash[253 * i + j];
                    }
                    result = this.FunctionDevice.TransmitReceive(0x18DA00F1, transmitData, ref bData);
                    if (result != 0)
                    {
                        return "0x36" + Convert.ToString(result, 16);
                    }
                }
                // The block index is converted to a byte. With a 16 KB image it is 64, so the
                // final counter is 65.
                if (deformationFlash.Count % 253 != 0)
                {
                    Byte i = Convert.ToByte(deformationFlash.Count / 253);
                    byte[] transmitData = new byte[deformationFlash.Count % 253 + 2];
                    transmitData[0] = 0x36;
                    transmitData[1] = Convert.ToByte(i + 1);
                    for (int j = 0; j < deformationFlash.Count % 253; j++)
                    {
                        transmitData[2 + j] = deformationFlash[253 * i + j];

                    }
                    result = this.FunctionDevice.TransmitReceive(0x18DA00F1, transmitData, ref bData);
                    if (result != 0)
                    {
                        return "0x36" + Convert.ToString(result, 16);
                    }
                }
                // Transfer exit (0x37) finishes the download. No reset follows on this path.
                byte[] applyRequesr = { 0x37 };
                result = this.FunctionDevice.TransmitReceive(0x18DA00F1, applyRequesr, ref bData);
                if (result != 0)
                {
                    return "0x37" + Convert.ToString(result, 16);
                }
                return "0";
            }
            catch (Exception e)
            {
                return "WISE15CFlashError!" + e.ToString();
            }
        }


        public int PelvozoToVelmefentoWrite(List<ParameterWrite> Paras)
        {
            // Writes parameters in two groups. Address-based entries rewrite the 16 KB flash
            // window through erase and download; identifier-based entries are written one by one
            // with 0x2E. Each group ends with an ECU reset and a one-second wait. The result is 0
            // on success, a service-based error code, or 1 on any exception.
            try
            {
                int result;
                //分为ID编码和地址编码两种方式
                List<ParameterWrite> methodAddress = new List<ParameterWrite>();
                List<ParameterWrite> methodID = new List<ParameterWrite>();
                // Anything not marked writeMethod.ID goes to the address group. The address group
                // runs first when both are present.
                foreach (var element in Paras)
                {
                    if (element.method == writeMethod.ID)
                    {
                        methodID.Add(element);
                    }
                    else
                    {
                        methodAddress.Add(element);
                    }
                }
                if (methodAddress != null && methodAddress.Count > 0)
                {
                    result = this.DiagnosticSessionControl(0x61);
                    if (result != 0)
                    {
                        // Session failures add 0x1000. Unlock failures add 0x2700 on top of
                        // SecretAccessWISE's own code, so a table error 2 (9986) becomes 0x4E02.
                        return 0x1000 + result;
                    }
                    result = this.SecretAccessWISE(0x01);
                    if (result != 0)
                    {
                        return 0x2700 + result;
                    }
                    //先读
                    UInt32 femmAddress = 0x80032000;
                    UInt32 deformationAddress = 0x80032000;
                    int deformationFlashLength = 16 * 1024;
                    // Same read-back as WriteEOLParas_WISE15C: 64 reads of 254 bytes plus one of
                    // 128 bytes, all in session 0x61 after the unlock.
                    byte[] readMemoryByAddress = { 0x23, 0x14, 0x1, 0x2, 0x3, 0x4, 0xfe };
                    List<byte> deformationFlash = new List<byte>();
                    for (int i = 0; i < deformationFlashLength / 254; i++)
                    {

                        readMemoryByAddress[2] = Convert.ToByte((deformationAddress >> 24) & 0xFF);
                        readMemoryByAddress[3] = Convert.ToByte((deformationAddress >> 16) & 0xFF);
                        readMemoryByAddress[4] = Convert.ToByte((deformationAddress >> 8) & 0xFF);
                        readMemoryByAddress[5] = Convert.ToByte((deformationAddress) & 0xFF);
                        readMemoryByAddress[6] = 0xFE;
                        result = this.FunctionDevice.TransmitReceive(0x18DA00F1, readMemoryByAddress, ref bData);
                        if (result == 0)
                        {
                            bData.RemoveAt(0);
                            deformationFlash.AddRange(bData);
                            deformationAddress += 254;
                        }
                        else
                        {
                            // Read failures return 0x23 plus the result. For example, result 0x31
                            // returns 0x54.
                            return 0x23 + result;
                        }
                    }
                    if (deformationFlashLength % 254 != 0)
                    {
                        readMemoryByAddress[2] = Convert.ToByte((deformationAddress >> 24) & 0xFF);
                        readMemoryByAddress[3] = Convert.ToByte((deformationAddress >> 16) & 0xFF);
                        readMemoryByAddress[4] = Convert.ToByte((deformationAddress >> 8) & 0xFF);
                        readMemoryByAddress[5] = Convert.ToByte(deformationAddress & 0xFF);
                        readMemoryByAddress[6] = Convert.ToByte(deformationFlashLength % 254);
                        result = this.FunctionDevice.TransmitReceive(0x18DA00F1, readMemoryByAddress, ref bData);
                        if (result == 0)
                        {
                            bData.RemoveAt(0);
                            deformationFlash.AddRange(bData);
                            deformationAddress += 254;
                        }
                        else
                        {
                            return 0x23 + result;
                        }
                    }

                    // data holds two hex digits per byte. For example, "0A1B" writes 0x0A and 0x1B
                    // at the parameter's offset from 0x80032000. An odd trailing digit is ignored.
                    for (int i = 0; i < methodAddress.Count; i++)
                    {
                        UInt32 paraAddress = Convert.ToUInt32(methodAddress[i].addressOrID, 16);

                        for (int j = 0; j < methodAddress[i].data.Length/2; j++)
                        {
                            deformationFlash[Convert.ToInt32(paraAddress - femmAddress) + j] = Convert.ToByte(methodAddress[i].data.Substring(2 * j,2),16);
                        }
                    }

                    // The unlock is repeated after this switch, because under UDS a session change
                    // drops the unlocked state.
                    result = this.DiagnosticSessionControl(0x02);
                    if (result != 0)
                    {
                        return 0x1000 + result;
                    }
                    result = this.SecretAccessWISE(0x01);
                    if (result != 0)
                    {
                        return 0x2700 + result;
                    }
                    // Erase, request download, the 253-byte transfer and exit match
                    // WriteEOLParas_WISE15C, with numeric codes instead of text.
                    byte[] erasedStruct = { 0x31, 0x01, 0xff, 0x00, 0x05 };
                    result = this.FunctionDevice.TransmitReceive(0x18DA00F1, erasedStruct, ref bData);
                    if (result != 0)
                    {
                        return 0x3100 + result;
                    }
                    byte[] applyDownload = { 0x34, 0x00, 0x44, 0x00, 0x01, 0x40, 0x00, 0x00, 0x00, 0x40, 0x00 };
                    result = this.FunctionDevice.TransmitReceive(0x18DA00F1, applyDownload, ref bData);
                    if (result != 0)
                    {
                        return 0x3400 + result;
                    }
                    
                    for (int i = 0; i < deformationFlash.Count / 253; i++)
                    {
                        byte[] transmitData = new byte[255];
                        transmitData[0] = 0x36;
                        transmitData[1] = Convert.ToByte((i + 1) & 0xff);
                        for (int j = 0; j < 253; j++)
                        {
                            transmitData[2 + j] = deformationFlash[253 * i + j];
                        }
                        result = this.FunctionDevice.TransmitReceive(0x18DA00F1, transmitData, ref bData);
                        if (result != 0)
                        {
                            return 0x36 + result;
                        }
                    }
                    if (deformationFlash.Count % 253 != 0)
                    {
                        Byte i = Convert.ToByte(deformationFlash.Count / 253);
                        byte[] transmitData = new byte[deformationFlash.Count % 253 + 2];
                        transmitData[0] = 0x36;
                        transmitData[1] = Convert.ToByte(i + 1);
                        for (int j = 0; j < deformationFlash.Count % 253; j++)
                        {
                            transmitData[2 + j] = deformationFlash[253 * i + j];

                        }
                        result = this.FunctionDevice.TransmitReceive(0x18DA00F1, transmitData, ref bData);
                        if (result != 0)
                        {
                            return 0x36 + result;
                        }
                    }

                    byte[] applyRequesr = { 0x37 };
                    result = this.FunctionDevice.TransmitReceive(0x18DA00F1, applyRequesr, ref bData);
                    if (result != 0)
                    {
                        return 0x37 + result;
                    }

                    //地址编码写入后ECU复位
                    result = Reset();
                    if (result!=0)
                    {
                        return 0x1100 + result;
                    }
                    // Waits one second after the reset before the identifier group switches
                    // sessions again.
                    Thread.Sleep(1000);

                }

                if (methodID != null && methodID.Count > 0)
                {
                    ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                    result = this.DiagnosticSessionControl(0x61);
                    if (result != 0)
                    {
                        // In this group a session failure returns the fixed code 0x1061 whatever
                        // the result was.
                        return 0x1061;
                    }
                    result = this.SecretAccessWISE(0x01);
                    if (result != 0)
                    {
                        return 0x2700 + result;
                    }
                    // Each frame is 0x2E, then the identifier bytes, then the data bytes, all from
                    // hex text. For example, ID "F190" with data "0102" sends 2E F1 90 01 02.
                    for (int i = 0; i < methodID.Count; i++)
                    {
                        List<Byte> tempByte = new List<Byte>();
                        tempByte.Add(0x2E);
                        for(int j=0;j<methodID[i].addressOrID.Length/2;j++)
                        {
                            tempByte.Add(Convert.ToByte(methodID[i].addressOrID.Substring( 2 * j, 2 ),16));
                        }
                        for (int j = 0; j < methodID[i].data.Length / 2; j++)
                        {
                            tempByte.Add(Convert.ToByte(methodID[i].data.Substring( 2 *j, 2 ), 16));
                        }
                        result = this.FunctionDevice.TransmitReceive(0x18DA00F1, tempByte.ToArray(), ref bData);
                        if (result != 0)
                        {
                            // Write failures return 0x2E plus the result. The entries after a
                            // failed one are not sent.
                            return 0x2e + result;
                        }
                    }
                    result = Reset();
                    if (result != 0)
                    {
                        return 0x1100 + result;
                    }
                    Thread.Sleep(1000);
                }
                return 0;
            }
            catch (Exception)
            {
                
                return 1;
            }
        }
        /// <summary>
        /// EOL读参数
        /// </summary>
        /// <returns>0为正确返回，非0为错误码</returns>
        public int PelvozoToVelmefentoRead(ref List<ParameterRead> Paras)
        {
            // Reads each parameter into its data field as lowercase hex text, after switching to
            // session 0x61 and unlocking. Address entries use 0x23 memory reads and identifier
            // entries use 0x22. The result is 0 on success, 0x1000, 0x2700, 0x2300 or 0x2200 plus
            // a result on failure, and 1 on exception.
            try
            {
                int  result;
                result = DiagnosticSessionControl(0x61);
                if (result != 0)
                {
                    return 0x1000+ result;
                }
                result = SecretAccessWISE(0x01);
                if (result != 0)
                {
                    return 0x2700+result;
                }
                // Entries whose method is neither address nor ID are skipped and keep their data.
                for (int i = 0; i < Paras.Count; i++)
                {
                    List<Byte> recData = new List<byte>();
                    String strData = "";
                    List<Byte> dataByte;
                    if (Paras[i].method == writeMethod.address)
                    {
                        String strAddress = Paras[i].addressOrID;
                        UInt32 iAddress = Convert.ToUInt32(strAddress, 16);
                        Int32 iLength = Paras[i].length;
                        
                        //一次最多读250个字节
                        byte[] readMemoryByAddress1 = { 0x23, 0x14, 0x1, 0x2, 0x3, 0x4, 0xfe };
                        // Reads at most 250 bytes per request. For example, length 600 gives reads
                        // of 250, 250 and 100 bytes at the start address, start + 250 and start +
                        // 500. A length of exactly 250 skips this loop and is read as one final
                        // request.
                        while (iLength > 250)
                        {
                            dataByte = new List<byte>();
                            readMemoryByAddress1[0] = 0x23;
                            readMemoryByAddress1[1] = 0x14;
                            dataByte.Add(readMemoryByAddress1[0]);
                            dataByte.Add(readMemoryByAddress1[1]);
                            // The address is padded to 8 hex digits and split into 4 bytes. For
                            // example, 0x80032000 becomes 80 03 20 00.
                            string strAddr = Convert.ToString(iAddress, 16).PadLeft(8, '0');
                            for(int m=0;m<4;m++)
                            {
                                dataByte.Add(Convert.ToByte( strAddr.Substring( m * 2, 2 ), 16));
                            }
                            dataByte.Add(0xfa);
                            readMemoryByAddress1 = dataByte.ToArray();
                            result = this.FunctionDevice.TransmitReceive(0x18DA00F1, readMemoryByAddress1, ref recData);
                            if (result == 0)
                            {
                                // Index 0 of the reply is the service byte, so the text starts
                                // from index 1.
                                for (int j = 1; j < recData.Count; j++)
                                {
                                    strData += Convert.ToString(recData[j], 16).PadLeft(2, '0');
                                }
                                iAddress += 250;
                                iLength = iLength - 250;
                            }
                            else
                            {
                                return 0x2300 + result;
                            }
                        }
                        // A length of 0 or less sends no read, and the entry's data becomes an
                        // empty string.
                        if (iLength > 0)
                        {
                            dataByte = new List<byte>();
                            readMemoryByAddress1[0] = 0x23;
                            readMemoryByAddress1[1] = 0x14;
                            dataByte.Add(readMemoryByAddress1[0]);
                            dataByte.Add(readMemoryByAddress1[1]);
                            string strAddr = Convert.ToString(iAddress, 16).PadLeft(8, '0');
                            for (int m = 0; m < 4; m++)
                            {
                                dataByte.Add(Convert.ToByte(strAddr.Substring(m * 2, 2), 16));
                            }
                            dataByte.Add((byte)iLength);
                            readMemoryByAddress1 = dataByte.ToArray();
                            result = this.FunctionDevice.TransmitReceive(0x18DA00F1, readMemoryByAddress1, ref recData);
                            if (result == 0)
                            {
                                for (int j = 1; j < recData.Count; j++)
                                {
                                    strData += Convert.ToString(recData[j], 16).PadLeft(2, '0');
                                }
                            }
                            else
                            {
                                return 0x2300 + result;
                            }
                        }
                        Paras[i].data = strData;
                    }
                    else if (Paras[i].method == writeMethod.ID)
                    {
                        // The identifier must have at least four hex digits; only the first two
                        // bytes are used, and shorter text throws and returns 1.
                        String Address = Paras[i].addressOrID;
                        byte[] tempString = new byte[3];
                        tempString[0] = 0x22;
                        tempString[1] = Convert.ToByte(Address.Substring( 0, 2 ),16);
                        tempString[2] = Convert.ToByte(Address.Substring( 2, 2 ),16);
                        result = this.FunctionDevice.TransmitReceive(0x18DA00F1, tempString, ref recData);
                        if (result == 0)
                        {
                            // Skips the service byte and the two echoed identifier bytes, keeping
                            // only the value.
                            for (int j = 3; j < recData.Count; j++)
                            {
                                strData += Convert.ToString(recData[j], 16).PadLeft(2, '0');
                            }
                            Paras[i].data = strData;
                        }
                        else
                        {
                            return 0x2200 + result;
                        }
                    }

                }
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        public string DownloadData(string strStartAddr, string strEndAddr)
        {
            // Flashes the bytes that CaliEOL put in downloadData, so CaliEOL must run first. The
            // steps are: open the port, switch to session 0x02, unlock, erase, request download
            // for the given inclusive address range, transfer, exit, and reset. It returns "0" on
            // success or an error text with the hex result.
            try
            {                  
                byte startroutine_byte = 0x1;
                byte FF_byte = 0xff;
                byte subfun_byte = 0x0;
                byte sub2_byte = 0x5;
                resultBool = this.FunctionDevice.OpenPort1(1000, 2);
                if (!resultBool)
                {
                    return  "打开端口失败";
                }
                // Waits one second after the session switch before unlocking.
                byte[] diagnosticSessionControl = { 0x10, 0x02 };
                result = this.FunctionDevice.TransmitReceive(this.iTID, diagnosticSessionControl, ref bData);
                if (result != 0)
                {
                    return  "模式跳转失败" + Convert.ToString(result, 16);
                }
                Thread.Sleep(1000);
                result = SecretAccessWISE(0x01);
                if (result != 0)
                {
                    return "安全访问失败" + Convert.ToString(result, 16);
                }
                // These arguments send 31 01 FF 00 05, the same erase request used by the other
                // write paths.
                int iRoutineResult = routing31(startroutine_byte, FF_byte, subfun_byte, sub2_byte);
                if (iRoutineResult != 0)
                {
                    return  "EOL区数据擦除失败" + Convert.ToString(iRoutineResult, 16);
                }
                byte[] memoryAddress = new byte[4];
                byte[] memoryLength = new byte[4];
                // strStartAddr must be at least 8 hex digits; each pair becomes one address byte.
                memoryAddress[0] = Convert.ToByte(strStartAddr.Substring(0, 2), 16);
                memoryAddress[1] = Convert.ToByte(strStartAddr.Substring(2, 2), 16);
                memoryAddress[2] = Convert.ToByte(strStartAddr.Substring(4, 2), 16);
                memoryAddress[3] = Convert.ToByte(strStartAddr.Substring(6, 2), 16);

                // The range is inclusive. For example, start "00014000" and end "00017FFF" give
                // length 0x4000, sent as 00 00 40 00.
                string length = Convert.ToString(Convert.ToInt32(strEndAddr, 16) - Convert.ToInt32(strStartAddr, 16) + 1, 16).PadLeft(8, '0').ToUpper();
                memoryLength[0] = Convert.ToByte(length.Substring(0, 2), 16);
                memoryLength[1] = Convert.ToByte(length.Substring(2, 2), 16);
                memoryLength[2] = Convert.ToByte(length.Substring(4, 2), 16);
                memoryLength[3] = Convert.ToByte(length.Substring(6, 2), 16);
                byte dataFormat = 0x44;
                byte mode_byte = 0x00;

                //请求下载
                byte[] requestDownload = { 0x34, mode_byte, dataFormat, memoryAddress[0], memoryAddress[1], memoryAddress[2], memoryAddress[3], memoryLength[0], memoryLength[1], memoryLength[2], memoryLength[3] };
                int iResult = this.FunctionDevice.TransmitReceive(this.iTID, requestDownload, ref bData);
                if (iResult != 0)
                {
                    return "请求下载失败" + Convert.ToString(iResult, 16);
                }

                // The blocks come from downloadData, and its length is not compared with the
                // requested range here.
                int iOriginalLength = downloadData.Count;//总长度
                int iMaxLength = 253;//每次发送长度
                int iCounter = iMaxLength;
                int iSendTime = 1;
                List<byte> sendData = new List<byte>();
                // For 600 buffered bytes, this sends blocks of 253, 253 and 94 bytes. The counter
                // drops 600 → 347 → 94 → -159, and the loop ends.
                while (iOriginalLength > 0)
                {
                    iCounter = Math.Min(iMaxLength, iOriginalLength);   //比较剩余数字小的一个
                                                                        //存入iCounter长度数据
                    byte[] bCode = new byte[iCounter];
                    bCode = downloadData.GetRange((iSendTime - 1) * iMaxLength, iCounter).ToArray();
                    sendData = new List<byte>();
                    sendData.Add(0x36);
                    // The block counter starts at 1 and wraps to 0 after 255 because of the mask.
                    sendData.Add(Convert.ToByte(iSendTime & 0xFF));
                    sendData.AddRange(bCode);
                    iResult = this.FunctionDevice.TransmitReceive(iTID, sendData.ToArray(), ref bData);
                    if (iResult != 0)
                    {
                        return "数据下载失败" + Convert.ToString(iResult, 16);
                    }

                    iOriginalLength -= iMaxLength;
                    iSendTime++;
                }
                byte[] requestTransferExit = { 0x37 };
                result = this.FunctionDevice.TransmitReceive(iTID, requestTransferExit, ref bData);
                if (result != 0)
                {
                    return "请求停止传输数据失败" + Convert.ToString(result, 16);
                }
                // Reset's own return value is not kept, so the appended text shows the
                // transfer-exit result, which is 0 at this point.
                if (Reset() != 0)
                {
                    return "ECU 复位失败" + Convert.ToString(result, 16);
                }
                return "0";
            }
            catch
            {
                return "EOL区刷写过程异常";
            }
        }
        /// <summary>
        /// 启动例程
        /// </summary>
        /// <param name="startroutine_byte">0x1</param>
        /// <param name="FF_byte">0xFF</param>
        /// <param name="subfun_byte">00</param>
        /// <param name="sub2_byte">0xFF时不发送</param>
        /// <returns></returns>
        public int routing31(byte startroutine_byte, byte FF_byte, byte subfun_byte, byte sub2_byte)
        {
            // Sends routine control with four parameter bytes, or three when sub2_byte is 0xFF,
            // and returns 0x3100 plus any nonzero result.
            if (sub2_byte != 0xFF)
            {
                byte[] Fd00_03MCU1 = { 0x31, startroutine_byte, FF_byte, subfun_byte, sub2_byte };
                result = FunctionDevice.TransmitReceive(iTID, Fd00_03MCU1, ref bData);
                if (result != 0)
                {
                    return 0x3100 + result;
                }
            }
            else
            {
                byte[] Fd00_03MCU1 = { 0x31, startroutine_byte, FF_byte, subfun_byte };
                result = FunctionDevice.TransmitReceive(iTID, Fd00_03MCU1, ref bData);
                if (result != 0)
                {
                    return 0x3100+result;

                }
            }
            return 0;
        }

        /// <summary>
        /// ECU复位
        /// </summary>
        /// <returns></returns>
        public int Reset()
        {
            //reset
            byte[] reset = { 0x11, 0x01 };
            // Sends ECU reset subfunction 0x01 and returns 0x1100 plus any nonzero result. Callers
            // that add their own 0x1100 therefore add it twice.
            result = FunctionDevice.TransmitReceive(iTID, reset, ref bData);
            if (result != 0)
            {
                return 0x1100+ result;

            }
            return 0;
        }
    }
}
