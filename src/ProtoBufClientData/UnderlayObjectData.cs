/*
 * Places an underlay object by ID between two corner cells, with size and sprite IDs.
 */
namespace ProtoBufClientData
{
    public class UnderlayObjectData
    {
        public int ID;
        public int TopLeftRow;
        public int TopLeftColumn;
        public int BottomRightRow;
        public int BottomRightColumn;
        public int SizeID;
        public int SpriteID;
    }
}
