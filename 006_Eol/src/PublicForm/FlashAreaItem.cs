/*
 * Describes one flash area entry as plain properties: unsigned start, end, offset and size values,
 * text fields, and integer settings. Nothing checks these values against each other.
 */
namespace Eol.PublicForm
{
	internal class FlashAreaItem
	{
		public string EcuType { get; set; }

		public string Vers { get; set; }

		public int Indexs { get; set; }

		public string Block { get; set; }

		public string Types { get; set; }

		/// <summary>
		/// Start, end and size are set independently, so nothing here keeps Size equal to
		/// EndAddress minus StartAddress.
		/// </summary>
		public uint StartAddress { get; set; }

		public uint EndAddress { get; set; }

		public uint OffsetAddress { get; set; }

		public uint Size { get; set; }

		public string Remark { get; set; }

		public string EreasData { get; set; }

		public string CheckData { get; set; }

		public int PageSize { get; set; }

		public uint CanTx { get; set; }

		public uint CanRx { get; set; }

		public byte Level { get; set; }

		public int SecurityType { get; set; }

		public string ProtocolType { get; set; }

		public int StopFlag { get; set; }

		public int Compress { get; set; }

		public int Timems { get; set; }
	}
}
