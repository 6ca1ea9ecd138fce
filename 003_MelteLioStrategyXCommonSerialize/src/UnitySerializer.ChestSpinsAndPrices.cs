/*
 * Encodes and decodes loot-chest configuration records in the protobuf wire format, through one
 * hand-written Write and Read routine per record type on this TypeModel. Each Write rejects
 * subclasses and emits scalar fields in field-number order. It then emits each list element as a
 * length-prefixed sub-item by calling the matching Write, and ends by re-emitting any unknown
 * fields kept from an earlier read. Each Read loops over field headers until the current message
 * or sub-item ends. It creates the record on the first field it sees, decodes nested elements by
 * calling the element's Read with null, and stores unknown fields as extension data. Nesting runs
 * list record → chars record → probability record, and every StartSubItem must be closed by its
 * EndSubItem in the same order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using MelteLio.StrategyX.Common.Api;
namespace MelteLio.StrategyX.Common.Serializer {
  public sealed partial class UnitySerializer : TypeModel {
    /// <summary>
    /// Writes Probability as field 1 and RarityLevel as field 2. Both fields are always written,
    /// even when zero, so a reader always sees both.
    /// </summary>
    private static void Write(ChestSpinProbability obj, ProtoWriter dest) {
      // An exact type match is required because a derived instance's extra members would otherwise
      // be dropped without notice.
      if(obj.GetType() != typeof(ChestSpinProbability)) ThrowUnexpectedSubtype(typeof(ChestSpinProbability), obj.GetType());
      {
        double val = obj.Probability;
        // Fixed64 always takes 8 bytes whatever the value: 0.25 costs one header byte plus 8 data
        // bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(val, dest);
      }
      {
        int val = obj.RarityLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // Non-negative values take 1 to 5 bytes. A negative int32 is sign-extended to a 10-byte
        // varint under protobuf rules.
        ProtoWriter.WriteInt32(val, dest);
      }
      // Re-emits raw fields captured by AppendExtensionData during an earlier Read, so fields this
      // code does not know survive a decode/encode round trip.
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A null obj means create a new instance. The loop stops when ReadFieldHeader returns 0, at
    /// the end of the stream or of the enclosing sub-item's length. Fields may come in any order,
    /// and a repeated scalar field overwrites the earlier value, so the last one wins.
    /// </summary>
    private static ChestSpinProbability Read(ChestSpinProbability obj, ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1:
            // The record is created only once a field arrives. NoteObject registers the new
            // instance with the reader before any member is assigned.
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestSpinProbability(), source);}
            {
              double val = source.ReadDouble();
              obj.Probability = val;
            }
            break;
          case 2:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestSpinProbability(), source);}
            {
              int val = source.ReadInt32();
              obj.RarityLevel = val;
            }
            break;
          default:
            // An unknown field number still forces creation, so the raw field has an owner to be
            // stored on.
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestSpinProbability(), source);}
            source.AppendExtensionData(obj);
            break;
        }
      }
      // An empty message, such as a zero-length sub-item, still yields a default instance rather
      // than null, so decoded list elements are never null.
      if(obj == null) {ProtoReader.NoteObject(obj = new ChestSpinProbability(), source);}
      return obj;
    }
    /// <summary>
    /// Writes SpinNumber as field 1, SpinCost as an unsigned varint in field 2, then each
    /// probability record as its own field 3 entry. A null list and an empty list both write
    /// nothing for field 3.
    /// </summary>
    private static void Write(ChestSpinChars obj, ProtoWriter dest) {
      if(obj.GetType() != typeof(ChestSpinChars)) ThrowUnexpectedSubtype(typeof(ChestSpinChars), obj.GetType());
      {
        int val = obj.SpinNumber;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      {
        ulong val = obj.SpinCost;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(val, dest);
      }
      {
        List<ChestSpinProbability> val = obj.ProbabilityList;
        if(val != null) {
          List<ChestSpinProbability> list = val;
          // Each element gets its own header and length prefix: a list of three probabilities
          // produces three separate field 3 entries.
          foreach (ChestSpinProbability foo in list) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            // StartSubItem reserves room for the length prefix, and EndSubItem fills it in once
            // the nested Write has finished.
            SubItemToken token = ProtoWriter.StartSubItem(foo, dest);
            Write(foo, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes SpinNumber and SpinCost directly. Field 3 entries are collected into ProbabilityList
    /// through the nested ChestSpinProbability Read.
    /// </summary>
    private static ChestSpinChars Read(ChestSpinChars obj, ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestSpinChars(), source);}
            {
              int val = source.ReadInt32();
              obj.SpinNumber = val;
            }
            break;
          case 2:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestSpinChars(), source);}
            {
              ulong val = source.ReadUInt64();
              obj.SpinCost = val;
            }
            break;
          case 3:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestSpinChars(), source);}
            {
              // Keeps the original list reference, so the code can later tell whether a new list
              // was created and must be assigned back.
              List<ChestSpinProbability> val = obj.ProbabilityList; List<ChestSpinProbability> _fieldVal_2 = val;
              if (val == null)
              {
                {
                    val = new List<ChestSpinProbability>();
                }
              }
              // Saves the current field number so the do-while loop can consume a run of
              // consecutive field 3 entries without returning to the outer switch.
              int fieldNumber_2 = source.FieldNumber;
              do
              {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Passing null makes the nested Read create a fresh element for every entry. The
                  // StartSubItem/EndSubItem pair bounds it to that entry's length.
                  ChestSpinProbability item = Read((ChestSpinProbability)null, source);
                  ProtoReader.EndSubItem(token, source);
                  val.Add(item);
              } while (source.TryReadFieldHeader(fieldNumber_2));
              // The list is assigned only when it was newly created. If obj already held a list,
              // decoded items are appended to it: two existing items plus three entries in the
              // stream give five.
              if (_fieldVal_2 != val)
              {
                {
                    obj.ProbabilityList = val;
                }
              }
            }
            break;
          default:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestSpinChars(), source);}
            source.AppendExtensionData(obj);
            break;
        }
      }
      if(obj == null) {ProtoReader.NoteObject(obj = new ChestSpinChars(), source);}
      return obj;
    }
    /// <summary>
    /// Wraps a sequence of ChestSpinChars records as repeated field 1. Each element's probabilities
    /// are nested one level deeper inside that element's sub-item.
    /// </summary>
    private static void Write(ChestSpinCharsList obj, ProtoWriter dest) {
      if(obj.GetType() != typeof(ChestSpinCharsList)) ThrowUnexpectedSubtype(typeof(ChestSpinCharsList), obj.GetType());
      {
        List<ChestSpinChars> val = obj.List;
        if(val != null) {
          List<ChestSpinChars> list = val;
          foreach (ChestSpinChars foo in list) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(foo, dest);
            Write(foo, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Collects field 1 entries into List, following the same append-or-create rule as the other
    /// list reads. Any other field is kept as extension data.
    /// </summary>
    private static ChestSpinCharsList Read(ChestSpinCharsList obj, ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestSpinCharsList(), source);}
            {
              List<ChestSpinChars> val = obj.List; List<ChestSpinChars> _fieldVal_6 = val;
              if (val == null)
              {
                {
                    val = new List<ChestSpinChars>();
                }
              }
              int fieldNumber_6 = source.FieldNumber;
              do
              {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Each ChestSpinChars element runs its own header loop, which ends at its
                  // sub-item boundary and not at the end of the outer stream.
                  ChestSpinChars item = Read((ChestSpinChars)null, source);
                  ProtoReader.EndSubItem(token, source);
                  val.Add(item);
              } while (source.TryReadFieldHeader(fieldNumber_6));
              if (_fieldVal_6 != val)
              {
                {
                    obj.List = val;
                }
              }
            }
            break;
          default:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestSpinCharsList(), source);}
            source.AppendExtensionData(obj);
            break;
        }
      }
      if(obj == null) {ProtoReader.NoteObject(obj = new ChestSpinCharsList(), source);}
      return obj;
    }
    /// <summary>
    /// Has the same shape as the spin probability record, except that field 2 is PricePool, an
    /// unsigned varint, instead of a signed rarity.
    /// </summary>
    private static void Write(ChestPricePoolProbability obj, ProtoWriter dest) {
      if(obj.GetType() != typeof(ChestPricePoolProbability)) ThrowUnexpectedSubtype(typeof(ChestPricePoolProbability), obj.GetType());
      {
        double val = obj.Probability;
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(val, dest);
      }
      {
        ulong val = obj.PricePool;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // An unsigned varint uses 7 bits per byte: values up to 127 take one byte, 300 takes two,
        // and ulong.MaxValue takes ten.
        ProtoWriter.WriteUInt64(val, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes Probability as a fixed 8-byte double and PricePool as an unsigned varint. Duplicate
    /// fields overwrite earlier values.
    /// </summary>
    private static ChestPricePoolProbability Read(ChestPricePoolProbability obj, ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestPricePoolProbability(), source);}
            {
              double val = source.ReadDouble();
              obj.Probability = val;
            }
            break;
          case 2:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestPricePoolProbability(), source);}
            {
              ulong val = source.ReadUInt64();
              obj.PricePool = val;
            }
            break;
          default:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestPricePoolProbability(), source);}
            source.AppendExtensionData(obj);
            break;
        }
      }
      if(obj == null) {ProtoReader.NoteObject(obj = new ChestPricePoolProbability(), source);}
      return obj;
    }
    /// <summary>
    /// Writes ChestRarity as a varint in field 1, EquipmentProbability as a fixed 8-byte double in
    /// field 2, and the pool odds as repeated field 3 sub-items.
    /// </summary>
    private static void Write(ChestPricePoolChars obj, ProtoWriter dest) {
      if(obj.GetType() != typeof(ChestPricePoolChars)) ThrowUnexpectedSubtype(typeof(ChestPricePoolChars), obj.GetType());
      {
        int val = obj.ChestRarity;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
      }
      {
        double val = obj.EquipmentProbability;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, dest);
        ProtoWriter.WriteDouble(val, dest);
      }
      {
        List<ChestPricePoolProbability> val = obj.PricePoolProbabilityList;
        if(val != null) {
          List<ChestPricePoolProbability> list = val;
          foreach (ChestPricePoolProbability foo in list) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(foo, dest);
            Write(foo, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the Write above. The three scalar and list fields are accepted in any order, and
    /// anything else goes to extension data.
    /// </summary>
    private static ChestPricePoolChars Read(ChestPricePoolChars obj, ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestPricePoolChars(), source);}
            {
              int val = source.ReadInt32();
              obj.ChestRarity = val;
            }
            break;
          case 2:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestPricePoolChars(), source);}
            {
              double val = source.ReadDouble();
              obj.EquipmentProbability = val;
            }
            break;
          case 3:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestPricePoolChars(), source);}
            {
              // Reuses any existing PricePoolProbabilityList and appends to it; otherwise a new
              // list is built and assigned after the run of entries.
              List<ChestPricePoolProbability> val = obj.PricePoolProbabilityList; List<ChestPricePoolProbability> _fieldVal_6 = val;
              if (val == null)
              {
                {
                    val = new List<ChestPricePoolProbability>();
                }
              }
              int fieldNumber_6 = source.FieldNumber;
              do
              {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Each pool-odds entry is decoded into a new record bounded by its own sub-item
                  // length.
                  ChestPricePoolProbability item = Read((ChestPricePoolProbability)null, source);
                  ProtoReader.EndSubItem(token, source);
                  val.Add(item);
              } while (source.TryReadFieldHeader(fieldNumber_6));
              if (_fieldVal_6 != val)
              {
                {
                    obj.PricePoolProbabilityList = val;
                }
              }
            }
            break;
          default:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestPricePoolChars(), source);}
            source.AppendExtensionData(obj);
            break;
        }
      }
      if(obj == null) {ProtoReader.NoteObject(obj = new ChestPricePoolChars(), source);}
      return obj;
    }
    /// <summary>
    /// Writes each ChestPricePoolChars as a separate field 1 sub-item. Each of these contains its
    /// own nested pool-odds sub-items.
    /// </summary>
    private static void Write(ChestPricePoolCharsList obj, ProtoWriter dest) {
      if(obj.GetType() != typeof(ChestPricePoolCharsList)) ThrowUnexpectedSubtype(typeof(ChestPricePoolCharsList), obj.GetType());
      {
        List<ChestPricePoolChars> val = obj.List;
        if(val != null) {
          List<ChestPricePoolChars> list = val;
          foreach (ChestPricePoolChars foo in list) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(foo, dest);
            Write(foo, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Collects field 1 entries into List through the ChestPricePoolChars Read, appending when a
    /// list already exists.
    /// </summary>
    private static ChestPricePoolCharsList Read(ChestPricePoolCharsList obj, ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestPricePoolCharsList(), source);}
            {
              List<ChestPricePoolChars> val = obj.List; List<ChestPricePoolChars> _fieldVal_6 = val;
              if (val == null)
              {
                {
                    val = new List<ChestPricePoolChars>();
                }
              }
              int fieldNumber_6 = source.FieldNumber;
              do
              {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Three levels of sub-items can be open at once here: this list, the pool chars
                  // record, and its pool odds entries.
                  ChestPricePoolChars item = Read((ChestPricePoolChars)null, source);
                  ProtoReader.EndSubItem(token, source);
                  val.Add(item);
              } while (source.TryReadFieldHeader(fieldNumber_6));
              if (_fieldVal_6 != val)
              {
                {
                    obj.List = val;
                }
              }
            }
            break;
          default:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestPricePoolCharsList(), source);}
            source.AppendExtensionData(obj);
            break;
        }
      }
      if(obj == null) {ProtoReader.NoteObject(obj = new ChestPricePoolCharsList(), source);}
      return obj;
    }
    /// <summary>
    /// ItemId is written as a length-prefixed string only when non-null. An empty string still
    /// costs a header byte plus a zero length. Price is always written as an unsigned varint.
    /// </summary>
    private static void Write(ChestContentPrice obj, ProtoWriter dest) {
      if(obj.GetType() != typeof(ChestContentPrice)) ThrowUnexpectedSubtype(typeof(ChestContentPrice), obj.GetType());
      {
        string val = obj.ItemId;
        if(val != null) {
          // Leaving out a null ItemId means a reader that never sees field 1 keeps whatever ItemId
          // the new instance starts with.
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          ProtoWriter.WriteString(val, dest);
        }
      }
      {
        ulong val = obj.Price;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(val, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes ItemId from field 1 and Price from field 2. Unknown fields are kept so they can be
    /// written back.
    /// </summary>
    private static ChestContentPrice Read(ChestContentPrice obj, ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestContentPrice(), source);}
            {
              string val = source.ReadString();
              // ItemId is assigned only for a non-null string, so a null result leaves the
              // previous value in place.
              if(val != null) obj.ItemId = val;
            }
            break;
          case 2:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestContentPrice(), source);}
            {
              ulong val = source.ReadUInt64();
              obj.Price = val;
            }
            break;
          default:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestContentPrice(), source);}
            source.AppendExtensionData(obj);
            break;
        }
      }
      if(obj == null) {ProtoReader.NoteObject(obj = new ChestContentPrice(), source);}
      return obj;
    }
    /// <summary>
    /// Writes each price record as its own field 1 sub-item. A null List writes nothing before the
    /// extension data.
    /// </summary>
    private static void Write(ChestContentPriceList obj, ProtoWriter dest) {
      if(obj.GetType() != typeof(ChestContentPriceList)) ThrowUnexpectedSubtype(typeof(ChestContentPriceList), obj.GetType());
      {
        List<ChestContentPrice> val = obj.List;
        if(val != null) {
          List<ChestContentPrice> list = val;
          foreach (ChestContentPrice foo in list) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(foo, dest);
            Write(foo, dest);
            ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Collects field 1 entries into List. Reading into an object that already has a list appends
    /// the decoded prices to it.
    /// </summary>
    private static ChestContentPriceList Read(ChestContentPriceList obj, ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestContentPriceList(), source);}
            {
              List<ChestContentPrice> val = obj.List; List<ChestContentPrice> _fieldVal_3 = val;
              if (val == null)
              {
                {
                    val = new List<ChestContentPrice>();
                }
              }
              int fieldNumber_3 = source.FieldNumber;
              do
              {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Each price entry is decoded into a fresh record, so one entry's ItemId never
                  // leaks into the next.
                  ChestContentPrice item = Read((ChestContentPrice)null, source);
                  ProtoReader.EndSubItem(token, source);
                  val.Add(item);
              } while (source.TryReadFieldHeader(fieldNumber_3));
              if (_fieldVal_3 != val)
              {
                {
                    obj.List = val;
                }
              }
            }
            break;
          default:
            if(obj==null) {ProtoReader.NoteObject(obj = new ChestContentPriceList(), source);}
            source.AppendExtensionData(obj);
            break;
        }
      }
      if(obj == null) {ProtoReader.NoteObject(obj = new ChestContentPriceList(), source);}
      return obj;
    }
    /// <summary>
    /// Writes ItemId as field 1 only when non-null, then TotalCount as an unsigned varint in field
    /// 2, always written even when zero.
    /// </summary>
    private static void Write(ChestAvailableItem obj, ProtoWriter dest) {
      if(obj.GetType() != typeof(ChestAvailableItem)) ThrowUnexpectedSubtype(typeof(ChestAvailableItem), obj.GetType());
      {
        string val = obj.ItemId;
        if(val != null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          ProtoWriter.WriteString(val, dest);
        }
      }
      {
        ulong val = obj.TotalCount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(val, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
  }
}
