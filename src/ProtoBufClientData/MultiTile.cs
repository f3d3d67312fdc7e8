/*
 * Describes a multi-tile by ID, count, and top-left and bottom-right row and column.
 */
namespace ProtoBufClientData
{
    public class MultiTile
    {
        public int ID;
        public int Count;
        public int TopLeftRow;
        public int TopLeftColumn;
        public int BottomRightRow;
        public int BottomRightColumn;
    }
}
