namespace Eol.Class
{
	internal partial class SQLiteHelper
	{
		/// <summary>
		/// Characters that make a table name need brackets in SQL text.
		/// </summary>
		private char[] _reservedTableNameChars = new char[] { ' ', '-', '.', ',', ';', '(', ')', '[', ']', '\'', '"', '/', '\\', '+', '*', '=' };
	}
}
