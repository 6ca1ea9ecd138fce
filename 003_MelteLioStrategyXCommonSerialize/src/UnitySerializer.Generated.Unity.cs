/*
 * Hand-written protobuf-net read and write routines for several game API types, all overloads of
 * Read and Write on one partial TypeModel. Each Write first rejects subclasses, then emits its
 * fields in ascending field-number order, then replays any extension data kept from an earlier
 * read. Each Read loops over field headers until the reader returns zero, creates the target
 * object only when it is first needed, and registers it with the reader through NoteObject. Nested
 * messages and list elements are framed by StartSubItem and EndSubItem around the matching
 * overload, so the writer and reader for one type must always agree on numbers and wire widths.
 */
using System;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

namespace MelteLio.StrategyX.Common.Serializer {
public sealed partial class UnitySerializer : TypeModel {
	/// <summary>
	/// Fills a HeroEnergyState from the reader: field 1 goes to EnergyAmount and field 4 to
	/// LastUpdateTime, both as varint int64. Fields 2 and 3 have no branch here, so they land in
	/// extension data like any other unknown number. A non-null instance passed in is updated in
	/// place, so properties whose fields are absent keep their current values.
	/// </summary>
	private static MelteLio.StrategyX.Common.Api.HeroEnergyState Read(MelteLio.StrategyX.Common.Api.HeroEnergyState instance, ProtoReader protoReader) {
		int num;
		// ReadFieldHeader returns zero at the end of the message or sub-item, which is the only
		// way this loop ends.
		while ((num = protoReader.ReadFieldHeader()) > 0) {
			if (num == 1) {
				// The object is created lazily, inside the branch for the first field seen, so a
				// caller-supplied instance is merged into rather than replaced.
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroEnergyState heroEnergyState = new MelteLio.StrategyX.Common.Api.HeroEnergyState();
					ProtoReader.NoteObject((object)heroEnergyState, protoReader);
					instance = heroEnergyState;
				}
				long num2 = protoReader.ReadInt64();
				instance.EnergyAmount= num2;
			} else if (num == 4) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroEnergyState heroEnergyState2 = new MelteLio.StrategyX.Common.Api.HeroEnergyState();
					ProtoReader.NoteObject((object)heroEnergyState2, protoReader);
					instance = heroEnergyState2;
				}
				long num3 = protoReader.ReadInt64();
				instance.LastUpdateTime= num3;
			} else {
				// Any other field number is stored with the instance, so a later Write can replay
				// it through AppendExtensionData.
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroEnergyState heroEnergyState3 = new MelteLio.StrategyX.Common.Api.HeroEnergyState();
					ProtoReader.NoteObject((object)heroEnergyState3, protoReader);
					instance = heroEnergyState3;
				}
				protoReader.AppendExtensionData(instance);
			}
		}
		// An empty message never enters the loop, yet the method still returns a fresh default
		// object, never null.
		if (instance == null) {
			MelteLio.StrategyX.Common.Api.HeroEnergyState heroEnergyState4 = new MelteLio.StrategyX.Common.Api.HeroEnergyState();
			ProtoReader.NoteObject((object)heroEnergyState4, protoReader);
			instance = heroEnergyState4;
		}
		return instance;
	}
	/// <summary>
	/// Writes HeroEnergyDelta as field 1 only. The value is written even when it is zero, which
	/// costs two bytes: header 0x08 (field 1 shifted left three, wire type 0) and value 0x00. A
	/// negative Delta is written as a plain varint, not zigzag, so it always takes ten bytes.
	/// </summary>
	private static void Write(MelteLio.StrategyX.Common.Api.HeroEnergyDelta instance, ProtoWriter protoWriter) {
		// Only the exact type is accepted; a subclass would lose its extra members, so it throws
		// instead.
		if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.HeroEnergyDelta))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.HeroEnergyDelta), instance.GetType());
		}
		long delta = instance.Delta;
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt64(delta, protoWriter);
		// Unknown fields captured by Read are appended after the known field, so they survive a
		// read-then-write round trip.
		ProtoWriter.AppendExtensionData((IExtensible)instance, protoWriter);
	}
	/// <summary>
	/// Mirrors the Write above. If field 1 appears more than once, each occurrence overwrites
	/// Delta, so the last one wins.
	/// </summary>
	private static MelteLio.StrategyX.Common.Api.HeroEnergyDelta Read(MelteLio.StrategyX.Common.Api.HeroEnergyDelta instance, ProtoReader protoReader) {
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroEnergyDelta heroEnergyDelta = new MelteLio.StrategyX.Common.Api.HeroEnergyDelta();
					ProtoReader.NoteObject((object)heroEnergyDelta, protoReader);
					instance = heroEnergyDelta;
				}
				long num2 = protoReader.ReadInt64();
				instance.Delta= num2;
			} else {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroEnergyDelta heroEnergyDelta2 = new MelteLio.StrategyX.Common.Api.HeroEnergyDelta();
					ProtoReader.NoteObject((object)heroEnergyDelta2, protoReader);
					instance = heroEnergyDelta2;
				}
				protoReader.AppendExtensionData(instance);
			}
		}
		if (instance == null) {
			MelteLio.StrategyX.Common.Api.HeroEnergyDelta heroEnergyDelta3 = new MelteLio.StrategyX.Common.Api.HeroEnergyDelta();
			ProtoReader.NoteObject((object)heroEnergyDelta3, protoReader);
			instance = heroEnergyDelta3;
		}
		return instance;
	}
	/// <summary>
	/// Always writes all nine fields, in order 1 to 9, with no skipping of zero values. Level, the
	/// two MainSkillPoints fields and the two InvaderSkillPoints fields are int32, while XP,
	/// TotalXP, Influence and Gold are int64. Example: Level 5 becomes bytes 0x08 0x05, and the
	/// header for Gold (field 9) is 9 shifted left three, which is 72 (0x48).
	/// </summary>
	private static void Write(MelteLio.StrategyX.Common.Api.HeroLevelDescriptor instance, ProtoWriter protoWriter) {
		if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.HeroLevelDescriptor))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.HeroLevelDescriptor), instance.GetType());
		}
		int level = instance.Level;
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt32(level, protoWriter);
		long xP = instance.XP;
		ProtoWriter.WriteFieldHeader(2, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt64(xP, protoWriter);
		long totalXP = instance.TotalXP;
		ProtoWriter.WriteFieldHeader(3, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt64(totalXP, protoWriter);
		int mainSkillPoints = instance.MainSkillPoints;
		ProtoWriter.WriteFieldHeader(4, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt32(mainSkillPoints, protoWriter);
		int totalMainSkillPoints = instance.TotalMainSkillPoints;
		ProtoWriter.WriteFieldHeader(5, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt32(totalMainSkillPoints, protoWriter);
		int invaderSkillPoints = instance.InvaderSkillPoints;
		ProtoWriter.WriteFieldHeader(6, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt32(invaderSkillPoints, protoWriter);
		int totalInvaderSkillPoints = instance.TotalInvaderSkillPoints;
		ProtoWriter.WriteFieldHeader(7, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt32(totalInvaderSkillPoints, protoWriter);
		long influence = instance.Influence;
		ProtoWriter.WriteFieldHeader(8, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt64(influence, protoWriter);
		long gold = instance.Gold;
		ProtoWriter.WriteFieldHeader(9, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt64(gold, protoWriter);
		ProtoWriter.AppendExtensionData((IExtensible)instance, protoWriter);
	}
	/// <summary>
	/// Each branch reads with the same width that Write uses for that number (int32 for 1, 4, 5, 6
	/// and 7; int64 for 2, 3, 8 and 9). Changing a width on one side only would misread values
	/// above the int32 range.
	/// </summary>
	private static MelteLio.StrategyX.Common.Api.HeroLevelDescriptor Read(MelteLio.StrategyX.Common.Api.HeroLevelDescriptor instance, ProtoReader protoReader) {
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor, protoReader);
					instance = heroLevelDescriptor;
				}
				int num2 = protoReader.ReadInt32();
				instance.Level= num2;
			} else if(num ==2)
			{
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor2 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor2, protoReader);
					instance = heroLevelDescriptor2;
				}
				long num3 = protoReader.ReadInt64();
				instance.XP= num3;
			} else if (num == 3) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor3 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor3, protoReader);
					instance = heroLevelDescriptor3;
				}
				long num4 = protoReader.ReadInt64();
				instance.TotalXP= num4;
			} else if (num == 4) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor4 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor4, protoReader);
					instance = heroLevelDescriptor4;
				}
				int num5 = protoReader.ReadInt32();
				instance.MainSkillPoints= num5;
			} else if (num == 5) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor5 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor5, protoReader);
					instance = heroLevelDescriptor5;
				}
				int num6 = protoReader.ReadInt32();
				instance.TotalMainSkillPoints= num6;
			} else if (num == 6) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor6 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor6, protoReader);
					instance = heroLevelDescriptor6;
				}
				int num7 = protoReader.ReadInt32();
				instance.InvaderSkillPoints= num7;
			} else if (num == 7) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor7 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor7, protoReader);
					instance = heroLevelDescriptor7;
				}
				int num8 = protoReader.ReadInt32();
				instance.TotalInvaderSkillPoints= num8;
			} else if (num == 8) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor8 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor8, protoReader);
					instance = heroLevelDescriptor8;
				}
				long num9 = protoReader.ReadInt64();
				instance.Influence= num9;
			} else if (num == 9) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor9 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor9, protoReader);
					instance = heroLevelDescriptor9;
				}
				long num10 = protoReader.ReadInt64();
				instance.Gold= num10;
			} else {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor10 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
					ProtoReader.NoteObject((object)heroLevelDescriptor10, protoReader);
					instance = heroLevelDescriptor10;
				}
				protoReader.AppendExtensionData(instance);
			}
		}
		if (instance == null) {
			MelteLio.StrategyX.Common.Api.HeroLevelDescriptor heroLevelDescriptor11 = new MelteLio.StrategyX.Common.Api.HeroLevelDescriptor();
			ProtoReader.NoteObject((object)heroLevelDescriptor11, protoReader);
			instance = heroLevelDescriptor11;
		}
		return instance;
	}
	/// <summary>
	/// Each element is written as its own length-delimited field-1 entry, not as one packed block.
	/// A null list and an empty list produce identical bytes: nothing at all before the extension
	/// data.
	/// </summary>
	private static void Write(MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList instance, ProtoWriter protoWriter) {
		if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList), instance.GetType());
		}
		List<MelteLio.StrategyX.Common.Api.HeroLevelDescriptor> descriptors = instance.Descriptors;
		if (descriptors != null) {
			global::System.Collections.Generic.List<HeroLevelDescriptor> list = descriptors;
			using (List<MelteLio.StrategyX.Common.Api.HeroLevelDescriptor>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
					// StartSubItem reserves the length prefix and EndSubItem fills it in after the
					// nested Write has run, which is how the reader later finds where this element
					// ends.
					SubItemToken val = ProtoWriter.StartSubItem((object)current, protoWriter);
					Write(current, protoWriter);
					ProtoWriter.EndSubItem(val, protoWriter);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, protoWriter);
	}
	/// <summary>
	/// Reads the repeated field 1 into Descriptors. It appends to any list already present, so
	/// reading into a populated instance adds to that list rather than replacing it.
	/// </summary>
	private static MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList Read(MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList instance, ProtoReader protoReader) {
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList heroLevelsDescriptorList = new MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList();
					ProtoReader.NoteObject((object)heroLevelsDescriptorList, protoReader);
					instance = heroLevelsDescriptorList;
				}
				List<MelteLio.StrategyX.Common.Api.HeroLevelDescriptor> descriptors = instance.Descriptors;
				// obj keeps the original reference, so the setter is called later only if a new
				// list had to be created.
				List<MelteLio.StrategyX.Common.Api.HeroLevelDescriptor> obj = descriptors;
				if (descriptors == null) {
					descriptors = new List<MelteLio.StrategyX.Common.Api.HeroLevelDescriptor>();
				}
				// The do-while loop consumes a run of consecutive field-1 entries via
				// TryReadFieldHeader. Example: for fields 1, 1, 7, 1, the first two are read here,
				// 7 goes to extension data, and the last 1 re-enters this branch and appends to
				// the same list, because the property was already set.
				int fieldNumber = protoReader.FieldNumber;
				do {
					List<MelteLio.StrategyX.Common.Api.HeroLevelDescriptor> items = descriptors;
					SubItemToken token = ProtoReader.StartSubItem(protoReader);
					// Null is passed so every entry gets a fresh HeroLevelDescriptor instead of
					// merging into a shared one.
					MelteLio.StrategyX.Common.Api.HeroLevelDescriptor item = Read((MelteLio.StrategyX.Common.Api.HeroLevelDescriptor)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					items.Add(item);
				}
				while (protoReader.TryReadFieldHeader(fieldNumber));
				// When the existing list was appended to in place, obj becomes null and the
				// property is left untouched.
				obj = ((descriptors != obj) ? descriptors : null);
				if (obj != null) {
					instance.Descriptors = obj;
				}
			} else {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList heroLevelsDescriptorList2 = new MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList();
					ProtoReader.NoteObject((object)heroLevelsDescriptorList2, protoReader);
					instance = heroLevelsDescriptorList2;
				}
				protoReader.AppendExtensionData(instance);
			}
		}
		if (instance == null) {
			MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList heroLevelsDescriptorList3 = new MelteLio.StrategyX.Common.Api.HeroLevelsDescriptorList();
			ProtoReader.NoteObject((object)heroLevelsDescriptorList3, protoReader);
			instance = heroLevelsDescriptorList3;
		}
		return instance;
	}
	/// <summary>
	/// Same repeated-field layout as the level list: each HeroTalentDescriptor is a separate
	/// field-1 sub-item. A null or empty list writes nothing.
	/// </summary>
	private static void Write(MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList instance, ProtoWriter protoWriter) {
		if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList), instance.GetType());
		}
		List<MelteLio.StrategyX.Common.Api.HeroTalentDescriptor> descriptors = instance.Descriptors;
		if (descriptors != null) {
			global::System.Collections.Generic.List<HeroTalentDescriptor> list = descriptors;
			using (List<MelteLio.StrategyX.Common.Api.HeroTalentDescriptor>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					MelteLio.StrategyX.Common.Api.HeroTalentDescriptor current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
					SubItemToken val = ProtoWriter.StartSubItem((object)current, protoWriter);
					Write(current, protoWriter);
					ProtoWriter.EndSubItem(val, protoWriter);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, protoWriter);
	}
	/// <summary>
	/// Same merge rules as the level list read: appends to an existing list, creates one only when
	/// it is null, and reads each element into a fresh object.
	/// </summary>
	private static MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList Read(MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList instance, ProtoReader protoReader) {
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList heroTalentsDescriptorList = new MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList();
					ProtoReader.NoteObject((object)heroTalentsDescriptorList, protoReader);
					instance = heroTalentsDescriptorList;
				}
				List<MelteLio.StrategyX.Common.Api.HeroTalentDescriptor> descriptors = instance.Descriptors;
				List<MelteLio.StrategyX.Common.Api.HeroTalentDescriptor> obj = descriptors;
				if (descriptors == null) {
					descriptors = new List<MelteLio.StrategyX.Common.Api.HeroTalentDescriptor>();
				}
				int fieldNumber = protoReader.FieldNumber;
				do {
					List<MelteLio.StrategyX.Common.Api.HeroTalentDescriptor> items = descriptors;
					SubItemToken token = ProtoReader.StartSubItem(protoReader);
					MelteLio.StrategyX.Common.Api.HeroTalentDescriptor item = Read((MelteLio.StrategyX.Common.Api.HeroTalentDescriptor)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					items.Add(item);
				}
				while (protoReader.TryReadFieldHeader(fieldNumber));
				obj = ((descriptors != obj) ? descriptors : null);
				if (obj != null) {
					instance.Descriptors = obj;
				}
			} else {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList heroTalentsDescriptorList2 = new MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList();
					ProtoReader.NoteObject((object)heroTalentsDescriptorList2, protoReader);
					instance = heroTalentsDescriptorList2;
				}
				protoReader.AppendExtensionData(instance);
			}
		}
		if (instance == null) {
			MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList heroTalentsDescriptorList3 = new MelteLio.StrategyX.Common.Api.HeroTalentsDescriptorList();
			ProtoReader.NoteObject((object)heroTalentsDescriptorList3, protoReader);
			instance = heroTalentsDescriptorList3;
		}
		return instance;
	}
	/// <summary>
	/// Writes the enum as field 1, and the wire numbers are fixed by this switch rather than taken
	/// from the enum's own underlying values: Melee gives 1 and Ranged gives 2. Any other value
	/// throws, so nothing is written after the header for it.
	/// </summary>
	private static void Write(MelteLio.StrategyX.Common.Api.HeroAttackType attackType, ProtoWriter protoWriter) {
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, protoWriter);
		switch (attackType) {
			case MelteLio.StrategyX.Common.Api.HeroAttackType.Melee:
			ProtoWriter.WriteInt32(1, protoWriter);
			break;
			case MelteLio.StrategyX.Common.Api.HeroAttackType.Ranged:
			ProtoWriter.WriteInt32(2, protoWriter);
			break;
			default:
			ProtoWriter.ThrowEnumException(protoWriter, (object)attackType);
			break;
		}
	}
	/// <summary>
	/// Reads a single int32 value with no field header, whereas the Write above emits header field
	/// 1 before its value. The attackType argument is not used; the result comes only from the wire
	/// value, where 1 maps to Melee, 2 to Ranged, and anything else throws.
	/// </summary>
	private static MelteLio.StrategyX.Common.Api.HeroAttackType Read(MelteLio.StrategyX.Common.Api.HeroAttackType attackType, ProtoReader protoReader) {
		MelteLio.StrategyX.Common.Api.HeroAttackType result = default(MelteLio.StrategyX.Common.Api.HeroAttackType);
		int value = protoReader.ReadInt32();
		switch (value) {
			case 1:
			result = MelteLio.StrategyX.Common.Api.HeroAttackType.Melee;
			break;
			case 2:
			result = MelteLio.StrategyX.Common.Api.HeroAttackType.Ranged;
			break;
			default:
			protoReader.ThrowEnumException(typeof(MelteLio.StrategyX.Common.Api.HeroAttackType), value);
			break;
		}
		return result;
	}
	/// <summary>
	/// TroopSurvivalRate is written as a fixed 64-bit double, so the field always takes 9 bytes:
	/// header 0x09 (field 1, wire type 1) plus 8 value bytes, even for zero.
	/// </summary>
	private static void Write(Api.HospitalV2Data instance, ProtoWriter protoWriter) {
		if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.HospitalV2Data))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.HospitalV2Data), instance.GetType());
		}
		double troopSurvivalRate = instance.TroopSurvivalRate;
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, protoWriter);
		ProtoWriter.WriteDouble(troopSurvivalRate, protoWriter);
		ProtoWriter.AppendExtensionData((IExtensible)instance, protoWriter);
	}
	/// <summary>
	/// Field 1 is read with ReadDouble to match the Fixed64 write. All other fields are kept as
	/// extension data.
	/// </summary>
	private static MelteLio.StrategyX.Common.Api.HospitalV2Data Read(MelteLio.StrategyX.Common.Api.HospitalV2Data instance, ProtoReader protoReader) {
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HospitalV2Data hospitalV2Data = new MelteLio.StrategyX.Common.Api.HospitalV2Data();
					ProtoReader.NoteObject((object)hospitalV2Data, protoReader);
					instance = hospitalV2Data;
				}
				double num2 = protoReader.ReadDouble();
				instance.TroopSurvivalRate= num2;
			} else {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.HospitalV2Data hospitalV2Data2 = new MelteLio.StrategyX.Common.Api.HospitalV2Data();
					ProtoReader.NoteObject((object)hospitalV2Data2, protoReader);
					instance = hospitalV2Data2;
				}
				protoReader.AppendExtensionData(instance);
			}
		}
		if (instance == null) {
			MelteLio.StrategyX.Common.Api.HospitalV2Data hospitalV2Data3 = new MelteLio.StrategyX.Common.Api.HospitalV2Data();
			ProtoReader.NoteObject((object)hospitalV2Data3, protoReader);
			instance = hospitalV2Data3;
		}
		return instance;
	}
	/// <summary>
	/// Both fields are optional on the wire: a null MarchId or a null InventoryId is simply
	/// omitted. The string is written length-prefixed as field 2.
	/// </summary>
	private static void Write(Api.BoostMarchRequest instance, ProtoWriter protoWriter) {
		if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.BoostMarchRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.BoostMarchRequest), instance.GetType());
		}
		MelteLio.StrategyX.Common.Api.MarchId marchId = instance.MarchId;
		if (marchId != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
			// The MarchId is framed as a nested message so its own fields cannot collide with this
			// message's numbers.
			SubItemToken val = ProtoWriter.StartSubItem((object)marchId, protoWriter);
			Write(marchId, protoWriter);
			ProtoWriter.EndSubItem(val, protoWriter);
		}
		string inventoryId = instance.InventoryId;
		if (inventoryId != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			ProtoWriter.WriteString(inventoryId, protoWriter);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, protoWriter);
	}
	/// <summary>
	/// Reads field 1 as a nested MarchId and field 2 as InventoryId. Unknown fields are kept as
	/// extension data.
	/// </summary>
	private static MelteLio.StrategyX.Common.Api.BoostMarchRequest Read(MelteLio.StrategyX.Common.Api.BoostMarchRequest instance, ProtoReader protoReader) {
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.BoostMarchRequest boostMarchRequest = new MelteLio.StrategyX.Common.Api.BoostMarchRequest();
					ProtoReader.NoteObject((object)boostMarchRequest, protoReader);
					instance = boostMarchRequest;
				}
				// The current MarchId is passed in, so a nested message that sets only some fields
				// is merged into the existing object rather than replacing it.
				MelteLio.StrategyX.Common.Api.MarchId marchId = instance.MarchId;
				SubItemToken val = ProtoReader.StartSubItem(protoReader);
				MelteLio.StrategyX.Common.Api.MarchId marchId2 = Read(marchId, protoReader);
				ProtoReader.EndSubItem(val, protoReader);
				MelteLio.StrategyX.Common.Api.MarchId obj = marchId2;
				// The setter is called only with a non-null result, so the property is always
				// assigned the object the nested Read returned.
				if (obj != null) {
					instance.MarchId = obj;
				}
			} else if (num == 2) {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.BoostMarchRequest boostMarchRequest2 = new MelteLio.StrategyX.Common.Api.BoostMarchRequest();
					ProtoReader.NoteObject((object)boostMarchRequest2, protoReader);
					instance = boostMarchRequest2;
				}
				string text = protoReader.ReadString();
				string obj2 = text;
				// A null string never overwrites an InventoryId that is already set.
				if (obj2 != null) {
					instance.InventoryId = obj2;
				}
			} else {
				if (instance == null) {
					MelteLio.StrategyX.Common.Api.BoostMarchRequest boostMarchRequest3 = new MelteLio.StrategyX.Common.Api.BoostMarchRequest();
					ProtoReader.NoteObject((object)boostMarchRequest3, protoReader);
					instance = boostMarchRequest3;
				}
				protoReader.AppendExtensionData(instance);
			}
		}
		if (instance == null) {
			MelteLio.StrategyX.Common.Api.BoostMarchRequest boostMarchRequest4 = new MelteLio.StrategyX.Common.Api.BoostMarchRequest();
			ProtoReader.NoteObject((object)boostMarchRequest4, protoReader);
			instance = boostMarchRequest4;
		}
		return instance;
	}
	/// <summary>
	/// MarchKind (field 2) and MarchState (field 3) are always written as int32 varints. The six
	/// nested fields are skipped when null: MarchId (1), TimerInfo (4), the two KingdomLocations (5
	/// and 6), DestinationId (7) and DestinationInfo (8). InJointAttack reuses the MarchId writer
	/// under field 9, so fields 1 and 9 share one nested layout.
	/// </summary>
	private static void Write(MelteLio.StrategyX.Common.Api.MarchInfo instance, ProtoWriter protoWriter) {
		if (instance.GetType() != typeof(MelteLio.StrategyX.Common.Api.MarchInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MelteLio.StrategyX.Common.Api.MarchInfo), instance.GetType());
		}
		MelteLio.StrategyX.Common.Api.MarchId marchId = instance.MarchId;
		// One token variable is reused for every nested message. This works only because each
		// StartSubItem is closed by its EndSubItem before the next one opens.
		SubItemToken val;
		if (marchId != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
			val = ProtoWriter.StartSubItem((object)marchId, protoWriter);
			Write(marchId, protoWriter);
			ProtoWriter.EndSubItem(val, protoWriter);
		}
		int marchKind = instance.MarchKind;
		ProtoWriter.WriteFieldHeader(2, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt32(marchKind, protoWriter);
		int marchState = instance.MarchState;
		ProtoWriter.WriteFieldHeader(3, WireType.Varint, protoWriter);
		ProtoWriter.WriteInt32(marchState, protoWriter);
		MelteLio.StrategyX.Common.Api.TimerInfo timerInfo = instance.TimerInfo;
		if (timerInfo != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, protoWriter);
			val = ProtoWriter.StartSubItem((object)timerInfo, protoWriter);
			Write(timerInfo, protoWriter);
			ProtoWriter.EndSubItem(val, protoWriter);
		}
		// Source and destination use the same KingdomLocation writer and differ only by field
		// number, 5 versus 6, so swapping those numbers would silently swap the two locations on
		// read.
		MelteLio.StrategyX.Common.Api.KingdomLocation sourceLocation = instance.SourceLocation;
		if (sourceLocation != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, protoWriter);
			val = ProtoWriter.StartSubItem((object)sourceLocation, protoWriter);
			Write(sourceLocation, protoWriter);
			ProtoWriter.EndSubItem(val, protoWriter);
		}
		MelteLio.StrategyX.Common.Api.KingdomLocation destinationLocation = instance.DestinationLocation;
		if (destinationLocation != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, protoWriter);
			val = ProtoWriter.StartSubItem((object)destinationLocation, protoWriter);
			Write(destinationLocation, protoWriter);
			ProtoWriter.EndSubItem(val, protoWriter);
		}
		MelteLio.StrategyX.Common.Api.MarchTargetId destinationId = instance.DestinationId;
		if (destinationId != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, protoWriter);
			val = ProtoWriter.StartSubItem((object)destinationId, protoWriter);
			Write(destinationId, protoWriter);
			ProtoWriter.EndSubItem(val, protoWriter);
		}
		MelteLio.StrategyX.Common.Api.MarchTargetInfo destinationInfo = instance.DestinationInfo;
		if (destinationInfo != null) {
			ProtoWriter.WriteFieldHeader(8, WireType.String, protoWriter);
			val = ProtoWriter.StartSubItem((object)destinationInfo, protoWriter);
			Write(destinationInfo, protoWriter);
			ProtoWriter.EndSubItem(val, protoWriter);
		}
		MelteLio.StrategyX.Common.Api.MarchId inJointAttack = instance.InJointAttack;
		if (inJointAttack != null) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, protoWriter);
			val = ProtoWriter.StartSubItem((object)inJointAttack, protoWriter);
			Write(inJointAttack, protoWriter);
			ProtoWriter.EndSubItem(val, protoWriter);
		}
		// Extension data goes last, after every known field, as in the other writers.
		ProtoWriter.AppendExtensionData((IExtensible)instance, protoWriter);
	}
}
}
