/*
 * Holds one parameter record: a variable name, its byte values and a flash address string.
 */
using System.Collections.Generic;

namespace TorleDor
{
    struct ParaStruct
    {
        public string varName;
        /// <summary>
        /// Null until assigned; copies of the struct share the same list.
        /// </summary>
        public List<byte> values;
        public string addressFlash;
    }
}
