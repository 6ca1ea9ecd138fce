/*
 * Converts daily bonus descriptors, VIP status and level tiers, and kingdom event boosts and
 * descriptors to and from the protobuf wire format through protobuf-net's ProtoWriter and
 * ProtoReader, with one Write and one Read overload per type. Container writers loop over their
 * list and hand each element to that element's Write inside a length-delimited sub-item. Container
 * readers call the element's Read with a null target, so each element starts as a new object.
 * Every Read creates its target only when the first field arrives, registers it with NoteObject,
 * and still returns a new instance when the message holds no fields. Unrecognised fields are
 * stored on the object while reading and written back after the known fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using MelteLio.StrategyX.Common.Api;
namespace MelteLio.StrategyX.Common.Serializer {
    public sealed partial class UnitySerializer : TypeModel {
        /// <summary>
        /// Emits the three string fields in field-number order, skipping any that are null, then
        /// the unknown fields kept by an earlier Read. For example, Id "ab" with the other two null
        /// produces only field 1: header byte 0x0A (field 1 shifted left three bits, plus wire type
        /// 2), then the length 2, then the two UTF-8 bytes.
        /// </summary>
        private static void Write(DailyBonusDescriptor obj, ProtoWriter dest){
        // Only the exact type is accepted: ThrowUnexpectedSubtype throws for a subclass, so none
        // of it is written. Because GetType is called first, a null argument fails here as well.
        Type type = obj.GetType();
        if (type != typeof(DailyBonusDescriptor)) {
            ThrowUnexpectedSubtype(typeof(DailyBonusDescriptor), type);
        }
        DailyBonusDescriptor instance = (DailyBonusDescriptor)obj;
        if (instance.Id != null)
        {
            string propValue = instance.Id;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(propValue, dest);
        }
        if (instance.LootId != null)
        {
            string propValue = instance.LootId;
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(propValue, dest);
        }
        if (instance.IconId != null)
        {
            string propValue = instance.IconId;
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(propValue, dest);
        }
        // Unknown fields are always written last, so a re-encoded message can list its fields in a
        // different order from the bytes it was decoded from.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Loops over field headers until ReadFieldHeader returns 0 at the end of the enclosing
    /// sub-item or stream. obj may be null or an existing instance, and values are set onto it, so
    /// a later occurrence of the same field number overwrites an earlier one.
    /// </summary>
    private static DailyBonusDescriptor Read(DailyBonusDescriptor obj, ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    // The instance is built on demand, and NoteObject registers it with the reader
                    // as soon as it exists, before any value is assigned.
                    if (obj == null) {
                        DailyBonusDescriptor vInst = new DailyBonusDescriptor();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    DailyBonusDescriptor vFrom = (DailyBonusDescriptor)obj;
                    string tmp = source.ReadString();
                    // A property changes only when a value comes back, so an existing Id is kept
                    // if nothing is read.
                    if (tmp != null) {
                        vFrom.Id = tmp;
                    }
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        DailyBonusDescriptor vInst = new DailyBonusDescriptor();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    DailyBonusDescriptor vFrom = (DailyBonusDescriptor)obj;
                    string tmp = source.ReadString();
                    if (tmp != null) {
                        vFrom.LootId = tmp;
                    }
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        DailyBonusDescriptor vInst = new DailyBonusDescriptor();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    DailyBonusDescriptor vFrom = (DailyBonusDescriptor)obj;
                    string tmp = source.ReadString();
                    if (tmp != null) {
                        vFrom.IconId = tmp;
                    }
                    continue;
                }
            }
            // Any field number other than 1 to 3 ends up here. Its bytes are stored on the object
            // as extension data rather than dropped. The cast requires the type to implement
            // IExtensible.
            if (obj == null) {
                DailyBonusDescriptor vInst = new DailyBonusDescriptor();
                ProtoReader.NoteObject(vInst, source);
                obj = vInst;
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        // A message with no fields still yields a new instance, so this Read never returns null
        // and the list readers never add a null element.
        if (obj == null)
        {
            DailyBonusDescriptor vInst = new DailyBonusDescriptor();
            ProtoReader.NoteObject(vInst, source);
            obj = vInst;
        }
        return obj;
    }

    /// <summary>
    /// Each element becomes its own field-1 record, length-delimited, so three entries give three
    /// consecutive records and a null or empty list gives none. The List property must hold a
    /// List&lt;DailyBonusDescriptor&gt; for the cast to succeed. Elements must be non-null, because
    /// the element Write starts by calling GetType.
    /// </summary>
    private static void Write(DailyBonusDescriptorsList obj, ProtoWriter dest){
        Type type = obj.GetType();
        if (type != typeof(DailyBonusDescriptorsList)) {
            ThrowUnexpectedSubtype(typeof(DailyBonusDescriptorsList), type);
        }
        DailyBonusDescriptorsList instance = (DailyBonusDescriptorsList)obj;
        if (instance.List != null)
        {
            List<DailyBonusDescriptor> tmp = (List<DailyBonusDescriptor>)instance.List;
            {
                foreach (DailyBonusDescriptor item in tmp)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem reserves the length prefix and EndSubItem fills it in once the
                    // element's bytes are known. The token pairs the two calls, so they must stay
                    // in this order around the nested Write.
                    SubItemToken tk = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(tk, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Elements are appended to whatever List already holds, so reading into an instance that has
    /// entries extends the list rather than replacing it.
    /// </summary>
    private static DailyBonusDescriptorsList Read(DailyBonusDescriptorsList obj, ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) {
                        DailyBonusDescriptorsList vInst = new DailyBonusDescriptorsList();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    DailyBonusDescriptorsList vFrom = (DailyBonusDescriptorsList)obj;
                    List<DailyBonusDescriptor> vValue = (List<DailyBonusDescriptor>)vFrom.List;
                    // When the property is null, a new list is built and assigned only after the
                    // loop. Otherwise the existing list is filled in place.
                    bool vByRef = vValue==null;
                    if (vByRef) vValue = new List<DailyBonusDescriptor>();
                    // After each element, TryReadFieldHeader consumes the next header only if it
                    // has the same field number. Consecutive field-1 records are therefore read in
                    // one pass, and any other header is left for the outer loop. If field-1
                    // records are separated by other fields, this case is entered again and the
                    // same list keeps growing.
                    int vField = source.FieldNumber;
                    do {
                        SubItemToken tk = ProtoReader.StartSubItem(source);
                        // A null target makes every element a new object instead of merging it
                        // into an earlier one.
                        DailyBonusDescriptor newVal = Read((DailyBonusDescriptor)null, source);
                        ProtoReader.EndSubItem(tk, source);
                        vValue.Add(newVal);
                    } while (source.TryReadFieldHeader(vField));
                    if (vByRef) {
                        vFrom.List = vValue;
                    }
                    continue;
                }
            }
            if (obj == null) {
                DailyBonusDescriptorsList vInst = new DailyBonusDescriptorsList();
                ProtoReader.NoteObject(vInst, source);
                obj = vInst;
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null)
        {
            DailyBonusDescriptorsList vInst = new DailyBonusDescriptorsList();
            ProtoReader.NoteObject(vInst, source);
            obj = vInst;
        }
        return obj;
    }

    /// <summary>
    /// VipTimer is written as a nested message under field 1 only when it is set, but VipLevel is
    /// always written, even when zero. For example, VipLevel 300 gives header byte 0x10 followed by
    /// the varint bytes 0xAC 0x02, and VipLevel 0 still costs two bytes: 0x10 then 0x00.
    /// </summary>
    private static void Write(VipStatus obj, ProtoWriter dest){
        Type type = obj.GetType();
        if (type != typeof(VipStatus)) {
            ThrowUnexpectedSubtype(typeof(VipStatus), type);
        }
        VipStatus instance = (VipStatus)obj;
        if (instance.VipTimer != null)
        {
            TimerId propValue = instance.VipTimer;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken tk = ProtoWriter.StartSubItem(propValue, dest);
            // Calls the TimerId overload, which fills the sub-item opened on the line above.
            Write(propValue, dest);
            ProtoWriter.EndSubItem(tk, dest);
        }
        {
            uint propValue = instance.VipLevel;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(propValue, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static VipStatus Read(VipStatus obj, ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) {
                        VipStatus vInst = new VipStatus();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    VipStatus vFrom = (VipStatus)obj;
                    // The current VipTimer, possibly null, is handed to the TimerId overload. Its
                    // result replaces the property only when non-null, so a null result leaves an
                    // existing timer in place.
                    var tmpValue = vFrom.VipTimer;
                    SubItemToken tk = ProtoReader.StartSubItem(source);
                    var tmp = Read(tmpValue, source);
                    ProtoReader.EndSubItem(tk, source);
                    TimerId tmpAux = (TimerId)tmp;
                    if (tmpAux != null) {
                        vFrom.VipTimer = tmpAux;
                    }
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        VipStatus vInst = new VipStatus();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    VipStatus vFrom = (VipStatus)obj;
                    // The varint is read as an unsigned 32-bit value, matching the WriteUInt32
                    // used for field 2.
                    uint tmp = source.ReadUInt32();
                    vFrom.VipLevel = (uint)tmp;
                    continue;
                }
            }
            if (obj == null) {
                VipStatus vInst = new VipStatus();
                ProtoReader.NoteObject(vInst, source);
                obj = vInst;
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null)
        {
            VipStatus vInst = new VipStatus();
            ProtoReader.NoteObject(vInst, source);
            obj = vInst;
        }
        return obj;
    }

    /// <summary>
    /// Level and Points are always written, zero included, and each entry in Boosts becomes its own
    /// field-3 sub-message. Level goes through WriteInt32, so a negative level is sign-extended to
    /// a ten-byte varint. For example, Level -1 costs ten bytes after its header, while Level 5
    /// costs one.
    /// </summary>
    private static void Write(VipLevelDescriptor obj, ProtoWriter dest){
        Type type = obj.GetType();
        if (type != typeof(VipLevelDescriptor)) {
            ThrowUnexpectedSubtype(typeof(VipLevelDescriptor), type);
        }
        VipLevelDescriptor instance = (VipLevelDescriptor)obj;
        {
            int propValue = instance.Level;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(propValue, dest);
        }
        {
            ulong propValue = instance.Points;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt64(propValue, dest);
        }
        // A null Boosts writes no field 3. An empty list writes none either, so a reader cannot
        // tell the two apart.
        if (instance.Boosts != null)
        {
            List<SimpleBoostValue> tmp = (List<SimpleBoostValue>)instance.Boosts;
            {
                foreach (SimpleBoostValue item in tmp)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken tk = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(tk, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Fields may arrive in any order. Level and Points take the last value seen, and repeated
    /// field-3 records accumulate in Boosts.
    /// </summary>
    private static VipLevelDescriptor Read(VipLevelDescriptor obj, ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) {
                        VipLevelDescriptor vInst = new VipLevelDescriptor();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    VipLevelDescriptor vFrom = (VipLevelDescriptor)obj;
                    int tmp = source.ReadInt32();
                    vFrom.Level = (int)tmp;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        VipLevelDescriptor vInst = new VipLevelDescriptor();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    VipLevelDescriptor vFrom = (VipLevelDescriptor)obj;
                    ulong tmp = source.ReadUInt64();
                    vFrom.Points = (ulong)tmp;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        VipLevelDescriptor vInst = new VipLevelDescriptor();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    VipLevelDescriptor vFrom = (VipLevelDescriptor)obj;
                    // Boosts already on the object are kept, and the decoded ones are appended
                    // after them.
                    List<SimpleBoostValue> vValue = (List<SimpleBoostValue>)vFrom.Boosts;
                    bool vByRef = vValue==null;
                    if (vByRef) vValue = new List<SimpleBoostValue>();
                    int vField = source.FieldNumber;
                    do {
                        SubItemToken tk = ProtoReader.StartSubItem(source);
                        // Each boost is read into a fresh object through the SimpleBoostValue
                        // overload, inside the sub-item bounds set by StartSubItem.
                        SimpleBoostValue newVal = Read((SimpleBoostValue)null, source);
                        ProtoReader.EndSubItem(tk, source);
                        vValue.Add(newVal);
                    } while (source.TryReadFieldHeader(vField));
                    if (vByRef) {
                        vFrom.Boosts = vValue;
                    }
                    continue;
                }
            }
            if (obj == null) {
                VipLevelDescriptor vInst = new VipLevelDescriptor();
                ProtoReader.NoteObject(vInst, source);
                obj = vInst;
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null)
        {
            VipLevelDescriptor vInst = new VipLevelDescriptor();
            ProtoReader.NoteObject(vInst, source);
            obj = vInst;
        }
        return obj;
    }

    /// <summary>
    /// Uses the same layout as the daily bonus list: one length-delimited field-1 record per
    /// descriptor, in list order, then the unknown fields. Each descriptor's boosts therefore sit
    /// one sub-item deeper. The cast requires Descriptors to hold a List&lt;VipLevelDescriptor&gt;.
    /// </summary>
    private static void Write(VipLevelsDescriptorList obj, ProtoWriter dest){
        Type type = obj.GetType();
        if (type != typeof(VipLevelsDescriptorList)) {
            ThrowUnexpectedSubtype(typeof(VipLevelsDescriptorList), type);
        }
        VipLevelsDescriptorList instance = (VipLevelsDescriptorList)obj;
        if (instance.Descriptors != null)
        {
            List<VipLevelDescriptor> tmp = (List<VipLevelDescriptor>)instance.Descriptors;
            {
                foreach (VipLevelDescriptor item in tmp)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken tk = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(tk, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Each descriptor is read with a null target, so it starts as a newly constructed object
    /// before its Level, Points and Boosts are applied.
    /// </summary>
    private static VipLevelsDescriptorList Read(VipLevelsDescriptorList obj, ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) {
                        VipLevelsDescriptorList vInst = new VipLevelsDescriptorList();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    VipLevelsDescriptorList vFrom = (VipLevelsDescriptorList)obj;
                    // Existing descriptors are kept, and decoded ones are appended after them in
                    // wire order.
                    List<VipLevelDescriptor> vValue = (List<VipLevelDescriptor>)vFrom.Descriptors;
                    bool vByRef = vValue==null;
                    if (vByRef) vValue = new List<VipLevelDescriptor>();
                    int vField = source.FieldNumber;
                    do {
                        SubItemToken tk = ProtoReader.StartSubItem(source);
                        VipLevelDescriptor newVal = Read((VipLevelDescriptor)null, source);
                        ProtoReader.EndSubItem(tk, source);
                        vValue.Add(newVal);
                    } while (source.TryReadFieldHeader(vField));
                    if (vByRef) {
                        vFrom.Descriptors = vValue;
                    }
                    continue;
                }
            }
            if (obj == null) {
                VipLevelsDescriptorList vInst = new VipLevelsDescriptorList();
                ProtoReader.NoteObject(vInst, source);
                obj = vInst;
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null)
        {
            VipLevelsDescriptorList vInst = new VipLevelsDescriptorList();
            ProtoReader.NoteObject(vInst, source);
            obj = vInst;
        }
        return obj;
    }

    /// <summary>
    /// Unlike the VIP writers, this one omits FinishTime when it equals 0. For example, FinishTime
    /// 0 produces no field 2 at all, while FinishTime 1 produces header 0x10 and a single byte
    /// 0x01. Id and BoostValue are skipped when null.
    /// </summary>
    private static void Write(KimgdomEventBoost obj, ProtoWriter dest){
        Type type = obj.GetType();
        if (type != typeof(KimgdomEventBoost)) {
            ThrowUnexpectedSubtype(typeof(KimgdomEventBoost), type);
        }
        KimgdomEventBoost instance = (KimgdomEventBoost)obj;
        if (instance.Id != null)
        {
            string propValue = instance.Id;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(propValue, dest);
        }
        {
            long propValue = instance.FinishTime;
            // When field 2 is missing, the reader leaves FinishTime at whatever the instance
            // already held, so a zero time is never sent.
            if (propValue != default(long))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(propValue, dest);
            }
        }
        if (instance.BoostValue != null)
        {
            SimpleBoostValue propValue = instance.BoostValue;
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken tk = ProtoWriter.StartSubItem(propValue, dest);
            Write(propValue, dest);
            ProtoWriter.EndSubItem(tk, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static KimgdomEventBoost Read(KimgdomEventBoost obj, ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) {
                        KimgdomEventBoost vInst = new KimgdomEventBoost();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    KimgdomEventBoost vFrom = (KimgdomEventBoost)obj;
                    string tmp = source.ReadString();
                    if (tmp != null) {
                        vFrom.Id = tmp;
                    }
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        KimgdomEventBoost vInst = new KimgdomEventBoost();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    KimgdomEventBoost vFrom = (KimgdomEventBoost)obj;
                    // ReadInt64 takes the same signed varint form that WriteInt64 produces, so
                    // negative finish times also round-trip.
                    long tmp = source.ReadInt64();
                    vFrom.FinishTime = (long)tmp;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        KimgdomEventBoost vInst = new KimgdomEventBoost();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    KimgdomEventBoost vFrom = (KimgdomEventBoost)obj;
                    // BoostValue, if already set, is passed to the SimpleBoostValue overload. A
                    // null result leaves the property unchanged, as with VipTimer.
                    var tmpValue = vFrom.BoostValue;
                    SubItemToken tk = ProtoReader.StartSubItem(source);
                    var tmp = Read(tmpValue, source);
                    ProtoReader.EndSubItem(tk, source);
                    SimpleBoostValue tmpAux = (SimpleBoostValue)tmp;
                    if (tmpAux != null) {
                        vFrom.BoostValue = tmpAux;
                    }
                    continue;
                }
            }
            if (obj == null) {
                KimgdomEventBoost vInst = new KimgdomEventBoost();
                ProtoReader.NoteObject(vInst, source);
                obj = vInst;
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null)
        {
            KimgdomEventBoost vInst = new KimgdomEventBoost();
            ProtoReader.NoteObject(vInst, source);
            obj = vInst;
        }
        return obj;
    }

    /// <summary>
    /// Writes each event in list order as a field-1 sub-message. An event whose FinishTime is 0
    /// shrinks to its Id, its boost and any unknown fields. The cast requires Events to hold a
    /// List&lt;KimgdomEventBoost&gt;.
    /// </summary>
    private static void Write(KimgdomEventBoostList obj, ProtoWriter dest){
        Type type = obj.GetType();
        if (type != typeof(KimgdomEventBoostList)) {
            ThrowUnexpectedSubtype(typeof(KimgdomEventBoostList), type);
        }
        KimgdomEventBoostList instance = (KimgdomEventBoostList)obj;
        if (instance.Events != null)
        {
            List<KimgdomEventBoost> tmp = (List<KimgdomEventBoost>)instance.Events;
            {
                foreach (KimgdomEventBoost item in tmp)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken tk = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(tk, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Collects events in wire order. Non-adjacent field-1 runs are appended to the same Events
    /// list, and any other field number is kept as extension data on the list object.
    /// </summary>
    private static KimgdomEventBoostList Read(KimgdomEventBoostList obj, ProtoReader source){
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1: {
                    if (obj == null) {
                        KimgdomEventBoostList vInst = new KimgdomEventBoostList();
                        ProtoReader.NoteObject(vInst, source);
                        obj = vInst;
                    }
                    KimgdomEventBoostList vFrom = (KimgdomEventBoostList)obj;
                    List<KimgdomEventBoost> vValue = (List<KimgdomEventBoost>)vFrom.Events;
                    bool vByRef = vValue==null;
                    if (vByRef) vValue = new List<KimgdomEventBoost>();
                    int vField = source.FieldNumber;
                    do {
                        SubItemToken tk = ProtoReader.StartSubItem(source);
                        // A null target gives every event its own new instance, so FinishTime and
                        // BoostValue never leak from one event to the next.
                        KimgdomEventBoost newVal = Read((KimgdomEventBoost)null, source);
                        ProtoReader.EndSubItem(tk, source);
                        vValue.Add(newVal);
                    } while (source.TryReadFieldHeader(vField));
                    if (vByRef) {
                        vFrom.Events = vValue;
                    }
                    continue;
                }
            }
            if (obj == null) {
                KimgdomEventBoostList vInst = new KimgdomEventBoostList();
                ProtoReader.NoteObject(vInst, source);
                obj = vInst;
            }
            source.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null)
        {
            KimgdomEventBoostList vInst = new KimgdomEventBoostList();
            ProtoReader.NoteObject(vInst, source);
            obj = vInst;
        }
        return obj;
    }

    /// <summary>
    /// Id and Boost are optional and skipped when null, while DurationInHours and StartWeekDay are
    /// always written as unsigned varints, zero included. For example, DurationInHours 48 and
    /// StartWeekDay 3 add header 0x18 then byte 0x30, and header 0x20 then byte 0x03.
    /// </summary>
    private static void Write(KingdomEventDescriptor obj, ProtoWriter dest){
        Type type = obj.GetType();
        if (type != typeof(KingdomEventDescriptor)) {
            ThrowUnexpectedSubtype(typeof(KingdomEventDescriptor), type);
        }
        KingdomEventDescriptor instance = (KingdomEventDescriptor)obj;
        if (instance.Id != null)
        {
            string propValue = instance.Id;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(propValue, dest);
        }
        if (instance.Boost != null)
        {
            SimpleBoostValue propValue = instance.Boost;
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken tk = ProtoWriter.StartSubItem(propValue, dest);
            // Boost is written through the SimpleBoostValue overload as a nested message under
            // field 2, inside the reserved length prefix.
            Write(propValue, dest);
            ProtoWriter.EndSubItem(tk, dest);
        }
        {
            uint propValue = instance.DurationInHours;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(propValue, dest);
        }
        {
            uint propValue = instance.StartWeekDay;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(propValue, dest);
        }
        // Unknown fields follow StartWeekDay, the last known field, so they are re-emitted in the
        // order they were captured.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    }
}
