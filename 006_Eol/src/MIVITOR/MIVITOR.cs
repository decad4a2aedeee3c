using System;
using System.Collections.Generic;
using static Eol.MIVITOR.EHPS_PFileWrite;

namespace Eol.MIVITOR
{
    /// <summary>
    /// The EHPS flash steps after the session, each through the ECU's UDS client (MIVITOR_UDS):
    /// security access and the verification routines. Each returns ErrorCode.操作成功 when its step
    /// passed.
    /// </summary>
    public static class MIVITOR
    {
        /// <summary>
        /// The wait the checksum routines are given (the flow gives DataVerification the same).
        /// </summary>
        private const int SleepTime = 5;

        /// <summary>
        /// Security access level 1.
        /// </summary>
        public static ErrorCode Authorization(MIVITOR_UDS uds)
        {
            return uds.SecurityAccess(0x01) == MIVITOR_UDS.ResponseError.成功 ? ErrorCode.操作成功 : ErrorCode.安全认证失败;
        }

        /// <summary>
        /// The ECU checks each HEX segment against its CRC-32 (the data after "@ " in each line of
        /// the segment's module string).
        /// </summary>
        public static ErrorCode DataVerification(MIVITOR_UDS uds, List<uint> blocks, List<HexFileAnalysis> segments, int sleepTime)
        {
            foreach (HexFileAnalysis segment in segments)
            {
                List<byte> data = new List<byte>();
                foreach (string line in segment.ModuleString.Split('\n'))
                    data.AddRange(GblApi.StrToHex(line.TextSplit(1, "@ ")));
                byte[] rcv = new byte[0];
                if (uds.FlashDriverCheckSum(sleepTime, BigEndian((uint)uds.GetCRC32m(data.ToArray())), ref rcv) != MIVITOR_UDS.ResponseError.成功)
                    return ErrorCode.校验失败;
            }
            return ErrorCode.操作成功;
        }

        /// <summary>
        /// Asks the ECU for the checksum result of the blocks (address and length pairs): of the
        /// flash driver when flashDriver is set (with the blocks' CRC-32), else of the application.
        /// </summary>
        public static ErrorCode IsCheckSumDataBlockRoutine(MIVITOR_UDS uds, List<uint> blocks, bool flashDriver)
        {
            byte[] rcv = new byte[0];
            MIVITOR_UDS.ResponseError result = flashDriver
                ? uds.FlashDriverCheckSum(SleepTime, BigEndian((uint)uds.GetCRC32m(BlockBytes(blocks))), ref rcv)
                : uds.CheckSum(SleepTime, ref rcv);
            return result == MIVITOR_UDS.ResponseError.成功 ? ErrorCode.操作成功 : ErrorCode.校验码错误;
        }

        /// <summary>
        /// Runs the checksum routine over the blocks (address and length pairs) and takes its result.
        /// </summary>
        public static ErrorCode CheckSumDataBlockRoutine(MIVITOR_UDS uds, List<uint> blocks)
        {
            byte[] rcv = new byte[0];
            return uds.ReqRoutinResult(BlockBytes(blocks), ref rcv) == (int)MIVITOR_UDS.ResponseError.成功 ? ErrorCode.操作成功 : ErrorCode.校验失败;
        }

        private static byte[] BlockBytes(List<uint> blocks)
        {
            List<byte> data = new List<byte>();
            foreach (uint value in blocks)
                data.AddRange(BigEndian(value));
            return data.ToArray();
        }

        private static byte[] BigEndian(uint value)
        {
            byte[] data = BitConverter.GetBytes(value);
            Array.Reverse(data);
            return data;
        }
    }
}
