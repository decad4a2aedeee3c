using System.Data;
using System.Web;

namespace Eol
{
    class fromexcltodata
    {

        /// <summary>
        /// Returns null for every file and sheet, so callers must handle a missing table.
        /// </summary>
        public static DataTable FromExclToData(string FileNames, string Sheet)
        {
            return null;
        }

    }
}
