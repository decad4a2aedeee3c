/*
 * Splits a byte stream into whole packets across calls. Unpack puts bytes held from the previous
 * call in front of the new message. SegmentData then scans for a 0xFC/0xFD or 0x55 start byte and
 * sizes each packet from a big-endian length field. A packet not yet fully received is copied by
 * SaveRemainingData into the shared buffer for the next call.
 */
using System;
using System.Collections.Generic;

namespace Ft_xx2_dll
{
    class UnPackTool
    {
        /// <summary>
        /// Holds the tail of an incomplete packet between calls; guarded by _lockObject and cleared
        /// whenever Unpack consumes it.
        /// </summary>
        private List<byte> _lastData;
        private readonly object _lockObject = new object();

        public UnPackTool()
        {
            _lastData = new List<byte>();
        }

        /// <summary>
        /// Returns the complete packets in stream order, or an empty array if none are complete or
        /// an exception occurs.
        /// </summary>
        public byte[][] Unpack(byte[] msg)
        {
            try
            {
                var packs = new List<byte[]>();
                byte[] data;

                lock (_lockObject)
                {
                    if (_lastData.Count > 0)
                    {
                        // 合并上次剩余的数据
                        data = new byte[_lastData.Count + msg.Length];
                        for (int i = 0; i < _lastData.Count; i++)
                        {
                            data[i] = _lastData[i];
                        }
                        Array.Copy(msg, 0, data, _lastData.Count, msg.Length);

                        // 清空缓存区
                        _lastData.Clear();
                    }
                    else
                    {
                        // 没有剩余数据，直接使用当前数据
                        data = msg;
                    }
                }

                // 分段处理数据
                SegmentData(data, packs);

                // 返回解析后的数据包
                return packs.ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"拆包异常：{ex.Message}\n{ex.StackTrace}");
                return Array.Empty<byte[]>(); // 返回空数组而不是null
            }
        }

        // 分段数据并校验协议
        private void SegmentData(byte[] data, List<byte[]> packs)
        {
            if (data == null || data.Length == 0) return;

            int pos = 0;

            while (pos < data.Length)
            {
                try
                {
                    // 文本协议： 0XFC  0XFD
                    if (data[pos] == 0xfc || data[pos] == 0xfd)
                    {
                        if (pos + 2 < data.Length)
                        {
                            // Bytes 1-2 give the length and 3 is added for the total, e.g. FC 00
                            // 02 41 42 gives 2 + 3 = 5 bytes.
                            int length = ((data[pos + 1] << 8) | data[pos + 2]) + 3;
                            if (pos + length <= data.Length)
                            {
                                var pack = new byte[length];
                                Buffer.BlockCopy(data, pos, pack, 0, length);
                                packs.Add(pack);
                                pos += length;
                                continue;
                            }
                        }
                        // 不完整包，保存剩余数据
                        SaveRemainingData(data, pos);
                        // Stopping here keeps everything from pos on, so any later packets in this
                        // data are parsed on the next call.
                        break;
                    }

                    // 二进制协议： 0X55
                    else if (data[pos] == 0x55)
                    {
                        // The 0x55 format keeps its length at bytes 4-5, so six bytes must be
                        // present before it can be read.
                        if (pos + 5 < data.Length)
                        {
                            // The total is the field plus 7, e.g. a field of 00 01 gives an 8-byte
                            // packet.
                            int length = ((data[pos + 4] << 8) | data[pos + 5]) + 7;
                            if (pos + length <= data.Length)
                            {
                                var pack = new byte[length];
                                Buffer.BlockCopy(data, pos, pack, 0, length);
                                packs.Add(pack);
                                pos += length;
                                continue;
                            }
                        }
                        // 不完整包，保存剩余数据
                        SaveRemainingData(data, pos);
                        break;
                    }
                    else
                    {
                        // Bytes that start no known packet are dropped one at a time.
                        pos++;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"分段处理异常：{ex.Message}\n{ex.StackTrace}");
                    // On an unexpected error, the unparsed tail is kept for the next call.
                    SaveRemainingData(data, pos);
                    break;
                }
            }
        }

        // 保存剩余数据到缓存区
        private void SaveRemainingData(byte[] data, int startIndex)
        {
            int remainingLength = data.Length - startIndex;
            if (remainingLength <= 0) return;

            // Appends to the buffer. Unpack has already cleared it, so it ends up holding only
            // this tail.
            lock (_lockObject)
            {
                var resultBuff = new byte[remainingLength];
                Buffer.BlockCopy(data, startIndex, resultBuff, 0, remainingLength);

                // 添加到缓存区末尾
                _lastData.AddRange(resultBuff);
            }
        }
    }
    /// <summary>
    /// stand is 1, so extend is 2.
    /// </summary>
    enum ExOrStand
    {
        stand = 0x01
        , extend
    }
}
