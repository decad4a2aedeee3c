/*
 * Supplies a column sorter for WinForms ListView items and a helper that reports the running
 * Windows version and bitness. ListViewColumnSorter implements the non-generic IComparer. A caller
 * sets SortColumn and Order, then the ListView passes pairs of ListViewItem objects to Compare.
 * Compare reads the sub-item text of that column and picks an IP, integer or case-insensitive text
 * comparison. OS_Version_Bit maps Environment.OSVersion to the WindowsVersion enum and derives
 * WindowsBits from the pointer size of the current process; the two classes share no state.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;

namespace Eol.Class
{
    /// <summary>
    /// ListView列头排序
    /// </summary>
    public class ListViewHelper
    {
        public static void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {

        }
    }


    /// <summary>
    /// 这个类是一个比较器，ListView用于比较列内容
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// 要排序的列
        /// </summary>
        private int ColumnToSort;
        /// <summary>
        /// 排序方式
        /// </summary>
        private SortOrder OrderOfSort;
        /// <summary>
        /// 不区分大小写的比较器
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        public ListViewColumnSorter()
        {
            // The defaults sort the first column with order None, which Compare treats as
            // ascending.
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Compare两个对象
        /// </summary>
        public int Compare(object x, object y)
        {
            // This stays 0 if any step below throws, so a failed cast or sub-item lookup makes the
            // two items count as equal instead of breaking the sort.
            int comparep = 0;


            try
            {
                // SubItems[0] is the item's own text. A SortColumn at or beyond an item's sub-item
                // count throws ArgumentOutOfRangeException, which the catch below absorbs.
                string str1 = ((ListViewItem)x).SubItems[ColumnToSort].Text;
                string str2 = ((ListViewItem)y).SubItems[ColumnToSort].Text;

                //大写转小写
                str1 = str1.ToLower();
                str2 = str2.ToLower();

                //判断是否为IP，并且赋值
                if (IsIP(str1) && IsIP(str2))
                {
                    comparep = CompareIp(str1, str2);
                }
                else if (int.TryParse(str1, out int n1) && int.TryParse(str2, out int n2))
                {
                    // Both texts must parse as Int32 to get numeric order, so 9 sorts before 10,
                    // while text order would put "10" first. If only one side is numeric, the text
                    // branch is used.
                    comparep = CompareInt(n1, n2);
                }

                //中文，英文字符串，按字母排序
                else
                {
                    // CaseInsensitiveComparer created with its default constructor compares the
                    // two lowered strings by the current culture's rules.
                    comparep = ObjectCompare.Compare(str1, str2);


                }

                // 降序比较
                if (OrderOfSort == SortOrder.Descending)
                {

                    // Negating the ascending result reverses the order. Any other SortOrder,
                    // including None, keeps ascending order.
                    comparep = (-comparep);

                }

            }

            catch (Exception ex)
            {
                // Failures only go to debug output, and the method then returns the value comparep
                // held before the failing step.
                Debug.WriteLine("<<---EXCEPTION--->>" + ex.Message);

            }

            return comparep;

        }

        /// <summary>
        /// 判断是否是IP地址格式
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public bool IsIP(string ip)
        {
            // Each of the four dot-separated groups accepts 0–255 written without leading zeros:
            // 25x, 2[0-4]x, 1xx, or an optional 1–9 before a single digit.
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"((?:(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))\.){3}(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d))))");
        }

        /// <summary>
        /// INT类型比较
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int CompareInt(int x, int y)
        {
            // The result is limited to -1, 0 or 1, so the Descending negation in Compare cannot
            // overflow.
            if (x < y)
            {
                return -1;
            }
            else if (x == y)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }


        /// <summary>
        /// IP地址比较
        /// </summary>
        /// <param name="ipx"></param>
        /// <param name="ipy"></param>
        /// <returns></returns>
        private int CompareIp(string ipx, string ipy)
        {
            long nIpx;
            long nIpy;
            nIpx = long.Parse(string.Concat(Array.ConvertAll(ipx.Split('.'), p => p.PadLeft(3, '0'))));
            nIpy = long.Parse(string.Concat(Array.ConvertAll(ipy.Split('.'), p => p.PadLeft(3, '0'))));

            if (nIpx > nIpy)
            {
                return 1;
            }
            else if (nIpx == nIpy)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 对哪一列进行排序
        /// </summary>
        public int SortColumn
        {
            // This is a zero-based index into each item's SubItems. Compare reads it on every
            // call, so set it before sorting.
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }
        /// <summary>
        /// Gets or sets the order of sorting to use when comparing items.
        /// </summary>
        public SortOrder Order
        {
            // Compare reads this on every call, so a change takes effect on the next comparison.
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }


/// <summary>
/// 检查操作系统类型，返回32或64位
/// </summary>
internal class OS_Version_Bit
{

    /// <summary>
    /// Values follow release order, and GetWindowsVersion returns Unknown (0) when no case matches.
    /// </summary>
    public enum WindowsVersion
    {
        Unknown = 0,
        Win95 = 1,
        Win98 = 2,
        WinME = 3,
        NT351 = 4,
        NT40 = 5,
        Win2K = 6,
        XP = 7,
        Win2003 = 8,
        Vista = 9,
        Win7 = 10
    }

    public enum WindowsBits
    {
        Unknown = 0,
        OS16Bits = 1, //32位扩展操作系统
        OS32Bits = 2, //32位操作系统
        OS64Bits = 3  //64位操作系统
    }

    /// <summary>
    /// 运行此程序的操作系统是不是X64
    /// </summary>
    /// <returns></returns>
    private static bool IsPlatformX64()
    {
        // This always reports true, so GetWindowsBits decides only from the process pointer size.
        return true;
    }

    /// <summary>
    /// Declares the kernel32 export that fills SYSTEM_INFO with native system details, which the
    /// runtime marshals back through the out parameter.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetNativeSystemInfo")]
    private static extern void GetNativeSystemInfo(out SYSTEM_INFO lpSystemInfo);


    /// <summary>
    /// Sequential layout keeps the fields in declared order to match the native structure. The
    /// three IntPtr fields make its size differ between 32-bit and 64-bit processes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEM_INFO
    {
        internal Int16 wProcessorArchitecture;
        internal Int16 wReserved;
        internal int dwPageSize;
        internal IntPtr lpMinimumApplicationAddress;
        internal IntPtr lpMaximumApplicationAddress;
        internal IntPtr dwActiveProcessorMask;
        internal int dwNumberOfProcessors;
        internal int dwProcessorType;
        internal int dwAllocationGranularity;
        internal Int16 wProcessorLevel;
        internal Int16 wProcessorRevision;
    }

    /// <summary>
    /// 取得windows操作系统版本(100% 可以判断windows2000和windows2003)
    /// </summary>
    /// <returns></returns>
    public WindowsVersion GetWindowsVersion()
    {

        // Environment.OSVersion supplies the platform family plus the major and minor version
        // numbers matched below.
        OperatingSystem osInfo = Environment.OSVersion;

        switch (osInfo.Platform)
        {
            case PlatformID.Win32Windows:
                // Only major version 4 is mapped for this family, and any other major version
                // breaks out to Unknown.
                if (osInfo.Version.Major == 4)
                {
                    switch (osInfo.Version.Minor)
                    {
                        case 0:
                            return WindowsVersion.Win95;
                        case 10:
                            return WindowsVersion.Win98;
                        case 90:
                            return WindowsVersion.WinME;
                        default:
                            return WindowsVersion.Unknown;
                    }
                }
                break;


            case PlatformID.Win32NT:
                // Exact major.minor pairs map to named releases. Version 6.2 and later minors of 6
                // match none of them and end as Unknown, while any major above 6 is reported as
                // Win7.
                if (osInfo.Version.Major == 3 && osInfo.Version.Minor == 51)
                    return WindowsVersion.NT351;
                else if (osInfo.Version.Major == 4 && osInfo.Version.Minor == 0)
                    return WindowsVersion.NT40;
                else if (osInfo.Version.Major == 5 && osInfo.Version.Minor == 0)
                    return WindowsVersion.Win2K;
                else if (osInfo.Version.Major == 5 && osInfo.Version.Minor == 1)
                    return WindowsVersion.XP;
                else if (osInfo.Version.Major == 5 && osInfo.Version.Minor == 2)
                    return WindowsVersion.Win2003;
                else if (osInfo.Version.Major == 6 && osInfo.Version.Minor == 0)
                    return WindowsVersion.Vista;
                else if (osInfo.Version.Major == 6 && osInfo.Version.Minor == 1)
                    return WindowsVersion.Win7;
                else if (osInfo.Version.Major > 6)
                    return WindowsVersion.Win7;

                break;
        }

        return WindowsVersion.Unknown;
    }

    /// <summary>
    /// 返回windows是32位或64位
    /// </summary>
    /// <returns></returns>
    public WindowsBits GetWindowsBits()
    {
        WindowsVersion osVersion = this.GetWindowsVersion();

        WindowsBits win32Bits = WindowsBits.OS32Bits;

        if (IsPlatformX64() == true)
        {
            //可能用户选择安装32位.net 程序环境在了在64位主机上！
            //所以要判断运行此程序的执行环境 是否是32位环境
            if (IntPtr.Size * 8 == 32)
            {
                win32Bits = WindowsBits.OS32Bits;
            }
            else
            {
                win32Bits = WindowsBits.OS64Bits;
            }
        }
        else
        {
            win32Bits = WindowsBits.OS32Bits;
        }

        return win32Bits;


    }
}
}
