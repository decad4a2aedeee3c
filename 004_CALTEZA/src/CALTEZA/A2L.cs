/*
 * Reads a text file made of keyword blocks that open with "/begin KIND" and close with "/end
 * KIND", decoding it as GB2312, and returns the fields of single named blocks as records. The
 * constructor stores the path and the byte length, and reads the version line and project header.
 * GetList then collects the names of every block of one kind. Each Get...Detail method opens the
 * file again and scans from the top for the first block of its kind whose name equals the
 * argument. It reads that block's fields from successive non-empty lines in a fixed order, then
 * closes the file. Only the fields set by the constructor are shared, so lookups can run in any
 * order after construction.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
namespace CALTEZA
{
    /// <summary>
    /// Keeps the path and header data gathered when the object is made. Each lookup method builds
    /// its own stream and reader over that path, so no read position carries over between calls,
    /// and a file changed on disk is seen by later calls.
    /// </summary>
    public class A2L
    {
        /// <summary>
        /// Set once by the constructor and reopened by every lookup method.
        /// </summary>
        public string path;
        /// <summary>
        /// Byte length of the file. It goes from long to string to int, so a file longer than
        /// int.MaxValue bytes makes int.Parse throw OverflowException in the constructor.
        /// </summary>
        public int size;
        /// <summary>
        /// Filled only by the constructor, from the lines up to and including the first /begin
        /// PROJECT block header.
        /// </summary>
        public a2l_attribute attribute;
        /// <summary>
        /// Reads from the top until the first line containing "/begin PROJECT" (any case), takes
        /// the project id and description, and stops. Nothing after the project's opening lines is
        /// read. A line containing ASAP2_VERSION (any case) seen before that point sets the
        /// version, and a later such line replaces an earlier one.
        /// </summary>
        public A2L(string file_path)
        {
            path = file_path;
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            // Decoding uses the GB2312 code page, and Encoding.GetEncoding throws if the running
            // platform does not provide it.
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
            size = int.Parse(sr.BaseStream.Length.ToString());
            // Seeded with a non-null value so that the loop is entered and the first line is read
            // inside it.
            string showline = "  ";
            while (showline != null)
            {
                showline = sr.ReadLine();
                // The whole trimmed line is stored with the keyword kept, so "ASAP2_VERSION 1 61"
                // is saved as that text rather than as the two numbers.
                if (Regex.IsMatch(showline, "ASAP2_VERSION", RegexOptions.IgnoreCase))
                {
                    attribute.version = showline.Trim();
                }
                if (Regex.IsMatch(showline, "/begin PROJECT", RegexOptions.IgnoreCase))
                {

                    // A trimmed line longer than the bare keyword carries the id on the same line.
                    // "/begin PROJECT" alone is 14 characters, equal to the keyword, so in that
                    // case the id is read from the following lines instead.
                    if (showline.Trim().Length > "/begin PROJECT".Length)
                    {
                        RegexOptions options = RegexOptions.None;
                        Regex regex = new Regex("/begin PROJECT", options);
                        char[] charSeparators = new char[] { ' ' };
                        // With the id on the /begin line, the line is split at the first space, so
                        // the description taken is the rest of the line after the id, or empty when
                        // there is none.
                        string[] s = regex.Replace(showline, "").Trim().Split(charSeparators, 2);
                        // For "/begin PROJECT P1 "Test bench"", s is P1 and "Test bench" with its
                        // quotes, so the stored description keeps the quote marks.
                        attribute.project_id = s[0];
                        attribute.description = s.Length > 1 ? s[1].Trim() : "";
                    }
                    else
                    {
                        // The id is the first non-empty line after the /begin line. The
                        // description is the very next line, read without skipping blanks, so a
                        // blank line between id and description leaves the description empty.
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                attribute.project_id = showline.Trim();
                                showline = sr.ReadLine();
                                attribute.description = showline.Trim();
                                break;
                            }
                        }
                    }
                    // Leaves the outer loop after the first PROJECT block, so any ASAP2_VERSION
                    // line placed after it is never read.
                    break;
                }
            }
            fs.Close();
        }

        /// <summary>
        /// Appends to keyword_list the name of every block of the given kind, in file order, and
        /// returns how many names this call added. The list is not cleared first, so names from
        /// earlier calls stay in front of the new ones, and a name that occurs twice is added
        /// twice. A return of 0 means no block of that kind was found.
        /// </summary>
        public int GetList(string keyword, ArrayList keyword_list)
        {
            // Each call opens its own stream from the start of the file, so the result does not
            // depend on earlier calls.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
            string showline = sr.ReadLine();
            int count = 0;
            while (showline != null)
            {
                // The keyword is matched anywhere in the line and without case, and it is also put
                // into a regex unescaped. The keyword must end at a word boundary, so kinds whose
                // names only start with it are not counted.
                if (Regex.IsMatch(showline, "/begin " + keyword + @"\b", RegexOptions.IgnoreCase))
                {
                    if (showline.Trim().Length > ("/begin " + keyword).Length)
                    {
                        RegexOptions options = RegexOptions.None;
                        Regex regex = new Regex("/begin " + keyword, options);
                        char[] charSeparators = new char[] { ' ' };
                        string[] tempstr = regex.Replace(showline, "").Trim().Split(charSeparators);
                        if (Regex.IsMatch(tempstr[0], "/", RegexOptions.IgnoreCase))
                        {
                            keyword_list.Add(tempstr[tempstr.Length - 1].Trim());
                        }
                        else
                        {
                            keyword_list.Add(tempstr[0].Trim());
                        }
                        count++;
                    }
                    else
                    {
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                keyword_list.Add(regex.Replace(showline, "").Trim());
                                count++;
                                break;
                            }
                        }
                    }
                }
                // This read also runs after a match. After the next-line path, the scan therefore
                // continues below the name line, and the block's remaining lines are checked for
                // further /begin lines like any other line.
                showline = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            return count;
        }

        /// <summary>
        /// Finds the first CHARACTERISTIC block whose name equals characteristic_name and fills a
        /// record from it. If none matches, the returned record has only the defaults of a new
        /// object. Fields are positional: after the name, the next eight non-empty lines are taken
        /// in turn as description, type, hex address, layout, max difference, conversion, lower
        /// limit and upper limit. Optional lines and AXIS_DESCR blocks are then scanned up to /end
        /// CHARACTERISTIC.
        /// </summary>
        public a2l_CHARACTERISTIC GetCharacteristicDetail(string characteristic_name)
        {
            a2l_CHARACTERISTIC CHARACTERISTIC;
            CHARACTERISTIC = new a2l_CHARACTERISTIC();
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
            // Holds the name of the block last opened. It is compared with the argument after each
            // /begin CHARACTERISTIC and is not cleared between blocks.
            string tempstr = null;
            string showline = sr.ReadLine();
            // The outer loop visits lines until a match. Inside a matching block the inner loops
            // consume lines themselves, and after a non-matching block the scan simply resumes
            // with the next line.
            while (showline != null)
            {
                if (Regex.IsMatch(showline, "/begin CHARACTERISTIC", RegexOptions.IgnoreCase))
                {
                    if (showline.Trim().Length > "/begin CHARACTERISTIC".Length)
                    {
                        RegexOptions options = RegexOptions.None;
                        Regex regex = new Regex("/begin CHARACTERISTIC", options);
                        char[] charSeparators = new char[] { ' ' };
                        string[] s = regex.Replace(showline, "").Trim().Split(charSeparators);
                        // Only the first piece after the keyword is compared, so a description on
                        // the same line is ignored: "/begin CHARACTERISTIC Kp "gain"" compares Kp.
                        tempstr = s[0];
                    }
                    else
                    {
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                tempstr = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                    }
                    // Exact, case-sensitive comparison. A name line with a leftover quote or
                    // trailing text does not match, and the scan moves on.
                    if (tempstr == characteristic_name)
                    {
                        CHARACTERISTIC.name = characteristic_name;
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                // Only comments and outer spaces are removed, so a quoted
                                // description keeps its quote marks.
                                CHARACTERISTIC.description = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                // The type is stored as plain text. The axis parsing below runs on
                                // any AXIS_DESCR block found, whatever this value is.
                                CHARACTERISTIC.type = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                // Convert.ToUInt32 with base 16 accepts an optional 0x prefix, so
                                // "0x80001A2C" gives 2147490348. More than eight hex digits throws
                                // OverflowException, and any non-hex text throws FormatException.
                                CHARACTERISTIC.address = Convert.ToUInt32(regex.Replace(showline, "").Trim(), 16);
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                CHARACTERISTIC.layout = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                // Parsed with the invariant culture, so "0.5" reads as one half
                                // whatever the machine locale is. A line that is not a number
                                // throws FormatException.
                                CHARACTERISTIC.maxdiff = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                CHARACTERISTIC.conversion = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                CHARACTERISTIC.lower_limit = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                CHARACTERISTIC.upper_limit = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                break;
                            }
                        }

                        // axis_num counts the AXIS_DESCR blocks already read and indexes the next
                        // free slot. The array has five slots, so a sixth axis block in one
                        // characteristic would index past the end and throw
                        // IndexOutOfRangeException.
                        int axis_num = 0;
                        CHARACTERISTIC.characteristic_axis = new a2l_AXIS_DESCR[5];
                        // Scans the optional lines until /end CHARACTERISTIC. FORMAT,
                        // EXTENDED_LIMITS and NUMBER are found as case-sensitive substrings
                        // anywhere in the line, and the value is the line with the keyword removed
                        // and trimmed, so "FORMAT "%6.2"" stores "%6.2" with its quotes. Lines
                        // inside AXIS_DESCR blocks are consumed by the inner loops, so an axis
                        // FORMAT does not overwrite the characteristic's format.
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline.IndexOf("FORMAT") > -1)
                            {
                                CHARACTERISTIC.format = showline.Replace("FORMAT", "").Trim();
                            }
                            if (showline.IndexOf("EXTENDED_LIMITS") > -1)
                            {
                                CHARACTERISTIC.EXTENDED_LIMITS = showline.Replace("EXTENDED_LIMITS", "").Trim();
                            }
                            if (showline.IndexOf("NUMBER") > -1)
                            {
                                CHARACTERISTIC.NUMBER = showline.Replace("NUMBER", "").Trim();
                            }
                            if (Regex.IsMatch(showline, "/end CHARACTERISTIC", RegexOptions.IgnoreCase))
                            {
                                break;
                            }
                            // Each AXIS_DESCR is read positionally like its parent: attribute,
                            // input quantity, conversion, point count, lower limit and upper
                            // limit. Each value comes from the next line that is not empty. The
                            // attribute test strips comments before checking for blankness, so a
                            // comment-only line is skipped there, while the later fields test the
                            // raw line.
                            if (Regex.IsMatch(showline, "/begin AXIS_DESCR", RegexOptions.IgnoreCase))
                            {
                                while (showline != null)
                                {
                                    showline = sr.ReadLine();
                                    RegexOptions options = RegexOptions.None;
                                    Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                    if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                                    {
                                        CHARACTERISTIC.characteristic_axis[axis_num].attribute = regex.Replace(showline, "").Trim();
                                        break;
                                    }
                                }
                                while (showline != null)
                                {
                                    showline = sr.ReadLine();
                                    if (showline != "\r\n" && showline != "")
                                    {
                                        RegexOptions options = RegexOptions.None;
                                        Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                        CHARACTERISTIC.characteristic_axis[axis_num].input = regex.Replace(showline, "").Trim();
                                        break;
                                    }
                                }
                                while (showline != null)
                                {
                                    showline = sr.ReadLine();
                                    if (showline != "\r\n" && showline != "")
                                    {
                                        RegexOptions options = RegexOptions.None;
                                        Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                        CHARACTERISTIC.characteristic_axis[axis_num].conversion = regex.Replace(showline, "").Trim();
                                        break;
                                    }
                                }
                                while (showline != null)
                                {
                                    showline = sr.ReadLine();
                                    if (showline != "\r\n" && showline != "")
                                    {
                                        RegexOptions options = RegexOptions.None;
                                        Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                        // The point count goes through Convert.ToInt16, so a value
                                        // above 32767 throws OverflowException.
                                        CHARACTERISTIC.characteristic_axis[axis_num].num_pts = Convert.ToInt16(regex.Replace(showline, "").Trim());
                                        break;
                                    }
                                }
                                while (showline != null)
                                {
                                    showline = sr.ReadLine();
                                    if (showline != "\r\n" && showline != "")
                                    {
                                        RegexOptions options = RegexOptions.None;
                                        Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                        CHARACTERISTIC.characteristic_axis[axis_num].lower_limit = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                        break;
                                    }
                                }
                                while (showline != null)
                                {
                                    showline = sr.ReadLine();
                                    if (showline != "\r\n" && showline != "")
                                    {
                                        RegexOptions options = RegexOptions.None;
                                        Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                        CHARACTERISTIC.characteristic_axis[axis_num].upper_limit = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                        break;
                                    }
                                }
                                // Exact, case-sensitive attribute test. For COM_AXIS and RES_AXIS,
                                // lines are read until one contains AXIS_PTS_REF, and that whole
                                // line is stored with the keyword kept, for example "AXIS_PTS_REF
                                // RpmAxis". A FORMAT line met on the way is saved on the axis.
                                if (CHARACTERISTIC.characteristic_axis[axis_num].attribute == "COM_AXIS" || CHARACTERISTIC.characteristic_axis[axis_num].attribute == "RES_AXIS")
                                {
                                    while (showline != null)
                                    {
                                        showline = sr.ReadLine();
                                        if (showline.IndexOf("FORMAT") > -1)
                                        {
                                            CHARACTERISTIC.characteristic_axis[axis_num].format = showline.Replace("FORMAT", "").Trim();
                                        }
                                        if (showline != "\r\n" && showline != "")
                                        {
                                            if (showline.IndexOf("AXIS_PTS_REF") > -1)
                                            {
                                                RegexOptions options = RegexOptions.None;
                                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                                CHARACTERISTIC.characteristic_axis[axis_num].pts_ref = regex.Replace(showline, "").Trim();
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The fixed text has the same "AXIS_PTS_REF name" shape as the
                                    // stored line in the other branch.
                                    CHARACTERISTIC.characteristic_axis[axis_num].pts_ref = "AXIS_PTS_REF STD_AXIS";
                                }
                                // Skips the rest of the axis block and moves to the next slot only
                                // when /end AXIS_DESCR is found. Any FORMAT line of an axis that
                                // is not COM_AXIS or RES_AXIS is passed over here unread.
                                while (showline != null)
                                {
                                    showline = sr.ReadLine();
                                    if (Regex.IsMatch(showline, "/end AXIS_DESCR", RegexOptions.IgnoreCase))
                                    {
                                        axis_num++;
                                        break;
                                    }
                                }
                            }
                        }
                        // Stops after the first block with a matching name, so a later block with
                        // the same name is never read.
                        break;
                    }
                }
                showline = sr.ReadLine();
            }

            sr.Close();
            fs.Close();

            return CHARACTERISTIC;
        }

        /// <summary>
        /// Finds the first AXIS_PTS block named axis_name. After the name, nine values are read in
        /// turn: description, hex address, input quantity, layout, max difference, conversion,
        /// point count, lower limit and upper limit. Each comes from the next line that is not
        /// empty once comments are removed. Reading stops at the upper limit, so optional lines and
        /// the /end line are not examined.
        /// </summary>
        public a2l_AXIS_PTS GetAxisDetail(string axis_name)
        {
            a2l_AXIS_PTS AXISPTS;
            AXISPTS = new a2l_AXIS_PTS();
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
            string tempstr = null;
            string showline = sr.ReadLine();
            while (showline != null)
            {
                if (Regex.IsMatch(showline, "/begin AXIS_PTS", RegexOptions.IgnoreCase))
                {
                    if (showline.Trim().Length > "/begin AXIS_PTS".Length)
                    {
                        RegexOptions options = RegexOptions.None;
                        Regex regex = new Regex("/begin AXIS_PTS", options);
                        char[] charSeparators = new char[] { ' ' };
                        string[] s = regex.Replace(showline, "").Trim().Split(charSeparators);
                        tempstr = s[0];
                    }
                    else
                    {
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                tempstr = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                    }
                    // Exact, case-sensitive match against the first piece or the name line. If
                    // nothing matches, the record keeps the defaults of a new object.
                    if (tempstr == axis_name)
                    {
                        AXISPTS.name = axis_name;
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                AXISPTS.description = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                // For example "0x4A0" gives 1184. The 0x prefix is optional for
                                // base 16.
                                AXISPTS.address = Convert.ToUInt32(regex.Replace(showline, "").Trim(), 16);
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                AXISPTS.input = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                AXISPTS.layout = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                AXISPTS.maxdiff = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                AXISPTS.conversion = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                // Here the point count uses Convert.ToInt32, a wider range than
                                // the Int16 used for characteristic axes.
                                AXISPTS.num_pts = Convert.ToInt32(regex.Replace(showline, "").Trim());
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                AXISPTS.lower_limit = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            RegexOptions options = RegexOptions.None;
                            Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                            if (regex.Replace(showline, "").Trim() != "\r\n" && regex.Replace(showline, "").Trim() != "")
                            {
                                AXISPTS.upper_limit = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                break;
                            }
                        }

                        break;
                    }
                }
                showline = sr.ReadLine();
            }

            sr.Close();
            fs.Close();
            return AXISPTS;
        }

        /// <summary>
        /// Finds the first FUNCTION block named function_name and returns its description plus the
        /// names listed in its sub-blocks. The six lists are created before scanning, so they are
        /// empty rather than null when the function or a sub-block is missing. Sub-block kinds are
        /// matched without case, and names under any other kind are dropped.
        /// </summary>
        public a2l_FUNCTION GetFunctionDetail(string function_name)
        {
            a2l_FUNCTION FUNCTION;
            FUNCTION = new a2l_FUNCTION();
            FUNCTION.sub_function = new ArrayList();
            FUNCTION.def_characteristic = new ArrayList();
            FUNCTION.ref_characteristic = new ArrayList();
            FUNCTION.in_measurement = new ArrayList();
            FUNCTION.out_measurement = new ArrayList();
            FUNCTION.loc_measurement = new ArrayList();
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
            string tempstr = null;
            string showline = sr.ReadLine();
            while (showline != null)
            {
                if (Regex.IsMatch(showline, "/begin FUNCTION", RegexOptions.IgnoreCase))
                {
                    if (showline.Trim().Length > "/begin FUNCTION".Length)
                    {
                        RegexOptions options = RegexOptions.None;
                        Regex regex = new Regex("/begin FUNCTION", options);
                        char[] charSeparators = new char[] { ' ' };
                        string[] s = regex.Replace(showline, "").Trim().Split(charSeparators);
                        // Here the last piece, not the first, is compared. "/begin FUNCTION
                        // F_Idle" gives F_Idle, but a description placed after the name on the
                        // same line would be compared instead of the name.
                        tempstr = s[s.Length - 1];
                    }
                    else
                    {
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                tempstr = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                    }
                    if (tempstr == function_name)
                    {
                        FUNCTION.name = tempstr;
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                FUNCTION.description = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }

                        // Ends when a trimmed line equals "/end FUNCTION" exactly, with case and
                        // single spacing as written. Each line holding /begin starts a sub-block
                        // whose kind is the rest of that line; "/begin DEF_CHARACTERISTIC" becomes
                        // def_characteristic once lowered.
                        while (showline != null && showline.Trim() != "/end FUNCTION")
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                string strInfo = regex.Replace(showline, "").Trim();
                                if (Regex.IsMatch(strInfo, "/begin", RegexOptions.IgnoreCase))
                                {
                                    string strNode = strInfo.Replace("/begin", "").Trim();
                                    showline = sr.ReadLine();
                                    // Name lines are read until one contains /end in any case.
                                    // That /end line stays in showline and is passed over when the
                                    // enclosing loop reads again.
                                    while (!Regex.IsMatch(showline, "/end", RegexOptions.IgnoreCase))
                                    {
                                        // A trimmed line with an inner space is split at single
                                        // spaces and each piece is added, so "Kp Ki Kd" adds three
                                        // names. Two spaces in a row add an empty entry. A line
                                        // without spaces is added whole after trimming, so an
                                        // empty line adds an empty string.
                                        if (Regex.IsMatch(showline.Trim(), " ", RegexOptions.IgnoreCase))
                                        {
                                            char[] charSeparators = new char[] { ' ' };
                                            string[] s = showline.Trim().Split(charSeparators);

                                            foreach (string node in s)
                                            {

                                                // The switch runs once per piece, sending each piece
                                                // to the list named by the current sub-block kind.
                                                switch (strNode.ToLower())
                                                {
                                                    case "sub_function":
                                                        FUNCTION.sub_function.Add(node);
                                                        break;
                                                    case "def_characteristic":
                                                        FUNCTION.def_characteristic.Add(node);
                                                        break;
                                                    case "ref_characteristic":
                                                        FUNCTION.ref_characteristic.Add(node);
                                                        break;
                                                    case "in_measurement":
                                                        FUNCTION.in_measurement.Add(node);
                                                        break;
                                                    case "out_measurement":
                                                        FUNCTION.out_measurement.Add(node);
                                                        break;
                                                    case "loc_measurement":
                                                        FUNCTION.loc_measurement.Add(node);
                                                        break;

                                                }
                                            }

                                        }
                                        else
                                        {
                                            switch (strNode.ToLower())
                                            {
                                                case "sub_function":
                                                    FUNCTION.sub_function.Add(showline.Trim());
                                                    break;
                                                case "def_characteristic":
                                                    FUNCTION.def_characteristic.Add(showline.Trim());
                                                    break;
                                                case "ref_characteristic":
                                                    FUNCTION.ref_characteristic.Add(showline.Trim());
                                                    break;
                                                case "in_measurement":
                                                    FUNCTION.in_measurement.Add(showline.Trim());
                                                    break;
                                                case "out_measurement":
                                                    FUNCTION.out_measurement.Add(showline.Trim());
                                                    break;
                                                case "loc_measurement":
                                                    FUNCTION.loc_measurement.Add(showline.Trim());
                                                    break;

                                            }
                                        }
                                        showline = sr.ReadLine();
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
                showline = sr.ReadLine();
            }

            sr.Close();
            fs.Close();

            return FUNCTION;
        }

        /// <summary>
        /// Finds the first MEASUREMENT block named measurement_name. After the name, seven values
        /// come from the next non-empty lines in turn: description, data type, conversion,
        /// resolution, accuracy, lower limit and upper limit. Resolution and accuracy stay as text,
        /// while the limits are parsed as invariant-culture doubles. Optional lines are then
        /// scanned for the address.
        /// </summary>
        public a2l_MEASUREMENT GetMeasurementDetail(string measurement_name)
        {
            a2l_MEASUREMENT MEASUREMENT;
            MEASUREMENT = new a2l_MEASUREMENT();
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
            string tempstr = null;
            string showline = sr.ReadLine();
            while (showline != null)
            {
                if (Regex.IsMatch(showline, "/begin MEASUREMENT", RegexOptions.IgnoreCase))
                {
                    if (showline.Trim().Length > "/begin MEASUREMENT".Length)
                    {
                        RegexOptions options = RegexOptions.None;
                        Regex regex = new Regex("/begin MEASUREMENT", options);
                        char[] charSeparators = new char[] { ' ' };
                        string[] s = regex.Replace(showline, "").Trim().Split(charSeparators);
                        tempstr = s[0];
                    }
                    else
                    {
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                tempstr = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                    }
                    if (tempstr == measurement_name)
                    {
                        MEASUREMENT.name = measurement_name;
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                MEASUREMENT.description = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                MEASUREMENT.type = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                MEASUREMENT.conversion = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                MEASUREMENT.resolution = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                MEASUREMENT.accuracy = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                MEASUREMENT.lower_limit = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                MEASUREMENT.upper_limit = Convert.ToDouble(regex.Replace(showline, "").Trim(), CultureInfo.InvariantCulture);
                                break;
                            }
                        }
                        // Scans optional lines until ECU_ADDRESS or /end MEASUREMENT is found.
                        // Without an ECU_ADDRESS line the address keeps its default. The
                        // whole-word match means a line starting with ECU_ADDRESS_EXTENSION is not
                        // taken, since the underscore after the keyword is a word character.
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                if (Regex.IsMatch(showline, "/end MEASUREMENT", RegexOptions.IgnoreCase))
                                {
                                    break;
                                }
                                if (Regex.IsMatch(showline, @"\bECU_ADDRESS\b", RegexOptions.IgnoreCase))
                                {
                                    RegexOptions options = RegexOptions.None;
                                    Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                    string temp = regex.Replace(showline, "").Trim();
                                    regex = new Regex("ECU_ADDRESS", options);
                                    MEASUREMENT.address = Convert.ToUInt32(regex.Replace(temp, "").Trim(), 16);
                                    break;
                                }
                            }
                        }

                        break;
                    }
                }
                showline = sr.ReadLine();
            }

            sr.Close();
            fs.Close();

            return MEASUREMENT;
        }

        /// <summary>
        /// Finds the first RECORD_LAYOUT block named layout_name and keeps the text of five
        /// entries: FNC_VALUES, NO_AXIS_PTS_X, AXIS_PTS_X, NO_AXIS_PTS_Y and AXIS_PTS_Y. Any other
        /// entry line is read and ignored.
        /// </summary>
        public a2l_RECORD_LAYOUT GetLayoutDetail(string layout_name)
        {
            a2l_RECORD_LAYOUT RECORD_LAYOUT;
            RECORD_LAYOUT = new a2l_RECORD_LAYOUT();
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
            string tempstr = null;
            string showline = sr.ReadLine();
            while (showline != null)
            {
                if (Regex.IsMatch(showline, "/begin RECORD_LAYOUT", RegexOptions.IgnoreCase))
                {
                    if (showline.Trim().Length > "/begin RECORD_LAYOUT".Length)
                    {
                        RegexOptions options = RegexOptions.None;
                        Regex regex = new Regex("/begin RECORD_LAYOUT", options);
                        char[] charSeparators = new char[] { ' ' };
                        string[] s = regex.Replace(showline, "").Trim().Split(charSeparators);
                        tempstr = s[0];
                    }
                    else
                    {
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                tempstr = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                    }
                    if (tempstr == layout_name)
                    {
                        RECORD_LAYOUT.name = layout_name;
                        // The condition tests the line read in the previous pass, so the line
                        // containing /end still goes through the switch, where it matches no case,
                        // before the loop stops. /end is found case-sensitively anywhere in the
                        // line.
                        while (showline != null && showline.IndexOf("/end") == -1)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                string strInfo = regex.Replace(showline, "").Trim();
                                char[] charSeparators = new char[] { ' ' };
                                string[] s = regex.Replace(strInfo, "").Trim().Split(charSeparators);
                                // The first piece must equal a keyword exactly, so NO_AXIS_PTS_X
                                // and AXIS_PTS_X lines land in separate fields even though one
                                // name contains the other.
                                switch (s[0].Trim())
                                {
                                    case "FNC_VALUES":
                                        // The value is the rest of the line: "FNC_VALUES 1 UWORD
                                        // COLUMN_DIR DIRECT" stores "1 UWORD COLUMN_DIR DIRECT". A
                                        // repeated entry overwrites the earlier one.
                                        RECORD_LAYOUT.FNC_VALUES = strInfo.Replace("FNC_VALUES", "").Trim();
                                        break;
                                    case "NO_AXIS_PTS_X":
                                        RECORD_LAYOUT.NO_AXIS_PTS_X = strInfo.Replace("NO_AXIS_PTS_X", "").Trim();
                                        break;
                                    case "AXIS_PTS_X":
                                        RECORD_LAYOUT.AXIS_PTS_X = strInfo.Replace("AXIS_PTS_X", "").Trim();
                                        break;
                                    case "NO_AXIS_PTS_Y":
                                        RECORD_LAYOUT.NO_AXIS_PTS_Y = strInfo.Replace("NO_AXIS_PTS_Y", "").Trim();
                                        break;
                                    case "AXIS_PTS_Y":
                                        RECORD_LAYOUT.AXIS_PTS_Y = strInfo.Replace("AXIS_PTS_Y", "").Trim();
                                        break;
                                }
                            }
                        }
                        break;
                    }
                }
                showline = sr.ReadLine();
            }

            sr.Close();
            fs.Close();

            return RECORD_LAYOUT;
        }

        /// <summary>
        /// Finds the first COMPU_METHOD block named conversion_name. After the name, the
        /// description, conversion type, format and unit come from the next four non-empty lines.
        /// Optional lines are then scanned for coefficients and a table reference, and coefficients
        /// stays unset when no COEFFS line comes before the block's end.
        /// </summary>
        public a2l_COMPU_METHOD GetConversionDetail(string conversion_name)
        {
            a2l_COMPU_METHOD COMPUMETHOD;
            COMPUMETHOD = new a2l_COMPU_METHOD();
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
            string tempstr = null;
            string showline = sr.ReadLine();
            while (showline != null)
            {
                if (Regex.IsMatch(showline, "/begin COMPU_METHOD", RegexOptions.IgnoreCase))
                {
                    if (showline.Trim().Length > "/begin COMPU_METHOD".Length)
                    {
                        RegexOptions options = RegexOptions.None;
                        Regex regex = new Regex("/begin COMPU_METHOD", options);
                        char[] charSeparators = new char[] { ' ' };
                        string[] s = regex.Replace(showline, "").Trim().Split(charSeparators);
                        tempstr = s[0];
                    }
                    else
                    {
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                tempstr = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                    }
                    if (tempstr == conversion_name)
                    {
                        COMPUMETHOD.name = conversion_name;
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                COMPUMETHOD.description = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                COMPUMETHOD.ConversionType = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                COMPUMETHOD.format = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                COMPUMETHOD.units = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                if (Regex.IsMatch(showline, "/end COMPU_METHOD", RegexOptions.IgnoreCase))
                                {
                                    break;
                                }
                                // Lines are read until one holds COEFFS or the block ends. A COMPU_TAB_REF seen on
                                // the way is kept, and its value is stored with the rest of that
                                // line.
                                if (showline.IndexOf("COEFFS") > -1)
                                {
                                    RegexOptions options = RegexOptions.None;
                                    Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                    string strInfo = regex.Replace(showline, "").Trim();
                                    char[] charSeparators = new char[] { ' ' };
                                    string[] s = regex.Replace(strInfo, "").Trim().Split(charSeparators);
                                    COMPUMETHOD.coefficients = new double[s.Length - 1];
                                    for (int i = 1; i < s.Length; i++)
                                    {
                                        COMPUMETHOD.coefficients[i - 1] = Convert.ToDouble(s[i], CultureInfo.InvariantCulture);
                                    }
                                    break;
                                }

                            }
                            // This test runs after the blank check on every line that did not end
                            // the loop, so "COMPU_TAB_REF VT_Gear" stores VT_Gear even when it
                            // precedes a COEFFS line.
                            if (showline.IndexOf("COMPU_TAB_REF") > -1)
                            {
                                COMPUMETHOD.COMPU_TAB_REF = showline.Replace("COMPU_TAB_REF", "").Trim();
                            }
                        }
                        break;
                    }
                }
                showline = sr.ReadLine();
            }

            sr.Close();
            fs.Close();

            return COMPUMETHOD;
        }

        /// <summary>
        /// Finds the first COMPU_VTAB block named compuvtab_name. After the name, the description,
        /// conversion type and pair count come from the next three non-empty lines. Then one string
        /// per pair is read from the following non-empty lines, and reading stops there without
        /// looking for /end.
        /// </summary>
        public a2l_COMPU_VTAB GetCompuvtabDetail(string compuvtab_name)
        {
            a2l_COMPU_VTAB COMPUVTAB;
            COMPUVTAB = new a2l_COMPU_VTAB();
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
            string tempstr = null;
            string showline = sr.ReadLine();
            while (showline != null)
            {
                if (Regex.IsMatch(showline, "/begin COMPU_VTAB", RegexOptions.IgnoreCase))
                {
                    if (showline.Trim().Length > "/begin COMPU_VTAB".Length)
                    {
                        RegexOptions options = RegexOptions.None;
                        Regex regex = new Regex("/begin COMPU_VTAB", options);
                        char[] charSeparators = new char[] { ' ' };
                        string[] s = regex.Replace(showline, "").Trim().Split(charSeparators);
                        tempstr = s[0];
                    }
                    else
                    {
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                tempstr = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                    }
                    if (tempstr == compuvtab_name)
                    {
                        COMPUVTAB.name = compuvtab_name;
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                COMPUVTAB.description = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                COMPUVTAB.ConversionType = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        while (showline != null)
                        {
                            showline = sr.ReadLine();
                            if (showline != "\r\n" && showline != "")
                            {
                                RegexOptions options = RegexOptions.None;
                                Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                COMPUVTAB.number_value_pairs = regex.Replace(showline, "").Trim();
                                break;
                            }
                        }
                        // The count is kept as text and converted both for the array size and for
                        // the loop bound. "3" makes a three-slot array and three reads, "0" gives
                        // an empty array and no reads, and text that is not a whole number throws
                        // FormatException.
                        COMPUVTAB.value_pairs = new string[Convert.ToInt32(COMPUVTAB.number_value_pairs)];
                        for (int i = 0; i < Convert.ToInt32(COMPUVTAB.number_value_pairs); i++)
                        {
                            while (showline != null)
                            {
                                showline = sr.ReadLine();
                                if (showline != "\r\n" && showline != "")
                                {
                                    RegexOptions options = RegexOptions.None;
                                    Regex regex = new Regex(@"( */\*.*\*/ *)", options);
                                    // Each slot takes one whole line with comments removed, so "0
                                    // "OFF"" stays a single string. The table is therefore
                                    // expected to hold exactly one pair per line.
                                    COMPUVTAB.value_pairs[i] = regex.Replace(showline, "").Trim();
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
                showline = sr.ReadLine();
            }

            sr.Close();
            fs.Close();

            return COMPUVTAB;
        }
    }

}
