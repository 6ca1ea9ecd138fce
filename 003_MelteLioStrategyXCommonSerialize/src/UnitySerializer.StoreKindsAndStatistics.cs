/*
 * Maps shop and statistics values to and from protobuf-net's binary format through static Write
 * and Read pairs on one TypeModel subclass. Enum writers emit field 1 as a varint from a fixed
 * member-to-number table, and enum readers turn that number back into a member; any value outside
 * the table throws. Message writers reject subclasses, write every field in ascending field-number
 * order and then re-emit any unknown fields the object kept. Message readers loop over field
 * headers, create the target object only once it is needed, and store unrecognised fields on it.
 * The only state shared between calls is the ProtoWriter or ProtoReader that is passed in.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Serializer
{
	public sealed partial class UnitySerializer : TypeModel
	{
		/// <summary>
		/// Always writes its own field-1 varint header before the number, so the bundle type
		/// travels as a one-field wrapper rather than a bare varint. For example, BundleGems
		/// becomes header byte 0x08 followed by 0x02.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.BankBundleType2 value, ProtoWriter writer)
		{
		  // Each member maps to a fixed wire number from 0 to 6. Any enum value outside this
		  // chain, such as an undefined integer cast to the enum, reaches ThrowEnumException, so
		  // nothing is written for the value after its header.
		  ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if(value == MelteLio.StrategyX.Common.Api.BankBundleType2.BundleNone) ProtoWriter.WriteInt32((int)0, writer); else if(value == MelteLio.StrategyX.Common.Api.BankBundleType2.BundleOres) ProtoWriter.WriteInt32((int)1, writer); else if(value == MelteLio.StrategyX.Common.Api.BankBundleType2.BundleGems) ProtoWriter.WriteInt32((int)2, writer); else if(value == MelteLio.StrategyX.Common.Api.BankBundleType2.BundleFlasks) ProtoWriter.WriteInt32((int)3, writer); else if(value == MelteLio.StrategyX.Common.Api.BankBundleType2.BundlePotions) ProtoWriter.WriteInt32((int)4, writer); else if(value == MelteLio.StrategyX.Common.Api.BankBundleType2.BundleGold) ProtoWriter.WriteInt32((int)5, writer); else if(value == MelteLio.StrategyX.Common.Api.BankBundleType2.BundleDungeonKeys) ProtoWriter.WriteInt32((int)6, writer); else ProtoWriter.ThrowEnumException(writer, value);}

		/// <summary>
		/// Reads only the varint, so the caller must already have consumed the field header. The
		/// incoming value is not consulted, and the result depends only on the number read.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.BankBundleType2 Read(MelteLio.StrategyX.Common.Api.BankBundleType2 value, ProtoReader reader)
		{
			 // The result starts as the enum default and is replaced only by a matching branch. A
			 // number outside 0 to 6, such as 7 or -1, throws instead of returning that default.
			 MelteLio.StrategyX.Common.Api.BankBundleType2 result = default(MelteLio.StrategyX.Common.Api.BankBundleType2); int num = reader.ReadInt32(); if(num == 0) result = MelteLio.StrategyX.Common.Api.BankBundleType2.BundleNone; else if(num == 1) result = MelteLio.StrategyX.Common.Api.BankBundleType2.BundleOres; else if(num == 2) result = MelteLio.StrategyX.Common.Api.BankBundleType2.BundleGems; else if(num == 3) result = MelteLio.StrategyX.Common.Api.BankBundleType2.BundleFlasks; else if(num == 4) result = MelteLio.StrategyX.Common.Api.BankBundleType2.BundlePotions; else if(num == 5) result = MelteLio.StrategyX.Common.Api.BankBundleType2.BundleGold; else if(num == 6) result = MelteLio.StrategyX.Common.Api.BankBundleType2.BundleDungeonKeys; else reader.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.BankBundleType2), num); 
			 return result;
		}

		/// <summary>
		/// Same wrapper layout as the bundle writer: field-1 header, then the tier's number as a
		/// varint.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.PriceTier value, ProtoWriter writer)
		{
		  // The numbering skips 6, because no tier member is mapped to it. The numbers written are
		  // 1 to 5 and 7 to 12, and zero is never produced.
		  ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier1) ProtoWriter.WriteInt32((int)1, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier2) ProtoWriter.WriteInt32((int)2, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier3) ProtoWriter.WriteInt32((int)3, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier4) ProtoWriter.WriteInt32((int)4, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier5) ProtoWriter.WriteInt32((int)5, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier7) ProtoWriter.WriteInt32((int)7, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier8) ProtoWriter.WriteInt32((int)8, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier9) ProtoWriter.WriteInt32((int)9, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier10) ProtoWriter.WriteInt32((int)10, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier11) ProtoWriter.WriteInt32((int)11, writer); else if(value == MelteLio.StrategyX.Common.Api.PriceTier.PriceTier12) ProtoWriter.WriteInt32((int)12, writer); else ProtoWriter.ThrowEnumException(writer, value);}

		/// <summary>
		/// Reads only the varint after a header the caller has already consumed.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.PriceTier Read(MelteLio.StrategyX.Common.Api.PriceTier value, ProtoReader reader)
		{
			 // Both 0 and 6 fall through to ThrowEnumException. For example, a stream carrying 6
			 // fails here even though 5 and 7 decode.
			 MelteLio.StrategyX.Common.Api.PriceTier result = default(MelteLio.StrategyX.Common.Api.PriceTier); int num = reader.ReadInt32(); if(num == 1) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier1; else if(num == 2) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier2; else if(num == 3) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier3; else if(num == 4) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier4; else if(num == 5) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier5; else if(num == 7) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier7; else if(num == 8) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier8; else if(num == 9) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier9; else if(num == 10) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier10; else if(num == 11) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier11; else if(num == 12) result = MelteLio.StrategyX.Common.Api.PriceTier.PriceTier12; else reader.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.PriceTier), num); 
			 return result;
		}

		/// <summary>
		/// Writes field-1 header plus a store number from 0 to 8. StoreNone is sent explicitly as 0
		/// rather than being left out.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.StoreKind value, ProtoWriter writer)
		{
		  // The wire numbers follow the member order in this chain, so reordering or renumbering
		  // the branches changes the bytes that other readers receive for the same store.
		  ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if(value == MelteLio.StrategyX.Common.Api.StoreKind.StoreNone) ProtoWriter.WriteInt32((int)0, writer); else if(value == MelteLio.StrategyX.Common.Api.StoreKind.StoreGoogleString) ProtoWriter.WriteInt32((int)1, writer); else if(value == MelteLio.StrategyX.Common.Api.StoreKind.StoreITunesString) ProtoWriter.WriteInt32((int)2, writer); else if(value == MelteLio.StrategyX.Common.Api.StoreKind.StoreKongregateString) ProtoWriter.WriteInt32((int)3, writer); else if(value == MelteLio.StrategyX.Common.Api.StoreKind.StoreFacebookString) ProtoWriter.WriteInt32((int)4, writer); else if(value == MelteLio.StrategyX.Common.Api.StoreKind.StoreFacebookInt) ProtoWriter.WriteInt32((int)5, writer); else if(value == MelteLio.StrategyX.Common.Api.StoreKind.StorePayPalString) ProtoWriter.WriteInt32((int)6, writer); else if(value == MelteLio.StrategyX.Common.Api.StoreKind.StoreAmazonString) ProtoWriter.WriteInt32((int)7, writer); else if(value == MelteLio.StrategyX.Common.Api.StoreKind.StoreMockWalletString) ProtoWriter.WriteInt32((int)8, writer); else ProtoWriter.ThrowEnumException(writer, value);}

		/// <summary>
		/// Inverse of the store writer. The caller must already have read the field header.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.StoreKind Read(MelteLio.StrategyX.Common.Api.StoreKind value, ProtoReader reader)
		{
			 // Any number above 8 or below 0 throws, so a store added elsewhere without a branch
			 // here makes the whole read fail.
			 MelteLio.StrategyX.Common.Api.StoreKind result = default(MelteLio.StrategyX.Common.Api.StoreKind); int num = reader.ReadInt32(); if(num == 0) result = MelteLio.StrategyX.Common.Api.StoreKind.StoreNone; else if(num == 1) result = MelteLio.StrategyX.Common.Api.StoreKind.StoreGoogleString; else if(num == 2) result = MelteLio.StrategyX.Common.Api.StoreKind.StoreITunesString; else if(num == 3) result = MelteLio.StrategyX.Common.Api.StoreKind.StoreKongregateString; else if(num == 4) result = MelteLio.StrategyX.Common.Api.StoreKind.StoreFacebookString; else if(num == 5) result = MelteLio.StrategyX.Common.Api.StoreKind.StoreFacebookInt; else if(num == 6) result = MelteLio.StrategyX.Common.Api.StoreKind.StorePayPalString; else if(num == 7) result = MelteLio.StrategyX.Common.Api.StoreKind.StoreAmazonString; else if(num == 8) result = MelteLio.StrategyX.Common.Api.StoreKind.StoreMockWalletString; else reader.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.StoreKind), num); 
			 return result;
		}

		/// <summary>
		/// Currency numbers run from 1 to 5, and no member is written as 0.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.CurrencyKind value, ProtoWriter writer)
		{
		  // A value with no branch, including the enum's zero value if that is not one of these
		  // five members, throws on write.
		  ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if(value == MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyRealWorld) ProtoWriter.WriteInt32((int)1, writer); else if(value == MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyLocalCurrency) ProtoWriter.WriteInt32((int)2, writer); else if(value == MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyItem) ProtoWriter.WriteInt32((int)3, writer); else if(value == MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyGold) ProtoWriter.WriteInt32((int)4, writer); else if(value == MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyGems) ProtoWriter.WriteInt32((int)5, writer); else ProtoWriter.ThrowEnumException(writer, value);}

		/// <summary>
		/// Reads the currency varint; the caller handles the header.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.CurrencyKind Read(MelteLio.StrategyX.Common.Api.CurrencyKind value, ProtoReader reader)
		{
			 // For example, 4 yields CurrencyGold, while 0 or 6 throws rather than returning the
			 // default.
			 MelteLio.StrategyX.Common.Api.CurrencyKind result = default(MelteLio.StrategyX.Common.Api.CurrencyKind); int num = reader.ReadInt32(); if(num == 1) result = MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyRealWorld; else if(num == 2) result = MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyLocalCurrency; else if(num == 3) result = MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyItem; else if(num == 4) result = MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyGold; else if(num == 5) result = MelteLio.StrategyX.Common.Api.CurrencyKind.CurrencyGems; else reader.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.CurrencyKind), num); 
			 return result;
		}

		/// <summary>
		/// Only two chest kinds exist on the wire, numbered 1 and 2, behind a field-1 header.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.CustomPrizeChestKind value, ProtoWriter writer)
		{
		  ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); if(value == MelteLio.StrategyX.Common.Api.CustomPrizeChestKind.CustomPrizeChestDailyBonus) ProtoWriter.WriteInt32((int)1, writer); else if(value == MelteLio.StrategyX.Common.Api.CustomPrizeChestKind.CustomPrizeChestDailySpecial) ProtoWriter.WriteInt32((int)2, writer); else ProtoWriter.ThrowEnumException(writer, value);}

		/// <summary>
		/// Reads the chest-kind varint; the caller has already taken the header.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.CustomPrizeChestKind Read(MelteLio.StrategyX.Common.Api.CustomPrizeChestKind value, ProtoReader reader)
		{
			 // Accepts exactly 1 or 2, and every other number throws.
			 MelteLio.StrategyX.Common.Api.CustomPrizeChestKind result = default(MelteLio.StrategyX.Common.Api.CustomPrizeChestKind); int num = reader.ReadInt32(); if(num == 1) result = MelteLio.StrategyX.Common.Api.CustomPrizeChestKind.CustomPrizeChestDailyBonus; else if(num == 2) result = MelteLio.StrategyX.Common.Api.CustomPrizeChestKind.CustomPrizeChestDailySpecial; else reader.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.CustomPrizeChestKind), num); 
			 return result;
		}

		/// <summary>
		/// Writes the change type as field 1, the amount as field 2, and then any retained unknown
		/// fields.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.ResourceChangeStatistics value, ProtoWriter writer)
		{
		  // Only the exact class is accepted. A subclass instance throws, because its extra
		  // members would have no place in this layout.
		  if(((object)value).GetType() != typeof(MelteLio.StrategyX.Common.Api.ResourceChangeStatistics)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ResourceChangeStatistics), ((object)value).GetType());
		  MelteLio.StrategyX.Common.Api.ResourceChangeType val = value.ChangeType;
		  // Uses the change-type table, in which 9 is unmapped. The valid numbers are 1 to 8 and
		  // 10 to 12, and any other member throws before the amount is written.
		  ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); {MelteLio.StrategyX.Common.Api.ResourceChangeType kind = val; if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeInactive) ProtoWriter.WriteInt32((int)1, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeOnMarket) ProtoWriter.WriteInt32((int)2, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeCampaign) ProtoWriter.WriteInt32((int)3, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeFestival) ProtoWriter.WriteInt32((int)4, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeExchange) ProtoWriter.WriteInt32((int)5, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeInAppPurchase) ProtoWriter.WriteInt32((int)6, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeCrafting) ProtoWriter.WriteInt32((int)7, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeSpinRoulette) ProtoWriter.WriteInt32((int)8, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeLatteDiscovery) ProtoWriter.WriteInt32((int)10, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeLatteExchange) ProtoWriter.WriteInt32((int)11, writer); else if(kind == MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeLatteEvent) ProtoWriter.WriteInt32((int)12, writer); else ProtoWriter.ThrowEnumException(writer, kind);}
		  ulong val2 = value.Amount;
		  // The amount is always written, even when zero. For example, Amount 300 becomes header
		  // 0x10 followed by the varint bytes 0xAC 0x02.
		  ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteUInt64(val2, writer);
		  // Writes back unknown fields that were stored by an earlier read, so a read-then-write
		  // round trip keeps fields this code does not model.
		  ProtoWriter.AppendExtensionData((IExtensible)value, writer);
		}

		/// <summary>
		/// Fills the passed-in instance, or a new one when it is null. The loop ends when
		/// ReadFieldHeader returns 0 at the end of the message or stream.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.ResourceChangeStatistics Read(MelteLio.StrategyX.Common.Api.ResourceChangeStatistics value, ProtoReader reader)
		{
			int num;
			// Fields may arrive in any order or repeat. A repeated field overwrites the earlier
			// value, so the last one read wins.
			while((num = reader.ReadFieldHeader()) > 0) {
			// The object is created lazily in every branch and registered with NoteObject, which
			// lets the reader track it. An unmapped change type such as 9 throws here, before the
			// value is assigned.
			if(num == 1) { if(value == null) { MelteLio.StrategyX.Common.Api.ResourceChangeStatistics created; ProtoReader.NoteObject(created = new MelteLio.StrategyX.Common.Api.ResourceChangeStatistics(), reader); value = created; } {int raw = reader.ReadInt32(); MelteLio.StrategyX.Common.Api.ResourceChangeType changeType = default(MelteLio.StrategyX.Common.Api.ResourceChangeType); if(raw == 1) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeInactive; else if(raw == 2) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeOnMarket; else if(raw == 3) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeCampaign; else if(raw == 4) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeFestival; else if(raw == 5) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeExchange; else if(raw == 6) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeInAppPurchase; else if(raw == 7) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeCrafting; else if(raw == 8) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeSpinRoulette; else if(raw == 10) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeLatteDiscovery; else if(raw == 11) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeLatteExchange; else if(raw == 12) changeType = MelteLio.StrategyX.Common.Api.ResourceChangeType.ChangeLatteEvent; else reader.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.ResourceChangeType), raw);
		
		value.ChangeType = changeType; } continue; }
			// Reads the amount as an unsigned 64-bit varint.
			if(num == 2) { if(value == null) { MelteLio.StrategyX.Common.Api.ResourceChangeStatistics created; ProtoReader.NoteObject(created = new MelteLio.StrategyX.Common.Api.ResourceChangeStatistics(), reader); value = created; } ulong amount = reader.ReadUInt64();
		
		value.Amount = amount; continue; }
			// Any field other than 1 or 2 is kept as extension data on the object, which makes the
			// later write re-emit it.
			if(value == null) { MelteLio.StrategyX.Common.Api.ResourceChangeStatistics created; ProtoReader.NoteObject(created = new MelteLio.StrategyX.Common.Api.ResourceChangeStatistics(), reader); value = created; } reader.AppendExtensionData((IExtensible)value);
			} if(value == null) { MelteLio.StrategyX.Common.Api.ResourceChangeStatistics created; ProtoReader.NoteObject(created = new MelteLio.StrategyX.Common.Api.ResourceChangeStatistics(), reader); value = created; }
			// The object is created after the loop if needed, so an empty message still yields a
			// non-null instance with default fields.
			return value;
		}

		/// <summary>
		/// Writes the item id as a length-delimited sub-message in field 1, followed by the sent
		/// and received counts in fields 2 and 3.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics value, ProtoWriter writer)
		{
		  // Rejects subclasses, just as the resource-change writer does.
		  if(((object)value).GetType() != typeof(MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics), ((object)value).GetType());
		  MelteLio.StrategyX.Common.Api.InventoryItemId val = value.ItemId;
		  // Field 1 is left out entirely when ItemId is null. StartSubItem and EndSubItem bracket
		  // the nested Write so that its length prefix can be written, and they must stay paired.
		  if(val != null) {ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem((object)val, writer); Write(val, writer); ProtoWriter.EndSubItem(token, writer);}
		  ulong val2 = value.Sent;
		  // Sent and Received are always written, including zero values.
		  ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteUInt64(val2, writer);
		  ulong val3 = value.Received;
		  ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteUInt64(val3, writer);
		  // Re-emits any unknown fields that were kept from a previous read.
		  ProtoWriter.AppendExtensionData((IExtensible)value, writer);
		}

		/// <summary>
		/// Reads the three known fields into the given or a newly created instance, and keeps all
		/// other fields as extension data.
		/// </summary>
		private static MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics Read(MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics value, ProtoReader reader)
		{
			int num;
			// Stops when ReadFieldHeader returns 0. Inside a sub-item, that happens at the end of
			// the length the caller set up.
			while((num = reader.ReadFieldHeader()) > 0) {
			// Passes the existing ItemId into the nested Read, so data from a repeated field 1 can
			// land in the same item object. The property is replaced only when that Read returns
			// non-null, and Start/EndSubItem must stay paired to keep the stream position right.
			if(num == 1) { if(value == null) { MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics created; ProtoReader.NoteObject(created = new MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics(), reader); value = created; } {MelteLio.StrategyX.Common.Api.InventoryItemId subItem = value.ItemId; SubItemToken token = ProtoReader.StartSubItem(reader); var itemId = Read(subItem, reader); ProtoReader.EndSubItem(token, reader); if(itemId != null) value.ItemId = itemId; } continue; }
			// Reads Sent as an unsigned varint; a later duplicate of field 2 overwrites it.
			if(num == 2) { if(value == null) { MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics created; ProtoReader.NoteObject(created = new MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics(), reader); value = created; } ulong sent = reader.ReadUInt64();
		
		value.Sent = sent; continue; }
			// Reads Received the same way into field 3's property.
			if(num == 3) { if(value == null) { MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics created; ProtoReader.NoteObject(created = new MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics(), reader); value = created; } ulong received = reader.ReadUInt64();
		
		value.Received = received; continue; }
			// Field numbers other than 1 to 3 are preserved on the object rather than discarded.
			if(value == null) { MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics created; ProtoReader.NoteObject(created = new MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics(), reader); value = created; } reader.AppendExtensionData((IExtensible)value);
			} if(value == null) { MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics created; ProtoReader.NoteObject(created = new MelteLio.StrategyX.Common.Api.ResourceExchangeByKindStatistics(), reader); value = created; }
			// An empty message still returns a fresh instance, never null.
			return value;
		}

		/// <summary>
		/// Writes the unit kind as field 1, then five unsigned counters in fields 2 to 6, and
		/// finally any retained unknown fields.
		/// </summary>
		private static void Write(MelteLio.StrategyX.Common.Api.TroopByKindStatistics value, ProtoWriter writer)
		{
		  // Exact-type check; a subclass throws before any bytes are written.
		  if(((object)value).GetType() != typeof(MelteLio.StrategyX.Common.Api.TroopByKindStatistics)) TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.TroopByKindStatistics), ((object)value).GetType());
		  MelteLio.StrategyX.Common.Api.CombatUnitKind val = value.UnitKind;
		  // Unit kinds map to 1 to 7. An unmapped value throws, leaving the output with a field-1
		  // header but no value after it.
		  ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); {MelteLio.StrategyX.Common.Api.CombatUnitKind kind = val; if(kind == MelteLio.StrategyX.Common.Api.CombatUnitKind.CombatUnitMagic) ProtoWriter.WriteInt32((int)1, writer); else if(kind == MelteLio.StrategyX.Common.Api.CombatUnitKind.CombatUnitMelee) ProtoWriter.WriteInt32((int)2, writer); else if(kind == MelteLio.StrategyX.Common.Api.CombatUnitKind.CombatUnitRanged) ProtoWriter.WriteInt32((int)3, writer); else if(kind == MelteLio.StrategyX.Common.Api.CombatUnitKind.CombatUnitSpecial1) ProtoWriter.WriteInt32((int)4, writer); else if(kind == MelteLio.StrategyX.Common.Api.CombatUnitKind.CombatUnitSpecial2) ProtoWriter.WriteInt32((int)5, writer); else if(kind == MelteLio.StrategyX.Common.Api.CombatUnitKind.CombatUnitWall) ProtoWriter.WriteInt32((int)6, writer); else if(kind == MelteLio.StrategyX.Common.Api.CombatUnitKind.CombatUnitMine) ProtoWriter.WriteInt32((int)7, writer); else ProtoWriter.ThrowEnumException(writer, kind);}
		  ulong val2 = value.Trained;
		  // The counters are always written, even when zero. For example, Trained 5 becomes header
		  // 0x10 followed by 0x05.
		  ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteUInt64(val2, writer);
		  ulong val3 = value.Lost;
		  ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteUInt64(val3, writer);
		  ulong val4 = value.Healed;
		  ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteUInt64(val4, writer);
		  ulong val5 = value.Dismissed;
		  ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteUInt64(val5, writer);
		  ulong val6 = value.KilledOfThisType;
		  ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteUInt64(val6, writer);
		  // Appends unknown fields kept on the object, after field 6, so they round-trip
		  // unchanged.
		  ProtoWriter.AppendExtensionData((IExtensible)value, writer);
		}
	}
}
