/*
 * Declares HashNode, a plain record of numeric fields that all start at zero.
 */
namespace Peer_TBL_Editor
{
	internal class HashNode
	{
		public byte bUsed = 0;
		public ushort nItemNum = 0;
		public uint nHashVal = 0;
		public uint nKeyOffset = 0;
		public uint nValueOffset = 0;
		public ushort nValLen = 0;

		public HashNode() { }
	}
}
