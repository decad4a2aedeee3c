/*
 * Splits outgoing diagnostic messages into 8-byte bus frames and reassembles incoming ones: single
 * frame, first frame, consecutive frames and flow control, with the protocol type in the high
 * nibble of byte 0. The caller starts a send with Tp_Request, passes each received frame to
 * Network_recv_frame, and calls Network_main at a steady rate. Network_main counts down three
 * timers and sends each consecutive frame when the STmin timer runs out. The send and receive
 * paths share nwl_st, the Wait_CF/Wait_FC flags and nt_timer. Results come back through Tp_Confirm
 * for sends and through Tp_FFIndication and Tp_Indication for receives.
 */
using System;

namespace CalveNex
{
    public class Diag_TP
    {

        /// <summary>
        /// Frame type carried in the high nibble of byte 0 of every frame; Network_recv_frame
        /// ignores any nibble above 3.
        /// </summary>
        public enum NETWORK_PCI_TYPE_
        {
            PCI_SF	 =  0,
            PCI_FF =   1,
            PCI_CF =   2,
            PCI_FC  =  3
        }

        public enum N_TATYPE_T_
        {
            N_TATYPE_RES = 0,
            N_TATYPE_PHYSICAL = 1,
            N_TATYPE_FUNCTIONAL = 2
        }

        /// <summary>
        /// Link state: transmit and receive exclude each other, and a frame is accepted only in the
        /// states Network_recv_frame allows for its type.
        /// </summary>
        public enum NETWORK_LAYER_STATUS_
        {
            NWL_IDLE = 0,
            NWL_XMIT = 1,
            NWL_RECV = 2,
            NWL_CNT = 3
        }

        /// <summary>
        /// Flow status in the low nibble of a flow control frame; values from FS_RESERVED up are
        /// rejected as invalid.
        /// </summary>
        public enum NETWORK_FLOW_STATUS_
        {
            FS_CTS = 0,
            FS_WT = 1,
            FS_OVFLW = 2,
            FS_RESERVED = 3,
        }

        /// <summary>
        /// Result codes passed to Tp_Confirm for sends and to Tp_Indication for receives.
        /// </summary>
        public enum N_RESUL_T_
        {
            N_OK = 0,
            N_TIMEOUT_A = 1,
            N_TIMEOUT_Bs = 2,
            N_TIMEOUT_Cr = 3,
            N_WRONG_SN = 4,
            N_INVALID_FS = 5,
            N_UNEXP_PDU = 6,
            N_WFT_OVRN = 7,
            N_BUFFER_OVFLW = 8,
            N_ERROR = 9
        }

        /// <summary>
        /// Indexes into nt_timer; TIMER_CNT is both the count and the bound every timer helper
        /// checks.
        /// </summary>
        public enum NT_TIMER_T_
	    {
		    TIMER_N_CR = 0,
		    TIMER_N_BS = 1,
		    TIMER_STmin = 2,
		    TIMER_CNT = 3
	    }

        /// <summary>
        /// 4095 is the largest length the 12-bit first-frame field can hold, and it is also the
        /// size of both message buffers.
        /// </summary>
        private const uint UDS_FF_DL_MAX = 4095;
        private const uint UDS_SF_DL_MAX = 7;
        private const uint UDS_FF_DL_MIN = 8;
        private const uint UDS_CF_DL_COM = 7;


        /// <summary>
        /// Idle, sending (after a first frame) or receiving (after an accepted first frame); single
        /// frames never leave idle.
        /// </summary>
        private Diag_TP.NETWORK_LAYER_STATUS_ nwl_st = NETWORK_LAYER_STATUS_.NWL_IDLE;
        private Diag_TP.N_TATYPE_T_ N_tatype = new N_TATYPE_T_();
        private bool Wait_CF = false;
        private bool Wait_FC = false;
        /// <summary>
        /// Remaining Network_main calls for each timer, indexed by NT_TIMER_T_; zero means stopped.
        /// </summary>
        private uint[] nt_timer = new uint[3];

