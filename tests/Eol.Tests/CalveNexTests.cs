/*
 * Unit tests for the Diag_TP transport and the CalveNex lever. The transport test joins two
 * Diag_TP objects so each send goes straight into the other, ticks both until the sender confirms,
 * and checks the frame types on the wire and the bytes the receiver indicates. The lever tests
 * feed CalveNex canned replies, first twelve taught positions and then readings near each, and
 * check the gear number and button flags it reports.
 */
using System.Collections.Generic;
using System.Linq;
using CalveNex;
using Xunit;
using Lever = CalveNex.CalveNex;

namespace Eol.Tests
{
    public class CalveNexTests
    {
        // Two transports joined back to back: whatever one sends is fed at once, inside the send call,
        // to the other's Network_recv_frame. The receiver asks for blocks of 2 frames.
        [Theory]
        [InlineData(5, new byte[] { 0x05 })]
        [InlineData(30, new byte[] { 0x10, 0x21, 0x22, 0x23, 0x24 })]
        public void DiagTp_RequestGoesOutAsFramesAndComesBackWhole(int len, byte[] pcis)
        {
            var sender = new Diag_TP(0x7E8, 0x7E0, 0x7DF, 0, 0);
            var receiver = new Diag_TP(0x7E0, 0x7E8, 0x7DF, 0, 2);
            var wire = new List<byte[]>();
            var confirms = new List<Diag_TP.N_RESUL_T_>();
            byte[] received = null;
            // Frames are cloned before they are recorded, so later changes to the sender's array
            // cannot alter what the test checks.
            sender.Tp_SendMessageDrive += (id, dlc, d) => { Assert.Equal(0x7E0u, id); wire.Add((byte[])d.Clone()); receiver.Network_recv_frame(id, d, dlc); return 0; };
            receiver.Tp_SendMessageDrive += (id, dlc, d) => { sender.Network_recv_frame(id, d, dlc); return 0; };
            sender.Tp_Confirm += r => confirms.Add(r);
            receiver.Tp_Confirm += r => { };
            sender.Tp_Indication += (n, d, r) => { };
            sender.Tp_FFIndication += (n, d, r) => { };
            receiver.Tp_FFIndication += (n, d, r) => { };
            receiver.Tp_Indication += (n, d, r) => { if (r == Diag_TP.N_RESUL_T_.N_OK) received = d.Take((int)n).ToArray(); };

            byte[] request = Enumerable.Range(1, len).Select(i => (byte)i).ToArray();
            sender.Tp_Request(request, (uint)len, Diag_TP.N_TATYPE_T_.N_TATYPE_PHYSICAL);
            // Both sides are ticked in turn until the sender confirms; the 100-tick bound makes a
            // lost confirmation fail the asserts instead of hanging.
            for (int tick = 0; tick < 100 && confirms.Count == 0; tick++)
            {
                sender.Network_main();
                receiver.Network_main();
            }

            // 5 bytes fit one single frame, PCI 0x05; 30 bytes take a first frame 0x10 carrying 6,
            // then consecutive frames 0x21 to 0x24 carrying 7, 7, 7 and 3.
            Assert.Equal(pcis, wire.Select(f => f[0]).ToArray());
            if (len > 7)
                Assert.Equal(new byte[] { 0x10, 30, 1, 2, 3, 4, 5, 6 }, wire[0]);
            Assert.Equal(Diag_TP.N_RESUL_T_.N_OK, Assert.Single(confirms));
            Assert.Equal(request, received);
        }

        /// <summary>
        /// A positive read reply with two big-endian raw angles, e.g. Reply(4, 1400, 300) gives 62
        /// 1A 04 05 78 01 2C.
        /// </summary>
        private static byte[] Reply(int did, int alphaRaw, int betaRaw)
        {
            return new byte[] { 0x62, 0x1A, (byte)did, (byte)(alphaRaw >> 8), (byte)alphaRaw, (byte)(betaRaw >> 8), (byte)betaRaw };
        }

        [Fact]
        public void Gear_EachTaughtPositionIsRecognised()
        {
            // Columns by beta (A/N3/R, G1/N2/G2, G3/N1/G4, G5/N0/G6), rows by alpha (high, middle, low).
            int[] beta = { 300, 800, 1300, 1800 };
            int hi = 1400, mid = 900, lo = 400;
            var lever = new Lever();
            // The twelve taught positions go in as DIDs 4 to 0xF: the high and low row of each
            // column, then the middle row from the last column back to the first.
            lever.CalveNex_Init(Reply(4, hi, beta[0]), Reply(5, lo, beta[0]), Reply(6, hi, beta[1]), Reply(7, lo, beta[1]),
                Reply(8, hi, beta[2]), Reply(9, lo, beta[2]), Reply(0xA, hi, beta[3]), Reply(0xB, lo, beta[3]),
                Reply(0xC, mid, beta[3]), Reply(0xD, mid, beta[2]), Reply(0xE, mid, beta[1]), Reply(0xF, mid, beta[0]));

            // Gear numbers: A 1, N3 2, R 3, G1 4, N2 5, G2 6, G3 7, N1 8, G4 9, G5 10, N0 11, G6 12.
            int gear = 1;
            for (int col = 0; col < 4; col++)
                foreach (int alpha in new[] { hi, mid, lo })
                {
                    // Each reading sits 20 off its taught alpha and beta, so recognition must
                    // allow that offset; walking columns left to right and rows high to low yields
                    // gears 1 to 12.
                    lever.CalveNex_ReadGearData(Reply(3, alpha + 20, beta[col] - 20));
                    lever.CalveNex_Main();
                    Assert.Equal(gear++, lever.Gear_Current);
                }

            // A negative reply leaves the last angles (G6) in place.
            lever.CalveNex_ReadGearData(new byte[] { 0x7F, 0x22, 0x31, 0x03, 0x84, 0x02, 0x26 });
            lever.CalveNex_Main();
            Assert.Equal(12, lever.Gear_Current);

            // Between two columns nothing matches.
            lever.CalveNex_ReadGearData(Reply(3, mid, 550));
            lever.CalveNex_Main();
            // 550 lies 250 from the columns at 300 and 800, and Gear_Current 0 stands for no
            // match.
            Assert.Equal(0, lever.Gear_Current);
        }

        [Fact]
        public void Buttons_FollowTheBitsOfByte3()
        {
            var lever = new Lever();
            // 0x15 is binary 10101, so the first, third and fifth buttons in the list read true.
            lever.CalveNex_ReadButtonData(new byte[] { 0x62, 0x1A, 0x13, 0x15 });
            Assert.Equal(new[] { true, false, true, false, true },
                new[] { lever.Button_C, lever.Button_EP, lever.Button_F, lever.Button_Logo, lever.Button_KLogo });
        }
    }
}
