/*
 * Pairs an unsigned address and size with a data buffer, unchecked.
 */
namespace Eol.PublicForm
{
	internal class FilePage
	{
		public uint Address { get; set; }

		public uint Size { get; set; }

		public byte[] Data { get; set; }
	}
}
