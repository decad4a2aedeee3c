/*
 * Holds seventeen public arrays of non-generic lists; this class never allocates them, so each
 * stays null until other code assigns it.
 */
using System.Collections;

namespace Eol.Class
{
	public class Total_List
	{
		public IList[] PrimaryLists;

		public IList[] ChannelLists;

		public IList[] XnyLists;

		public IList[] PacketLists;

		public IList[] QtLists;

		public IList[] ZkLists;

		public IList[] EcuLists;

		public IList[] zkabs;

		public IList[] AmtLists;

		public IList[] EeLists;

		public IList[] ScrLists;

		public IList[] zkmeter;

		public IList[] VcuLists;

		public IList[] zknte;

		public IList[] GpsLists;

		public IList[] zkadas;

		public IList[] EtcLists;
	}
}