        /// <summary>
        /// Block size and STmin taken from the peer's flow control, which pace our consecutive
        /// frames, unlike RxBlockSize/RxSTmin, which we send in our own flow control.
        /// </summary>
        private byte RxdiagBlockSize = 0;
        private byte RxdiagSTmin = 0;
        /// <summary>
        /// Receive side: Tp_RePos counts bytes stored, Tp_ReLen is the declared total, Tp_ReSN is
        /// the last sequence number accepted and Tp_ReBS counts frames since our last flow control.
        /// </summary>
        private byte[] Tp_Rediagdata = new byte[UDS_FF_DL_MAX];
        private uint Tp_RePos = 0;
        private uint Tp_ReBS = 0;
        private uint Tp_ReSN = 0;
        private uint Tp_ReLen = 0;
        /// <summary>
        /// Send side: Tp_SePos is the next byte to send, Tp_SeLen is the bytes still unsent,
        /// Tp_SeSN is the last sequence number used and Tp_SeBS counts frames since the peer's last
        /// flow control.
        /// </summary>
        private byte[] Tp_Sediagdata = new byte[UDS_FF_DL_MAX];
        private uint Tp_SePos = 0;
        private uint Tp_SeBS = 0;
        private uint Tp_SeSN = 0;
        private uint Tp_SeLen = 0;



        private uint ResID { get; set;}
        private uint PhyID { get; set;}
        private uint FunID { get; set;}
        private byte RxSTmin { get; set;}
        private byte RxBlockSize { get; set;}
        private byte PaddingValue { get; set;}
        private uint N_As { get; set;}
        private uint N_Ar { get; set;}
        private uint N_Bs { get; set;}
        private uint N_Br { get; set;}
        private uint N_Cs { get; set;}
        private uint N_Cr { get; set;}
        private uint NT_WFTmax {get; set;}


        public delegate void Tp_Confirm_func(Diag_TP.N_RESUL_T_ n_result);
        public delegate void Tp_FFindication_func(uint dlc, byte[] data, Diag_TP.N_RESUL_T_ n_result);
        public delegate uint Tp_SendMessageDriveHandler(uint id, byte dlc, byte[] data);
        public delegate void Tp_indication_func(uint dlc, byte[] data, Diag_TP.N_RESUL_T_ n_result);

        public event Diag_TP.Tp_SendMessageDriveHandler Tp_SendMessageDrive;
        public event Diag_TP.Tp_indication_func Tp_Indication;
        public event Diag_TP.Tp_FFindication_func Tp_FFIndication;
        public event Diag_TP.Tp_Confirm_func Tp_Confirm;


        /// <summary>
        /// The timeouts are counts of Network_main calls, not absolute times. N_Bs and N_Cr load
        /// the flow-control and consecutive-frame timers, and the other timing values are only
        /// stored.
        /// </summary>
        public Diag_TP(uint resID, uint phyID, uint funID, byte stmin, byte blockSize, byte paddingValue = 0x55,
            uint n_as = 50, uint n_ar = 50, uint n_bs = 50, uint n_br = 50, uint n_cs = 50, uint n_cr = 50, uint nT_WFTmax = 0)
        {
            ResID = resID;
            PhyID = phyID;
            FunID = funID;
            RxSTmin = stmin;
            RxBlockSize = blockSize;
            PaddingValue = paddingValue;

            N_As = n_as;
            N_Ar = n_ar;
            N_Bs = n_bs;
            N_Br = n_br;
            N_Cs = n_cs;
            N_Cr = n_cr;
            NT_WFTmax = nT_WFTmax;
        }

        /// <summary>
        /// Loads a timer from its configured value: N_Cr, N_Bs, or the peer's STmin as adjusted in
        /// Recv_flowcontrolframe.
        /// </summary>
        private void Nt_timer_start(Diag_TP.NT_TIMER_T_ num)
        {
            if (num < Diag_TP.NT_TIMER_T_.TIMER_CNT)
            {
                if (num == Diag_TP.NT_TIMER_T_.TIMER_N_CR)
                    nt_timer[(int)Diag_TP.NT_TIMER_T_.TIMER_N_CR] = this.N_Cr;
                if (num == Diag_TP.NT_TIMER_T_.TIMER_N_BS)
                    nt_timer[(int)Diag_TP.NT_TIMER_T_.TIMER_N_BS] = this.N_Bs;
                if (num == Diag_TP.NT_TIMER_T_.TIMER_STmin)
                    nt_timer[(int)Diag_TP.NT_TIMER_T_.TIMER_STmin] = this.RxdiagSTmin;
            }
        }

