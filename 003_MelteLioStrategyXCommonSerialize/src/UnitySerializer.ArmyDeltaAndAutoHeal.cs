/*
 * Encodes and decodes three protobuf-net message types by hand: the army delta record with nine
 * repeated nested fields, the auto-heal queue with two single nested fields, and a list wrapper
 * holding repeated auto-heal queues. Every Write checks the exact runtime type, then emits each
 * present field as a length-delimited record through a matching StartSubItem/EndSubItem pair,
 * recursing into the element's own Write overload, and finally re-emits stored unknown fields.
 * Every Read loops over field headers until the reader reports zero. It creates the target object
 * lazily, appends repeated elements to any list already present, merges single nested messages
 * into the existing instance, and keeps unrecognized fields as extension data. Read and Write are
 * meant to mirror each other by field number, so a record written by one is read back by the
 * other.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace MelteLio.StrategyX.Common.Serializer
{
    public sealed partial class UnitySerializer : global::ProtoBuf.Meta.TypeModel
    {

        /// <summary>
        /// Emits the nine lists as fields 1 through 9 in ascending order, one record per element. A
        /// null list and an empty list both write nothing, so after a round trip neither can be
        /// told apart from the other, and both read back as the property's untouched value. For
        /// example, a CityDelta holding two entries produces two separate field-1 records.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.UserArmyDelta obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted; a derived instance throws through
            // ThrowUnexpectedSubtype rather than being written without its extra members.
            if (((object)obj).GetType()!=typeof(global::MelteLio.StrategyX.Common.Api.UserArmyDelta)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::MelteLio.StrategyX.Common.Api.UserArmyDelta), ((object)obj).GetType());
            if(obj.CityDelta != null) {
                foreach(var value in obj.CityDelta) {
                    // WireType.String is protobuf's length-delimited wire type, used for nested
                    // messages. With field 1 the tag is (1 << 3) | 2 = 10, a single byte on the
                    // wire.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // The token returned here is what EndSubItem needs to close this record and
                    // fix its length, so every StartSubItem must be paired with EndSubItem on the
                    // same writer, with the nested Write in between.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                // The element's static type picks which Write overload runs for the nested record.
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.OutOfCityDelta != null) {
                foreach(var value in obj.OutOfCityDelta) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.TrainQueueDelta != null) {
                foreach(var value in obj.TrainQueueDelta) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.BeastsTrainQueueDelta != null) {
                foreach(var value in obj.BeastsTrainQueueDelta) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.WoundedDelta != null) {
                foreach(var value in obj.WoundedDelta) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.HealingQueueDelta != null) {
                foreach(var value in obj.HealingQueueDelta) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.DeadDelta != null) {
                foreach(var value in obj.DeadDelta) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.JointAttackDelta != null) {
                foreach(var value in obj.JointAttackDelta) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.HealingQueuesDeltas != null) {
                foreach(var value in obj.HealingQueuesDeltas) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Writes the raw unknown fields captured by Read after the known ones, so a read
            // followed by a write keeps them; the cast requires the type to implement IExtensible.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }

        /// <summary>
        /// Takes either null, to build a fresh object, or an existing instance to merge into, and
        /// returns the result. ReadFieldHeader returns 0 at the end of the current sub-item or
        /// stream, which ends the loop; fields may arrive in any order and any field may repeat.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.UserArmyDelta Read(global::MelteLio.StrategyX.Common.Api.UserArmyDelta obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) switch(num)
            {
                case 1:
                {
                    // The object is created only when the first field arrives, and NoteObject
                    // registers that new instance with the reader before any nested read begins.
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    var oldVal = obj.CityDelta;
                    var newVal = oldVal;
                    // If the property already holds a list, new elements are appended to it; a
                    // fresh list is made only when the property is null.
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TroopDelta>();
                    // Saving the field number lets TryReadFieldHeader consume the next header only
                    // when it repeats this same field, so a run of consecutive records is read in
                    // one pass; any other header is left for the outer while loop.
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null gives each element its own fresh instance, so consecutive
                    // records never merge into one element.
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.TroopDelta)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    // A reused list was filled in place, so only a newly created list is stored.
                    // Example: with the property null and three field-1 records, a new list of 3
                    // is assigned; with the property already holding 2, that same list ends with 5
                    // and the setter is not called.
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.CityDelta = newVal;
                    // Returns to the while loop to read the next header, which may belong to any
                    // field.
                    continue;
                }
                // Cases 2 through 8 repeat case 1 exactly, each for its own TroopDelta list, so
                // any change to the merge rule has to be made in every case to keep the fields
                // consistent.
                case 2:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    var oldVal = obj.OutOfCityDelta;
                    var newVal = oldVal;
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TroopDelta>();
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.TroopDelta)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.OutOfCityDelta = newVal;
                    continue;
                }
                case 3:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    var oldVal = obj.TrainQueueDelta;
                    var newVal = oldVal;
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TroopDelta>();
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.TroopDelta)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.TrainQueueDelta = newVal;
                    continue;
                }
                case 4:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    var oldVal = obj.BeastsTrainQueueDelta;
                    var newVal = oldVal;
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TroopDelta>();
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.TroopDelta)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.BeastsTrainQueueDelta = newVal;
                    continue;
                }
                case 5:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    var oldVal = obj.WoundedDelta;
                    var newVal = oldVal;
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TroopDelta>();
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.TroopDelta)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.WoundedDelta = newVal;
                    continue;
                }
                case 6:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    var oldVal = obj.HealingQueueDelta;
                    var newVal = oldVal;
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TroopDelta>();
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.TroopDelta)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.HealingQueueDelta = newVal;
                    continue;
                }
                case 7:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    var oldVal = obj.DeadDelta;
                    var newVal = oldVal;
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TroopDelta>();
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.TroopDelta)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.DeadDelta = newVal;
                    continue;
                }
                case 8:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    var oldVal = obj.JointAttackDelta;
                    var newVal = oldVal;
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.TroopDelta>();
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.TroopDelta)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.JointAttackDelta = newVal;
                    continue;
                }
                // Same merge pattern as the earlier cases, but the elements are HealingQueueDelta
                // and are read through that type's own Read overload.
                case 9:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    var oldVal = obj.HealingQueuesDeltas;
                    var newVal = oldVal;
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.HealingQueueDelta>();
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.HealingQueueDelta)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.HealingQueuesDeltas = newVal;
                    continue;
                }
                // Any field number other than 1 to 9 lands here, and it still forces the object
                // into existence so the bytes have somewhere to be stored.
                default:
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
                    // Keeps the raw field on the object as extension data; break only leaves the
                    // switch, so the while loop goes on with the next header.
                    reader.AppendExtensionData(obj); break;
            }
            // With no fields at all, a new empty instance is returned instead of null, so callers
            // always receive an object; a passed-in instance comes back as it was.
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.UserArmyDelta(), reader);
            return obj;
        }

        /// <summary>
        /// Writes TimerId as field 1 and InProgress as field 2, each as a single nested message; a
        /// null property is skipped entirely.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AutoHealQueue obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)obj).GetType()!=typeof(global::MelteLio.StrategyX.Common.Api.AutoHealQueue)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::MelteLio.StrategyX.Common.Api.AutoHealQueue), ((object)obj).GetType());
            if(obj.TimerId != null) {
                // The property is read once into a local, so the same instance is used both for
                // opening the sub-item and for the nested Write.
                var value = obj.TimerId;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                // Overload resolution on the declared type of TimerId picks the nested Write.
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.InProgress != null) {
                var value = obj.InProgress;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields captured on read are appended after fields 1 and 2, as in the army
            // delta Write.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }

        /// <summary>
        /// Unlike the list fields above, each single nested field merges into the value the
        /// property already holds rather than replacing it.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AutoHealQueue Read(global::MelteLio.StrategyX.Common.Api.AutoHealQueue obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) switch(num)
            {
                case 1:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.AutoHealQueue(), reader);
                    // The current value is passed into the nested Read below so its existing
                    // contents are kept and updated.
                    var oldVal = obj.TimerId;
                    {
                        var newVal = oldVal;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Because the existing instance goes in, a second field-1 record merges into
                    // the same TimerId instead of replacing it, following protobuf's rule for a
                    // repeated single message field. Two field-1 records therefore still leave one
                    // TimerId.
                    newVal = Read(newVal, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // The setter runs only for a non-null result; when merging, it stores back
                        // the same reference the property already held.
                        if((object)newVal != null) obj.TimerId = newVal;
                    }
                    continue;
                }
                case 2:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.AutoHealQueue(), reader);
                    // Same merge-in-place handling as field 1, applied to InProgress.
                    var oldVal = obj.InProgress;
                    {
                        var newVal = oldVal;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    newVal = Read(newVal, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if((object)newVal != null) obj.InProgress = newVal;
                    }
                    continue;
                }
                default:
                    // Unknown field numbers create the object if needed and are kept as extension
                    // data, as in the army delta Read.
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.AutoHealQueue(), reader);
                    reader.AppendExtensionData(obj); break;
            }
            // An empty sub-item still yields an instance, which lets the list Read below add
            // elements without ever adding null.
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.AutoHealQueue(), reader);
            return obj;
        }

        /// <summary>
        /// Wraps a repeated field 1 of auto-heal queues. Each element goes through the auto-heal
        /// queue Write above, which nests its own records inside, so three levels of
        /// length-delimited data are produced.
        /// </summary>
        private static void Write(global::MelteLio.StrategyX.Common.Api.AutoHealQueuesList obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Throws for any subclass, the same exact-type rule as the other Write methods.
            if (((object)obj).GetType()!=typeof(global::MelteLio.StrategyX.Common.Api.AutoHealQueuesList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::MelteLio.StrategyX.Common.Api.AutoHealQueuesList), ((object)obj).GetType());
            if(obj.List != null) {
                foreach(var value in obj.List) {
                    // One field-1 record is written per element; an empty or null List writes no
                    // records at all.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields stored on the wrapper are written after the list records.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }

        /// <summary>
        /// Reads the wrapper with the same append-to-existing-list rule as the army delta lists.
        /// </summary>
        private static global::MelteLio.StrategyX.Common.Api.AutoHealQueuesList Read(global::MelteLio.StrategyX.Common.Api.AutoHealQueuesList obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) switch(num)
            {
                case 1:
                {
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.AutoHealQueuesList(), reader);
                    var oldVal = obj.List;
                    var newVal = oldVal;
                    if(oldVal == null) newVal = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AutoHealQueue>();
                    // Records of field 1 that arrive one after another are read in this single
                    // pass; field 1 records split by another field are appended on a later pass.
                    int field = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Calls the auto-heal queue Read above with null, so each element is a fresh,
                    // never-null instance.
                    newVal.Add(Read((global::MelteLio.StrategyX.Common.Api.AutoHealQueue)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field));
                    // Only a newly created list needs assigning; a list already on the property
                    // was filled in place.
                    newVal = (object)oldVal == (object)newVal ? null : newVal;
                    if(newVal != null) obj.List = newVal;
                    continue;
                }
                default:
                    // Any field other than 1 is kept as extension data on the wrapper.
                    if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.AutoHealQueuesList(), reader);
                    reader.AppendExtensionData(obj); break;
            }
            // Empty input still returns a wrapper, whose List stays as the constructor left it.
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj=new global::MelteLio.StrategyX.Common.Api.AutoHealQueuesList(), reader);
            return obj;
        }

    }
}

#pragma warning restore CS1591, CS0612, CS3021
