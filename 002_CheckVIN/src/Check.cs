/*
 * Validates a 17-character VIN by its check digit and exposes the test to SQL Server as a CLR
 * method that returns 1 for valid and 0 otherwise. Each character is mapped to a number through
 * the lookup table and multiplied by the weight for its position. The sum modulo 11 decides what
 * the ninth character must be.
 */
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;

namespace CheckVIN
{
    public static class Check 
    {
        /// <summary>
        /// Letters I, O and Q have no entry, so a VIN containing them fails the lookup and is
        /// rejected.
        /// </summary>
        public static readonly Dictionary<Char, Byte> charDic = new Dictionary<char,byte>() { 
            {'0', (byte)0}, {'1', (byte)1},{'2', (byte)2},
            {'3', (byte)3},{'4', (byte)4},{'5', (byte)5},
            {'6', (byte)6},{'7', (byte)7},{'8', (byte)8},
            {'9', (byte)9},{'A', (byte)1},{'B', (byte)2},
            {'C', (byte)3},{'D', (byte)4},{'E', (byte)5},
            {'F', (byte)6},{'G', (byte)7},{'H', (byte)8},
            {'J', (byte)1},{'K', (byte)2},{'L', (byte)3},
            {'M', (byte)4},{'N', (byte)5},{'P', (byte)7},
            {'R', (byte)9},{'S', (byte)2},{'T', (byte)3},
            {'U', (byte)4},{'V', (byte)5},{'W', (byte)6},
            {'X', (byte)7},{'Y', (byte)8},{'Z', (byte)9}};

        /// <summary>
        /// The weight at index 8 is zero, so the check digit itself never affects the sum.
        /// </summary>
        public static readonly byte[] VinWeight = {8, 7, 6, 5, 4, 3, 2, 10, 0, 9, 8, 7, 6, 5, 4, 3, 2};

        [Microsoft.SqlServer.Server.SqlMethod]
        public static byte ISRightVIN(String vin)
        {
            // A null input stays null, which makes the Length check throw, and the catch turns
            // that into 0.
            vin = vin?.ToUpper();

            try
            {
                if (vin.Length != 17)
                {
                    return 0;
                }

                char[] cv = vin.ToCharArray();
                int sum = 0;
                for (int i = 0; i < 17; i++)
                {
                    sum += (VinWeight[i] * charDic[cv[i]]);
                }

                // Example: a sum of 351 gives 351 % 11 = 10, so position nine must be 'X'.
                int mod = sum % 11;
                if (mod == 10)
                {
                    if ('X'.Equals(cv[8]))
                    {
                        return 1;
                    }
                }
                else
                {
                    // For remainders 0 to 9, position nine must be that very digit, not a letter.
                    if (cv[8] == (char)('0' + mod))
                    {
                        return 1;
                    }
                }

                return 0;
            }
            catch (Exception)
            { }
            // Reached only after an exception, such as a null input or a character missing from
            // the table.
            return 0;
        }
    }
}