        /// <summary>
        /// Same as Nt_timer_start but with an explicit count; a count of 1 makes the timer fire on
        /// the next Network_main call.
        /// </summary>
        private void Nt_timer_start_wv(Diag_TP.NT_TIMER_T_ num, uint value)
        {
            if (num < Diag_TP.NT_TIMER_T_.TIMER_CNT)
            {
                if (num == Diag_TP.NT_TIMER_T_.TIMER_N_CR)
                    nt_timer[(int)Diag_TP.NT_TIMER_T_.TIMER_N_CR] = value;
                if (num == Diag_TP.NT_TIMER_T_.TIMER_N_BS)
                    nt_timer[(int)Diag_TP.NT_TIMER_T_.TIMER_N_BS] = value;
                if (num == Diag_TP.NT_TIMER_T_.TIMER_STmin)
                    nt_timer[(int)Diag_TP.NT_TIMER_T_.TIMER_STmin] = value;
            }
        }


        private void Nt_timer_stop(Diag_TP.NT_TIMER_T_ num)
        {
            if (num < Diag_TP.NT_TIMER_T_.TIMER_CNT)
            {
                nt_timer[(int)num] = 0;
            }
        }


        /// <summary>
        /// One tick. A stopped timer returns 0; otherwise it returns 1 while counting and -1 once,
        /// on the call that takes it from 1 to 0. Started at 3, it returns 1, 1, then -1 on the
        /// third call.
        /// </summary>
        private int Nt_timer_run(Diag_TP.NT_TIMER_T_ num)
        {
            if (num >= Diag_TP.NT_TIMER_T_.TIMER_CNT)
                return 0;

            if (nt_timer[(int)num] == 0)
            {
                return 0;
            }
            else if (nt_timer[(int)num] == 1)
            {
                nt_timer[(int)num] = 0;
                return -1;
            }

            nt_timer[(int)num]--;
            return 1;
        }


        /// <summary>
        /// Reports whether a timer was still running (1) or not (0) and stops it in both cases, so
        /// a frame that arrives after expiry is refused.
        /// </summary>
        private int Nt_timer_chk(Diag_TP.NT_TIMER_T_ num)
        {
            if (num >= Diag_TP.NT_TIMER_T_.TIMER_CNT)
                return 0;

            if (nt_timer[(int)num] != 0)
            {
                nt_timer[(int)num] = 0;
                return 1;
            }

            nt_timer[(int)num] = 0;

            return 0;
        }

        /// <summary>
        /// Resets link state, counters and all timers. The buffers and the peer's block size and
        /// STmin stay as they are.
        /// </summary>
        private void Clear_network()
        {
            nwl_st = NETWORK_LAYER_STATUS_.NWL_IDLE;
            Wait_CF = false;
            Wait_FC = false;
            Tp_ReLen = 0;
            Tp_ReBS = 0;
            Tp_ReSN = 0;
            Tp_RePos = 0;
            Tp_SeLen = 0;
            Tp_SeBS = 0;
            Tp_SeSN = 0;
            Tp_SePos = 0;

            for (Diag_TP.NT_TIMER_T_ timer = NT_TIMER_T_.TIMER_N_CR; timer < NT_TIMER_T_.TIMER_CNT; timer++)
                Nt_timer_stop(timer);
        }

        /// <summary>
        /// Lengths of 0 or above 4095 are dropped without a confirm. Up to 7 bytes go out as one
        /// single frame; longer data is copied into Tp_Sediagdata, so the caller's array is not
        /// needed after the first frame.
        /// </summary>
        public void Tp_Request(byte[] data, uint dlc , N_TATYPE_T_ n_tatype)
        {
            if ((dlc == 0) || (dlc > UDS_FF_DL_MAX))
		        return;

            if (dlc <= UDS_SF_DL_MAX)
                Send_singleframe(data, dlc, n_tatype);
            else
            {
                nwl_st = NETWORK_LAYER_STATUS_.NWL_XMIT;

                if (dlc < UDS_FF_DL_MIN)
                {
                    nwl_st = NETWORK_LAYER_STATUS_.NWL_IDLE;
                    return;
                }

                UInt32 rc;
                for (uint i = 0; i < dlc; i++)
                {
                    Tp_Sediagdata[i] = data[i];
                }
                Tp_SeSN = 0;
                rc = this.Send_firstframe(data, dlc, n_tatype);
                Tp_SePos = rc;
                // Example: dlc 20 leaves Tp_SePos 6 and Tp_SeLen 14, which Network_main later
                // sends as two consecutive frames of 7.
                Tp_SeLen = dlc - rc;
            }
        }

