/*
 * Carries one record as fourteen fields, each exposed through a get/set property that stores the
 * value without checks. The class is marked serializable, so instances can be written out whole,
 * either alone or inside the list held by PFileFlashLog. Unset fields keep their defaults: null
 * for strings and byte arrays, 0 for the two ints and DateTime.MinValue for the two dates.
 */
using System;

namespace Eol.Class
{
    /// <summary>
    /// Formatters that require this attribute, such as BinaryFormatter, can write every field,
    /// since strings, DateTime, int and byte arrays are all serializable.
    /// </summary>
    [Serializable]
    public class PFileClass
    {
        private string _UID;
        private string _PFileNo;
        private string _DeviceCode;
        private string _Grade;
        private DateTime _RequestDate;
        private string _FdjhCode;
        private int _Ver;
        private int _timnes;
        /// <summary>
        /// The getter returns the stored array itself, so a caller that changes its bytes changes
        /// this object's data. The same holds for SobData.
        /// </summary>
        private byte[] _SblData;
        private byte[] _SobData;
        private string _Type;
        private string _Did;
        private string _PFileType;
        private DateTime _EndRq;

        public string UID
        {
            get { return _UID; }
            set { _UID = value; }
        }

        public string PFileNo
        {
            get { return _PFileNo; }
            set { _PFileNo = value; }
        }

        public string DeviceCode
        {
            get { return _DeviceCode; }
            set { _DeviceCode = value; }
        }

        public string Grade
        {
            get { return _Grade; }
            set { _Grade = value; }
        }



        public DateTime RequestDate
        {
            get { return _RequestDate; }
            set { _RequestDate = value; }
        }

        public string FdjhCode
        {
            get { return _FdjhCode; }
            set { _FdjhCode = value; }
        }

        public int Ver
        {
            get { return _Ver; }
            set { _Ver = value; }
        }

        public int timnes
        {
            get { return _timnes; }
            set { _timnes = value; }
        }

        public byte[] SblData
        {
            get { return _SblData; }
            set { _SblData = value; }
        }

        public byte[] SobData
        {
            get { return _SobData; }
            set { _SobData = value; }
        }

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public string Did
        {
            get { return _Did; }
            set { _Did = value; }
        }

        public string PFileType
        {
            get { return _PFileType; }
            set { _PFileType = value; }
        }

        public DateTime EndRq
        {
            get { return _EndRq; }
            set { _EndRq = value; }
        }
    }
}
