/*
 * Holds everything the program stores for one stage. That covers Column and Row, move and score
 * limits, tile size, four star scores, clear conditions and the tiles that may spawn. It also
 * holds per-column spawn lists, spawn limits, magic-hat tiles, seven byte-array presets, portals,
 * multi-tiles and underlay objects. The tests expect each of its 26 members to be written under
 * its own field number, from 1 to 26.
 */
using System.Collections.Generic;

namespace ProtoBufClientData
{
    public class StageSpec
    {
        public int Number;
        public int Column;
        public int Row;
        public int MoveLimit;
        public int ScoreLimit;
        public int TileWidth;
        public int TileHeight;
        public int Star1Score;
        public int Star2Score;
        public int Star3Score;
        public int StarMaxScore;
        public ClearCondition clearCondition;
        public List<TileInfo> SpawnableTileInfos;
        public Dictionary<int, List<int>> SpawnableTileInfoIndexByColumn;
        public List<TileLimit> SpawnTileLimits;
        public List<TileInfo> MagicHatTileInfos;
        public byte[] TileKindPreset;
        public byte[] TileColorPreset;
        public byte[] TileCountPreset;
        public byte[] TileWrapperPreset;
        public byte[] TileWrapperCountPreset;
        public List<Portal> PortalList;
        public List<MultiTile> MultiTiles;
        public byte[] TileUnderlayPreset;
        public byte[] TileUnderlayCountPreset;
        public List<UnderlayObjectData> UnderlayObjects;
    }
}
