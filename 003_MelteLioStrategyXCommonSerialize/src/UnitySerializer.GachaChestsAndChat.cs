/*
 * Converts the chest, gacha and chat message types to and from the protobuf wire format, with one
 * Write and one Read method per type built on protobuf-net's ProtoWriter and ProtoReader. Nested
 * types are handled by calling the matching overload inside a StartSubItem/EndSubItem pair, so
 * AvailableChestItemsPerSlotList leads to AvailableChestItemsPerSlot, then to ChestSlotItems, then
 * to ChestAvailableItem. Every Read creates its object only when the first field arrives and
 * registers it with NoteObject. For an empty message it returns an empty instance, so it never
 * returns null. Unknown field numbers are kept as extension data on read and appended again by
 * every Write, so they survive a round trip.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : TypeModel
    {
		/// <summary>
		/// Reads fields until ReadFieldHeader returns 0 at the end of the message or sub-item. a is
		/// null when called for a fresh list element; a non-null a has the read fields set on it in
		/// place.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.ChestAvailableItem Read(MelteLio.StrategyX.Common.Api.ChestAvailableItem a, ProtoReader b) {
    	int c;
    	while ((c = b.ReadFieldHeader()) > 0) {
        	switch (c) {
            	case 1:
                	// The object is created only when the first field arrives, and NoteObject is
                	// called at once, before any further reads, so the reader can track it. The
                	// same guard repeats in every case.
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.ChestAvailableItem();
                    	ProtoReader.NoteObject(a, b);
                	}
                	// A null string leaves ItemId unchanged rather than clearing it.
                	string p0 = b.ReadString();
                	if (p0 != null) a.ItemId = p0;
                	break;
            	case 2:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.ChestAvailableItem();
                    	ProtoReader.NoteObject(a, b);
                	}
                	// TotalCount is read as an unsigned 64-bit varint, so no sign handling
                	// applies.
                	ulong p1 = b.ReadUInt64();
                	a.TotalCount = p1;
                	break;
            	// Unknown field numbers are not skipped. AppendExtensionData stores them on the
            	// object, so a later Write can emit them again.
            	default:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.ChestAvailableItem();
                    	ProtoReader.NoteObject(a, b);
                	}
                	b.AppendExtensionData(a);
                	break;
        	}
    	}
    	// An empty message has no fields, so this still yields a new, empty ChestAvailableItem
    	// rather than null.
    	if (a == null) {
        	a = new MelteLio.StrategyX.Common.Api.ChestAvailableItem();
        	ProtoReader.NoteObject(a, b);
    	}
    	return a;
		}
		/// <summary>
		/// Writes SlotId as field 1, then writes each AvailableItems entry as its own
		/// length-prefixed field 2.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.ChestSlotItems a, ProtoWriter b) {
    	// Only the exact type is accepted. A subclass instance throws instead of being written as
    	// the base type and losing its extra members.
    	if (a.GetType() != typeof(MelteLio.StrategyX.Common.Api.ChestSlotItems)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ChestSlotItems), a.GetType());
    	int c;
    	// SlotId is written even when it is 0. A negative value takes ten bytes as a plain varint.
    	c = a.SlotId;
    	ProtoWriter.WriteFieldHeader(1, WireType.Varint, b);
    	ProtoWriter.WriteInt32(c, b);
    	List<MelteLio.StrategyX.Common.Api.ChestAvailableItem> d;
    	d = a.AvailableItems;
    	// A null list writes nothing for field 2, and so does an empty list, so both read back the
    	// same way.
    	if (d != null) {
        	List<MelteLio.StrategyX.Common.Api.ChestAvailableItem> e;
        	e = d;
        	foreach (MelteLio.StrategyX.Common.Api.ChestAvailableItem f in e) {
            	// Each element gets its own header and a length prefix, which StartSubItem and
            	// EndSubItem fill in around the nested Write. The list is not packed.
            	ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            	SubItemToken g = ProtoWriter.StartSubItem(f, b);
            	Write(f, b);
            	ProtoWriter.EndSubItem(g, b);
        	}
    	}
    	// Unknown fields kept by Read are written after the known ones.
    	ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Mirrors the Write above: field 1 sets SlotId, and each field 2 adds one
		/// ChestAvailableItem to AvailableItems.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.ChestSlotItems Read(MelteLio.StrategyX.Common.Api.ChestSlotItems a, ProtoReader b) {
    	int c;
    	while ((c = b.ReadFieldHeader()) > 0) {
        	switch (c) {
            	case 1:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.ChestSlotItems();
                    	ProtoReader.NoteObject(a, b);
                	}
                	int p0 = b.ReadInt32();
                	a.SlotId = p0;
                	break;
            	case 2:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.ChestSlotItems();
                    	ProtoReader.NoteObject(a, b);
                	}
                	// list starts as the existing AvailableItems if there is one, so elements read
                	// here are appended to it. newItems remembers what the property held before.
                	List<MelteLio.StrategyX.Common.Api.ChestAvailableItem> list = a.AvailableItems, newItems = list;
                	if (list == null) list = new List<MelteLio.StrategyX.Common.Api.ChestAvailableItem>();
                	// Holds the current field number so the loop takes the next element only when
                	// it carries the same number.
                	int num2 = b.FieldNumber;
                	// Reads a run of consecutive field 2 elements. TryReadFieldHeader consumes the
                	// next header only when it is field 2 again; any other header is left for the
                	// outer while. A later, non-adjacent field 2 enters this case again and
                	// appends to the same list.
                	do {
                    	List<MelteLio.StrategyX.Common.Api.ChestAvailableItem> items = list;
                    	SubItemToken token = ProtoReader.StartSubItem(b);
                    	// Passing null makes the nested Read create a fresh element for each
                    	// entry.
                    	MelteLio.StrategyX.Common.Api.ChestAvailableItem item = Read((MelteLio.StrategyX.Common.Api.ChestAvailableItem)null, b);
                    	ProtoReader.EndSubItem(token, b);
                    	items.Add(item);
                	} while (b.TryReadFieldHeader(num2));
                	// Assigns the list back only when it was newly created. Example: if
                	// AvailableItems is null, then newItems is null and list is new. They differ,
                	// so newItems becomes list and is assigned. If AvailableItems already held a
                	// list, both references match, so newItems becomes null and the property is
                	// left alone, since the items were added in place.
                	newItems = ((object)newItems == (object)list) ? null : list;
                	if (newItems != null) a.AvailableItems = newItems;
                	break;
            	default:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.ChestSlotItems();
                    	ProtoReader.NoteObject(a, b);
                	}
                	b.AppendExtensionData(a);
                	break;
        	}
    	}
    	if (a == null) {
        	a = new MelteLio.StrategyX.Common.Api.ChestSlotItems();
        	ProtoReader.NoteObject(a, b);
    	}
    	return a;
		}
		/// <summary>
		/// Writes ChestRarity as field 1 and each ChestSlotItems entry in Items as a nested field
		/// 2, using the ChestSlotItems Write above.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot a, ProtoWriter b) {
    	if (a.GetType() != typeof(MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot), a.GetType());
    	int c;
    	// ChestRarity is always written, including 0.
    	c = a.ChestRarity;
    	ProtoWriter.WriteFieldHeader(1, WireType.Varint, b);
    	ProtoWriter.WriteInt32(c, b);
    	List<MelteLio.StrategyX.Common.Api.ChestSlotItems> d;
    	d = a.Items;
    	if (d != null) {
        	List<MelteLio.StrategyX.Common.Api.ChestSlotItems> e;
        	e = d;
        	foreach (MelteLio.StrategyX.Common.Api.ChestSlotItems f in e) {
            	ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            	SubItemToken g = ProtoWriter.StartSubItem(f, b);
            	Write(f, b);
            	ProtoWriter.EndSubItem(g, b);
        	}
    	}
    	ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Field 1 sets ChestRarity. Runs of field 2 add ChestSlotItems to Items, following the
		/// same append-or-create rule as AvailableItems.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot Read(MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot a, ProtoReader b) {
    	int c;
    	while ((c = b.ReadFieldHeader()) > 0) {
        	switch (c) {
            	case 1:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot();
                    	ProtoReader.NoteObject(a, b);
                	}
                	int p0 = b.ReadInt32();
                	a.ChestRarity = p0;
                	break;
            	case 2:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot();
                    	ProtoReader.NoteObject(a, b);
                	}
                	List<MelteLio.StrategyX.Common.Api.ChestSlotItems> list = a.Items, newItems = list;
                	if (list == null) list = new List<MelteLio.StrategyX.Common.Api.ChestSlotItems>();
                	int num2 = b.FieldNumber;
                	do {
                    	List<MelteLio.StrategyX.Common.Api.ChestSlotItems> items = list;
                    	SubItemToken token = ProtoReader.StartSubItem(b);
                    	// Each element starts from null, so it is a new ChestSlotItems with its
                    	// own AvailableItems list.
                    	MelteLio.StrategyX.Common.Api.ChestSlotItems item = Read((MelteLio.StrategyX.Common.Api.ChestSlotItems)null, b);
                    	ProtoReader.EndSubItem(token, b);
                    	items.Add(item);
                	} while (b.TryReadFieldHeader(num2));
                	// Items is assigned only when it had to be created here.
                	newItems = ((object)newItems == (object)list) ? null : list;
                	if (newItems != null) a.Items = newItems;
                	break;
            	default:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot();
                    	ProtoReader.NoteObject(a, b);
                	}
                	b.AppendExtensionData(a);
                	break;
        	}
    	}
    	if (a == null) {
        	a = new MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot();
        	ProtoReader.NoteObject(a, b);
    	}
    	return a;
		}
		/// <summary>
		/// The top-level list has only field 1, with one nested AvailableChestItemsPerSlot per
		/// element. A null List writes just the extension data.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlotList a, ProtoWriter b) {
    	if (a.GetType() != typeof(MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlotList)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlotList), a.GetType());
    	List<MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot> c;
    	c = a.List;
    	if (c != null) {
        	List<MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot> d;
        	d = c;
        	foreach (MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot e in d) {
            	ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            	SubItemToken f = ProtoWriter.StartSubItem(e, b);
            	Write(e, b);
            	ProtoWriter.EndSubItem(f, b);
        	}
    	}
    	ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Collects field 1 entries into List, appending to an existing list or creating one when
		/// it is null.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlotList Read(MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlotList a, ProtoReader b) {
    	int c;
    	while ((c = b.ReadFieldHeader()) > 0) {
        	switch (c) {
            	case 1:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlotList();
                    	ProtoReader.NoteObject(a, b);
                	}
                	List<MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot> list = a.List, newItems = list;
                	if (list == null) list = new List<MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot>();
                	int num2 = b.FieldNumber;
                	do {
                    	List<MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot> items = list;
                    	SubItemToken token = ProtoReader.StartSubItem(b);
                    	MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot item = Read((MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlot)null, b);
                    	ProtoReader.EndSubItem(token, b);
                    	items.Add(item);
                	} while (b.TryReadFieldHeader(num2));
                	// List is assigned only when this case created it.
                	newItems = ((object)newItems == (object)list) ? null : list;
                	if (newItems != null) a.List = newItems;
                	break;
            	default:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlotList();
                    	ProtoReader.NoteObject(a, b);
                	}
                	b.AppendExtensionData(a);
                	break;
        	}
    	}
    	if (a == null) {
        	a = new MelteLio.StrategyX.Common.Api.AvailableChestItemsPerSlotList();
        	ProtoReader.NoteObject(a, b);
    	}
    	return a;
		}
		/// <summary>
		/// Both values are written every time, even when zero, unlike BeforeTicks in
		/// KingdomChatRequest.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.GachaChestDataUpdatedNotification a, ProtoWriter b) {
    	if (a.GetType() != typeof(MelteLio.StrategyX.Common.Api.GachaChestDataUpdatedNotification)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.GachaChestDataUpdatedNotification), a.GetType());
    	long c;
    	// Written as a plain varint, not zigzag, so a negative tick count costs ten bytes.
    	c = a.LastFreeChestActivationTicks;
    	ProtoWriter.WriteFieldHeader(1, WireType.Varint, b);
    	ProtoWriter.WriteInt64(c, b);
    	int d;
    	d = a.CurrentSpinNumber;
    	ProtoWriter.WriteFieldHeader(2, WireType.Varint, b);
    	ProtoWriter.WriteInt32(d, b);
    	ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Field 1 sets LastFreeChestActivationTicks and field 2 sets CurrentSpinNumber. A field
		/// that is absent leaves its property as it was.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.GachaChestDataUpdatedNotification Read(MelteLio.StrategyX.Common.Api.GachaChestDataUpdatedNotification a, ProtoReader b) {
    	int c;
    	while ((c = b.ReadFieldHeader()) > 0) {
        	switch (c) {
            	case 1:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.GachaChestDataUpdatedNotification();
                    	ProtoReader.NoteObject(a, b);
                	}
                	long p0 = b.ReadInt64();
                	a.LastFreeChestActivationTicks = p0;
                	break;
            	case 2:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.GachaChestDataUpdatedNotification();
                    	ProtoReader.NoteObject(a, b);
                	}
                	int p1 = b.ReadInt32();
                	a.CurrentSpinNumber = p1;
                	break;
            	default:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.GachaChestDataUpdatedNotification();
                    	ProtoReader.NoteObject(a, b);
                	}
                	b.AppendExtensionData(a);
                	break;
        	}
    	}
    	if (a == null) {
        	a = new MelteLio.StrategyX.Common.Api.GachaChestDataUpdatedNotification();
        	ProtoReader.NoteObject(a, b);
    	}
    	return a;
		}
		/// <summary>
		/// Writes AcquiredRarity, AcquiredLoot and AcquiredAtSpin as fields 1 to 3, in that order.
		/// Only the LootBag is optional.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState a, ProtoWriter b) {
    	if (a.GetType() != typeof(MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState), a.GetType());
    	int c;
    	c = a.AcquiredRarity;
    	ProtoWriter.WriteFieldHeader(1, WireType.Varint, b);
    	ProtoWriter.WriteInt32(c, b);
    	MelteLio.StrategyX.Common.Api.LootBag d;
    	d = a.AcquiredLoot;
    	// A null AcquiredLoot omits field 2 entirely.
    	if (d != null) {
        	ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        	SubItemToken e = ProtoWriter.StartSubItem(d, b);
        	Write(d, b);
        	ProtoWriter.EndSubItem(e, b);
    	}
    	// AcquiredAtSpin is written even when AcquiredLoot is null.
    	int f;
    	f = a.AcquiredAtSpin;
    	ProtoWriter.WriteFieldHeader(3, WireType.Varint, b);
    	ProtoWriter.WriteInt32(f, b);
    	ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Field 2 is a nested LootBag; fields 1 and 3 are varint integers.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState Read(MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState a, ProtoReader b) {
    	int c;
    	while ((c = b.ReadFieldHeader()) > 0) {
        	switch (c) {
            	case 1:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState();
                    	ProtoReader.NoteObject(a, b);
                	}
                	int p0 = b.ReadInt32();
                	a.AcquiredRarity = p0;
                	break;
            	case 2:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState();
                    	ProtoReader.NoteObject(a, b);
                	}
                	// The current AcquiredLoot is handed to the LootBag Read, so reading starts
                	// from that instance rather than from null.
                	MelteLio.StrategyX.Common.Api.LootBag val1 = a.AcquiredLoot;
                	SubItemToken token1 = ProtoReader.StartSubItem(b);
                	MelteLio.StrategyX.Common.Api.LootBag x1 = MelteLio.StrategyX.Common.Serializer.UnitySerializer.Read(val1, b);
                	ProtoReader.EndSubItem(token1, b);
                	MelteLio.StrategyX.Common.Api.LootBag x2 = x1;
                	// Only a non-null result replaces AcquiredLoot.
                	if (x2 != null) a.AcquiredLoot = x2;
                	break;
            	case 3:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState();
                    	ProtoReader.NoteObject(a, b);
                	}
                	int p1 = b.ReadInt32();
                	a.AcquiredAtSpin = p1;
                	break;
            	default:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState();
                    	ProtoReader.NoteObject(a, b);
                	}
                	b.AppendExtensionData(a);
                	break;
        	}
    	}
    	if (a == null) {
        	a = new MelteLio.StrategyX.Common.Api.GachaChestAvailableLootState();
        	ProtoReader.NoteObject(a, b);
    	}
    	return a;
		}
		/// <summary>
		/// Text and Language are each written only when non-null. An empty string is still written,
		/// unlike Language in ChatMessageEntry.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.ChatMessageRequest a, ProtoWriter b) {
    	if (a.GetType() != typeof(MelteLio.StrategyX.Common.Api.ChatMessageRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ChatMessageRequest), a.GetType());
    	string c;
    	c = a.Text;
    	if (c != null) {
        	ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        	ProtoWriter.WriteString(c, b);
    	}
    	string d;
    	d = a.Language;
    	if (d != null) {
        	ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        	ProtoWriter.WriteString(d, b);
    	}
    	ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Reads Text from field 1 and Language from field 2. A null string read leaves the
		/// property unchanged.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.ChatMessageRequest Read(MelteLio.StrategyX.Common.Api.ChatMessageRequest a, ProtoReader b) {
    	int c;
    	while ((c = b.ReadFieldHeader()) > 0) {
        	switch (c) {
            	case 1:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.ChatMessageRequest();
                    	ProtoReader.NoteObject(a, b);
                	}
                	string p0 = b.ReadString();
                	if (p0 != null) a.Text = p0;
                	break;
            	case 2:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.ChatMessageRequest();
                    	ProtoReader.NoteObject(a, b);
                	}
                	string p1 = b.ReadString();
                	if (p1 != null) a.Language = p1;
                	break;
            	default:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.ChatMessageRequest();
                    	ProtoReader.NoteObject(a, b);
                	}
                	b.AppendExtensionData(a);
                	break;
        	}
    	}
    	if (a == null) {
        	a = new MelteLio.StrategyX.Common.Api.ChatMessageRequest();
        	ProtoReader.NoteObject(a, b);
    	}
    	return a;
		}
		/// <summary>
		/// Language is field 1 and BeforeTicks is field 2. Only BeforeTicks has a zero check.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.KingdomChatRequest a, ProtoWriter b) {
    	if (a.GetType() != typeof(MelteLio.StrategyX.Common.Api.KingdomChatRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.KingdomChatRequest), a.GetType());
    	string c;
    	c = a.Language;
    	if (c != null) {
        	ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        	ProtoWriter.WriteString(c, b);
    	}
    	long d;
    	d = a.BeforeTicks;
    	// A BeforeTicks of 0 is not written at all, so zero and an absent field look the same on
    	// the wire.
    	if (d != 0L) {
        	ProtoWriter.WriteFieldHeader(2, WireType.Varint, b);
        	ProtoWriter.WriteInt64(d, b);
    	}
    	ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Field 2 may be missing, because Write omits a zero BeforeTicks. In that case the
		/// property keeps the value the object already had.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.KingdomChatRequest Read(MelteLio.StrategyX.Common.Api.KingdomChatRequest a, ProtoReader b) {
    	int c;
    	while ((c = b.ReadFieldHeader()) > 0) {
        	switch (c) {
            	case 1:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.KingdomChatRequest();
                    	ProtoReader.NoteObject(a, b);
                	}
                	string p0 = b.ReadString();
                	if (p0 != null) a.Language = p0;
                	break;
            	case 2:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.KingdomChatRequest();
                    	ProtoReader.NoteObject(a, b);
                	}
                	long p1 = b.ReadInt64();
                	a.BeforeTicks = p1;
                	break;
            	default:
                	if (a == null) {
                    	a = new MelteLio.StrategyX.Common.Api.KingdomChatRequest();
                    	ProtoReader.NoteObject(a, b);
                	}
                	b.AppendExtensionData(a);
                	break;
        	}
    	}
    	if (a == null) {
        	a = new MelteLio.StrategyX.Common.Api.KingdomChatRequest();
        	ProtoReader.NoteObject(a, b);
    	}
    	return a;
		}
		/// <summary>
		/// Writes a chat entry as fields 1 to 7: time, text, nested UserId, user name, VipLevel,
		/// member rank and language, each with its own rule for when it is skipped.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.ChatMessageEntry a, ProtoWriter b) {
    	if (a.GetType() != typeof(MelteLio.StrategyX.Common.Api.ChatMessageEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ChatMessageEntry), a.GetType());
    	long c;
    	// TimeUtcTicks is always written, even when it is zero.
    	c = a.TimeUtcTicks;
    	ProtoWriter.WriteFieldHeader(1, WireType.Varint, b);
    	ProtoWriter.WriteInt64(c, b);
    	string d;
    	d = a.Text;
    	if (d != null) {
        	ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        	ProtoWriter.WriteString(d, b);
    	}
    	MelteLio.StrategyX.Common.Api.UserId e;
    	e = a.UserId;
    	// A null UserId omits field 3. Otherwise it is nested with its own length prefix.
    	if (e != null) {
        	ProtoWriter.WriteFieldHeader(3, WireType.String, b);
        	SubItemToken f = ProtoWriter.StartSubItem(e, b);
        	Write(e, b);
        	ProtoWriter.EndSubItem(f, b);
    	}
    	string g;
    	g = a.UserName;
    	if (g != null) {
        	ProtoWriter.WriteFieldHeader(4, WireType.String, b);
        	ProtoWriter.WriteString(g, b);
    	}
    	// VipLevel is always written as an unsigned varint, so it never takes the ten-byte form
    	// that negative signed values need.
    	uint h;
    	h = a.VipLevel;
    	ProtoWriter.WriteFieldHeader(5, WireType.Varint, b);
    	ProtoWriter.WriteUInt32(h, b);
    	MelteLio.StrategyX.Common.Api.AllianceMemberRank i;
    	i = a.MemberRank;
    	// KING is never written, so field 6 appears only for the other ranks.
    	if (i != MelteLio.StrategyX.Common.Api.AllianceMemberRank.KING) {
        	ProtoWriter.WriteFieldHeader(6, WireType.Varint, b);
        	// Each listed rank is written as its integer value.
        	switch (i) {
            	case MelteLio.StrategyX.Common.Api.AllianceMemberRank.KING:
                	ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.AllianceMemberRank.KING, b);
                	break;
            	case MelteLio.StrategyX.Common.Api.AllianceMemberRank.ADMIRAL:
                	ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.AllianceMemberRank.ADMIRAL, b);
                	break;
            	case MelteLio.StrategyX.Common.Api.AllianceMemberRank.GENERAL:
                	ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.AllianceMemberRank.GENERAL, b);
                	break;
            	case MelteLio.StrategyX.Common.Api.AllianceMemberRank.COLONEL:
                	ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.AllianceMemberRank.COLONEL, b);
                	break;
            	case MelteLio.StrategyX.Common.Api.AllianceMemberRank.VICE_COLONEL:
                	ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.AllianceMemberRank.VICE_COLONEL, b);
                	break;
            	case MelteLio.StrategyX.Common.Api.AllianceMemberRank.CAPTAIN:
                	ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.AllianceMemberRank.CAPTAIN, b);
                	break;
            	case MelteLio.StrategyX.Common.Api.AllianceMemberRank.WARRIOR:
                	ProtoWriter.WriteInt32((int)MelteLio.StrategyX.Common.Api.AllianceMemberRank.WARRIOR, b);
                	break;
            	default:
                	// Any value outside the listed ranks, such as an arbitrary int cast to
                	// AllianceMemberRank, throws instead of being written.
                	ProtoWriter.ThrowEnumException(b, (object)i);
                	break;
        	}
    	}
    	string j;
    	j = a.Language;
    	// Language is skipped when it is null or empty, so field 7 appears only for a non-empty
    	// language.
    	if (j != null && j != "") {
        	ProtoWriter.WriteFieldHeader(7, WireType.String, b);
        	ProtoWriter.WriteString(j, b);
    	}
    	// Extension data is appended last, after field 7.
    	ProtoWriter.AppendExtensionData(a, b);
		}
    }
}
