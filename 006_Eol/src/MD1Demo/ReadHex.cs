/*
 * Declares the data shapes for hex-file records and flash erase pages, plus helpers that convert
 * between bytes, integers and structs. ReadHex keeps no state of its own: each of its methods
 * ignores its arguments and returns a fixed value (true, zero or null). Each property of PFileInfo
 * and FlashPageInfo returns its type's default, and its setter stores nothing. No call depends on
 * another, so the methods can be called in any order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Eol.Class.Flash;

namespace Eol.MD1Demo
{
    public class ReadHex
    {
        /// <summary>
        /// NoInlining keeps this method a separate frame that the JIT never folds into its caller,
        /// so it appears by name in stack traces; every method and accessor in this class carries
        /// the same attribute. The method returns true for any line array, null included, and pfi
        /// comes back as passed; ref lets a callee replace the caller's array reference, not just
        /// its elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadHexFromFile(string[] line, ref PFileInfo[] pfi)
        {
            return true;
        }

        /// <summary>
        /// Members after Bootloader count up by one from 0: code0 is 1, data0 is 3, ASW0 is 5, ASW3
        /// is 8 and DataSection0 is 9. Casting an int from 0 to 9 picks one tag, and any other int
        /// gives an unnamed value without error.
        /// </summary>
        public enum ErChecksum
        {
            Bootloader = 0,
            code0,
            code1,
            data0,
            data1,
            ASW0,
            ASW1,
            ASW2,
            ASW3,
            DataSection0,
        }
        public struct addressBuffer
        {
            public byte[] address; //一行的地址存储区
            public int index; //序列
        };

        /// <summary>
        /// Under the default sequential layout, with the two ByValArray fields inlined,
        /// Marshal.SizeOf gives 1 + 2 + 1 + 2 = 6 bytes, in the order Len, address, DataType, Data.
        /// This fixed size is what lets a header map onto a raw byte block.
        /// </summary>
        public struct HexLineHeader
        {
            public byte Len;
            /// <summary>
            /// SizeConst reserves exactly two bytes for this array in the marshaled form; the
            /// managed array is a separate object whose length the type itself does not check.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] address;
            public byte DataType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Data;
        }

        // 文件读取结构体//
        public struct PFileInfo
        {
            /// <summary>
            /// PFileInfo is a value type, so reading an element out of a PFileInfo[] gives a copy;
            /// a change must be written back to the array slot before the array's holder sees it.
            /// </summary>
            private string fileType;
            private string Filename;
            private uint size;
            private uint addr;
            private byte[] data;

            public string type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            public string Fn
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            public uint Size
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public uint Address
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public byte[] Data
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
        }

        // 擦写块结构体//
        public struct FlashPageInfo
        {
            /// <summary>
            /// FlashPageInfo is also a value type: a callee given a FlashPageInfo[] can change its
            /// elements in place, but a page copied into a local variable does not update the
            /// array.
            /// </summary>
            private int index;
            private uint StartAddrrss;
            private uint endAddress;
            private uint offsetaddr;
            private uint size;
            private byte[] data;
            /// <summary>
            /// In a new struct this holds default(ErChecksum), which is 0, i.e. Bootloader.
            /// </summary>
            private ErChecksum cheksum;
            private byte[] CanDatacheksum;
            private byte[] CanDateraset;
            private uint Pagesize;

            public int indexs
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public uint StartAddress
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public uint EndAddress
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public uint OffsetAddress
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public uint Size
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public byte[] Data
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public ErChecksum Checsum
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public byte[] ChecksumCanData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public byte[] EraseCanData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public uint PageSize
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
        }

        /// <summary>
        /// Returns null for any input, so a caller must null-check the result before using it as a
        /// byte array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetFlashData(string[] line, FlashPageInfo[] Pageinfos)
        {
            return null;
        }
        /// <summary>
        /// Returns null rather than the array it was given; the elements of Flashpageinfo are left
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FlashPageInfo[] GetFlashDataAndData(string[] line, FlashPageInfo[] Flashpageinfo)
        {
            return null;
        }

        /// <summary>
        /// Returns 0 for any array, null or empty included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint Bytes2Uint(byte[] a)
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 for any array, null or empty included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int Bytes2int(byte[] a)
        {
            return 0;
        }

        /// <summary>
        /// Returns null for every value of u.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Int32ToByte(uint u)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any bytes and type, so a caller that casts the result to a struct type
        /// gets a NullReferenceException on unboxing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object BytesToStuct(byte[] bytes, Type type)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any object, so the result must be null-checked before its length is
        /// read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] StructToBytes(Object structObj)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any string, empty or null included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] DecodingSMS(string s)
        {
            return null;
        }
    }
}