        /// <summary>
        /// Byte 0 holds only the length (frame type 0), followed by the data and padding up to 8
        /// bytes.
        /// </summary>
        private void Send_singleframe(byte[] data, uint dlc, N_TATYPE_T_ n_tatype)
        {
            byte[] rediagdata = new byte[8];

            if ((dlc == 0) || (dlc > UDS_SF_DL_MAX))
                return;


            rediagdata[0] = (byte)dlc;
            for (uint i = 0; i < dlc; i++)
                rediagdata[i+1] = data[i];
            for (uint i = dlc; i < UDS_SF_DL_MAX; i++)
                rediagdata[i+1] = PaddingValue;

            if(n_tatype == N_TATYPE_T_.N_TATYPE_PHYSICAL)
                Tp_SendMessageDrive(this.PhyID,8, rediagdata);
            else if (n_tatype == N_TATYPE_T_.N_TATYPE_FUNCTIONAL)
                Tp_SendMessageDrive(this.FunID, 8, rediagdata);
            // N_OK is reported once the driver call returns; a single frame waits for no flow
            // control.
            Tp_Confirm(N_RESUL_T_.N_OK);
        }

        /// <summary>
        /// The first frame carries the 12-bit total length and the first 6 data bytes, and returns
        /// 6 as the count consumed.
        /// </summary>
        private uint Send_firstframe(byte[] data, uint dlc, N_TATYPE_T_ n_tatype)
        {
            byte[] rediagdata = new byte[8];
            // Example: dlc 20 (0x014) gives byte 0 = 0x10 and byte 1 = 0x14.
            rediagdata[0] = (byte)(((uint)NETWORK_PCI_TYPE_.PCI_FF << 4) | ((dlc >> 8) & 0x0F));
            rediagdata[1] = (byte)(dlc & 0xFF);

            for (uint i = 0; i < 6; i++)
                rediagdata[i+2] = data[i];

            // N_Bs now bounds the wait for the receiver's flow control, armed before the send so
            // that a flow control delivered inside the send call is taken.
            this.Wait_FC = true;
            Nt_timer_start(NT_TIMER_T_.TIMER_N_BS);

            if (n_tatype == N_TATYPE_T_.N_TATYPE_PHYSICAL)
                Tp_SendMessageDrive(this.PhyID , 8, rediagdata);
            else if (n_tatype == N_TATYPE_T_.N_TATYPE_FUNCTIONAL)
                Tp_SendMessageDrive(this.FunID, 8, rediagdata);
            return 6;
        }

        /// <summary>
        /// Sends up to 7 bytes after a header of 0x20 plus the 4-bit sequence number, padded to 8
        /// bytes, always on PhyID.
        /// </summary>
        private uint Send_consecutiveframe(byte[] data, uint dlc, byte frame_sn)
        {
            uint i;
            byte[] rediagdata = new byte[8];

            rediagdata[0] = (byte)(((uint)NETWORK_PCI_TYPE_.PCI_CF << 4) | (frame_sn & 0x0F));
            for (i = 0; i < dlc && i < UDS_CF_DL_COM; i++)
                rediagdata[ i+1] = data[i];
            for (; i < UDS_CF_DL_COM; i++)
                rediagdata[i+1] = PaddingValue;
            
            Tp_SendMessageDrive(this.PhyID, 8, rediagdata);

            return dlc < UDS_CF_DL_COM ? dlc : UDS_CF_DL_COM;
        }

        /// <summary>
        /// Byte 0 is 0x30 plus the flow status, and bytes 1 and 2 carry our own block size and
        /// STmin; the rest of the frame stays zero, not padded.
        /// </summary>
        private void Send_flowcontrol(byte flow_st)
        {
            byte[] rediagdata = new byte[8];

            rediagdata[0] = (byte)(((uint)NETWORK_PCI_TYPE_.PCI_FC << 4) | (flow_st & 0x0F));
            rediagdata[1] = RxBlockSize;
            rediagdata[2] = RxSTmin;
            Tp_SendMessageDrive(this.PhyID, 8, rediagdata);
        }

