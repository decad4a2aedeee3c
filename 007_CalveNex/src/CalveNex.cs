/*
 * Turns diagnostic replies that each carry two 16-bit angle readings into lever-position windows,
 * then classifies a live angle pair against those windows and decodes a button bitmask.
 * CalveNex_Init takes one reply per taught position, stores its alpha and beta, and derives each
 * position's acceptance window from its neighbours. CalveNex_ReadGearData stores the live pair in
 * Current, and CalveNex_Main compares it with the windows and writes the result to Gear_Current.
 * CalveNex_ReadButtonData runs on its own and sets the public button flags. All state lives in the
 * instance fields, so each call sees what the earlier calls left.
 */
using System;

namespace CalveNex
{
    /// <summary>
    /// One instance holds one set of taught windows. Calling CalveNex_Init again replaces all of
    /// them, while the live angles and button flags keep their last values.
    /// </summary>
    public class CalveNex
    {
        /// <summary>
        /// Alpha and Beta hold the taught or live angles. The min and max fields hold the
        /// acceptance window derived from them in CalveNex_Init.
        /// </summary>
        public struct ANGLE
        {
            /// <summary>
            /// Alpha comes from bytes 3 and 4 of a reply, and Beta from bytes 5 and 6.
            /// </summary>
            public float Alpha;
            public float Beta;
            /// <summary>
            /// For the two side positions of a group, CalveNex_Main reads only one of Alpha_min or
            /// Alpha_max. The middle position of each group reads both.
            /// </summary>
            public float Alpha_max;
            public float Alpha_min;
            public float Beta_max;
            public float Beta_min;
        }
        /// <summary>
        /// The twelve taught positions form four groups of three: {A, N3, R}, {G1, N2, G2}, {G3,
        /// N1, G4} and {G5, N0, G6}. Each group shares one beta window, and its members split the
        /// alpha range.
        /// </summary>
        private ANGLE Angle_A;
        private ANGLE Angle_G1;
        private ANGLE Angle_G2;
        private ANGLE Angle_G3;
        private ANGLE Angle_G4;
        private ANGLE Angle_G5;
        private ANGLE Angle_G6;
        private ANGLE Angle_R;
        private ANGLE Angle_N3;
        private ANGLE Angle_N2;
        private ANGLE Angle_N1;
        private ANGLE Angle_N0;
        /// <summary>
        /// Only Alpha and Beta of Current are ever written, by CalveNex_ReadGearData, so its window
        /// fields stay zero.
        /// </summary>
        private ANGLE Current;
        /// <summary>
        /// Codes 1 to 12 follow the order A, N3, R, G1, N2, G2, G3, N1, G4, G5, N0, G6, and 0 means
        /// no test matched.
        /// </summary>
        public byte Gear_Current;
        public string SPN = "";
        /// <summary>
        /// These five flags are rewritten together by each accepted button reply and otherwise keep
        /// their last values.
        /// </summary>
        public bool Button_EP = false;
        public bool Button_F = false;
        public bool Button_C = false;
        public bool Button_Logo = false;
        public bool Button_KLogo = false;

