/*
 * Exercises ProtoBufClientData_Compiler with xUnit. The tests cover round trips through Write and
 * Read, the raw wire layout, deep cloning, and which types the model accepts or refuses. They also
 * check which zero values stay off the wire, both list encodings inside column entries, skipping
 * of unknown fields, and merging when data is read into an existing graph. FullSpec fills every
 * StageSpec member with some edge values: count 255, a negative maxInStage, a default TileInfo and
 * an empty byte array. FullInfo wraps two such specs.
 */
using ProtoBuf;
using ProtoBufClientData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class ModelTests
{
    private readonly ProtoBufClientData_Compiler model = new ProtoBufClientData_Compiler();

    private static StageSpec FullSpec(int number) => new StageSpec
    {
        Number = number, Column = 9, Row = 10, MoveLimit = 25, ScoreLimit = 3000, TileWidth = 64, TileHeight = 72,
        Star1Score = 1000, Star2Score = 2000, Star3Score = 3000, StarMaxScore = 4000,
        clearCondition = new ClearCondition { m_clearConditionDictionary = new Dictionary<int, int> { { 1, 30 }, { 4, 0 } } },
        SpawnableTileInfos = new List<TileInfo> { new TileInfo { kind = 1, color = 2, count = 255, probability = 40 }, new TileInfo() },
        SpawnableTileInfoIndexByColumn = new Dictionary<int, List<int>> { { 0, new List<int> { 0, 1 } }, { 8, new List<int> { number } } },
        SpawnTileLimits = new List<TileLimit> { new TileLimit { kind = 7, color = 1, maxInBoard = 2, maxInStage = -5 } },
        MagicHatTileInfos = new List<TileInfo> { new TileInfo { kind = 7, color = 3, count = 2, probability = 100 } },
        TileKindPreset = new byte[] { 1, 1, 7, 0 }, TileColorPreset = new byte[] { 2, 3 }, TileCountPreset = new byte[] { 1 },
        TileWrapperPreset = new byte[] { 0, 5 }, TileWrapperCountPreset = new byte[] { 0, 2 },
        TileUnderlayPreset = new byte[] { 6 }, TileUnderlayCountPreset = new byte[0],
        PortalList = new List<Portal> { new Portal { PortalType = Portal.Type.B, ID = 1, Row = 0, Column = 3 }, new Portal { ID = 1, Row = 7, Column = 3 } },
        MultiTiles = new List<MultiTile> { new MultiTile { ID = 11, Count = 4, TopLeftRow = 2, TopLeftColumn = 2, BottomRightRow = 3, BottomRightColumn = 3 } },
        UnderlayObjects = new List<UnderlayObjectData> { new UnderlayObjectData { ID = 21, TopLeftRow = 4, TopLeftColumn = 1, BottomRightRow = 5, BottomRightColumn = 2, SizeID = 2, SpriteID = 31 } },
    };

    private static StageSpecInfo FullInfo() => new StageSpecInfo { version = 3, Specs = new List<StageSpec> { FullSpec(1), FullSpec(2) } };

    /// <summary>
    /// MemoryStream.ToArray copies all written bytes whatever the stream position, so no rewind is
    /// needed.
    /// </summary>
    private byte[] Write(object value)
    {
        var stream = new MemoryStream();
        model.Serialize(stream, value);
        return stream.ToArray();
    }

    /// <summary>
    /// A null into makes the model create a new object; a non-null one is filled in place and
    /// returned.
    /// </summary>
    private object Read(byte[] bytes, Type type, object into = null) => model.Deserialize(new MemoryStream(bytes), into, type);

    private static byte[] Concat(params byte[][] parts) => parts.SelectMany(p => p).ToArray();

    [Fact]
    public void SerializePutsEveryMemberOfEverySpecOnTheWire()
    {
        // Walks the raw wire data: each top-level field 1 is a spec sent as a nested message, and
        // other fields are skipped.
        var reader = ProtoReader.Create(new MemoryStream(Write(FullInfo())), null, null);
        var top = new List<int>();
        var specs = new List<List<int>>();
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            top.Add(field);
            if (field != 1) { reader.SkipField(); continue; }
            // StartSubItem confines reading to the nested spec, and EndSubItem must follow its
            // last field so reading resumes at the outer level.
            var token = ProtoReader.StartSubItem(reader);
            var inSpec = new List<int>();
            int specField;
            while ((specField = reader.ReadFieldHeader()) > 0) { inSpec.Add(specField); reader.SkipField(); }
            ProtoReader.EndSubItem(token, reader);
            // Distinct is needed because every list element repeats its field number.
            specs.Add(inSpec.Distinct().ToList());
        }
        // Two specs under field 1, then the version under field 2.
        Assert.Equal(new[] { 1, 1, 2 }, top);
        // All 26 numbers must appear, so even the empty TileUnderlayCountPreset has to produce a
        // field.
        Assert.All(specs, s => Assert.Equal(Enumerable.Range(1, 26), s.OrderBy(n => n)));
    }

    [Fact]
    public void DeserializeReadsBackAnEqualGraph()
    {
        // Strict equivalence compares every public member across the whole graph, so any member
        // the model drops or alters fails here.
        Assert.Equivalent(FullInfo(), Read(Write(FullInfo()), typeof(StageSpecInfo)), strict: true);
    }

    /// <summary>
    /// One value of each mapped type, including both dictionary entry pair types and the enum.
    /// </summary>
    public static IEnumerable<object[]> OtherTypes()
    {
        var spec = FullSpec(1);
        return new[]
        {
            new object[] { spec.clearCondition }, new object[] { spec.MultiTiles[0] }, new object[] { spec.PortalList[0] },
            new object[] { spec }, new object[] { spec.SpawnableTileInfos[0] }, new object[] { spec.SpawnTileLimits[0] },
            new object[] { spec.UnderlayObjects[0] }, new object[] { new KeyValuePair<int, int>(5, -10) }, new object[] { Portal.Type.B },
            new object[] { new KeyValuePair<int, List<int>>(3, new List<int> { 0, 2 }) },
        };
    }

    [Theory]
    [MemberData(nameof(OtherTypes))]
    public void EachOtherTypeRoundTripsAtTheTopLevel(object value)
    {
        Assert.Equivalent(value, Read(Write(value), value.GetType()), strict: true);
    }

    [Fact]
    public void DeepCloneGivesAnEqualSeparateGraph()
    {
        var info = FullInfo();
        var clone = (StageSpecInfo)model.DeepClone(info);
        Assert.Equivalent(info, clone, strict: true);
        // NotSame on a list, a nested object, a list element and a byte array shows the clone
        // copies these instead of sharing them.
        Assert.NotSame(info.Specs, clone.Specs);
        Assert.NotSame(info.Specs[0].clearCondition, clone.Specs[0].clearCondition);
        Assert.NotSame(info.Specs[0].PortalList[0], clone.Specs[0].PortalList[0]);
        Assert.NotSame(info.Specs[0].TileKindPreset, clone.Specs[0].TileKindPreset);
    }

    private class DerivedPortal : Portal { }

    [Fact]
    public void ModelKnowsItsTypesAndRefusesWhatItDoesNotMap()
    {
        foreach (var type in OtherTypes().Select(v => v[0].GetType()).Append(typeof(StageSpecInfo)))
        {
            Assert.True(model.IsDefined(type), type.Name);
            Assert.True(model.CanSerialize(type), type.Name);
        }
        // Neither a subclass of a mapped type nor a pair with a different value type is defined.
        Assert.False(model.IsDefined(typeof(DerivedPortal)));
        Assert.False(model.IsDefined(typeof(KeyValuePair<int, long>)));

        var derived = new StageSpec { PortalList = new List<Portal> { new DerivedPortal() } };
        // A subclass inside a mapped list fails with InvalidOperationException rather than
        // ProtoException.
        Assert.Throws<InvalidOperationException>(() => Write(derived));
        // 2 is neither A (0) nor B (1), so writing it fails both inside a Portal and on its own.
        Assert.Throws<ProtoException>(() => Write(new StageSpec { PortalList = new List<Portal> { new Portal { PortalType = (Portal.Type)2 } } }));
        Assert.Throws<ProtoException>(() => Write((Portal.Type)2));
        // 0x08 0x02 is field 1 as a varint holding 2, and reading it as a Portal or as the enum
        // fails the same way.
        Assert.Throws<ProtoException>(() => Read(new byte[] { 0x08, 0x02 }, typeof(Portal)));
        Assert.Throws<ProtoException>(() => Read(new byte[] { 0x08, 0x02 }, typeof(Portal.Type)));
    }

    [Fact]
    public void ZeroScalarsAreNotWrittenButPairsAndTheEnumOnItsOwnAre()
    {
        // Null references and zero scalars write no bytes, so a blank StageSpec, Portal or
        // TileInfo serializes to nothing.
        Assert.Empty(Write(new StageSpec()));
        Assert.Empty(Write(new Portal()));
        Assert.Empty(Write(new TileInfo()));
        // A pair always writes key (0x08) and value (0x10), even when both are 0, and a lone enum
        // writes field 1 with 0.
        Assert.Equal(new byte[] { 0x08, 0x00, 0x10, 0x00 }, Write(new KeyValuePair<int, int>()));
        Assert.Equal(new byte[] { 0x08, 0x00 }, Write(Portal.Type.A));
    }

    [Fact]
    public void ColumnEntriesReadBothFormsAndAnEmptyListComesBackNull()
    {
        // An empty list and a null list both come back as null values, with their keys kept.
        var spec = new StageSpec { SpawnableTileInfoIndexByColumn = new Dictionary<int, List<int>> { { 3, new List<int>() }, { 4, null } } };
        var read = (StageSpec)Read(Write(spec), typeof(StageSpec));
        Assert.Null(read.SpawnableTileInfoIndexByColumn[3]);
        Assert.Null(read.SpawnableTileInfoIndexByColumn[4]);

        // The value arrives as separate field-2 varints, 0x10 0x00 and 0x10 0x02.
        var perEntry = (KeyValuePair<int, List<int>>)Read(new byte[] { 0x08, 0x03, 0x10, 0x00, 0x10, 0x02 }, typeof(KeyValuePair<int, List<int>>));
        // The value arrives as one packed field 2 (0x12) of length 2 holding 0 and 2; both forms
        // give [0, 2].
        var packed = (KeyValuePair<int, List<int>>)Read(new byte[] { 0x08, 0x03, 0x12, 0x02, 0x00, 0x02 }, typeof(KeyValuePair<int, List<int>>));
        Assert.Equal(new[] { 0, 2 }, perEntry.Value);
        Assert.Equal(new[] { 0, 2 }, packed.Value);
        Assert.Equal(3, packed.Key);
    }

    [Fact]
    public void UnknownFieldsAreSkipped()
    {
        // Field 99 as varint 7, then field 27 (one past StageSpec's 26) as two length-delimited
        // bytes; both must be skipped without changing the spec.
        var unknown = new byte[] { 0x98, 0x06, 0x07, 0xDA, 0x01, 0x02, 0x78, 0x79 };
        Assert.Equivalent(FullSpec(1), Read(Concat(unknown, Write(FullSpec(1))), typeof(StageSpec)), strict: true);
    }

    [Fact]
    public void MoreDataForAStageAppendsItsListsAndBytesAndMergesItsClearCondition()
    {
        StageSpec First() => new StageSpec
        {
            TileKindPreset = new byte[] { 1, 2 }, PortalList = new List<Portal> { new Portal { ID = 1 } },
            clearCondition = new ClearCondition { m_clearConditionDictionary = new Dictionary<int, int> { { 1, 30 } } },
        };
        var second = new StageSpec
        {
            TileKindPreset = new byte[] { 3 }, PortalList = new List<Portal> { new Portal { ID = 2 } },
            clearCondition = new ClearCondition { m_clearConditionDictionary = new Dictionary<int, int> { { 4, 1 } } },
        };
        var merged = new StageSpec
        {
            TileKindPreset = new byte[] { 1, 2, 3 }, PortalList = new List<Portal> { new Portal { ID = 1 }, new Portal { ID = 2 } },
            clearCondition = new ClearCondition { m_clearConditionDictionary = new Dictionary<int, int> { { 1, 30 }, { 4, 1 } } },
        };
        // Concatenated messages merge: byte arrays and lists are appended ({1, 2} then {3} gives
        // {1, 2, 3}), and dictionary entries are added, giving keys 1 and 4.
        Assert.Equivalent(merged, Read(Concat(Write(First()), Write(second)), typeof(StageSpec)), strict: true);

        var existing = First();
        var portals = existing.PortalList;
        var conditions = existing.clearCondition.m_clearConditionDictionary;
        // Reading into an existing spec returns that instance and extends its list and dictionary
        // in place instead of replacing them.
        Assert.Same(existing, Read(Write(second), typeof(StageSpec), existing));
        Assert.Equivalent(merged, existing, strict: true);
        Assert.Same(portals, existing.PortalList);
        Assert.Same(conditions, existing.clearCondition.m_clearConditionDictionary);

        var info = new StageSpecInfo { Specs = new List<StageSpec> { First() } };
        // The incoming spec is appended to Specs as a second entry, not merged into the first.
        Read(Write(new StageSpecInfo { Specs = new List<StageSpec> { second } }), typeof(StageSpecInfo), info);
        Assert.Equivalent(new[] { First(), second }, info.Specs, strict: true);
    }

    [Fact]
    public void ADuplicateMapKeyAbortsTheRead()
    {
        ClearCondition Condition(int value) => new ClearCondition { m_clearConditionDictionary = new Dictionary<int, int> { { 5, value } } };
        // Key 5 arrives twice, so the read throws ArgumentException instead of overwriting the
        // value.
        Assert.Throws<ArgumentException>(() => Read(Concat(Write(Condition(10)), Write(Condition(11))), typeof(ClearCondition)));

        StageSpec Columns(int index) => new StageSpec { SpawnableTileInfoIndexByColumn = new Dictionary<int, List<int>> { { 0, new List<int> { index } } } };
        // The same happens when the duplicate key 0 is already in the object passed as into.
        Assert.Throws<ArgumentException>(() => Read(Write(Columns(1)), typeof(StageSpec), Columns(2)));
    }
}
