/*
 * Decodes CAN frames into named signal values and presents them through a bindable row list. A
 * signal table, from a DataTable or a list of SignalItem, is grouped by CAN ID, and one
 * SignalModel row per signal is added for display. After StartParse subscribes to the handler's
 * CANMessageEvent, ParseSignal decodes each frame with ToolClass.ParseUnsignedSignal into a
 * concurrent name-to-value cache. A 500 ms timer copies that cache into the rows, so decoding
 * never writes to the bound objects directly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Ft_xx2_dll
{
    public class SignalHandler
    {
        /// <summary>
        /// 信号数据源
        /// </summary>
        public BindingSource SignalValueDataSource;
        /// <summary>
        /// Rows bound to SignalValueDataSource; each SetSignalParseDBC call replaces the list and
        /// re-points the binding.
        /// </summary>
        private BindingList<SignalModel> _signalValueList;

        /// <summary>
        /// Signals grouped by CAN ID; assigned only after a whole table has been read, and
        /// StartParse refuses to run while it is null.
        /// </summary>
        Dictionary<uint,List<SignalItem>> _canIDSignalItemsDic;
        /// <summary>
        /// Latest decoded value per signal name, written by ParseSignal and read by the timer; null
        /// means the frame could not be decoded and shows as "-". Signals sharing a name share one
        /// entry.
        /// </summary>
        ConcurrentDictionary<string,double?> _tempSignalValue;
        Timer _updateTimer;
        readonly Msg1939Handler _msgHandler;
        public SignalHandler(Msg1939Handler handler, DataTable dbc)
        {
            // WinForms timer, so Tick runs on the UI thread that owns the bound rows.
            _updateTimer = new Timer { Interval = 500 };
            _updateTimer.Tick += _updateTimer_Tick;

            SignalValueDataSource = new BindingSource();
            _msgHandler = handler;
            // SignalValueDataSource has to exist first because SetSignalParseDBC points it at the
            // new row list.
            this.SetSignalParseDBC(dbc);
        }

        public SignalHandler(Msg1939Handler handler, List<SignalItem> signalItems)
        {
            _updateTimer = new Timer { Interval = 500 };
            _updateTimer.Tick += _updateTimer_Tick;

            SignalValueDataSource = new BindingSource();
            _msgHandler = handler;
            this.SetSignalParseDBC(signalItems);
        }

    
     

        /// <summary>
        /// Each call adds another event subscription, so pair it with StopParse.
        /// </summary>
        public void StartParse()
        {
            if(_canIDSignalItemsDic == null)
            {
                throw new Exception("未设置解析DBC");
            }
            _msgHandler.CANMessageEvent += _msgHandler_CANMessageEvent;
            _updateTimer?.Start();
        }

      

        public void StopParse()
        {
            _updateTimer?.Stop();
            _msgHandler.CANMessageEvent -= _msgHandler_CANMessageEvent;
        }

        private void _msgHandler_CANMessageEvent(CANBag obj)
        {
            ParseSignal(obj.CANID, obj.Data);
        }

        /// <summary>
        /// Copies cached values into the rows; rows with no cached name yet keep "-", and each
        /// assignment raises PropertyChanged for the grid.
        /// </summary>
        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                foreach (SignalModel value in this._signalValueList)
                {
                    if (this._tempSignalValue.TryGetValue(value.SignalName, out double? signalValue))
                    {

                        // A value is formatted with double.ToString in the current culture, e.g.
                        // 12.5.
                        value.SignalValue = !signalValue.HasValue ? "-" : signalValue.ToString();
             
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("更新信号值时出错: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the CanId, SignalName, DisplayName, StartBit, BitLen, B, C, Unit and Description
        /// columns from each row; a DBNull Unit or Description becomes "-".
        /// </summary>
        public bool SetSignalParseDBC(DataTable dbc)
        {
            var canIDSignalItemsDic = new Dictionary<uint, List<SignalItem>>();
            this._signalValueList = new BindingList<SignalModel>();
            this._tempSignalValue = new ConcurrentDictionary<string, double?>();
            this.SignalValueDataSource.DataSource = this._signalValueList;
            try
            {
                foreach (DataRow row in dbc.Rows)
                {
                    // CanId text is parsed as hex, so "18FEF100" gives 0x18FEF100, shown later as
                    // "0x18FEF100"; a short ID such as 5 shows as "0x05" through the X2 format.
                    uint canId = Convert.ToUInt32(row["CanId"].ToString(), 16);
                    if (!canIDSignalItemsDic.ContainsKey(canId))
                        canIDSignalItemsDic.Add(canId, new List<SignalItem>());
                    string unit = row["Unit"] == DBNull.Value ? "-" : row["Unit"].ToString();
                    string description = row["Description"] == DBNull.Value ? "-" : row["Description"].ToString();
                    canIDSignalItemsDic[canId].Add(new SignalItem()
                    {
                        SignalName = row["SignalName"].ToString(),
                        DisplayName = row["DisplayName"].ToString(),
                        CanId = canId,
                        StartBit = Convert.ToInt32(row["StartBit"]),
                        BitLen = Convert.ToInt32(row["BitLen"]),
                        B = Convert.ToDouble(row["B"]),
                        C = Convert.ToDouble(row["C"]),
                        Unit = unit,
                        Description = description
                    });
                    this._signalValueList.Add(new SignalModel()
                    {
                        SignalName = row["SignalName"].ToString(),
                        DisplayName = row["DisplayName"].ToString(),
                        CanId = "0x" + canId.ToString("X2"),
                        Unit = unit,
                        SignalValue = "-",
                        Description = description
                    });
                }
                // A bad row throws before this line, leaving the previous ID map in place while
                // the row list and cache have already been replaced.
                this._canIDSignalItemsDic = canIDSignalItemsDic;
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Works like the DataTable overload but copies each SignalItem, turning a null Unit or
        /// Description into "-".
        /// </summary>
        public bool SetSignalParseDBC(List<SignalItem> signalItems)
        {
            var canIDSignalItemsDic = new Dictionary<uint, List<SignalItem>>();
            this._signalValueList = new BindingList<SignalModel>();
            this._tempSignalValue = new ConcurrentDictionary<string, double?>();
            this.SignalValueDataSource.DataSource = this._signalValueList;
            foreach (SignalItem signalItem in signalItems)
            {
                uint canId = signalItem.CanId;
                if (!canIDSignalItemsDic.ContainsKey(canId))
                    canIDSignalItemsDic.Add(canId, new List<SignalItem>());
                string unit = signalItem.Unit == null ? "-" : signalItem.Unit;
                string description = signalItem.Description == null ? "-" : signalItem.Description;
                canIDSignalItemsDic[canId].Add(new SignalItem()
                {
                    SignalName = signalItem.SignalName.ToString(),
                    DisplayName = signalItem.DisplayName,
                    CanId = canId,
                    StartBit = signalItem.StartBit,
                    BitLen = signalItem.BitLen,
                    B = signalItem.B,
                    C = signalItem.C,
                    Unit = unit,
                    Description = description
                });
                this._signalValueList.Add(new SignalModel()
                {
                    SignalName = signalItem.SignalName,
                    DisplayName = signalItem.DisplayName,
                    CanId = "0x" + canId.ToString("X2"),
                    Unit = unit,
                    SignalValue = "-",
                    Description = description
                });
            }
            this._canIDSignalItemsDic = canIDSignalItemsDic;
            return true;
        }

        /// <summary>
        /// Frames whose ID has no signals are ignored. For a known ID every signal is decoded and
        /// stored, including a null result when its bits fall outside the payload or all its bytes
        /// are 0xFF.
        /// </summary>
        void ParseSignal(uint canID, byte[] data)
        {
            if (this._canIDSignalItemsDic.TryGetValue(canID, out List<SignalItem> signalItemList))
            {
                foreach (SignalItem signalItem in signalItemList)
                {
                    ToolClass.ParseUnsignedSignal(data, signalItem.StartBit, signalItem.BitLen, signalItem.B, signalItem.C, out double? result);
                    this._tempSignalValue.AddOrUpdate(signalItem.SignalName, result, (k, v) => result);
                }
            }
        }
    
    }
}
