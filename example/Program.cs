/*
 * Builds a two-stage StageSpecInfo and writes it with ProtoBufClientData_Compiler to the file
 * named by the only argument. It then reads that file back into a new graph and prints the file
 * size and every member of each stage it read. Stage supplies the stage values, which are derived
 * from the stage number, and Tiles formats tile lists for the printout. The write stream is closed
 * before the read opens the same path.
 */
using ProtoBufClientData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public static class Program
{
    public static int Main(string[] args)
    {
        // Exactly one argument, the file path, is accepted; anything else prints usage and exits
        // with code 2 before any file is created.
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- <file to write and read back>");
            return 2;
        }
        // Stage 1 gets a type A second portal and stage 2 a type B one, so both enum values go
        // through the file.
        var info = new StageSpecInfo { version = 3, Specs = new List<StageSpec> { Stage(1, Portal.Type.A), Stage(2, Portal.Type.B) } };
        var model = new ProtoBufClientData_Compiler();
        // Disposing the write stream closes the file, so every serialized byte is on disk before
        // the same path is reopened for reading below.
        using (var file = File.Create(args[0]))
        {
            model.Serialize(file, info);
        }
        StageSpecInfo read;
        using (var file = File.OpenRead(args[0]))
        {
            // Passing null as the existing object makes Deserialize build a new StageSpecInfo, so
            // everything printed afterwards comes from the file and not from info.
            read = (StageSpecInfo)model.Deserialize(file, null, typeof(StageSpecInfo));
        }
        Console.WriteLine($"{args[0]}: {new FileInfo(args[0]).Length} bytes, version {read.version}, {read.Specs.Count} stages");
        foreach (var s in read.Specs)
        {
            Console.WriteLine($"stage {s.Number}: {s.Column}x{s.Row}, moves {s.MoveLimit}, score limit {s.ScoreLimit}, tile {s.TileWidth}x{s.TileHeight}, stars {s.Star1Score}/{s.Star2Score}/{s.Star3Score}/{s.StarMaxScore}");
            Console.WriteLine("  clear: " + string.Join(", ", s.clearCondition.m_clearConditionDictionary.Select(p => $"{p.Key}={p.Value}"))
                + "; spawnable: " + Tiles(s.SpawnableTileInfos)
                + "; magic hat: " + Tiles(s.MagicHatTileInfos)
                + "; limits: " + string.Join(", ", s.SpawnTileLimits.Select(l => $"{l.kind}/{l.color}/{l.maxInBoard}/{l.maxInStage}")));
            // A column's index list can come back null (the tests show an empty list does), so
            // null prints as empty brackets instead of being passed to string.Join.
            Console.WriteLine("  by column: " + string.Join(", ", s.SpawnableTileInfoIndexByColumn.Select(p => $"{p.Key}=[{(p.Value == null ? "" : string.Join(" ", p.Value))}]"))
                + "; presets kind/color/count/wrapper/wrapper count/underlay/underlay count: "
                + string.Join(" / ", new[] { s.TileKindPreset, s.TileColorPreset, s.TileCountPreset, s.TileWrapperPreset, s.TileWrapperCountPreset, s.TileUnderlayPreset, s.TileUnderlayCountPreset }.Select(b => string.Join(" ", b))));
            Console.WriteLine("  portals: " + string.Join(", ", s.PortalList.Select(p => $"{p.PortalType}#{p.ID}@{p.Row},{p.Column}"))
                + "; multi-tiles: " + string.Join(", ", s.MultiTiles.Select(m => $"#{m.ID}x{m.Count} ({m.TopLeftRow},{m.TopLeftColumn})-({m.BottomRightRow},{m.BottomRightColumn})"))
                + "; underlay objects: " + string.Join(", ", s.UnderlayObjects.Select(u => $"#{u.ID} size {u.SizeID} sprite {u.SpriteID} ({u.TopLeftRow},{u.TopLeftColumn})-({u.BottomRightRow},{u.BottomRightColumn})")));
        }
        return 0;
    }

    /// <summary>
    /// Formats each tile as kind/color/count/probability, comma separated; an empty list gives an
    /// empty string.
    /// </summary>
    private static string Tiles(List<TileInfo> tiles) => string.Join(", ", tiles.Select(t => $"{t.kind}/{t.color}/{t.count}/{t.probability}"));

    /// <summary>
    /// Builds one stage whose values scale with number: for number 2 that gives Row 10, MoveLimit
    /// 22, ScoreLimit 2000 and star scores 1000/1800/2800/4000. The first portal is always type B,
    /// and the second portal takes exitType.
    /// </summary>
    private static StageSpec Stage(int number, Portal.Type exitType)
    {
        // The clear-condition dictionary maps key 1 to 30 * number and key 4 to number, and column
        // 8 lists number - 1, which is 0 for stage 1 and 1 for stage 2.
        return new StageSpec
        {
            Number = number, Column = 9, Row = 8 + number, MoveLimit = 20 + number, ScoreLimit = 1000 * number,
            TileWidth = 64, TileHeight = 72, Star1Score = 500 * number, Star2Score = 900 * number, Star3Score = 1400 * number, StarMaxScore = 2000 * number,
            clearCondition = new ClearCondition { m_clearConditionDictionary = new Dictionary<int, int> { { 1, 30 * number }, { 4, number } } },
            SpawnableTileInfos = new List<TileInfo> { new TileInfo { kind = 1, color = 2, count = 3, probability = 40 }, new TileInfo { kind = 1, color = number + 2, count = 1, probability = 60 } },
            MagicHatTileInfos = new List<TileInfo> { new TileInfo { kind = 7, color = number, count = 2, probability = 100 } },
            SpawnableTileInfoIndexByColumn = new Dictionary<int, List<int>> { { 0, new List<int> { 0, 1 } }, { 8, new List<int> { number - 1 } } },
            SpawnTileLimits = new List<TileLimit> { new TileLimit { kind = 7, color = number, maxInBoard = 2, maxInStage = 5 + number } },
            TileKindPreset = new byte[] { 1, 1, 7, (byte)number },
            TileColorPreset = new byte[] { 2, 3, 0, 4 },
            TileCountPreset = new byte[] { 1, 1, 2, 1 },
            TileWrapperPreset = new byte[] { 0, 5, 5, 0 },
            TileWrapperCountPreset = new byte[] { 0, 2, 1, 0 },
            TileUnderlayPreset = new byte[] { 6, 6, 0, (byte)number },
            TileUnderlayCountPreset = new byte[] { 1, 2, 0, 1 },
            PortalList = new List<Portal> { new Portal { PortalType = Portal.Type.B, ID = number, Row = 0, Column = 3 }, new Portal { PortalType = exitType, ID = number, Row = 7, Column = 3 } },
            MultiTiles = new List<MultiTile> { new MultiTile { ID = 10 + number, Count = 4, TopLeftRow = 2, TopLeftColumn = 2, BottomRightRow = 3, BottomRightColumn = 3 } },
            UnderlayObjects = new List<UnderlayObjectData> { new UnderlayObjectData { ID = 20 + number, TopLeftRow = 4, TopLeftColumn = 1, BottomRightRow = 5, BottomRightColumn = 2, SizeID = 2, SpriteID = 30 + number } },
        };
    }
}
