/*
 * Places a portal of type A or B, with an ID, at a row and column.
 */
namespace ProtoBufClientData
{
    public class Portal
    {
        public enum Type
        {
            A,
            B
        }

        public Type PortalType;
        public int ID;
        public int Row;
        public int Column;
    }
}