        /// <summary>
        /// Must be called after CalveNex_Init and CalveNex_ReadGearData. Before that, every window and
        /// angle is zero and the comparisons fall to the default result.
        /// </summary>
        public void CalveNex_Main()
        {
            // The tests run in order and the first match wins, so reordering them changes results
            // wherever windows overlap. The first group has no lower beta bound and the last group
            // has no upper one. A is open above in alpha, R below, and the same holds for G1/G2,
            // G3/G4 and G5/G6. A reading beyond the outer edges therefore still maps to an edge
            // position.
            if (Current.Alpha > Angle_A.Alpha_min && Current.Beta < Angle_A.Beta_max)
                Gear_Current = 1;
            else
            if (Current.Alpha > Angle_N3.Alpha_min && Current.Alpha < Angle_N3.Alpha_max && Current.Beta < Angle_N3.Beta_max)
                Gear_Current = 2;
            else
            if (Current.Alpha < Angle_R.Alpha_max && Current.Beta < Angle_R.Beta_max)
                Gear_Current = 3;
            else
            if (Current.Alpha > Angle_G1.Alpha_min  && Current.Beta > Angle_G1.Beta_min && Current.Beta < Angle_G1.Beta_max)
                Gear_Current = 4;
            else
            if (Current.Alpha > Angle_N2.Alpha_min && Current.Alpha < Angle_N2.Alpha_max && Current.Beta > Angle_N2.Beta_min && Current.Beta < Angle_N2.Beta_max)
                Gear_Current = 5;
            else
            if (Current.Alpha < Angle_G2.Alpha_max && Current.Beta > Angle_G2.Beta_min && Current.Beta < Angle_G2.Beta_max)
                Gear_Current = 6;
            else
                if (Current.Alpha > Angle_G3.Alpha_min && Current.Beta > Angle_G3.Beta_min && Current.Beta < Angle_G3.Beta_max)
                Gear_Current = 7;
            else
            if (Current.Alpha > Angle_N1.Alpha_min && Current.Alpha < Angle_N1.Alpha_max && Current.Beta > Angle_N1.Beta_min && Current.Beta < Angle_N1.Beta_max)
                Gear_Current = 8;
            else
            if (Current.Alpha < Angle_G4.Alpha_max && Current.Beta > Angle_G4.Beta_min && Current.Beta < Angle_G4.Beta_max)
                Gear_Current = 9;
            else
            if (Current.Alpha > Angle_G5.Alpha_min && Current.Beta > Angle_G5.Beta_min)
                Gear_Current = 10;
            else
            if (Current.Alpha > Angle_N0.Alpha_min && Current.Alpha < Angle_N0.Alpha_max && Current.Beta > Angle_N0.Beta_min)
                Gear_Current = 11;
            else
            if (Current.Alpha < Angle_G6.Alpha_max && Current.Beta > Angle_G6.Beta_min)
                Gear_Current = 12;
            else
                Gear_Current = 0;

            if (SPN == "AZ621063000208" || SPN == "AZ621063000209" || SPN == "AZ621063000267"  || SPN == "AZ621063000259" || SPN == "LZ970324000049")
            {

            }
        }
        /// <summary>
        /// Returns 40% of the absolute distance between the two values, so the order of the
        /// arguments does not matter. For example, (10, 30) and (30, 10) both give 8, and equal
        /// inputs give 0. The product is computed in double and then cast back to float.
        /// </summary>
        private float GetTolerate(float a, float  b)
        {
           if( a > b)
            return (float)((a - b) * 0.4);
            else
            return (float)((b - a) * 0.4);
        }
        /// <summary>
        /// Returns the smallest of three values. On a tie between a and b the else branch compares
        /// b with c, and on a tie with c it returns c, which is the same value in either case.
        /// </summary>
        private float GetMin(float a, float  b,float  c)
        {
            if (a < b)
            {
                if (a < c)
                    return a;
                else
                    return c;
            }
            else
            {
                if (b < c)
                    return b;
                else
                    return c;
            }
        }
        /// <summary>
        /// Mirror of GetMin: it returns the largest of three values, with the same tie handling.
        /// </summary>
        private float GetMax(float a, float b, float c)
        {
            if (a > b)
            {
                if (a > c)
                    return a;
                else
                    return c;
            }
            else
            {
                if (b > c)
                    return b;
                else
                    return c;
            }
        }