        /// <summary>
        /// All 7 payload bytes, padding included, are copied; the indication gives the length from
        /// the header, so the receiver uses only that many bytes of Tp_Rediagdata.
        /// </summary>
        private void Recv_singleframe(byte[] data, uint dlc)
        {
            uint dl;

            dl = (uint)(data[0] & 0x0F);

            if (dl > UDS_SF_DL_MAX || dl == 0)
                return;

            Tp_ReLen = dl;
            uint i;
            for (i = 0; i < dlc - 1; i++)
                Tp_Rediagdata[i] = data[1 + i];
            Tp_RePos = dlc - 1;
            Tp_Indication(Tp_ReLen, Tp_Rediagdata, N_RESUL_T_.N_OK);
        }

        /// <summary>
        /// Returns 1 to start receiving, -1 for a length under 8 (no reply), or -2 after answering
        /// with an overflow flow control.
        /// </summary>
        private int Recv_firstframe(byte[] data , uint dlc)
        {
            uint dataLen;

            // The length is the low nibble of byte 0 followed by byte 1: 0x10,0x14 gives 20.
            dataLen = (uint)((data[0] & 0xF) << 8);
            dataLen = (uint)(dataLen | data[1]);

            if (dataLen < UDS_FF_DL_MIN)
                return -1;

            // A length of exactly 4095 is refused as well, although the buffer holds 4095 bytes.
            if (dataLen >= UDS_FF_DL_MAX)
            {
                this.Send_flowcontrol((byte)NETWORK_FLOW_STATUS_.FS_OVFLW);
                return -2;
            }

            Tp_ReLen = dataLen;
            uint i;
            for (i = 0; i < dlc - 2; i++)
                Tp_Rediagdata[i] = data[2 + i];
            Tp_RePos = dlc - 2;
            this.Send_flowcontrol((byte)NETWORK_FLOW_STATUS_.FS_CTS);
            Tp_ReBS = 0;
            this.Wait_CF = true;
            Nt_timer_start(NT_TIMER_T_.TIMER_N_CR);
            Tp_ReSN = 0;
            // Tp_FFIndication gets the full declared length, but only the first 6 bytes are filled
            // in at this point.
            Tp_FFIndication(Tp_ReLen, Tp_Rediagdata, N_RESUL_T_.N_OK);
            return 1;
        }

        /// <summary>
        /// Returns 0 when the message is complete, 1 when more frames are expected, -1 if N_Cr was
        /// not running, and -2 on a wrong sequence number. Network_recv_frame resets the link for
        /// any result of 0 or below.
        /// </summary>
        private int Recv_consecutiveframe(byte[] data, uint dlc)
        {
            byte frame_sn;
            frame_sn = (byte)(0x0F & data[0]);
            // Checking the timer also stops it, so it must be armed again at the end if more
            // frames are expected.
            if (Nt_timer_chk(NT_TIMER_T_.TIMER_N_CR) <= 0)
            {
                return -1;
            }

            // The expected number runs 1, 2, …, 15, 0, 1, so the first consecutive frame after a
            // first frame must carry 1.
            Tp_ReSN++;

            if (Tp_ReSN > 0x0F)
                Tp_ReSN = 0;

            if (Tp_ReSN != frame_sn)
            {
                Tp_Indication(Tp_RePos, Tp_Rediagdata, N_RESUL_T_.N_WRONG_SN);
                return -2;
            }

            uint i;
            // All 7 bytes are copied, so Tp_RePos can pass Tp_ReLen on the last frame. With length
            // 20: 6 bytes, then 13, then 20, which completes the message.
            for (i=0;i<(dlc-1);i++)
            {
                Tp_Rediagdata[Tp_RePos+i] = data[1+i];
            }
            Tp_RePos += (dlc - 1);
            if (Tp_RePos >= Tp_ReLen)
            {
                this.Wait_CF = false;
                Tp_Indication(Tp_ReLen, Tp_Rediagdata, N_RESUL_T_.N_OK);
                return 0;
            }

            // With a nonzero block size, a fresh clear-to-send goes out after every RxBlockSize
            // frames; with zero, only the first frame's flow control is sent.
            if (RxBlockSize > 0)
            {
                Tp_ReBS++;
                if (Tp_ReBS >= RxBlockSize)
                {
                    this.Send_flowcontrol((byte)NETWORK_FLOW_STATUS_.FS_CTS);
                    Tp_ReBS = 0;
                }
            }

            this.Wait_CF = true;
            Nt_timer_start(NT_TIMER_T_.TIMER_N_CR);

            return 1;

        }

