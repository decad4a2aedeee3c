using System.Collections;

namespace CALTEZA
{
    /// <summary>
    /// Numeric values identify the interface hardware type and must stay stable wherever the device
    /// is stored as an int.
    /// </summary>
    public enum USBDevice : int
    {
        CANboardXL = 0,
        CANcaseXL = 1,
        ValueCAN = 2,
        viaCAN = 3,
        DiagsmartUSBDLL = 4,
        ESVCI = 5,
        AdvCAN = 6,
        FTDT = 7
    };
    /// <summary>
    /// Stored as short; values 0 to 4 select the port type, and the SN variants are 3 and 4.
    /// </summary>
    public enum ePORT_TYPE : short
    {
        NEOVI_COMMTYPE_RS232 = 0,
        NEOVI_COMMTYPE_USB_BULK = 1,
        NEOVI_COMMTYPE_USB_ISO = 2,
        NEOVI_COMMTYPE_USB_BULK_SN = 3,
        NEOVI_COMMTYPE_USB_ISO_SN = 4
    };
    /// <summary>
    /// Each value is a configuration register offset rather than a sequence, so members cannot be
    /// renumbered; the CNF registers of each bus run downward, for example HS CAN CNF1 0x20A, CNF2
    /// 0x209, CNF3 0x208.
    /// </summary>
    public enum icsConfigSetup : short
    {//ICS硬件配置
        NEO_CFG_MPIC_HS_CAN_CNF1 = 0x20A,
        NEO_CFG_MPIC_HS_CAN_CNF2 = 0x209,
        NEO_CFG_MPIC_HS_CAN_CNF3 = 0x208,
        NEO_CFG_MPIC_HS_CAN_MODE = 0x236,
        NEO_CFG_MPIC_MS_CAN_CNF1 = 0x216,
        NEO_CFG_MPIC_MS_CAN_CNF2 = 0x215,
        NEO_CFG_MPIC_MS_CAN_CNF3 = 0x214,
        NEO_CFG_MPIC_SW_CAN_CNF1 = 0x222,
        NEO_CFG_MPIC_SW_CAN_CNF2 = 0x221,
        NEO_CFG_MPIC_SW_CAN_CNF3 = 0x220,
        NEO_CFG_MPIC_LSFT_CAN_CNF1 = 0x22E,
        NEO_CFG_MPIC_LSFT_CAN_CNF2 = 0x22D,
        NEO_CFG_MPIC_LSFT_CAN_CNF3 = 0x22C
    };
    /// <summary>
    /// Single-bit flags that may be combined with bitwise OR and tested with AND; for example
    /// 0x00000002 | 0x00000004 marks a transmitted extended frame.
    /// </summary>
    public enum eDATA_STATUS_BITFIELD_1 : int
    {
        SPY_STATUS_GLOBAL_ERR = 0x00000001,//00000000 00000000 00000000 00000001
        SPY_STATUS_TX_MSG = 0x00000002,//00000000 00000000 00000000 00000010
        SPY_STATUS_XTD_FRAME = 0x00000004,//00000000 00000000 00000000 00000100
        SPY_STATUS_REMOTE_FRAME = 0x00000008,//00000000 00000000 00000000 00001000
        SPY_STATUS_CRC_ERROR = 0x00000010,//00000000 00000000 00000000 00010000
        SPY_STATUS_CAN_ERROR_PASSIVE = 0x00000020,
        SPY_STATUS_INCOMPLETE_FRAME = 0x00000040,
        SPY_STATUS_LOST_ARBITRATION = 0x00000080,
        SPY_STATUS_UNDEFINED_ERROR = 0x00000100,
        SPY_STATUS_CAN_BUS_OFF = 0x00000200,
        SPY_STATUS_CAN_ERROR_WARNING = 0x00000400,
        SPY_STATUS_BUS_SHORTED_PLUS = 0x00000800,
        SPY_STATUS_BUS_SHORTED_GND = 0x00001000,
        SPY_STATUS_CHECKSUM_ERROR = 0x00002000,
        SPY_STATUS_BAD_MESSAGE_BIT_TIME_ERROR = 0x00004000,
        SPY_STATUS_IFR_DATA = 0x00008000,
        SPY_STATUS_HARDWARE_COMM_ERROR = 0x00010000,
        SPY_STATUS_EXPECTED_LEN_ERROR = 0x00020000,
        SPY_STATUS_INCOMING_NO_MATCH = 0x00040000,
        SPY_STATUS_BREAK = 0x00080000,
        SPY_STATUS_AVSI_REC_OVERFLOW = 0x00100000,
        SPY_STATUS_TEST_TRIGGER = 0x00200000,
        SPY_STATUS_AUDIO_COMMENT = 0x00400000,
        SPY_STATUS_GPS_DATA = 0x00800000,
        SPY_STATUS_ANALOG_DIGITAL_INPUT = 0x01000000,
        SPY_STATUS_TEXT_COMMENT = 0x02000000,
        SPY_STATUS_NETWORK_MESSAGE_TYPE = 0x04000000,
        SPY_STATUS_VSI_TX_UNDERRUN = 0x08000000,
        SPY_STATUS_VSI_IFR_CRC_Bit = 0x10000000,
        SPY_STATUS_INIT_MESSAGE = 0x20000000,
        SPY_STATUS_HIGH_SPEED_MESSAGE = 0x40000000
    };
    public enum eDATA_STATUS_BITFIELD_2 : int
    {
        /// <summary>
        /// HAS_VALUE is 0, so testing it with AND is always false; the other members are single
        /// bits.
        /// </summary>
        SPY_STATUS2_HAS_VALUE = 0x00,
        SPY_STATUS2_VALUE_IS_BOOLEAN = 0x02,
        SPY_STATUS2_HIGH_VOLTAGE = 0x04,
        SPY_STATUS2_LONG_MESSAGE = 0x08
    };
    /// <summary>
    /// CAN消息结构体
    /// </summary>
    public struct tCanMsg
    {
        /// <summary>
        /// ID
        /// </summary>
        public uint id;
        /// <summary>
        /// Timestamp carried with each received or sent frame, kept as an unsigned 32-bit count.
        /// </summary>
        public uint dwTimeStamp;
        /// <summary>
        /// 设备通道
        /// </summary>
        public byte channel;
        /// <summary>
        /// 设备状态
        /// </summary>
        public byte canStatus;
        /// <summary>
        /// 数据长度
        /// </summary>
        public byte ucLen;
        /// <summary>
        /// 数据内容
        /// </summary>
        public byte[] data;
    }
    /// <summary>
    /// A message that is sent repeatedly, with its ID, its payload and the time it was last
    /// stamped.
    /// </summary>
    public struct tPeriodMsg
    {
        public uint dwId;
        public byte[] ucData;
        public uint dwTimeStamp;
    };
    /// <summary>
    /// Stored as short; 0 selects the standard driver and 1 the test driver.
    /// </summary>
    public enum eDRIVER_TYPE : short
    {
        INTREPIDCS_DRIVER_STANDARD = 0,
        INTREPIDCS_DRIVER_TEST = 1
    }

