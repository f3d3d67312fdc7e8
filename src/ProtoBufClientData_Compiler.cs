/*
 * Converts a fixed set of stage data types to and from the protobuf wire format by hand, as a
 * protobuf-net TypeModel. The base class turns a runtime type into a key through GetKeyImpl, which
 * is the type's index in knownTypes. Serialize and Deserialize then switch on that key to a typed
 * Write or Read overload. Message writers emit numbered fields and skip zero or null values, while
 * the two pair writers always emit the key. Readers loop over field headers until the reader
 * reports none left, and they merge into any instance passed in. Every nested message or map entry
 * is framed by a StartSubItem and EndSubItem pair, which must surround its inner Write or Read.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

/// <summary>
/// The keys this model hands out are positions in knownTypes, and the case numbers in Serialize and
/// Deserialize depend on that order. Reordering or inserting a type in the array without
/// renumbering both switches would send values to the wrong overload.
/// </summary>
public sealed class ProtoBufClientData_Compiler : TypeModel
{
    /// <summary>
    /// Writes each dictionary entry as a repeated field 1, framed as a length-delimited sub-message
    /// with the key in field 1 and the value in field 2. A null or empty dictionary writes no bytes
    /// at all. Entries go out in the dictionary's enumeration order.
    /// </summary>
    private void Write(ProtoBufClientData.ClearCondition obj, ProtoWriter writer)
    {
        var actual = obj.GetType();
        // The comparison is exact, so a derived instance throws instead of being written with only
        // the members this method knows about.
        if (actual != typeof(ProtoBufClientData.ClearCondition))
        {
            ThrowUnexpectedSubtype(typeof(ProtoBufClientData.ClearCondition), actual);
        }
        // On read, a message with no field 1 leaves this dictionary as the instance already holds
        // it. Writing an empty dictionary and reading it back therefore does not produce an empty
        // dictionary on an existing object.
        Dictionary<int, int> lstValue = obj.m_clearConditionDictionary;
        if (lstValue != null)
        {
            using (var iter = lstValue.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // No instance is handed to StartSubItem for a pair entry. The class-typed
                    // lists further down pass iter.Current instead.
                    SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                    // This resolves to the KeyValuePair<int, int> overload, which writes both key
                    // and value even when either is zero.
                    this.Write(iter.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// obj may be null, and the instance is created lazily on the first field or at the end. The
    /// result is therefore never null, even for an empty message. Any field number other than 1 is
    /// skipped.
    /// </summary>
    private ProtoBufClientData.ClearCondition Read(ProtoBufClientData.ClearCondition obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                // NoteObject registers the new instance with the reader right after construction,
                // before any of its fields are read.
                if (obj == null) { obj = new ProtoBufClientData.ClearCondition(); ProtoReader.NoteObject(obj, reader); }
                // newList keeps the original reference so that, after the loop, the code can tell
                // whether a new dictionary had to be made.
                Dictionary<int, int> lstValue = obj.m_clearConditionDictionary, newList = lstValue;
                // When the object has no dictionary yet, a new one is filled. Otherwise entries
                // are added to the existing dictionary in place.
                if (lstValue == null) lstValue = new Dictionary<int, int>();
                // The field number is remembered so the do/while can consume a run of consecutive
                // field-1 entries without going back to the outer switch.
                int _fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each entry starts from default(KeyValuePair<int, int>), so a missing key or
                    // value reads as 0. Because entries are added through ICollection.Add, a key
                    // that repeats, or that is already in an existing dictionary, throws
                    // ArgumentException rather than overwriting.
                    KeyValuePair<int, int> newItem = this.Read(default(KeyValuePair<int, int>), reader);
                    ProtoReader.EndSubItem(token, reader);
                    ((ICollection<KeyValuePair<int, int>>)lstValue).Add(newItem);
                }
                while (reader.TryReadFieldHeader(_fieldNumber));
                // newList ends up null when entries went into the object's own dictionary, and
                // holds the new dictionary otherwise. Example: with a null dictionary and entries
                // (1,5) and (2,3), a two-entry dictionary is created and assigned. If the
                // dictionary already existed, no assignment is needed.
                newList = newList == lstValue ? null : lstValue;
                if(newList != null)
                {
                    obj.m_clearConditionDictionary = newList;
                }
                // TryReadFieldHeader consumes a header only when it matches. A different field's
                // header is left for the outer while loop, and continue returns there.
                continue;
            default:
                // Unknown field numbers are skipped, so data with extra fields still reads. The
                // object is still created first, so the result is non-null.
                if (obj == null) { obj = new ProtoBufClientData.ClearCondition(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
            }
        }
        // This covers a message with no fields at all: the caller still gets a fresh, registered
        // instance.
        if (obj == null) { obj = new ProtoBufClientData.ClearCondition(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes six int fields as varints, numbered 1 to 6 in the order shown, and leaves out any
    /// that are zero. Example: ID 7 with every other field 0 writes only field 1. Reading that back
    /// sets ID and leaves the other five properties at whatever the target instance already holds.
    /// </summary>
    private void Write(ProtoBufClientData.MultiTile obj, ProtoWriter writer)
    {
        var actual = obj.GetType();
        if (actual != typeof(ProtoBufClientData.MultiTile))
        {
            ThrowUnexpectedSubtype(typeof(ProtoBufClientData.MultiTile), actual);
        }
        int num = obj.ID;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // As a plain int32 varint, a negative value is sign-extended and takes ten bytes on
            // the wire. Small non-negative values take one byte.
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = obj.Count;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = obj.TopLeftRow;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        int num4 = obj.TopLeftColumn;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        int num5 = obj.BottomRightRow;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num5, writer);
        }
        int num6 = obj.BottomRightColumn;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num6, writer);
        }
    }
    /// <summary>
    /// Mirrors the MultiTile writer field for field, reading each int32 varint into the matching
    /// property. The instance is created on the first header if none was given. Fields may arrive
    /// in any order, and a repeated field overwrites the earlier value.
    /// </summary>
    private ProtoBufClientData.MultiTile Read(ProtoBufClientData.MultiTile obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (obj == null) { obj = new ProtoBufClientData.MultiTile(); ProtoReader.NoteObject(obj, reader); }
                obj.ID = reader.ReadInt32();
                continue;
            case 2:
                if (obj == null) { obj = new ProtoBufClientData.MultiTile(); ProtoReader.NoteObject(obj, reader); }
                obj.Count = reader.ReadInt32();
                continue;
            case 3:
                if (obj == null) { obj = new ProtoBufClientData.MultiTile(); ProtoReader.NoteObject(obj, reader); }
                obj.TopLeftRow = reader.ReadInt32();
                continue;
            case 4:
                if (obj == null) { obj = new ProtoBufClientData.MultiTile(); ProtoReader.NoteObject(obj, reader); }
                obj.TopLeftColumn = reader.ReadInt32();
                continue;
            case 5:
                if (obj == null) { obj = new ProtoBufClientData.MultiTile(); ProtoReader.NoteObject(obj, reader); }
                obj.BottomRightRow = reader.ReadInt32();
                continue;
            case 6:
                if (obj == null) { obj = new ProtoBufClientData.MultiTile(); ProtoReader.NoteObject(obj, reader); }
                obj.BottomRightColumn = reader.ReadInt32();
                continue;
            default:
                if (obj == null) { obj = new ProtoBufClientData.MultiTile(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
            }
        }
        if (obj == null) { obj = new ProtoBufClientData.MultiTile(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes the enum inline as field 1, mapping A to 0 and B to 1, followed by ID, Row and Column
    /// as fields 2 to 4. Zero values are omitted throughout.
    /// </summary>
    private void Write(ProtoBufClientData.Portal obj, ProtoWriter writer)
    {
        var actual = obj.GetType();
        if (actual != typeof(ProtoBufClientData.Portal))
        {
            ThrowUnexpectedSubtype(typeof(ProtoBufClientData.Portal), actual);
        }
        ProtoBufClientData.Portal.Type enumValue = obj.PortalType;
        // A encodes as 0, so it is left out like the zero ints. On read, an absent field 1 leaves
        // PortalType as the instance already holds it.
        if (enumValue != ProtoBufClientData.Portal.Type.A)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (enumValue)
            {
            case ProtoBufClientData.Portal.Type.A:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case ProtoBufClientData.Portal.Type.B:
                ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                // Any enum value other than A or B throws. Such a value cannot be written, and the
                // fields after it are never reached.
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
            }
        }
        int num = obj.ID;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = obj.Row;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = obj.Column;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
    }
    /// <summary>
    /// Reads Portal fields into obj, creating it on the first header if needed. Field 1 goes
    /// through the enum overload, which reads the raw varint directly because its header has
    /// already been consumed here.
    /// </summary>
    private ProtoBufClientData.Portal Read(ProtoBufClientData.Portal obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (obj == null) { obj = new ProtoBufClientData.Portal(); ProtoReader.NoteObject(obj, reader); }
                // The current PortalType is passed in but not used by the enum reader. A raw value
                // other than 0 or 1 throws there.
                obj.PortalType = this.Read(obj.PortalType, reader);
                continue;
            case 2:
                if (obj == null) { obj = new ProtoBufClientData.Portal(); ProtoReader.NoteObject(obj, reader); }
                obj.ID = reader.ReadInt32();
                continue;
            case 3:
                if (obj == null) { obj = new ProtoBufClientData.Portal(); ProtoReader.NoteObject(obj, reader); }
                obj.Row = reader.ReadInt32();
                continue;
            case 4:
                if (obj == null) { obj = new ProtoBufClientData.Portal(); ProtoReader.NoteObject(obj, reader); }
                obj.Column = reader.ReadInt32();
                continue;
            default:
                if (obj == null) { obj = new ProtoBufClientData.Portal(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
            }
        }
        if (obj == null) { obj = new ProtoBufClientData.Portal(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes each StageSpec as a repeated length-delimited field 1, then version as field 2 when
    /// it is non-zero. A null element in Specs throws NullReferenceException at the GetType call
    /// inside the StageSpec writer.
    /// </summary>
    private void Write(ProtoBufClientData.StageSpecInfo obj, ProtoWriter writer)
    {
        var actual = obj.GetType();
        if (actual != typeof(ProtoBufClientData.StageSpecInfo))
        {
            ThrowUnexpectedSubtype(typeof(ProtoBufClientData.StageSpecInfo), actual);
        }
        List<ProtoBufClientData.StageSpec> lstValue = obj.Specs;
        if (lstValue != null)
        {
            using (var iter = lstValue.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // Here the element itself goes to StartSubItem, unlike the pair entries, which
                    // pass no instance.
                    SubItemToken token = ProtoWriter.StartSubItem(iter.Current, writer);
                    this.Write(iter.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        int num = obj.version;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
    }
    /// <summary>
    /// Reads repeated field 1 into Specs and field 2 into version. When Specs already holds items,
    /// decoded elements are appended after them rather than replacing the list.
    /// </summary>
    private ProtoBufClientData.StageSpecInfo Read(ProtoBufClientData.StageSpecInfo obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (obj == null) { obj = new ProtoBufClientData.StageSpecInfo(); ProtoReader.NoteObject(obj, reader); }
                List<ProtoBufClientData.StageSpec> lstValue = obj.Specs, newList = lstValue;
                if (lstValue == null) lstValue = new List<ProtoBufClientData.StageSpec>();
                int _fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The seed is null, so each element becomes a new StageSpec built by its own
                    // reader.
                    lstValue.Add(this.Read((ProtoBufClientData.StageSpec)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(_fieldNumber));
                // The list is assigned only if it was created here. Otherwise the existing list
                // was filled in place.
                newList = newList == lstValue ? null : lstValue;
                if(newList != null)
                {
                    obj.Specs = newList;
                }
                continue;
            case 2:
                if (obj == null) { obj = new ProtoBufClientData.StageSpecInfo(); ProtoReader.NoteObject(obj, reader); }
                obj.version = reader.ReadInt32();
                continue;
            default:
                if (obj == null) { obj = new ProtoBufClientData.StageSpecInfo(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
            }
        }
        if (obj == null) { obj = new ProtoBufClientData.StageSpecInfo(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes the full stage layout in field order. Fields 1 to 11 are ints, 12 is the nested clear
    /// condition, and 13, 15, 16, 22, 23 and 26 are repeated sub-messages. Field 14 is a map, and
    /// 17 to 21, 24 and 25 are raw byte arrays. Zero ints and null members are omitted.
    /// </summary>
    private void Write(ProtoBufClientData.StageSpec obj, ProtoWriter writer)
    {
        var actual = obj.GetType();
        if (actual != typeof(ProtoBufClientData.StageSpec))
        {
            ThrowUnexpectedSubtype(typeof(ProtoBufClientData.StageSpec), actual);
        }
        int num = obj.Number;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = obj.Column;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = obj.Row;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        int num4 = obj.MoveLimit;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        int num5 = obj.ScoreLimit;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num5, writer);
        }
        int num6 = obj.TileWidth;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num6, writer);
        }
        int num7 = obj.TileHeight;
        if (num7 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num7, writer);
        }
        int num8 = obj.Star1Score;
        if (num8 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num8, writer);
        }
        int num9 = obj.Star2Score;
        if (num9 != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num9, writer);
        }
        int num10 = obj.Star3Score;
        if (num10 != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num10, writer);
        }
        int num11 = obj.StarMaxScore;
        if (num11 != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num11, writer);
        }
        // A null clear condition writes nothing. Otherwise it is nested as a sub-message whose own
        // writer emits its dictionary entries.
        ProtoBufClientData.ClearCondition subValue12 = obj.clearCondition;
        if (subValue12 != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(subValue12, writer);
            this.Write(subValue12, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // TileInfo items go through a writer with no subtype check, and no instance is given to
        // StartSubItem.
        List<ProtoBufClientData.TileInfo> lstValue13 = obj.SpawnableTileInfos;
        if (lstValue13 != null)
        {
            using (var iter = lstValue13.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                    this.Write(iter.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Each map entry becomes a field-14 sub-message with the column key in field 1 and every
        // list value as a separate field-2 varint. Example: key 2 with values [3, 4] writes the
        // bytes 08 02 10 03 10 04 inside the entry.
        Dictionary<int, List<int>> lstValue14 = obj.SpawnableTileInfoIndexByColumn;
        if (lstValue14 != null)
        {
            using (var iter = lstValue14.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                    this.Write(iter.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // TileLimit items are written the same way as the TileInfo lists: one field-15 sub-message
        // per element, in list order.
        List<ProtoBufClientData.TileLimit> lstValue15 = obj.SpawnTileLimits;
        if (lstValue15 != null)
        {
            using (var iter = lstValue15.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                    this.Write(iter.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        List<ProtoBufClientData.TileInfo> lstValue16 = obj.MagicHatTileInfos;
        if (lstValue16 != null)
        {
            using (var iter = lstValue16.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                    this.Write(iter.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Byte arrays are written length-delimited. A null array is omitted, but an empty array is
        // still written as a zero-length field 17.
        byte[] byValue = obj.TileKindPreset;
        if (byValue != null)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            ProtoWriter.WriteBytes(byValue, writer);
        }
        byte[] byValue18 = obj.TileColorPreset;
        if (byValue18 != null)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteBytes(byValue18, writer);
        }
        byte[] byValue19 = obj.TileCountPreset;
        if (byValue19 != null)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            ProtoWriter.WriteBytes(byValue19, writer);
        }
        byte[] byValue20 = obj.TileWrapperPreset;
        if (byValue20 != null)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            ProtoWriter.WriteBytes(byValue20, writer);
        }
        byte[] byValue21 = obj.TileWrapperCountPreset;
        if (byValue21 != null)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            ProtoWriter.WriteBytes(byValue21, writer);
        }
        // Portal and MultiTile elements pass themselves to StartSubItem. A null element throws in
        // the element writer's GetType call.
        List<ProtoBufClientData.Portal> lstValue22 = obj.PortalList;
        if (lstValue22 != null)
        {
            using (var iter = lstValue22.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(iter.Current, writer);
                    this.Write(iter.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        List<ProtoBufClientData.MultiTile> lstValue23 = obj.MultiTiles;
        if (lstValue23 != null)
        {
            using (var iter = lstValue23.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(iter.Current, writer);
                    this.Write(iter.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Fields 24 and 25 follow the same rule as 17 to 21: only a null array is left out.
        byte[] byValue24 = obj.TileUnderlayPreset;
        if (byValue24 != null)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
            ProtoWriter.WriteBytes(byValue24, writer);
        }
        byte[] byValue25 = obj.TileUnderlayCountPreset;
        if (byValue25 != null)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
            ProtoWriter.WriteBytes(byValue25, writer);
        }
        // Underlay objects are written last, as repeated field 26. Each one is framed around the
        // exact-type writer, which rejects subclasses.
        List<ProtoBufClientData.UnderlayObjectData> lstValue26 = obj.UnderlayObjects;
        if (lstValue26 != null)
        {
            using (var iter = lstValue26.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(iter.Current, writer);
                    this.Write(iter.Current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Dispatches on all 26 field numbers and creates the StageSpec on the first header. Scalar
    /// fields overwrite, and list, map and byte fields merge into what obj already holds. Unknown
    /// fields are skipped.
    /// </summary>
    private ProtoBufClientData.StageSpec Read(ProtoBufClientData.StageSpec obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.Number = reader.ReadInt32();
                continue;
            case 2:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.Column = reader.ReadInt32();
                continue;
            case 3:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.Row = reader.ReadInt32();
                continue;
            case 4:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.MoveLimit = reader.ReadInt32();
                continue;
            case 5:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.ScoreLimit = reader.ReadInt32();
                continue;
            case 6:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.TileWidth = reader.ReadInt32();
                continue;
            case 7:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.TileHeight = reader.ReadInt32();
                continue;
            case 8:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.Star1Score = reader.ReadInt32();
                continue;
            case 9:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.Star2Score = reader.ReadInt32();
                continue;
            case 10:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.Star3Score = reader.ReadInt32();
                continue;
            case 11:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                obj.StarMaxScore = reader.ReadInt32();
                continue;
            case 12:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                // The clear condition is read inside its own sub-item so its reader stops at the
                // end of that message.
                SubItemToken token3 = ProtoReader.StartSubItem(reader);
                // The existing clear condition is passed in so it is merged into rather than
                // replaced. Its reader never returns null, so the check that follows always
                // passes.
                ProtoBufClientData.ClearCondition newValue12 = this.Read(obj.clearCondition, reader);
                ProtoReader.EndSubItem(token3, reader);
                // The assignment matters when obj.clearCondition was null and a new instance was
                // built by the reader.
                if(newValue12 != null)
                {
                    obj.clearCondition = newValue12;
                }
                continue;
            case 13:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                List<ProtoBufClientData.TileInfo> lstValue13 = obj.SpawnableTileInfos, newList13 = lstValue13;
                if (lstValue13 == null) lstValue13 = new List<ProtoBufClientData.TileInfo>();
                int _fieldNumber13 = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each TileInfo starts from default(TileInfo), and its reader assigns into
                    // that seed without a null check or NoteObject.
                    lstValue13.Add(this.Read(default(ProtoBufClientData.TileInfo), reader));
                    ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(_fieldNumber13));
                newList13 = newList13 == lstValue13 ? null : lstValue13;
                if(newList13 != null)
                {
                    obj.SpawnableTileInfos = newList13;
                }
                continue;
            case 14:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                // Map entries are added to the existing dictionary when there is one. The same key
                // twice throws through ICollection.Add.
                Dictionary<int, List<int>> lstValue14 = obj.SpawnableTileInfoIndexByColumn, newList14 = lstValue14;
                if (lstValue14 == null) lstValue14 = new Dictionary<int, List<int>>();
                int _fieldNumber14 = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // A pair whose field 2 never appears comes back with a null list. A pair with
                    // no field 1 gets key 0.
                    KeyValuePair<int, List<int>> newItem = this.Read(default(KeyValuePair<int, List<int>>), reader);
                    ProtoReader.EndSubItem(token, reader);
                    ((ICollection<KeyValuePair<int, List<int>>>)lstValue14).Add(newItem);
                }
                while (reader.TryReadFieldHeader(_fieldNumber14));
                newList14 = newList14 == lstValue14 ? null : lstValue14;
                if(newList14 != null)
                {
                    obj.SpawnableTileInfoIndexByColumn = newList14;
                }
                continue;
            case 15:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                List<ProtoBufClientData.TileLimit> lstValue15 = obj.SpawnTileLimits, newList15 = lstValue15;
                if (lstValue15 == null) lstValue15 = new List<ProtoBufClientData.TileLimit>();
                int _fieldNumber15 = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Same pattern as field 13: each limit is read from a default seed and
                    // appended in wire order.
                    lstValue15.Add(this.Read(default(ProtoBufClientData.TileLimit), reader));
                    ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(_fieldNumber15));
                newList15 = newList15 == lstValue15 ? null : lstValue15;
                if(newList15 != null)
                {
                    obj.SpawnTileLimits = newList15;
                }
                continue;
            case 16:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                List<ProtoBufClientData.TileInfo> lstValue16 = obj.MagicHatTileInfos, newList16 = lstValue16;
                if (lstValue16 == null) lstValue16 = new List<ProtoBufClientData.TileInfo>();
                int _fieldNumber16 = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Magic hat entries share the TileInfo reader with field 13 but go into a
                    // separate list.
                    lstValue16.Add(this.Read(default(ProtoBufClientData.TileInfo), reader));
                    ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(_fieldNumber16));
                newList16 = newList16 == lstValue16 ? null : lstValue16;
                if(newList16 != null)
                {
                    obj.MagicHatTileInfos = newList16;
                }
                continue;
            case 17:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                // AppendBytes adds the decoded bytes to the end of any array already present,
                // rather than replacing it. Example: an existing 3-byte preset plus a 2-byte field
                // gives a 5-byte array, and a field that repeats is joined the same way.
                byte[] byValue17 = ProtoReader.AppendBytes(obj.TileKindPreset, reader);
                if(byValue17 != null)
                {
                    obj.TileKindPreset = byValue17;
                }
                continue;
            case 18:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                // Same append behaviour as field 17, for the color preset.
                byte[] byValue18 = ProtoReader.AppendBytes(obj.TileColorPreset, reader);
                if(byValue18 != null)
                {
                    obj.TileColorPreset = byValue18;
                }
                continue;
            case 19:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                byte[] byValue19 = ProtoReader.AppendBytes(obj.TileCountPreset, reader);
                if(byValue19 != null)
                {
                    obj.TileCountPreset = byValue19;
                }
                continue;
            case 20:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                byte[] byValue20 = ProtoReader.AppendBytes(obj.TileWrapperPreset, reader);
                if(byValue20 != null)
                {
                    obj.TileWrapperPreset = byValue20;
                }
                continue;
            case 21:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                byte[] byValue21 = ProtoReader.AppendBytes(obj.TileWrapperCountPreset, reader);
                if(byValue21 != null)
                {
                    obj.TileWrapperCountPreset = byValue21;
                }
                continue;
            case 22:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                List<ProtoBufClientData.Portal> lstValue22 = obj.PortalList, newList22 = lstValue22;
                if (lstValue22 == null) lstValue22 = new List<ProtoBufClientData.Portal>();
                int _fieldNumber22 = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each Portal is read from a null seed, so every element is a new registered
                    // instance.
                    lstValue22.Add(this.Read((ProtoBufClientData.Portal)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(_fieldNumber22));
                newList22 = newList22 == lstValue22 ? null : lstValue22;
                if(newList22 != null)
                {
                    obj.PortalList = newList22;
                }
                continue;
            case 23:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                List<ProtoBufClientData.MultiTile> lstValue23 = obj.MultiTiles, newList23 = lstValue23;
                if (lstValue23 == null) lstValue23 = new List<ProtoBufClientData.MultiTile>();
                int _fieldNumber23 = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // MultiTile elements are likewise built new, one per field-23 occurrence.
                    lstValue23.Add(this.Read((ProtoBufClientData.MultiTile)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(_fieldNumber23));
                newList23 = newList23 == lstValue23 ? null : lstValue23;
                if(newList23 != null)
                {
                    obj.MultiTiles = newList23;
                }
                continue;
            case 24:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                // Underlay presets append the same way as the other byte fields.
                byte[] byValue24 = ProtoReader.AppendBytes(obj.TileUnderlayPreset, reader);
                if(byValue24 != null)
                {
                    obj.TileUnderlayPreset = byValue24;
                }
                continue;
            case 25:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                byte[] byValue25 = ProtoReader.AppendBytes(obj.TileUnderlayCountPreset, reader);
                if(byValue25 != null)
                {
                    obj.TileUnderlayCountPreset = byValue25;
                }
                continue;
            case 26:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                List<ProtoBufClientData.UnderlayObjectData> lstValue26 = obj.UnderlayObjects, newList26 = lstValue26;
                if (lstValue26 == null) lstValue26 = new List<ProtoBufClientData.UnderlayObjectData>();
                int _fieldNumber26 = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Underlay objects are built new per occurrence and appended to any existing
                    // list.
                    lstValue26.Add(this.Read((ProtoBufClientData.UnderlayObjectData)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                }
                while (reader.TryReadFieldHeader(_fieldNumber26));
                newList26 = newList26 == lstValue26 ? null : lstValue26;
                if(newList26 != null)
                {
                    obj.UnderlayObjects = newList26;
                }
                continue;
            default:
                if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
            }
        }
        // Even an empty StageSpec message yields a new instance.
        if (obj == null) { obj = new ProtoBufClientData.StageSpec(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Unlike the other message writers, this one has no subtype check. count is a byte and is
    /// written with WriteByte as a varint.
    /// </summary>
    private void Write(ProtoBufClientData.TileInfo obj, ProtoWriter writer)
    {
        int num = obj.kind;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = obj.color;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        // The byte is written as a varint, so values of 128 and above take two bytes on the wire.
        byte num3 = obj.count;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteByte(num3, writer);
        }
        int num4 = obj.probability;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
    }
    /// <summary>
    /// Assigns straight into the passed seed, with no null check, creation or NoteObject, and
    /// returns it. Callers always pass default(TileInfo) or an unboxed value.
    /// </summary>
    private ProtoBufClientData.TileInfo Read(ProtoBufClientData.TileInfo obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                obj.kind = reader.ReadInt32();
                continue;
            case 2:
                obj.color = reader.ReadInt32();
                continue;
            case 3:
                // ReadByte reads the varint back into the byte-sized count.
                obj.count = reader.ReadByte();
                continue;
            case 4:
                obj.probability = reader.ReadInt32();
                continue;
            default:
                reader.SkipField();
                break;
            }
        }
        return obj;
    }
    /// <summary>
    /// Writes the four ints of a tile limit as fields 1 to 4, leaving out zeros. There is no
    /// subtype check here either.
    /// </summary>
    private void Write(ProtoBufClientData.TileLimit obj, ProtoWriter writer)
    {
        int num = obj.kind;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = obj.color;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = obj.maxInBoard;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        int num4 = obj.maxInStage;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
    }
    /// <summary>
    /// Like the TileInfo reader, this fills the passed seed directly and returns it. Absent fields
    /// keep the seed's values.
    /// </summary>
    private ProtoBufClientData.TileLimit Read(ProtoBufClientData.TileLimit obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                obj.kind = reader.ReadInt32();
                continue;
            case 2:
                obj.color = reader.ReadInt32();
                continue;
            case 3:
                obj.maxInBoard = reader.ReadInt32();
                continue;
            case 4:
                obj.maxInStage = reader.ReadInt32();
                continue;
            default:
                reader.SkipField();
                break;
            }
        }
        return obj;
    }
    /// <summary>
    /// Writes seven int fields, 1 to 7, after rejecting subclasses. Zero values are omitted, so a
    /// zero-sized or unset object may produce an empty message.
    /// </summary>
    private void Write(ProtoBufClientData.UnderlayObjectData obj, ProtoWriter writer)
    {
        var actual = obj.GetType();
        if (actual != typeof(ProtoBufClientData.UnderlayObjectData))
        {
            ThrowUnexpectedSubtype(typeof(ProtoBufClientData.UnderlayObjectData), actual);
        }
        int num = obj.ID;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = obj.TopLeftRow;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = obj.TopLeftColumn;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        int num4 = obj.BottomRightRow;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        int num5 = obj.BottomRightColumn;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num5, writer);
        }
        int num6 = obj.SizeID;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num6, writer);
        }
        int num7 = obj.SpriteID;
        if (num7 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num7, writer);
        }
    }
    /// <summary>
    /// Creates the object on the first header and sets each of the seven ints by field number.
    /// Unknown fields are skipped, and an empty message still yields an instance.
    /// </summary>
    private ProtoBufClientData.UnderlayObjectData Read(ProtoBufClientData.UnderlayObjectData obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (obj == null) { obj = new ProtoBufClientData.UnderlayObjectData(); ProtoReader.NoteObject(obj, reader); }
                obj.ID = reader.ReadInt32();
                continue;
            case 2:
                if (obj == null) { obj = new ProtoBufClientData.UnderlayObjectData(); ProtoReader.NoteObject(obj, reader); }
                obj.TopLeftRow = reader.ReadInt32();
                continue;
            case 3:
                if (obj == null) { obj = new ProtoBufClientData.UnderlayObjectData(); ProtoReader.NoteObject(obj, reader); }
                obj.TopLeftColumn = reader.ReadInt32();
                continue;
            case 4:
                if (obj == null) { obj = new ProtoBufClientData.UnderlayObjectData(); ProtoReader.NoteObject(obj, reader); }
                obj.BottomRightRow = reader.ReadInt32();
                continue;
            case 5:
                if (obj == null) { obj = new ProtoBufClientData.UnderlayObjectData(); ProtoReader.NoteObject(obj, reader); }
                obj.BottomRightColumn = reader.ReadInt32();
                continue;
            case 6:
                if (obj == null) { obj = new ProtoBufClientData.UnderlayObjectData(); ProtoReader.NoteObject(obj, reader); }
                obj.SizeID = reader.ReadInt32();
                continue;
            case 7:
                if (obj == null) { obj = new ProtoBufClientData.UnderlayObjectData(); ProtoReader.NoteObject(obj, reader); }
                obj.SpriteID = reader.ReadInt32();
                continue;
            default:
                if (obj == null) { obj = new ProtoBufClientData.UnderlayObjectData(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
            }
        }
        if (obj == null) { obj = new ProtoBufClientData.UnderlayObjectData(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Both fields are always written, even when zero, so every entry has a key on the wire.
    /// Example: the pair (0,0) becomes the four bytes 08 00 10 00.
    /// </summary>
    private void Write(KeyValuePair<int, int> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Value, writer);
    }
    /// <summary>
    /// Starts from the seed's key and value, so a missing field keeps the seed's value, which is 0
    /// for a default pair. The break inside the switch only leaves the switch, so the while keeps
    /// reading until the entry's headers run out.
    /// </summary>
    private KeyValuePair<int, int> Read(KeyValuePair<int, int> pair, ProtoReader reader)
    {
        int key = pair.Key, value = pair.Value, field;
        while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                key = reader.ReadInt32();
                break;
            case 2:
                value = reader.ReadInt32();
                break;
            default:
                reader.SkipField();
                break;
        }
        // Pairs are immutable, so a new pair is built from the collected key and value.
        return new KeyValuePair<int, int>(key, value);
    }
    /// <summary>
    /// Standalone form of the enum, used when key 9 is serialized directly. It emits its own
    /// field-1 header, whereas the Portal writer emits the enum inline under Portal's field 1.
    /// </summary>
    private void Write(ProtoBufClientData.Portal.Type enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (enumValue)
        {
            case ProtoBufClientData.Portal.Type.A:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case ProtoBufClientData.Portal.Type.B:
                ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    /// <summary>
    /// Reads one raw int32 without reading a header, so the caller must already be positioned at
    /// the value. It maps 0 to A and 1 to B and throws for anything else. The incoming value is
    /// ignored.
    /// </summary>
    private ProtoBufClientData.Portal.Type Read(ProtoBufClientData.Portal.Type value, ProtoReader reader)
    {
        ProtoBufClientData.Portal.Type returnValue = default(ProtoBufClientData.Portal.Type);
        int rawValue = reader.ReadInt32();
        switch (rawValue)
        {
            case 0:
                returnValue = ProtoBufClientData.Portal.Type.A;
                break;
            case 1:
                returnValue = ProtoBufClientData.Portal.Type.B;
                break;
            default:
                reader.ThrowEnumException(typeof(ProtoBufClientData.Portal.Type), rawValue);
                break;
        }
        return returnValue;
    }
    /// <summary>
    /// The key is always written as field 1. Each list value follows as its own unpacked field-2
    /// varint. A null or empty list writes only the key, and reading that back gives a null list
    /// for a default seed.
    /// </summary>
    private void Write(KeyValuePair<int, List<int>> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        List<int> values = pair.Value;
        if (values != null)
        {
            using (var iter = values.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(iter.Current, writer);
                }
            }
        }
    }
    /// <summary>
    /// Listed types are matched by exact Type equality. A type's index here is the key passed to
    /// Serialize and Deserialize.
    /// </summary>
    private readonly System.Type[] knownTypes = new System.Type[] {
        typeof(ProtoBufClientData.ClearCondition),
        typeof(ProtoBufClientData.MultiTile),
        typeof(ProtoBufClientData.Portal),
        typeof(ProtoBufClientData.StageSpecInfo),
        typeof(ProtoBufClientData.StageSpec),
        typeof(ProtoBufClientData.TileInfo),
        typeof(ProtoBufClientData.TileLimit),
        typeof(ProtoBufClientData.UnderlayObjectData),
        typeof(System.Collections.Generic.KeyValuePair<int, int>),
        typeof(ProtoBufClientData.Portal.Type),
        typeof(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>)
    };
    /// <summary>
    /// Array.IndexOf returns -1 for any type not in the list, including subclasses of listed types.
    /// </summary>
    protected override int GetKeyImpl(System.Type type) => System.Array.IndexOf(knownTypes, type);
    /// <summary>
    /// Casts the boxed value to the type at the given key and calls its writer. A key with no case
    /// writes nothing.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter writer)
    {
        switch (key)
        {
            case 0:
                this.Write((ProtoBufClientData.ClearCondition)value, writer);
                break;
            case 1:
                this.Write((ProtoBufClientData.MultiTile)value, writer);
                break;
            case 2:
                this.Write((ProtoBufClientData.Portal)value, writer);
                break;
            case 3:
                this.Write((ProtoBufClientData.StageSpecInfo)value, writer);
                break;
            case 4:
                this.Write((ProtoBufClientData.StageSpec)value, writer);
                break;
            case 5:
                this.Write((ProtoBufClientData.TileInfo)value, writer);
                break;
            case 6:
                this.Write((ProtoBufClientData.TileLimit)value, writer);
                break;
            case 7:
                this.Write((ProtoBufClientData.UnderlayObjectData)value, writer);
                break;
            case 8:
                this.Write((System.Collections.Generic.KeyValuePair<int, int>)value, writer);
                break;
            case 9:
                this.Write((ProtoBufClientData.Portal.Type)value, writer);
                break;
            case 10:
                this.Write((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>)value, writer);
                break;
        }
    }
    /// <summary>
    /// Message keys pass value straight through as the seed, and value-type keys go through helpers
    /// that unbox it. A key with no case returns null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader reader)
    {
        object result = null;
        switch (key)
        {
            case 0: result = this.Read((ProtoBufClientData.ClearCondition)value, reader); break;
            case 1: result = this.Read((ProtoBufClientData.MultiTile)value, reader); break;
            case 2: result = this.Read((ProtoBufClientData.Portal)value, reader); break;
            case 3: result = this.Read((ProtoBufClientData.StageSpecInfo)value, reader); break;
            case 4: result = this.Read((ProtoBufClientData.StageSpec)value, reader); break;
            case 5: result = this.ReadTileInfo(value, reader); break;
            case 6: result = this.ReadTileLimit(value, reader); break;
            case 7: result = this.Read((ProtoBufClientData.UnderlayObjectData)value, reader); break;
            case 8: result = this.ReadIntPair(value, reader); break;
            case 9: result = this.ReadPortalType(value, reader); break;
            case 10: result = this.ReadIntListPair(value, reader); break;
        }
        return result;
    }
    /// <summary>
    /// These helpers unbox a supplied value, or start from the type's default when value is null,
    /// so the typed Read always gets a usable seed.
    /// </summary>
    internal object ReadTileInfo(object value, ProtoReader reader) { if(value != null){ return this.Read((ProtoBufClientData.TileInfo)value, reader); } else { return this.Read(default(ProtoBufClientData.TileInfo), reader); } }
    internal object ReadTileLimit(object value, ProtoReader reader) { if(value != null){ return this.Read((ProtoBufClientData.TileLimit)value, reader); } else { return this.Read(default(ProtoBufClientData.TileLimit), reader); } }
    internal object ReadIntPair(object value, ProtoReader reader) { if(value != null){ return this.Read((KeyValuePair<int, int>)value, reader); } else { return this.Read(default(KeyValuePair<int, int>), reader); } }
    internal object ReadPortalType(object value, ProtoReader reader) { if(value != null){ return this.Read((ProtoBufClientData.Portal.Type)value, reader); } else { return this.Read(default(ProtoBufClientData.Portal.Type), reader); } }
    internal object ReadIntListPair(object value, ProtoReader reader) { if(value != null){ return this.Read((KeyValuePair<int, List<int>>)value, reader); } else { return this.Read(default(KeyValuePair<int, List<int>>), reader); } }
    /// <summary>
    /// Reads an int-to-list map entry. Field 2 is accepted both unpacked, one varint per header,
    /// and packed, one length-delimited block of varints. Values are appended to the seed's list
    /// when it has one, so that list is changed in place.
    /// </summary>
    private KeyValuePair<int, List<int>> Read(KeyValuePair<int, List<int>> pair, ProtoReader reader)
    {
        int key = pair.Key;
        List<int> values = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                key = reader.ReadInt32();
                break;
            case 2:
                // The list is created only when a field-2 header actually appears. An entry with
                // no values keeps the seed's list, which is null for a default pair.
                if (values == null) values = new List<int>();
                // A String wire type means a packed block. Example: the unpacked form 10 03 10 04
                // and the packed form 12 02 03 04 both give the values [3, 4].
                if (reader.WireType != WireType.String)
                {
                    // The loop keeps consuming matching field-2 headers, so consecutive unpacked
                    // values are read without returning to the switch.
                    int _fieldNumber = reader.FieldNumber;
                    do
                    {
                        values.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(_fieldNumber));
                }
                else
                {
                    SubItemToken subToken = ProtoReader.StartSubItem(reader);
                    // HasSubValue turns false at the end of the packed block, so every varint
                    // inside it is read.
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        values.Add(reader.ReadInt32());
                    ProtoReader.EndSubItem(subToken, reader);
                }
                break;
            default:
                reader.SkipField();
                break;
        }
        // The returned pair carries the same list object that was appended to, not a copy of it.
        return new KeyValuePair<int, List<int>>(key, values);
    }
}