        /// <summary>
        /// Returns 0 on clear-to-send, 1 on wait, and a negative value on a late, invalid or
        /// overflow status; negative values make Network_recv_frame drop the transfer.
        /// </summary>
        private int Recv_flowcontrolframe(byte[] data, uint dlc)
        {
            Diag_TP.NETWORK_FLOW_STATUS_ flowstatus = (Diag_TP.NETWORK_FLOW_STATUS_)(data[0] & 0x0F);
            if (Nt_timer_chk(Diag_TP.NT_TIMER_T_.TIMER_N_BS) <= 0)
            {
                return -1;
            }

            this.Wait_FC = false;
            // Wait_FC was already cleared, so an invalid or overflow status ends the wait as well
            // as the send.
            if (flowstatus >= NETWORK_FLOW_STATUS_.FS_RESERVED)
            {
                Tp_Confirm(N_RESUL_T_.N_INVALID_FS);
                return -2;
            }

            if (flowstatus == NETWORK_FLOW_STATUS_.FS_OVFLW)
            {
                Tp_Confirm(N_RESUL_T_.N_BUFFER_OVFLW);
                return -3;
            }

            // Wait keeps the link transmitting and restarts N_Bs for the next flow control.
            if (flowstatus == NETWORK_FLOW_STATUS_.FS_WT)
            {
                this.Wait_FC = true;
                Nt_timer_start(NT_TIMER_T_.TIMER_N_BS);
                return 1;
            }

            // The raw STmin becomes a tick count of value plus one, and anything above 0x7F
            // becomes 0x7F. For example, 0 gives 1 and 10 gives 11.
            RxdiagBlockSize = data[1];
            if (data[2] <= 0x7F)
                RxdiagSTmin = (byte)(data[2] + 1);
            else
                RxdiagSTmin = 0x7F;

            Tp_SeBS = 0;
            // Restarts block counting and lets the first consecutive frame go out on the next
            // Network_main call.
            Nt_timer_start_wv(NT_TIMER_T_.TIMER_STmin, 1);
            return 0;
        }

        /// <summary>
        /// Ticks the timers in a fixed order. An N_Cr expiry ends a receive, an N_Bs expiry ends a
        /// send, and an STmin expiry sends the next consecutive frame.
        /// </summary>
        public void Network_main()
        {

            byte rc;

            /* check network layer timeout */
            if (Nt_timer_run(Diag_TP.NT_TIMER_T_.TIMER_N_CR) < 0)
            {
                Clear_network();
                Tp_Indication(this.Tp_ReLen, Tp_Rediagdata, N_RESUL_T_.N_TIMEOUT_Cr);
            }

            if (Nt_timer_run(Diag_TP.NT_TIMER_T_.TIMER_N_BS) < 0)
            {
                Clear_network();
                Tp_Confirm(N_RESUL_T_.N_TIMEOUT_Bs);
            }

            // Tp_SeSN starts at 0 in Tp_Request, so the first consecutive frame is numbered 1 and
            // the numbering wraps after 15.
            if (Nt_timer_run(Diag_TP.NT_TIMER_T_.TIMER_STmin) < 0)
            {
                Tp_SeSN++;
                if (Tp_SeSN > 0x0F)
                    Tp_SeSN = 0;
                // The chunk and its sequence number are copied into locals first, because
                // Clear_network may reset the send state before the final frame is handed to the
                // driver.
                byte[] templen = new byte[UDS_FF_DL_MAX];
                Array.Copy(Tp_Sediagdata, Tp_SePos, templen, 0, Tp_SeLen);
                
                // Each frame takes at most 7 bytes: 14 remaining gives 7 now and 7 next time.
                rc = (byte)(Tp_SeLen < UDS_CF_DL_COM ? Tp_SeLen : UDS_CF_DL_COM);
                byte sn = (byte)Tp_SeSN;
                Tp_SePos += rc;
                Tp_SeLen -= rc;
                // Before each CF goes out, either the next STmin is started, or, once the peer's
                // block size is reached, the code waits for FC under N_Bs. The link returns to idle
                // with the last byte, and the send is confirmed after it.
                if (Tp_SeLen != 0)
                {
                    if (RxdiagBlockSize > 0)
                    {
                        Tp_SeBS++;
                        if (Tp_SeBS < RxdiagBlockSize)
                        {
                            Nt_timer_start(NT_TIMER_T_.TIMER_STmin);
                        }
                        else
                        {
                            this.Wait_FC = true;
                            Nt_timer_start(NT_TIMER_T_.TIMER_N_BS);
                        }
                    }
                    else
                    {
                        Nt_timer_start(NT_TIMER_T_.TIMER_STmin);
                    }
                }
                else
                {
                    Clear_network();
                }
                Send_consecutiveframe(templen, rc, sn);
                if (Tp_SeLen == 0)
                    Tp_Confirm(N_RESUL_T_.N_OK);
            }
        }