        /// <summary>
        /// Takes one diagnostic reply per taught lever position and builds the alpha and beta
        /// windows that CalveNex_Main tests against. All raw angles must be set before any window is
        /// derived, because each margin depends on a neighbouring position.
        /// </summary>
        public void CalveNex_Init(byte[] Data_1A04, byte[] Data_1A05, byte[] Data_1A06, byte[] Data_1A07,
            byte[] Data_1A08, byte[] Data_1A09, byte[] Data_1A0A, byte[] Data_1A0B, byte[] Data_1A0C,
            byte[] Data_1A0D, byte[] Data_1A0E, byte[] Data_1A0F)
        {
            // Bytes 3 and 4 form a big-endian unsigned value that is scaled, rounded to two
            // decimals away from zero in decimal, and then cast to float. For example, 0x12 0x34
            // gives 4660 * 0.02197 = 102.3802, which becomes 102.38. The largest input, 65535,
            // gives 1439.8. No reply header is checked here, and each array needs at least seven
            // bytes or an IndexOutOfRangeException is thrown.
            Angle_A.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A04[3] * 256 + Data_1A04[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_A.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A04[5] * 256 + Data_1A04[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_R.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A05[3] * 256 + Data_1A05[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_R.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A05[5] * 256 + Data_1A05[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_G1.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A06[3] * 256 + Data_1A06[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_G1.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A06[5] * 256 + Data_1A06[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_G2.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A07[3] * 256 + Data_1A07[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_G2.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A07[5] * 256 + Data_1A07[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_G3.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A08[3] * 256 + Data_1A08[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_G3.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A08[5] * 256 + Data_1A08[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_G4.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A09[3] * 256 + Data_1A09[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_G4.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A09[5] * 256 + Data_1A09[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_G5.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A0A[3] * 256 + Data_1A0A[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_G5.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A0A[5] * 256 + Data_1A0A[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_G6.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A0B[3] * 256 + Data_1A0B[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_G6.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A0B[5] * 256 + Data_1A0B[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_N0.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A0C[3] * 256 + Data_1A0C[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_N0.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A0C[5] * 256 + Data_1A0C[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_N1.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A0D[3] * 256 + Data_1A0D[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_N1.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A0D[5] * 256 + Data_1A0D[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_N2.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A0E[3] * 256 + Data_1A0E[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_N2.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A0E[5] * 256 + Data_1A0E[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);

            Angle_N3.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A0F[3] * 256 + Data_1A0F[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            Angle_N3.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A0F[5] * 256 + Data_1A0F[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);


            // T1 is reused for two different gaps, so the margins below depend on each assignment
            // happening before the lines that read it.
            float T1, T2;
            float[] B_Max = new float[4];
            float[] B_Min = new float[4];
            // A's margin on both sides is 40% of its distance to N3. R's margin uses its distance
            // to N3, so each side position is scaled only by its middle neighbour.
            Angle_A.Alpha_min = Angle_A.Alpha - GetTolerate(Angle_A.Alpha, Angle_N3.Alpha);
            Angle_A.Alpha_max = Angle_A.Alpha +GetTolerate(Angle_A.Alpha, Angle_N3.Alpha);

            Angle_N3.Alpha_min = Angle_N3.Alpha- GetTolerate(Angle_N3.Alpha, Angle_R.Alpha);
            // The middle position takes its lower margin from one neighbour and its upper margin
            // from the other. With N3 = 50, R = 20 and A = 100, Alpha_min is 50 - 12 = 38 and
            // Alpha_max is 50 + 20 = 70.
            Angle_N3.Alpha_max = Angle_N3.Alpha + GetTolerate(Angle_A.Alpha, Angle_N3.Alpha);

            Angle_R.Alpha_min = Angle_R.Alpha - GetTolerate(Angle_N3.Alpha, Angle_R.Alpha);
            Angle_R.Alpha_max = Angle_R.Alpha + GetTolerate(Angle_N3.Alpha, Angle_R.Alpha);

            Angle_G1.Alpha_min = Angle_G1.Alpha - GetTolerate(Angle_G1.Alpha, Angle_N2.Alpha);
            Angle_G1.Alpha_max = Angle_G1.Alpha + GetTolerate(Angle_G1.Alpha, Angle_N2.Alpha);

            Angle_N2.Alpha_min = Angle_N2.Alpha - GetTolerate(Angle_N2.Alpha, Angle_G2.Alpha);
            Angle_N2.Alpha_max = Angle_N2.Alpha + GetTolerate(Angle_G1.Alpha, Angle_N2.Alpha);

            Angle_G2.Alpha_min = Angle_G2.Alpha - GetTolerate(Angle_N2.Alpha, Angle_G2.Alpha);
            Angle_G2.Alpha_max = Angle_G2.Alpha + GetTolerate(Angle_N2.Alpha, Angle_G2.Alpha);

            Angle_G3.Alpha_min = Angle_G3.Alpha - GetTolerate(Angle_G3.Alpha, Angle_N1.Alpha);
            Angle_G3.Alpha_max = Angle_G3.Alpha + GetTolerate(Angle_G3.Alpha, Angle_N1.Alpha);

            Angle_N1.Alpha_min = Angle_N1.Alpha - GetTolerate(Angle_N1.Alpha, Angle_G4.Alpha);
            Angle_N1.Alpha_max = Angle_N1.Alpha + GetTolerate(Angle_G3.Alpha, Angle_N1.Alpha);

            Angle_G4.Alpha_min = Angle_G4.Alpha - GetTolerate(Angle_N1.Alpha, Angle_G4.Alpha);
            Angle_G4.Alpha_max = Angle_G4.Alpha + GetTolerate(Angle_N1.Alpha, Angle_G4.Alpha);

            Angle_G5.Alpha_min = Angle_G5.Alpha - GetTolerate(Angle_G5.Alpha, Angle_N0.Alpha);
            Angle_G5.Alpha_max = Angle_G5.Alpha + GetTolerate(Angle_G5.Alpha, Angle_N0.Alpha);

            Angle_N0.Alpha_min = Angle_N0.Alpha - GetTolerate(Angle_N0.Alpha, Angle_G6.Alpha);
            Angle_N0.Alpha_max = Angle_N0.Alpha + GetTolerate(Angle_G5.Alpha, Angle_N0.Alpha);

            Angle_G6.Alpha_min = Angle_G6.Alpha - GetTolerate(Angle_N0.Alpha, Angle_G6.Alpha);
            Angle_G6.Alpha_max = Angle_G6.Alpha + GetTolerate(Angle_N0.Alpha, Angle_G6.Alpha);

            // B_Max and B_Min hold each group's beta extent across its three taught positions.
            // Every member of a group gets the same beta window, built from these values.
            B_Max[0] = GetMax(Angle_A.Beta, Angle_N3.Beta, Angle_R.Beta);
            B_Max[1] = GetMax(Angle_G1.Beta, Angle_N2.Beta, Angle_G2.Beta);
            B_Max[2] = GetMax(Angle_G3.Beta, Angle_N1.Beta, Angle_G4.Beta);
            B_Max[3] = GetMax(Angle_G5.Beta, Angle_N0.Beta, Angle_G6.Beta);
            B_Min[0] = GetMin(Angle_A.Beta, Angle_N3.Beta, Angle_R.Beta);
            B_Min[1] = GetMin(Angle_G1.Beta, Angle_N2.Beta, Angle_G2.Beta);
            B_Min[2] = GetMin(Angle_G3.Beta, Angle_N1.Beta, Angle_G4.Beta);
            B_Min[3] = GetMin(Angle_G5.Beta, Angle_N0.Beta, Angle_G6.Beta);
            // This is 40% of the gap between group 0's highest beta and group 1's lowest beta. If
            // they are 10 and 30, T1 is 8, and group 0's window ends at 18 while group 1's starts
            // at 22.
            T1 = GetTolerate(B_Max[0], B_Min[1]);

            Angle_A.Beta_min = B_Min[0] - T1;
            Angle_A.Beta_max = B_Max[0] + T1;
            Angle_N3.Beta_min = B_Min[0] - T1;
            Angle_N3.Beta_max = B_Max[0] + T1;
            Angle_R.Beta_min = B_Min[0] - T1;
            Angle_R.Beta_max = B_Max[0] + T1;

            T2 = GetTolerate(B_Max[1], B_Min[2]);
            // Group 1 widens downward by T1, the gap to group 0, and upward by T2, the gap to
            // group 2. Each margin is therefore sized by the neighbour on that side.
            Angle_G1.Beta_min = B_Min[1] - T1;
            Angle_G1.Beta_max = B_Max[1] + T2;

            Angle_N2.Beta_min = B_Min[1] - T1;
            Angle_N2.Beta_max = B_Max[1] + T2;

            Angle_G2.Beta_min = B_Min[1] - T1;
            Angle_G2.Beta_max = B_Max[1] + T2;


            // T1 now holds the gap between groups 2 and 3. Groups 0 and 1 have already read the
            // old value, so moving this line earlier would change their windows.
            T1 = GetTolerate(B_Max[2], B_Min[3]);
            Angle_G3.Beta_min = B_Min[2] - T2;
            Angle_G3.Beta_max = B_Max[2] + T1;

            Angle_N1.Beta_min = B_Min[2] - T2;
            Angle_N1.Beta_max = B_Max[2] + T1;

            Angle_G4.Beta_min = B_Min[2] - T2;
            Angle_G4.Beta_max = B_Max[2] + T1;

            // The last group has no group beyond it, so it uses the gap to group 2 on both sides.
            // CalveNex_Main only reads its Beta_min.
            Angle_G5.Beta_min = B_Min[3] - T1;
            Angle_G5.Beta_max = B_Max[3] + T1;

            Angle_N0.Beta_min = B_Min[3] - T1;
            Angle_N0.Beta_max = B_Max[3] + T1;

            Angle_G6.Beta_min = B_Min[3] - T1;
            Angle_G6.Beta_max = B_Max[3] + T1;
        }

        /// <summary>
        /// Updates the live angles only when bytes 0 to 2 are 0x62 0x1A 0x03, a positive reply to a
        /// read of identifier 0x1A03. Any other reply leaves the previous angles in place, so
        /// CalveNex_Main keeps using them.
        /// </summary>
        public void CalveNex_ReadGearData(byte[] Data_1A03)
        {
            // The array needs at least seven bytes when the header matches, and at least three to
            // reach this test.
            if (Data_1A03[0] == 0x62 && Data_1A03[1] == 0x1A && Data_1A03[2] == 0x03)
            {
                // Same conversion as in CalveNex_Init: 0x10 0x00 gives 4096 * 0.02197 = 89.98912,
                // which becomes 89.99.
                Current.Alpha = (float)Math.Round(Convert.ToDecimal((Data_1A03[3] * 256 + Data_1A03[4]) * 0.02197), 2, MidpointRounding.AwayFromZero);
                Current.Beta = (float)Math.Round(Convert.ToDecimal((Data_1A03[5] * 256 + Data_1A03[6]) * 0.02197), 2, MidpointRounding.AwayFromZero);
            }

        }

        public void CalveNex_ReadButtonData(byte[] Data_1A13)
        {
            // Only a reply whose first three bytes are 0x62 0x1A 0x13 is decoded. Any other reply
            // leaves all five flags unchanged.
            if (Data_1A13[0] == 0x62 && Data_1A13[1] == 0x1A && Data_1A13[2] == 0x13)
            {
                // Bits 0 to 4 of byte 3 set C, EP, F, Logo and KLogo in that order, and bits 5 to
                // 7 are ignored. For example, 0x05 sets C and F and clears the other three flags.
                if (( Data_1A13[3] & 0x01) == 0x01)
                {
                    Button_C = true;
                }
                else
                    Button_C = false;

                if (((Data_1A13[3] >> 1) & 0x01) == 0x01)
                {
                    Button_EP = true;
                }
                else
                {
                    Button_EP = false;
                }
                if (((Data_1A13[3] >> 2) & 0x01) == 0x01)
                {
                    Button_F = true;
                }
                else
                {
                    Button_F = false;
                }
                if (((Data_1A13[3] >> 3) & 0x01) == 0x01)
                {
                    Button_Logo = true;
                }
                else
                {
                    Button_Logo = false;
                }
                if (((Data_1A13[3] >> 4) & 0x01) == 0x01)
                {
                    Button_KLogo = true;
                }
                else
                {
                    Button_KLogo = false;
                }
            }

        }
    }
}
