/*
 * Holds a kind and color with a maximum in board and in stage.
 */
namespace ProtoBufClientData
{
    public struct TileLimit
    {
        public int kind;
        public int color;
        public int maxInBoard;
        public int maxInStage;
    }
}