        /// <summary>
        /// Only 8-byte frames are handled; frame_addr is not consulted, so the caller's filter
        /// chooses which frames arrive here.
        /// </summary>
        public void Network_recv_frame(uint frame_addr, byte[] frame_buf, byte frame_dlc)
        {
            Diag_TP.NETWORK_PCI_TYPE_ pci_type;
            if (frame_dlc != 8)
                return;

	        pci_type = (Diag_TP.NETWORK_PCI_TYPE_)(frame_buf[0] >> 4);
	        switch(pci_type)
	        {
		        case Diag_TP.NETWORK_PCI_TYPE_.PCI_SF:
                    // A single frame is taken in idle or during a receive. It ends any partial
                    // receive with N_UNEXP_PDU and is ignored while sending.
                    if (nwl_st == NETWORK_LAYER_STATUS_.NWL_RECV || nwl_st == NETWORK_LAYER_STATUS_.NWL_IDLE)
                    {
                        if (nwl_st == NETWORK_LAYER_STATUS_.NWL_RECV)
                            Tp_Indication(Tp_ReLen, Tp_Rediagdata, N_RESUL_T_.N_UNEXP_PDU);
                        Clear_network();
                        Recv_singleframe(frame_buf, frame_dlc);
                    }
                    break;

                case Diag_TP.NETWORK_PCI_TYPE_.PCI_FF:
                    if (nwl_st == NETWORK_LAYER_STATUS_.NWL_RECV || nwl_st == NETWORK_LAYER_STATUS_.NWL_IDLE)
                    {
                        if (nwl_st == NETWORK_LAYER_STATUS_.NWL_RECV)
                            Tp_Indication(Tp_ReLen , Tp_Rediagdata, N_RESUL_T_.N_UNEXP_PDU);
                        Clear_network();

                        // The link enters receiving only when the first frame was accepted and a
                        // clear-to-send was sent.
                        if (Recv_firstframe(frame_buf, frame_dlc) > 0)
                            nwl_st = NETWORK_LAYER_STATUS_.NWL_RECV;
                        else
                            nwl_st = NETWORK_LAYER_STATUS_.NWL_IDLE;                            
                    }

                    break;

                case Diag_TP.NETWORK_PCI_TYPE_.PCI_CF:
                    // A consecutive frame is taken only while a receive expects one; a result of 0
                    // or below, including normal completion, returns the link to idle.
                    if ((nwl_st == NETWORK_LAYER_STATUS_.NWL_RECV) && (Wait_CF == true))
                        if (Recv_consecutiveframe(frame_buf, frame_dlc) <= 0)
                            {
                                Clear_network();
                            nwl_st = NETWORK_LAYER_STATUS_.NWL_IDLE;
                        }
                    break;
                
                case Diag_TP.NETWORK_PCI_TYPE_.PCI_FC:
                    // Flow control is taken only while sending and waiting for it; clear-to-send
                    // and wait keep the send going.
                    if ((nwl_st == NETWORK_LAYER_STATUS_.NWL_XMIT) && (Wait_FC == true))
                        if (Recv_flowcontrolframe(frame_buf, frame_dlc) < 0)
                        {
                            Clear_network();
                            nwl_st = NETWORK_LAYER_STATUS_.NWL_IDLE;
                        }
                        break;
            
            }
        }
    }
}
