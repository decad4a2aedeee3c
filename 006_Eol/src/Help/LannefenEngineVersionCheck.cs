/*
 * Works on files in Intel Hex record format. It reads a container table, flattens data records
 * into hex text, confirms that version names occur in that text, and builds address-to-byte maps.
 * HexFileToStr feeds both CheckVer and one path of ReadHex64Bytes. The two ParseHexFile overloads
 * fill dictionaries that Extract64Bytes reads 64 bytes from, and ConvertBytesToAscii turns such a
 * block into text. GetByte and GetWord read fixed-position hex fields, so the parsers expect lines
 * shaped as ':LLAAAATT' followed by data and checksum.
 */
using Eol.SeasFile;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Eol.Help
{
    partial class LannefenEngineVersionCheck
    {
        private UInt32 _targetStartAddr;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetSingleFromFile(string Filenames)
        {
            // Returns the table that SingleFileOperate.GetSingle_ToTable builds for the given file
            // names, without changes.
            SingleFileOperate singleTiles = new SingleFileOperate();
            DataTable dts = singleTiles.GetSingle_ToTable(Filenames);
            return dts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string[]> GetVersionsFromFile(DataTable Filename, string ConName)
        {
            DataTable dts = Filename;
            List<string[]> Versions = new List<string[]>();
            
            foreach (DataRow dr in dts.Rows)
            {
                // A row matches when its Container_to_number text contains ConName anywhere, using
                // a case-sensitive ordinal substring test; e.g. ConName "AB" matches "XAB1".
                // DBNull cells read as empty strings.
                string cons = dr["Container_to_number"].ToString();
                if (cons.Contains(ConName))
                {
                    // Each match becomes {File_name, description, remake} in that order, and
                    // matches keep the table's row order.
                    string[] ds = new string[3];
                    ds[0] = dr["File_name"].ToString();
                    ds[1] = dr["description"].ToString();
                    ds[2] = dr["remake"].ToString();
                    Versions.Add(ds);
                }
            }
            return Versions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string nameAddress(string[] PfileLines, string ecuType)
        {
            // The search key is the fixed prefix text, with its four spaces, followed by ecuType;
            // "0" is returned when no line holds that key.
            string key = "EDU1B    " + ecuType;
            bool kk = CodeWindow.IsContains(PfileLines, key);
            if (kk)
            {
                return SingleMorePart.ExtractBetween(PfileLines, key, key);
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// allLines处理成hex结构string
        /// </summary>
        /// <param name="allLines"></param>
        /// <returns></returns>
    
        [MethodImpl(MethodImplOptions.NoInlining)]
    private string HexFileToStr(string[] allLines)
        {
            string recordData = "";
            int n = allLines.Length;

            for (int i = 0; i < n; i++)
            {
                string line = allLines[i];

                // 1. 检查是否以 ':' 开头，若无，则跳过该行
                if (!line.StartsWith(":")) continue;

                // 2. 长度必须 >= 9 (起始符 + 长度 + 地址 + 类型 + 校验 = 最小10字节)
                if (line.Length < 9) continue;

                // 3. 先判断记录类型，只处理 "00"（即 Intel Hex 的数据记录类型）
                string recordType = line.Substring(7, 2);
                // Only data records add to the result; address and extended-address records are
                // skipped, so the output is the data bytes in file order without any address
                // information.
                if (recordType != "00") continue;

                // 4. 读取长度字段(2位), 将其转换为10进制长度，范围：0~255
                string lenStr = line.Substring(1, 2);
                byte lengthByte = Convert.ToByte(lenStr, 16);

                // 5. 数据部分实际取值长度，若大于0xFF则截断到255
                //    本行数据至少需有 lengthCount * 2 个字符 + 2个校验位(从 line[len - 2, 2] 读取)
                int lengthCount = Math.Min((int)lengthByte, 255);

                // 6. 行最少长度检查(冒号1 + 长度2 + 地址4 + 类型2 + 数据部分2*N + 校验2 = 1+2+4+2+(2*lengthCount)+2 = 11 + 2*lengthCount)
                if (line.Length < lengthCount * 2 + 11) continue;

                // 7. 检查校验和是否正确(总和 & 0xFF == 0)
                //    从 index=1 开始到末尾的2hex字符均参与累加，需计算一个总和来核对
                int sum = 0;
                // Every two-character pair after the colon, checksum included, is summed. Example:
                // ":0100000041BE" gives 01+00+00+00+41+BE = 0x100, whose low byte is 0, so the
                // line is kept.
                for (int j = 1; j < line.Length; j += 2)
                {
                    byte dd = Convert.ToByte(line.Substring(j, 2), 16);
                    sum += dd;
                }

                // sum & 0xFF 必须等于0才表示校验通过
                if ((sum & 0xFF) != 0)
                {
                    // 校验不通过则对该行直接跳过
                    continue;
                }

                // 8. 抽取数据部分字符串，只要 2 * lengthCount 个字符
                //    注意: 
                //     - 数据区域从索引9开始(长度2 + 地址4 + 类型2 = 8个字符, ':'以前+1)
                //    如果lengthCount<数据区域，不够的补“FF”
                string dd2 = line.Substring(9, lengthCount * 2);
                int dd2_Len = lengthCount * 2;
                if (dd2.Length < dd2_Len)
                {
                    // 补足不够的长度
                    dd2 += new string('F', dd2_Len - dd2.Length);
                }

                // 9. 拼接到输出字符串
                recordData += dd2;
            }

            // 返回最终拼出的16进制字符串
            return recordData;
        }

        /// <summary>
        /// 校验hexfile的version名称是否跟container一致，
        /// </summary>
        /// <param name="allRows">解析后的hexfile文件的allRows</param>
        /// <param name="vers">要校验的container-to-version名称数组。</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CheckVer(string[] allRows, string[] vers)
        {
            // 1. 处理为{ ffffffff FA58 (`LRRU1+5 -  0810}这样的格式
            string recordData = HexFileToStr(allRows);
            // Returns the fixed empty-code text when no valid data record is found, before any
            // version is examined.
            if (string.IsNullOrEmpty(recordData))
                return "代码为空";

            // 2. 替换 recordData 中的 "FFFFFFFFFFFF" 为 "FF"
            recordData = recordData.Replace("FFFFFFFFFFFF", "FF");

            // 3. 遍历每个version，检查是否在recordData中出现且仅出现一次
            int count = 0;
            // Versions are checked in order. The method returns as soon as a version cannot be
            // found, or its count is Zero or Two; any other count moves on to the next version,
            // and "Success" comes back only after all versions pass.
            foreach (string v in vers)
            {
                // 如果原始版本名称去掉 "-" 部分为空，就直接跳过
                int pos = v.IndexOf('-');
                // The searched prefix is the text before the first '-'; e.g. "ABCDEF-1" gives
                // "ABCDEF". Names without '-' or starting with '-' are skipped.
                string prefix = (pos >= 0) ? v.Substring(0, pos) : "";
                if (string.IsNullOrEmpty(prefix))
                    continue;

                // 如果无法匹配，则往前追加判定（最多重试100次）
                count = 0;
                int originalTailIndex = prefix.Length - 1;
                // Each miss asks AdjustPrefixByOrigName for a shorter prefix, cut at any '-' it
                // still holds. The search gives up after 99 adjustments or when no prefix is left.
                while (!recordData.Contains(prefix)) // 未找到该前缀
                {
                    count++;
                    if (count >= 100)
                        break;

                    // 此处对“原始字符串”做往前挪动索引，并调用 AdjustPrefixByOrigName
                    // 若挪动索引后仍有 '-', 则很可能是 FP2:"64-56 000"之类格式
                    string finalPrefix = AdjustPrefixByOrigName(v, ref originalTailIndex);
                    if (string.IsNullOrEmpty(finalPrefix))
                        break;

                    if (finalPrefix.Contains('-'))
                    {
                        int dashPos = finalPrefix.IndexOf('-');
                        finalPrefix = finalPrefix.Substring(0, dashPos);
                    }
                    prefix = finalPrefix;
                }

                // 仍然没找到就返回 "NG:" + 当前v原始名称 (去掉最后两个字符)
                if (!recordData.Contains(prefix))
                {
                    string fallbackLabel = v;
                    if (fallbackLabel.Length >= 2)
                        fallbackLabel = fallbackLabel.Substring(0, fallbackLabel.Length - 2);
                    // The failure text carries the original name without its last two characters;
                    // e.g. "ABCDEF-1" yields "NG:ABCDEF".
                    return "NG:" + fallbackLabel;
                }
                // 检查出现次数: 1,2,3
                AppearanceCount appearCount = AppearancChecker.CheckAppearances(recordData, prefix);
                if (appearCount == AppearanceCount.Zero)
                {
                    // 如果一次也没出现，则返回 "00"
                    return "00";
                }
                else if (appearCount == AppearanceCount.Two)
                {
                    // 如果有第二个出现，则取前 12 字符判断是否LAKXM
                    int oneIndex = recordData.IndexOf(prefix);
                    int twoIndex = recordData.IndexOf(prefix, oneIndex + prefix.Length);
                    // This needs at least 12 characters from the second occurrence to the end of
                    // the text.
                    string pfixs = recordData.Substring(twoIndex, 12);

                    // 如果在 pfixs 里能找到 "LAXKM"，说明这是有效的格式
                    if (pfixs.Contains("LAXKM"))
                    {
                        // 从 recordData 中移除这段子串
                        recordData = RemoveLAXKM.RemoveAllLAXKM(recordData);
                        // After RemoveLAXKM.RemoveAllLAXKM edits the text, the count is taken
                        // again. A remaining Two fails, while any count other than Zero or Two
                        // ends the method with "Success".
                        appearCount = AppearancChecker.CheckAppearances(recordData, prefix);
                        if (appearCount == AppearanceCount.Zero)
                        {
                            return "00";
                        }
                        else if (appearCount == AppearanceCount.Two)
                        {
                            return "NG:TWO";
                        }
                        else
                        {
                            return "Success";
                        }
                    }
                    else
                    {
                        return "NG:TWOADD";
                    }
                }
            }

            return "Success";
        }

        /// <summary>
        /// 当匹配不到时，从 originalTailIndex 往前挪一位，然后去掉前面的 '('，
        /// 如果还存在 '(' 就继续挪一位；若不存在，就将最后两个字符再去除，返回结果。
        /// </summary>
        /// <param name="origString">原始完整字符串</param>
        /// <param name="tailIndex">在原始字符串中的末尾索引，用于往前挪一位</param>
        /// <returns>调整后的新 prefix</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string AdjustPrefixByOrigName(string origString, ref int tailIndex)
        {
            // Walks tailIndex back over '(' characters, takes the text before it, and keeps
            // stepping back while that text still holds a '('. Example: "ABCDEF-1" with tailIndex
            // 5 gives "ABCDE", trimmed by two to "ABC". tailIndex moves only on '(', so a repeat
            // call returns the same prefix. A negative tailIndex returns null, which CheckVer
            // treats as having no further prefix.
            if (tailIndex < 0) return null;
            // 1) 从 tailIndex 开始，向前挪动，直到不是 '('
            while (tailIndex >= 0 && origString[tailIndex] == '(')
            {
                tailIndex--;
            }
            // 若已经到0以下，说明无处可挪
            if (tailIndex < 0) return null;

            // 2) 从挪动后的位置起算，带上前面字符
            string newPrefix = origString.Substring(0, tailIndex);
            // 若 newPrefix 还包含 '('，继续挪
            if (newPrefix.Contains('('))
            {
                tailIndex--;
                if (tailIndex < 0) return newPrefix;
                // Each recursion starts one place further left, so it ends after at most tailIndex
                // steps.
                return AdjustPrefixByOrigName(origString, ref tailIndex);
            }

            // 3) 都没有 '(', 则再把 newPrefix 去掉最后两个字符
            if (newPrefix.Length > 2)
            {
                newPrefix = newPrefix.Substring(0, newPrefix.Length - 2);
            }
            else
            {
                // Two characters or fewer leave an empty prefix, which makes CheckVer stop
                // retrying.
                newPrefix = ""; // 不足2字符直接清空
            }
            return newPrefix;
        }

        /// <summary>
        /// HEXFILE文件进行 更新擦写校验，即清除旧数据
        /// </summary>
        /// <param name="oldMap">旧数据关系集合</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ForceClearMemory(ref Dictionary<UInt32, Byte> oldMap)
        {
            // 将所有内存全初始化为0
            foreach (UInt32 addr in new List<UInt32>(oldMap.Keys))
            {
                // Writes 0 to every existing address and removes no keys; looping over a copied
                // key list keeps the enumeration apart from the writes. The caller's dictionary is
                // changed in place.
                oldMap[addr] = 0;
            }
        }

        /// <summary>
        /// 读取并解析一个Intel Hex(16进制) 文件，提取里面所有内容到本地内存“内存映射表”。
        /// 最终填充到“内存映射表”( key: 有效的4位地址(3位扩展地址+2位行地址), value: 1字节数据 )。
        /// </summary>
        /// <param name="lines">文件解析后的string数组</param>
        /// <param name="targetStartAddr">
        /// UInt32 version,三位扩展地址版本，只解析该地址开始到结尾的内存。
        /// 若为 0, 则解析此地址前的内存到起始。
        /// </param>
        /// <returns>返回填充完毕的"内存映射表"</returns>
        //0x4400 - 0x476F
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<UInt32, byte> ParseHexFile(string[] lines, UInt32 targetStartAddr)
        {
            // 清空成员变量
            this._targetStartAddr = 0;
            // 新建本地变量
            Dictionary<UInt32, Byte> addressDataMap = new Dictionary<UInt32, byte>();

            // 扩展地址 = 高 16 位 + 低 16 位合并后产生。
            UInt32 upperAddress = 0; // 扩展地址

            // 依次处理每一条 HEX 记录
            foreach (string txtc in lines)
            {
                // 检查是否ASCII文件，含高字节的字符都除去肯定无法解析文件了
                bool isDigitASCII = true;
                // Any character above 127 drops the whole line.
                foreach (char c in txtc)
                {
                    if (c > 127)
                    {
                        isDigitASCII = false;
                        break;
                    }
                }

                if (isDigitASCII == false)
                {
                    continue;
                }

                // 记录长度
                // 冒号（:），用于标识 HEX 文件中每一行数据的起始位置。
                if (txtc[0] != ':') continue;
                // 长度，数据段部分长度
                int count = GetByte(txtc, 1);
                // 转换记录类型
                // 发现八位记录文件
                int type = GetByte(txtc, 7);

                UInt32 address;
                int i, val;
                // Only data (0x00) and extended linear address (0x04) records change the map or
                // the upper address; other record types fall through with no effect.
                switch (type)
                {
                    // 数据记录。定起始位置 7（即 ９ 位开始到末尾的数据）
                    case 0x00:
                        // 有效地址进行合并
                        // 扩展地址为 32 位，高 32 位清 0 并加上当前 16 位地址：
                        address = upperAddress | (UInt32)GetWord(txtc, 3);
                        // Compared with User_C1_GetStartAddr.usedAddress, targetStartAddr picks
                        // one of two layouts. Case 1 keeps addresses up to 0x7FFF and moves two
                        // higher ranges down by 0x48. Case 2 copies 0x4400 to 0x476F unshifted and
                        // moves 0x10400 to 0x15FFF down by 0x48. A record can pass more than one
                        // test and is then written under each resulting address.
                        if (targetStartAddr < User_C1_GetStartAddr.usedAddress)
                        {
                            //情况1a：地址在有效数据区前
                            if (address <= 0x7FFF)
                            {
                                for (i = 9, val = 0; val < count; i += 2, val++)
                                {
                                    // '+' binds tighter than '|', so val is added to the 16-bit
                                    // word before the upper address is ORed in; e.g. upper
                                    // 0x10000, word 0x0010 and val 3 give 0x10013. After this
                                    // loop, address holds the last byte's address, and the 1b test
                                    // below reads that value.
                                    address = upperAddress | (UInt32)GetWord(txtc, 3) + (uint)val;
                                    // 此处确保 key:address 写入，避免 addressDataMap[address] 时出现找不到key的错误。
                                    if (addressDataMap.ContainsKey(address) == false)
                                    {
                                        addressDataMap[address] = 0;
                                    }

                                    // 逐字节加入
                                    addressDataMap[address] = (byte)GetByte(txtc, i);
                                }
                            }

                            //情况1b：地址在有效数据区内
                            if (count + address > User_C1_GetStartAddr.usedAddress //上边界高于 用有效数据区头
                                && address <= 0x103DF)
                            {
                                for (i = 9, val = 0; val < count; i += 2, val++)
                                {
                                    // The subtraction also happens before the OR: word 0x0450 with
                                    // val 0 under upper 0x10000 gives 0x0408 | 0x10000 = 0x10408.
                                    address = upperAddress | (UInt32)GetWord(txtc, 3) - 0X48 + (uint)val;
                                    if (addressDataMap.ContainsKey(address) == false)
                                    {
                                        addressDataMap[address] = 0;
                                    }

                                    addressDataMap[address] = (byte)GetByte(txtc, i);
                                }
                            }

                            //情况1c：地址在有效数据区后
                            if (address >= 0x10400 && address <= 0x15FFF)
                            {
                                for (i = 9, val = 0; val < count; i += 2, val++)
                                {
                                    address = upperAddress | (UInt32)GetWord(txtc, 3) - 0X48 + (uint)val;
                                    if (addressDataMap.ContainsKey(address) == false)
                                    {
                                        addressDataMap[address] = 0;
                                    }

                                    addressDataMap[address] = (byte)GetByte(txtc, i);
                                }
                            }
                        }
                        else
                        {
                            //情况2a：地址在有效数据区后
                            if (address >= 0x10400 && address <= 0x15FFF)
                            {
                                for (i = 9, val = 0; val < count; i += 2, val++)
                                {
                                    // 此处确保 key:address 写入，避免 addressDataMap[address] 时出现找不到key的错误。
                                    if (addressDataMap.ContainsKey(address) == false)
                                    {
                                        addressDataMap[address] = 0;
                                    }

                                    address = upperAddress | (UInt32)GetWord(txtc, 3) - 0X48 + (uint)val;
                                    // 逐字节加入
                                    addressDataMap[address] = (byte)GetByte(txtc, i);
                                }
                            }

                            //情况2b：地址在有效数据区内
                            if (address >= 0x4400 && address <= 0x476F)
                            {
                                for (i = 9, val = 0; val < count; i += 2, val++)
                                {
                                    // 此处确保 key:address 写入，避免 addressDataMap[address] 时出现找不到key的错误。
                                    if (addressDataMap.ContainsKey(address) == false)
                                    {
                                        addressDataMap[address] = 0;
                                    }

                                    address = upperAddress | (UInt32)GetWord(txtc, 3) + (uint)val;
                                    // 逐字节加入
                                    addressDataMap[address] = (byte)GetByte(txtc, i);
                                }
                            }
                        }
                        break;

                    // 扩展线性地址记录部分
                    // 先得把起始扩展线性地址为0
                    case 0x04:
                        // A new 04 record replaces the previous upper address instead of extending
                        // it. count*2 hex digits are read one 4-bit shift at a time, then moved to
                        // the upper 16 bits; e.g. digits "0001" give 1, then 0x10000, which later
                        // data records OR with their 16-bit offsets.
                        upperAddress = 0;
                        // *2是因为扩展地址只有2位。我们得把扩展地址先给出来。
                        for (i = 0; i < count * 2; i++)
                        {
                            // << 是左移符，左移4位实现地址对齐。这与我们计算有效地址一致。
                            upperAddress = (upperAddress << 4) + Convert.ToUInt32(txtc.Substring(9 + i, 1), 16);
                        }
                        //左移16位是为了让扩展地址成为高16位，与GetWord(recLine, 3)得到的低16位正好组成32位地址，
                        //这样就能把“256 KB内的偏移地址”与“完整的32位起始地址”拼到一起，确保你整段代码可以正确定位HEX文件里的数据。
                        //确保这16位被保留，upperAddress始终不为0
                        // 扩展地址对齐行地址4位
                        upperAddress = upperAddress << 16;
                        break;
                }
            }

            this._targetStartAddr = targetStartAddr;
            return addressDataMap;
        }

        /// <summary>
        /// 判断byte[]是否全部填充了有效数据（即没有 0x00）。
        /// 只要有一个字节 == 0x00，就返回false。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsAllBytesFilled(byte[] bytes)
        {
            // 只要任意一个字节是 0x00 就说明没被填充到，返回 false
            foreach (byte b in bytes)
            {
                // An empty array returns true, since no byte is 0x00.
                if (b == 0x00)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// string[]擦拭
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearMemory(ref string[] plines)
        {
            // Assigns a new empty array to the caller's variable; the old array is not altered,
            // and other references to it still see its lines.
            plines = new string[0];
        }

        /// <summary>
        /// string[]str[]初始化副本擦拭
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReleaseCopyArray(ref string[] plinesCopy)
        {
            // Only the caller's variable is set to null; the array contents are not cleared.
            if (plinesCopy != null)
            {
                // 2) 把引用置为 null，让原数组对象可被垃圾回收
                plinesCopy = null;
            }
        }

        /// <summary>
        /// 从 plinesCopy 的 custStart 行开始搜索，找到第一个含有
        /// "EDU1B    64 56 01 11" 的行作为起始。再往前连续读取 length/5（对 64 取余情况）行文本
        /// (若文本行数不足则跳过)，拼接成一个大字符串。然后对该字符串中"FFFFFFFFFFFFFFFF" * 3 及之后的内容做处理并取最多 64 字节返回。
        /// </summary>
        /// <param name="plinesCopy">
        /// 由autoeol로드和파일 체크ecu유형、파일 체크버젼号、하이탭차량코드获取的IntelFile文本拿到的string[] 类型的原始整块HEX数据集合。
        /// </param>
        /// <param name="startAddress">累计读取的起始地址，注意此地址已经减去了上边界重新定义的地址差。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ReadHex64Bytes(string[] plinesCopy, UInt32 startAddress)
        {
            #region 函数作用
            //plinesCopy是autoeol로드文本的副本byte[]array；
            //Extract64Bytes(startAddress:64256,64)返回是截取64个64256-64256+63的值。
            //此为原代码，通过"EDU1B    64 56 01 11"字符串定位到基准8个array行，再以基准行开始往回8个数组加入大string，
            //再取其中64个hex转成string返回。这里天生具有两个问题，第一个是基准行可能有重复，那么64个hex的话就可能匹配错误；
            //第二个是每行8个hex，64个就只是往回取8个数组，可能不足，实际上每个ecu的hex数量都不相同，也是在调试中可以看见。
            //返回plinesCopy里的64项hex，与由autoeol로드和파일 체크ecu유형、파일 체크버젼
            //号、하이탭차량코드获取的IntelFile文本中的startAddress地址开始64个byte长度的hex
            #endregion 

            // 判断是否加上了 EDU1B    64 56 01 FF， 即保护了后缀
            string allHexString = "";
            // If any line contains the first marker text, the whole file is flattened through
            // HexFileToStr and the second-marker search below is skipped; the flattening reruns
            // for each matching line with the same result.
            for (int i_line = 0; i_line < plinesCopy.Length; i_line++)
            {
                if (plinesCopy[i_line].Contains("EDU1B    64 56 01 FF"))
                {
                    allHexString = HexFileToStr(plinesCopy);
                }
            }
            // Otherwise the block is built from raw lines around the first line holding the second
            // marker text.
            if (string.IsNullOrEmpty(allHexString))
            {
                // 1) 找出含关键字的行索引，作为“起始位置”

                int foundIndex = -1;
                for (int i = 0; i < plinesCopy.Length; i++)
                {
                    // 比如 plinesCopy[i] 是 ":1044100011C2BD300100007FFDFC....EDU1B    64 56 01 11..."
                    if (plinesCopy[i].Contains("EDU1B    64 56 01 11"))
                    {
                        foundIndex = i;  // 直接把 i 作为索引
                        break;
                    }
                }
                // 找不到就返回全0
                if (foundIndex < 0) return new byte[64];

                // 2) 00000000256 / 5 = 8 行 x 8 byte / 行 = 64 byte
                //    用它判断接下来要往前多少行
                int lineCount = (int)(plinesCopy.Length / 5);

                // 3) “倒退”读取最多 lineCount 行
                //    如果不足 lineCount 行就跳过(完全按你需求实现)
                string bigString = "";
                // Lines are appended from the marker line backwards, so the text runs in
                // descending line order.
                for (int i = 0; i < lineCount; i++)
                {
                    // 这行代码的意义是先往回取：本行
                    int currentIndex = foundIndex - i;
                    // Lines shorter than 72 characters add nothing; longer ones add the 64
                    // characters starting at index 8, and whatever follows those is dropped.
                    if (currentIndex < 0) break; // 防止下标越界
                                                 // foundIndex - i 就是“从插入 EDU1B    64 56 01 11的那行开始，倒退 i 行”
                                                 // 如果倒退到小于 0 了，说明找不到足够的行，也做 break;
                    string plinesCopycs = plinesCopy[currentIndex];
                    // 现在**头6位**和**尾2位**是
                    // ":1003E0",   "FC"
                    // 尾2位是校验, 头6位:1003E0是地址
                    // 不足 72 字符的行，要么干脆跳过或直接不做任何处理
                    // 那么它将无法保持列对齐和格式一致性，可能导致后面拼接出来的内容出现偏差,
                    if (plinesCopycs.Length >= 8 + 64)
                    {
                        // 中间64个就是64位16进制数据
                        bigString += plinesCopycs.Substring(8, 64);
                    }
                }

                allHexString = bigString;
            }

            // 4) 用不同的 FFFFFFFFFF... 数量，试图把 bigString 里多余部分分割
            //    你可自行修改顺序、长度、加减判定 等等
            string[] splits = new string[]
            {
                "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF",
                "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF",
                "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF",
                "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF",
                "FFFFFFFFFFFFFFFFFF",
                "FFFFFFFFFFFFFFFF"
            };
            string useful = "";
            // The splitters are tried in order, and the first that occurs cuts the text, keeping
            // only what precedes its first occurrence. Example: "1234" followed by 18 Fs and "AB"
            // matches none of the long runs, is cut by the 18-F splitter, and keeps "1234". If
            // none occurs, useful stays empty and every result byte is zero.
            for (int i = 0; i < splits.Length; i++)
            {
                // 先把 bigString 用当前这个 splits[i] 分割
                string[] parts = allHexString.Split(new[] { splits[i] }, StringSplitOptions.None);
                // 如果分割后正好 >=2 段，就取 parts[0]
                if (parts.Length 
                    >= 2)
                {
                    useful = parts[0];
                    break;
                }
            }

            // 5) 把 useful 里常见的多余内容进行替换
            //    例如 FFFFFFFF0001140233153115032410A5450650F5...等等
            useful = useful.Replace("FFFFFFFF0001140233153115032410A5450650F5", "FF");

            // 6) 最终只取前 128 个字符
            //    '使得无论如何，这个方法最多返回 64 字节。'
            //    如果 useful 不够 128 个字符，则只截到字符串末尾
            string hex64 = useful.Length >= 128
                           ? useful.Substring(0, 128)
                           : useful;

            // 7) 最后拆分成 byte[64], 转16进制
            //    每 2 个 ASCII 字符对应 1 个 byte
            //    如果不足64/2个字符 就补 '0'
            // 若 hex64 长度小于 128，就右侧进行0补
            if (hex64.Length < 128)
            {
                // Example: useful "1234" is padded to 128 characters, giving bytes 0x12 and 0x34
                // followed by 62 zero bytes.
                hex64 = hex64.PadRight(128, '0');
            }
            // 简单的 Hex 转码量
            byte[] result = new byte[64];

            // 8) 逐字节转换: 取 hex64[2*i]、hex64[2*i+1] 组合成16进制
            //    已确保长度至少是128, 不会出现越界
            for (int i = 0; i < 64; i++)
            {
                // Convert.ToByte with base 16 throws FormatException on a pair that is not hex, so
                // non-hex text left in the block ends the call with an exception.
                string bs = hex64.Substring(i * 2, 2);
                // 将两个hex字符转成1字节
                result[i] = Convert.ToByte(bs, 16);
            }

            return result;
        }

        /// <summary>
        /// 读取预处理过的 Hex 文件内容，整理为“地址->1字节数据”的映射表。
        /// 此处不改写任何 addressDataMap 中现有的内容，若找不到，则不处理。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<UInt32, byte> ParseHexFile(string[] lines)
        {
            // 本地字典，地址->值
            Dictionary<UInt32, byte> addressDataMap = new Dictionary<UInt32, byte>();
            // 扩展地址
            UInt32 upperAddress = 0;

            // 遍历每一行
            foreach (string codec in lines)
            {
                // 只处理 ASCII 文本行
                bool isDigitASCII = codec.All(c => c <= 127);
                // All requires every character to be ASCII; a line with any higher character is
                // skipped.
                if (!isDigitASCII) continue;
                // 有效行必须从 ':' 开始
                if (codec[0] != ':') continue;

                // 2 字节数长度 => count
                int count = GetByte(codec, 1);
                // 类型 => type
                int type = GetByte(codec, 7);

                // Unlike the overload that takes a start address, this one stores every data
                // record at its plain 32-bit address with no range filter or shift, and later
                // records overwrite earlier bytes at the same address.
                switch (type)
                {
                    // 数据记录 => 0x00
                    case 0x00:
                        // 先只取 16 位
                        UInt32 currentAddress = (UInt32)(upperAddress | GetWord(codec, 3));

                        // 逐字节解析成实际地址 & 值，填入 addressDataMap
                        // 从字符串中下标 9 开始提取
                        for (int i = 9, j = 0; j < count; i += 2, j++)
                        {
                            // upperAddress是x2，合并后就是8位地址。GetWord(recLine, 3)获得的8+8位是计算后所得。
                            // 合并有效的 32 bits
                            UInt32 byteAddress = currentAddress + (uint)j;
                            // Example: after an upper address of 0x10000, a two-byte record at
                            // offset 0x0010 stores its bytes at 0x10010 and 0x10011.
                            if (addressDataMap.ContainsKey(byteAddress) == false)
                            {
                                addressDataMap.Add(byteAddress, 0);
                            }
                            // 解析并储存 1 byte
                            addressDataMap[byteAddress] = (byte)GetByte(codec, i);
                        }
                        break;

                    // 扩展线性地址记录 => 0x04
                    case 0x04:
                        // Reads exactly four digits whatever the record length says, then shifts
                        // them into the upper 16 bits.
                        upperAddress = 0;
                        // 逐字节拼出高 2 字节（共 4 个字符）
                        for (int i = 0; i < 4; i++)
                        {
                            // 每次左移 4 位然后加上新字符
                            upperAddress = (upperAddress << 4) + Convert.ToUInt32(codec.Substring(9 + i, 1), 16);
                        }
                        // 左移 16 位，得到 32 位地址的前半部分
                        upperAddress = upperAddress << 16;
                        break;

                    default:
                        // 其他类型不处理，只要不出现 addressDataMap 不包含 key 的异常即可。
                        break;
                }
            }
            return addressDataMap;
        }

        /// <summary>
        ///  设定同级成员的变量的值
        /// </summary>
        /// <param name="startAddr"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTargetStartAddress(UInt32 startAddr)
        {
            // 将外部传入的地址赋值给类的成员变量
            this._targetStartAddr = startAddr;
        }

        /// <summary>
        /// 根据传入的起始地址，使用“有效数据区.有效数据区”读取12344+64个地址相连的数据2-byte，转换为byte64个
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Extract64Bytes(Dictionary<UInt32, byte> addressDataMap, UInt32 startAddress)
        {
            for (uint i = 0; i < 0x0476F ; i++)
            {
                // 如果你希望自动补0/FF, 可以判断 if (!addressDataMap.ContainsKey...) 然后直接返回0成员。
                // 但此处直接抛异常也可以找对应的Bug点直接修复数据
                if (!addressDataMap.ContainsKey(startAddress))
                {
                    addressDataMap.Add(startAddress + i, 0x0000);
                }
            }

            // 1) 准备返回的数组
            byte[] result = new byte[64];

            // 2) 连续取 64 个 byte，如果地址不存在就填 0
            for (int i = 0; i < 64; i++)
            {
                // Reads startAddress through startAddress+63; an address absent from the map gives
                // 0, so gaps in the HEX data come back as zero bytes.
                UInt32 nextAddr = startAddress + (uint)i;
                if (addressDataMap.ContainsKey(nextAddr))
                {
                    result[i] = addressDataMap[nextAddr];
                }
                else
                {
                    result[i] = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Byte数组转换为ascii。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertBytesToAscii(Byte[] bytes)
        {
            const int MAX_RETURN_COUNT = 16;
            // Only even indexes 0 to 62 are read, each byte halved and cast to a char; e.g. 0x82
            // becomes 'A' (0x41). The array therefore needs at least 63 bytes, and the result is
            // always 32 characters.
            byte[] modifiedBytes = (byte[])bytes.Clone();

            // 长度为 64
            int byteCount = 64;
            // 另存个数组拷贝备用，防止二次转换
            char[] asciiChars = new char[byteCount];

            // 16 byte 为一行，并对应1个 ascii
            for (int i = 0; i < byteCount; i += 2)
            {
                // 16进制值
                // byte => 0xXX，再除于2即为结果
                // byte可以转char直接显示对应的ASCII，也可换成整数；如果是F，那就是37
                asciiChars[i / 2] = (char)(modifiedBytes[i] / 2);
            }

            return new string(asciiChars, 0, byteCount / 2);
        }

        public string CategoryId { get; set; }

        /// <summary>The byte written as two hex characters at charIndex of a HEX record line.</summary>
        private int GetByte(string line, int charIndex)
        {
            return Convert.ToInt32(line.Substring(charIndex, 2), 16);
        }

        /// <summary>The 16-bit word written as four hex characters at charIndex of a HEX record line.</summary>
        private int GetWord(string line, int charIndex)
        {
            return Convert.ToInt32(line.Substring(charIndex, 4), 16);
        }
    }
}