    /// <summary>
    /// Field order and types fix the layout of this settings block, so fields should not be
    /// reordered, added or retyped.
    /// </summary>
    public struct SFireSettings
    {
        public CAN_SETTINGS can1; // Can1 Seetings struct reference below
        public CAN_SETTINGS can2; // Can2 Seetings struct reference below
        public CAN_SETTINGS can3; // Can3 Seetings struct reference below
        public CAN_SETTINGS can4; // Can4 Seetings struct reference below
        public SWCAN_SETTINGS swcan; // Swcan Seetings struct reference below
        public CAN_SETTINGS lsftcan; // LSFTCan Seetings struct reference below
        public LIN_SETTINGS lin1; // LIN1 Seetings struct reference below
        public LIN_SETTINGS lin2; // LIN2 Seetings struct reference below
        public LIN_SETTINGS lin3; // LIN3 Seetings struct reference below
        public LIN_SETTINGS lin4; // LIN4 Seetings struct reference below
        public ushort cgi_enable; // Needed for All their needs to be fixed messages LSB bit0 =CGI,bit1 =GI1,bit2 =CGI2
        /// <summary>
        /// Baud rate is given in units of 1000, so 125 stands for 125000 bit/s.
        /// </summary>
        public ushort cgi_baud; // Hz in sections of 1000(CGI1 Ex: 125K bit/s = 125Khz = 125000)
        /// <summary>
        /// The default of 0xFFFF lies outside the 10 to 32767 range and so marks the value as
        /// unset.
        /// </summary>
        public ushort cgi_tx_ifs_bit_times; // Defult 0xFFFF should be between 10-32767
        public ushort cgi_rx_ifs_bit_times; // Default 0xFFFF should be between 10-32767
        public ushort cgi_chksum_enable; // CAEbit0 is checksum enable
        public ushort network_enables; // 8 OP_ETHERNET, 7 - OP_ETHERNET
        /// <summary>
        ///  0x0000 = Nothing is enabled on boot,0x0001= Network Enabled on boot,0x0002= CDAN1  Enabled on boot,0x0004= CDAN2 Enabled on boot ,0x0008= CDAN3 Enabled on boot, 0x0010= Swcan Enabled on boot,0x0020= LSFTCAN Enabled on boot ,0x0040= LINE1 Enabled on boot, 0x0080= LINE2 Enabled on boot,0x0100= Reserved , 0x0200 = Reserved,0x0400 = Reserved,0x0800= Reserved,0x1000 = Reserved ,0x2000= Reserved ,0x4000 = Reserved,0x8000= Disables CDFirre's Internal Network
        /// </summary>
        public ushort network_enabled_on_boot; // For Boot Up :Network Enables = following values  :0x0002= CDAN1  Enabled on boot,0x0004=CDAN2 Enabled on boot ,0x0008=CDAN3 Enabled on boot, 0x0010 =Swcan Enabled on boot,0x0020 = LSFTCAN Enabled on boot ,0x0040= LINE1 Enabled on boot, 0x0080=LINE2 Enabled on boot               
        /// <summary>
        /// Timeout counted in ticks of 20, so a value of 50 gives 1000.
        /// </summary>
        public ushort pwm_man_timeout; // Ticks*20 PWMMANTimeout : The initial time-out for the bus operation
        public ushort pwr_man_enable; // 0x0000 = Disabled 0x0001= Enabled for revisions 2C and 2D (does not work in 2A design).
        public ushort misc_io_initial_ddr; // The value of the DDR register on the chip 0x0 is output register,0x1 is input register
        public ushort misc_io_initial_latch; // Value of the OUTPUT register,0x0 off,0x1 on
        public ushort misc_io_analog_enable;//  Corresponds to the analog inputs, 0x0000 all digital,0x0001 analog, 0x0002 = Analog,0x0004 = Analog ,0x0008 = Analog,0x0010 = Analog,0x0020 = Analog,0x0040 = Analog,0x0080 Analog  
        public ushort misc_io_report_period; // time constant used for reporting ( in milliseconds )  
        public ushort misc_io_on_report_events; // MISC report event model: LSB 0,1,2 Updates all inputs,3 Setting,4,Disable Auto update,5 Manual update in send,6,7 Acts when value changes
        public ushort ain_sample_period; // Sample period of the analgo ins on the realy vehicle interface.                  
        /// <summary>
        /// The threshold decides whether an analog input reads as 1 or 0.
        /// </summary>
        public ushort ain_threshold; // This is is above 1.4 and voltage goes 12 it says its 1 if less it says 0
        public ushort iso15765_separation_time_offset; // DWORD implied;
        public ushort iso9141_kwp_enable; // Turns Singals on and off enables iso9141 and disables keyword 2000
        public ISO9141_KEYWORD2000_SETTINGS iso9141_kwp_settings; // Iso 9141 and Key word seetings
        public ushort perf_en; // Not used
        public ushort iso_parity; // Not used
        public ushort iso_msg_termination; // Not used
    }
    /// <summary>
    /// A smaller settings block with two CAN channels; field order fixes its layout in the same
    /// way.
    /// </summary>
    public struct SVCAN3Settings
    {
        public CAN_SETTINGS Can1;
        public CAN_SETTINGS Can2;
        public ushort Network_enables;
        public ushort Network_enabled_on_boot;
        public ushort Iso15765_separation_time_offset;
        public ushort Perf_en;
        public ushort Misc_io_initial_ddr;
        public ushort Misc_io_initial_latch;
        public ushort Misc_io_report_period;
        public ushort Misc_io_on_report_events;
    };
    /// <summary>
    /// One step of a K-line initialization sequence; time_500us counts half-millisecond units, so
    /// 20 means 10 ms.
    /// </summary>
    public struct ISO9141_KEYWORD2000__INIT_STEP
    {
        public ushort time_500us;
        public ushort k;
        public ushort l;
    }
    /// <summary>
    /// Mode is 0 for slave and 1 for master.
    /// </summary>
    public struct LIN_SETTINGS
    {
        public uint Baudrate;
        public ushort spbrg;
        public ushort brgh;
        public byte MasterResistor;
        public byte Mode;// Slave(0) or Master(1)   
    }
    /// <summary>
    /// Describes an enumerated interface device; the Handle is what later calls use to address it.
    /// </summary>
    public struct NeoDevice
    {
        public int DeviceType;
        public int Handle;
        public int NumberOfClients;
        public int SerialNumber;
        public int MaxAllowedClients;
    }
    /// <summary>
    /// BTR0 and BTR1 are the bit-timing bytes set alongside baudRate; the accept and mask pairs
    /// filter standard and extended frames separately.
    /// </summary>
    public struct tCan_Config
    {
        /// <summary>
        /// CAN的类型
        /// </summary>
        public byte busType;
        /// <summary>
        /// CAN正常/监听模式
        /// </summary>
        public byte workingMode;
        /// <summary>
        /// CAN波特率
        /// </summary>
        public ushort baudRate;
        /// <summary>
        /// CAN的BTR0
        /// </summary>
        public byte BTR0;
        /// <summary>
        /// CAN的BTR1
        /// </summary>
        public byte BTR1;
        /// <summary>
        /// CANIDAC滤波
        /// </summary>
        public byte canidac;
        /// <summary>
        /// 标准帧接受码
        /// </summary>
        public uint accept1;
        /// <summary>
        /// 标准帧屏蔽码
        /// </summary>
        public uint mask1;
        /// <summary>
        /// 扩展帧接受码
        /// </summary>
        public uint accept2;
        /// <summary>
        ///  扩展帧屏蔽码
        /// </summary>
        public uint mask2;
    }
    /// <summary>
    /// CAN报文记录
    /// </summary>
    public struct CANMessage
    {
        /// <summary>
        /// A logged frame; time and direction are kept as display strings, not as numbers.
        /// </summary>
        public string time;
        public string direction;
        public int id;
        public int dlc;
        public byte[] data;
    }
    /// <summary>
    /// 数据流描述
    /// </summary>
    public struct DataFlow
    {
        /// <summary>
        /// Every field, including address and length, is a string and has to be parsed before use.
        /// </summary>
        public string name;
        public string address;
        public string record_layout;
        public string convert_method;
        public string length;
        public string datalength;
        public string datatype;
        public string unit;
    }
    /// <summary>
    /// A decoded value paired with its unit and name for display.
    /// </summary>
    public struct Value
    {
        public string data;
        public string unit;
        public string name;
    }
    /// <summary>
    /// The coefficients in coff are applied to the raw value of the given length to give a physical
    /// value.
    /// </summary>
    public struct value_content
    {
        public double[] coff;
        public string format;
        public string unit;
        public string name;
        public int length;
        public string c_name;
    }
    #region A2L Support
    /// <summary>
    /// Axis description nested within a characteristic; num_pts sets how many points the axis has.
    /// </summary>
    public struct a2l_AXIS_DESCR
    {
        public string attribute;
        public string input;
        public string conversion;
        public int num_pts;
        public double lower_limit;
        public double upper_limit;
        public string pts_ref;
        public string format;
    }
    /// <summary>
    /// Shared axis points stored at their own ECU address and referenced by name through pts_ref.
    /// </summary>
    public struct a2l_AXIS_PTS
    {
        public string name;
        public string description;
        public string input;
        public uint address;
        public int num_pts;
        public string layout;
        public double maxdiff;
        public string conversion;
        public double lower_limit;
        public double upper_limit;
    }
    /// <summary>
    /// Calibration parameter at an ECU address; characteristic_axis is empty or null for scalar
    /// values and holds one entry per axis for curves and maps.
    /// </summary>
    public struct a2l_CHARACTERISTIC
    {
        public string name;
        public string description;
        public string type;
        public uint address;
        public string layout;
        public double maxdiff;
        public string conversion;
        public double lower_limit;
        public double upper_limit;
        public string format;
        public string EXTENDED_LIMITS;
        public string NUMBER;
        public a2l_AXIS_DESCR[] characteristic_axis;
    }
    /// <summary>
    /// Coefficients hold the conversion parameters; COMPU_TAB_REF names a value table when the
    /// conversion uses a table.
    /// </summary>
    public struct a2l_COMPU_METHOD
    {
        public string name;
        public string description;
        public string ConversionType;
        public string format;
        public string units;
        public string COMPU_TAB_REF;
        public double[] coefficients;
    }
    /// <summary>
    /// value_pairs holds the table entries as strings, and number_value_pairs gives their count as
    /// text.
    /// </summary>
    public struct a2l_COMPU_VTAB
    {
        public string name;
        public string description;
        public string ConversionType;
        public string number_value_pairs;
        public string[] value_pairs;
    }
    /// <summary>
    /// ArrayList members are untyped, so every element needs a cast when read.
    /// </summary>
    public struct a2l_FUNCTION
    {
        public string name;
        public string description;
        public ArrayList sub_function;
        public ArrayList def_characteristic;
        public ArrayList ref_characteristic;
        public ArrayList in_measurement;
        public ArrayList out_measurement;
        public ArrayList loc_measurement;
    }
    /// <summary>
    /// Measured variable read from the ECU address, with the type string setting its size.
    /// </summary>
    public struct a2l_MEASUREMENT
    {
        public string name;
        public string description;
        public string type;
        public string conversion;
        public string resolution;
        public string accuracy;
        public double lower_limit;
        public double upper_limit;
        public uint address;
    }
    /// <summary>
    /// The layout names how values and axis points are placed in memory for a characteristic.
    /// </summary>
    public struct a2l_RECORD_LAYOUT
    {
        public string name;
        public string FNC_VALUES;
        public string NO_AXIS_PTS_X;
        public string AXIS_PTS_X;
        public string NO_AXIS_PTS_Y;
        public string AXIS_PTS_Y;
    }
    /// <summary>
    /// Parallel arrays of type names; an index in one array matches the same index in the others.
    /// </summary>
    public struct a2l_TYPE_LENGTH
    {
        public string[] A2ML;
        public string[] ASAP2;
        public string[] Windows;
        public string[] Erlaeuuterung;
    }
    public struct a2l_attribute
    {
        public string version;
        public string project_id;
        public string description;
    }
    #endregion
    #region Diagnostics Support
    /// <summary>
    /// Freeze Frame数据结构体
    /// </summary>
    public struct FreezeFrame
    {
        /// <summary>
        /// 当前值
        /// </summary>
        public string Data;
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit;
        /// <summary>
        /// 数据长度，可能为0
        /// </summary>
        public int length;
        /// <summary>
        /// 诊断服务里描述符名称，一般为英文。
        /// </summary>
        public string EnglishName;
        /// <summary>
        /// CALID中英文对应的名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 诊断服务里描述符解释，一般为英文
        /// </summary>
        public string EnglishExplain;
        /// <summary>
        /// 换算公式所需系数，可能为空
        /// </summary>
        public double[] coffii;
    }
    /// <summary>
    /// DTC故障码数据结构体
    /// </summary>
    public struct DtcCode
    {
        /// <summary>
        /// Every decoded field is kept as a string ready for display.
        /// </summary>
        public string faulttype_string;
        public string dtc_string;
        public string sporadicflag_string;
        public string ongoingflag_string;
        public string data;
        public string dtccode;
        public DtcStatus data_DtcStatus;
        public string reason;
        public string result;
        public string method;
        public string method1;
        public string service;
    }
    /// <summary>
    /// DTC故障码状态
    /// </summary>
    public struct DtcStatus
    {
        /// <summary>
        /// Text forms of the separate parts of the DTC status byte.
        /// </summary>
        public string DtcFaultSymptom_string;
        public string DtcReadlnessFlag_string;
        public string DtcStorageState_string;
        public string DtcWarningLampCalibrationStatus_string;
    }
    #endregion
}
