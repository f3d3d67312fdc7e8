/*
 * Holds one tile entry: kind, color, a byte count and a probability.
 */
namespace ProtoBufClientData
{
    public struct TileInfo
    {
        public int kind;
        public int color;
        public byte count;
        public int probability;
    }
}
