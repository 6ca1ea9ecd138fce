/*
 * Reads and writes protobuf descriptor option messages by dispatching on field numbers over
 * protobuf-net's ProtoReader and ProtoWriter, with one static Read and one static Write overload
 * per message type. Each Read loops over field headers until the reader reports the end of the
 * current message. It creates the target object only when first needed, merges into any instance
 * passed in, and keeps unrecognised fields as extension data. Each Write rejects subclasses and
 * emits only non-default fields in ascending field-number order. Nested messages, such as
 * uninterpreted options and method options, go through StartSubItem/EndSubItem pairs, and every
 * Write ends by replaying the stored extension data.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;
namespace MelteLio.StrategyX.Common.Serializer {
public sealed partial class UnitySerializer : TypeModel {
      /// <summary>
      /// Merges fields from the reader into instance, or into a new MethodDescriptorProto when
      /// instance is null, and always returns a non-null object. ReadFieldHeader returns 0 at the
      /// end of the current message or sub-item, which ends the loop. A field number seen again
      /// later overwrites the earlier value.
      /// </summary>
      private static google.protobuf.MethodDescriptorProto  Read(google.protobuf.MethodDescriptorProto instance, ProtoReader reader){ int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
      string value;
      if (field == 1)
      {
      // The object is created on the first field that arrives and registered with NoteObject so
      // the reader can track it. Every branch repeats this check so that whichever field comes
      // first triggers the creation.
      if ((object)instance == null)
      {
      google.protobuf.MethodDescriptorProto created = new google.protobuf.MethodDescriptorProto();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      value = reader.ReadString();
      // A null string leaves any existing value untouched, so merging into an existing instance
      // keeps what it had.
      if (value != null) instance.name = value;
      continue;
      }
      if (field == 2)
      {
      if ((object)instance == null)
      {
      google.protobuf.MethodDescriptorProto created = new google.protobuf.MethodDescriptorProto();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      value = reader.ReadString();
      if (value != null) instance.input_type = value;
      continue;
      }
      if (field == 3)
      {
      if ((object)instance == null)
      {
      google.protobuf.MethodDescriptorProto created = new google.protobuf.MethodDescriptorProto();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      value = reader.ReadString();
      if (value != null) instance.output_type = value;
      continue;
      }
      if (field == 4)
      {
      if ((object)instance == null)
      {
      google.protobuf.MethodDescriptorProto created = new google.protobuf.MethodDescriptorProto();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // The existing options object is handed to the nested Read, so a second field-4 entry merges
      // into the first rather than replacing it. The nested Read builds a fresh MethodOptions when
      // none exists.
      google.protobuf.MethodOptions existingOptions = instance.options;
      // StartSubItem confines the reader to the length-delimited sub-message, and the matching
      // EndSubItem must follow to restore the outer limit. Without it, the outer loop would keep
      // reading inside the wrong bounds.
      SubItemToken token = ProtoReader.StartSubItem(reader);
      google.protobuf.MethodOptions readOptions = Read(existingOptions, reader);
      ProtoReader.EndSubItem(token, reader);
      google.protobuf.MethodOptions options = readOptions;
      if ((object)options != null) instance.options = options;
      continue;
      }
      if ((object)instance == null)
      {
      google.protobuf.MethodDescriptorProto created = new google.protobuf.MethodDescriptorProto();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // Any field number not handled above, for example 5, is kept as raw extension data on the
      // instance instead of being dropped, so a later Write can emit it again.
      reader.AppendExtensionData(((IExtensible)(instance)));
      }
      // Reached with null only when the message had no fields at all, such as a zero-length
      // sub-item. Creating the object here keeps the result non-null.
      if ((object)instance == null)
      {
      google.protobuf.MethodDescriptorProto created = new google.protobuf.MethodDescriptorProto();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      return instance;
      }
      /// <summary>
      /// Writes FileOptions fields in ascending field-number order. A derived type is rejected
      /// through ThrowUnexpectedSubtype because only the exact fields listed here would be written.
      /// </summary>
      private static void Write(google.protobuf.FileOptions instance, ProtoWriter writer){ if (instance.GetType() != typeof(google.protobuf.FileOptions)) TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.FileOptions), instance.GetType());
      string javaPackage = instance.java_package;
      // Null and empty strings are both skipped, so an empty java_package produces no bytes at
      // all.
      if (javaPackage != null && javaPackage != "")
      {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(javaPackage, writer);
      }
      string javaOuterClassname = instance.java_outer_classname;
      if (javaOuterClassname != null && javaOuterClassname != "")
      {
      ProtoWriter.WriteFieldHeader(8, WireType.String, writer); ProtoWriter.WriteString(javaOuterClassname, writer);
      }
      google.protobuf.FileOptions.OptimizeMode optimizeFor = instance.optimize_for;
      // Speed is treated as the default and produces no bytes. The other modes map to their
      // numeric codes; for example, CodeSize is written as field 9 followed by varint 2.
      if (optimizeFor != google.protobuf.FileOptions.OptimizeMode.Speed)
      {
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
      if (optimizeFor == google.protobuf.FileOptions.OptimizeMode.Speed) ProtoWriter.WriteInt32(1, writer);
      else if (optimizeFor == google.protobuf.FileOptions.OptimizeMode.CodeSize) ProtoWriter.WriteInt32(2, writer);
      else if (optimizeFor == google.protobuf.FileOptions.OptimizeMode.LiteRuntime) ProtoWriter.WriteInt32(3, writer);
      else ProtoWriter.ThrowEnumException(writer, optimizeFor);
      }
      bool javaMultipleFiles = instance.java_multiple_files;
      // Booleans are written only when true; a false flag never appears on the wire.
      if (javaMultipleFiles)
      {
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer); ProtoWriter.WriteBoolean(javaMultipleFiles, writer);
      }
      bool ccGenericServices = instance.cc_generic_services;
      if (ccGenericServices)
      {
      ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer); ProtoWriter.WriteBoolean(ccGenericServices, writer);
      }
      bool javaGenericServices = instance.java_generic_services;
      if (javaGenericServices)
      {
      ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer); ProtoWriter.WriteBoolean(javaGenericServices, writer);
      }
      bool pyGenericServices = instance.py_generic_services;
      if (pyGenericServices)
      {
      ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer); ProtoWriter.WriteBoolean(pyGenericServices, writer);
      }
      bool javaGenerateEqualsAndHash = instance.java_generate_equals_and_hash;
      if (javaGenerateEqualsAndHash)
      {
      ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer); ProtoWriter.WriteBoolean(javaGenerateEqualsAndHash, writer);
      }
      // Each uninterpreted option is written as its own field-999 entry. StartSubItem and
      // EndSubItem wrap the nested Write so the writer can prefix each entry with its byte length,
      // and a null list writes nothing.
      var uninterpretedOptions = instance.uninterpreted_option;
      if (uninterpretedOptions != null)
      {
      foreach (var option in uninterpretedOptions)
      {
      ProtoWriter.WriteFieldHeader(999, WireType.String, writer);
      var token = ProtoWriter.StartSubItem(option, writer);
      Write(option, writer);
      ProtoWriter.EndSubItem(token, writer);
      }
      }
      // Fields that Read kept as extension data are written back last, so unrecognised fields
      // survive a read-then-write round trip.
      ProtoWriter.AppendExtensionData((IExtensible)(instance), writer);
      }
      /// <summary>
      /// Reads FileOptions into instance or into a new object. optimizeFor is held in a local
      /// across iterations and copied into the instance each time field 9 arrives.
      /// </summary>
      private static google.protobuf.FileOptions  Read(google.protobuf.FileOptions instance, ProtoReader reader){ google.protobuf.FileOptions.OptimizeMode optimizeFor = default(google.protobuf.FileOptions.OptimizeMode); int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
      string value;
      if (field == 1)
      {
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      value = reader.ReadString();
      if (value != null) instance.java_package = value;
      continue;
      }
      if (field == 8)
      {
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      value = reader.ReadString();
      if (value != null) instance.java_outer_classname = value;
      continue;
      }
      if (field == 9)
      {
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // Wire value 1, 2 or 3 maps to Speed, CodeSize or LiteRuntime. A raw 4, for example, reaches
      // ThrowEnumException and aborts the read rather than storing an undefined enum value.
      int rawMode = reader.ReadInt32();
      if (rawMode == 1) optimizeFor = google.protobuf.FileOptions.OptimizeMode.Speed;
      else if (rawMode == 2) optimizeFor = google.protobuf.FileOptions.OptimizeMode.CodeSize;
      else if (rawMode == 3) optimizeFor = google.protobuf.FileOptions.OptimizeMode.LiteRuntime;
      else reader.ThrowEnumException(typeof(google.protobuf.FileOptions.OptimizeMode), rawMode);
      instance.optimize_for = optimizeFor;
      continue;
      }
      if (field == 10)
      {
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // The flag is assigned even when false, so an explicit false on the wire overrides a true
      // already present on a merged instance.
      bool flag = reader.ReadBoolean();
      instance.java_multiple_files = flag;
      continue;
      }
      if (field == 16)
      {
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      bool flag = reader.ReadBoolean();
      instance.cc_generic_services = flag;
      continue;
      }
      if (field == 17)
      {
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      bool flag = reader.ReadBoolean();
      instance.java_generic_services = flag;
      continue;
      }
      if (field == 18)
      {
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      bool flag = reader.ReadBoolean();
      instance.py_generic_services = flag;
      continue;
      }
      if (field == 20)
      {
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      bool flag = reader.ReadBoolean();
      instance.java_generate_equals_and_hash = flag;
      continue;
      }
      if (field == 999)
      {
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // list starts as the instance's current list, and replacement remembers it so the code can
      // tell afterwards whether a new list had to be created.
      List<google.protobuf.UninterpretedOption> list = instance.uninterpreted_option, replacement = list;
      if (list == null) list = new List<google.protobuf.UninterpretedOption>();
      int listField = reader.FieldNumber;
      // Consumes a run of consecutive field-999 entries in one pass. After each item,
      // TryReadFieldHeader advances only if the next header has the same number; otherwise the
      // loop stops and the outer loop handles that header.
      do {
      var token = ProtoReader.StartSubItem(reader);
      // Passing null makes the nested Read build a fresh UninterpretedOption for every entry.
      var item = Read((google.protobuf.UninterpretedOption)null, reader);
      ProtoReader.EndSubItem(token, reader);
      list.Add(item);
      } while (reader.TryReadFieldHeader(listField));
      // If the existing list was reused, it was already filled in place, so nothing is assigned;
      // only a newly created list is stored. For example, with a null list and two adjacent 999
      // entries, a new two-item list is assigned. A later, non-adjacent 999 entry re-enters this
      // branch and appends to that same list.
      replacement = (object)replacement == (object)list ? null : list;
      if (replacement != null) instance.uninterpreted_option = replacement;
      continue;
      }
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // Unhandled field numbers are preserved as extension data, as in the other readers.
      reader.AppendExtensionData(((IExtensible)(instance)));
      }
      // An empty message still yields a new FileOptions, so callers never receive null.
      if ((object)instance == null)
      {
      google.protobuf.FileOptions created = new google.protobuf.FileOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      return instance;
      }
      /// <summary>
      /// Writes MessageOptions: the two flags at fields 1 and 2 only when true, then uninterpreted
      /// options at 999, then extension data. The exact-type check matches the other Write
      /// overloads.
      /// </summary>
      private static void Write(google.protobuf.MessageOptions instance, ProtoWriter writer){ if (instance.GetType() != typeof(google.protobuf.MessageOptions)) TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.MessageOptions), instance.GetType());
      bool messageSetWireFormat = instance.message_set_wire_format;
      if (messageSetWireFormat)
      {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteBoolean(messageSetWireFormat, writer);
      }
      bool noStandardDescriptorAccessor = instance.no_standard_descriptor_accessor;
      if (noStandardDescriptorAccessor)
      {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteBoolean(noStandardDescriptorAccessor, writer);
      }
      var uninterpretedOptions = instance.uninterpreted_option;
      if (uninterpretedOptions != null)
      {
      foreach (var option in uninterpretedOptions)
      {
      // Field 999 uses the length-delimited String wire type because each entry is a nested
      // message.
      ProtoWriter.WriteFieldHeader(999, WireType.String, writer);
      var token = ProtoWriter.StartSubItem(option, writer);
      Write(option, writer);
      ProtoWriter.EndSubItem(token, writer);
      }
      }
      ProtoWriter.AppendExtensionData((IExtensible)(instance), writer);
      }
      /// <summary>
      /// Handles fields 1, 2 and 999 in the same way as the FileOptions reader. The single bool
      /// local is shared by the two flag branches, since each assigns it before use.
      /// </summary>
      private static google.protobuf.MessageOptions  Read(google.protobuf.MessageOptions instance, ProtoReader reader){ int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
      bool value;
      if (field == 1)
      {
      if ((object)instance == null)
      {
      google.protobuf.MessageOptions created = new google.protobuf.MessageOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      value = reader.ReadBoolean();
      // Assigned even when false, so the value on the wire always wins over a merged instance's
      // value.
      instance.message_set_wire_format = value;
      continue;
      }
      if (field == 2)
      {
      if ((object)instance == null)
      {
      google.protobuf.MessageOptions created = new google.protobuf.MessageOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      value = reader.ReadBoolean();
      instance.no_standard_descriptor_accessor = value;
      continue;
      }
      if (field == 999)
      {
      if ((object)instance == null)
      {
      google.protobuf.MessageOptions created = new google.protobuf.MessageOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // Same run-based list merge as in the FileOptions reader: an existing list is appended to in
      // place, and a missing one is created and assigned once filled.
      List<google.protobuf.UninterpretedOption> list = instance.uninterpreted_option, replacement = list;
      if (list == null) list = new List<google.protobuf.UninterpretedOption>();
      int listField = reader.FieldNumber;
      do {
      var token = ProtoReader.StartSubItem(reader);
      var item = Read((google.protobuf.UninterpretedOption)null, reader);
      ProtoReader.EndSubItem(token, reader);
      list.Add(item);
      } while (reader.TryReadFieldHeader(listField));
      replacement = (object)replacement == (object)list ? null : list;
      if (replacement != null) instance.uninterpreted_option = replacement;
      continue;
      }
      if ((object)instance == null)
      {
      google.protobuf.MessageOptions created = new google.protobuf.MessageOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // Any other field number is kept as extension data rather than skipped.
      reader.AppendExtensionData(((IExtensible)(instance)));
      }
      if ((object)instance == null)
      {
      google.protobuf.MessageOptions created = new google.protobuf.MessageOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      return instance;
      }
      /// <summary>
      /// Writes FieldOptions in ascending field-number order, and rejects derived types as the
      /// other writers do.
      /// </summary>
      private static void Write(google.protobuf.FieldOptions instance, ProtoWriter writer){ if (instance.GetType() != typeof(google.protobuf.FieldOptions)) TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.FieldOptions), instance.GetType());
      google.protobuf.FieldOptions.CType ctype = instance.ctype;
      // String is the ctype default and is omitted. Cord and StringPiece are written as 1 and 2,
      // and any other value throws.
      if (ctype != google.protobuf.FieldOptions.CType.String)
      {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if (ctype == google.protobuf.FieldOptions.CType.String) ProtoWriter.WriteInt32(0, writer);
      else if (ctype == google.protobuf.FieldOptions.CType.Cord) ProtoWriter.WriteInt32(1, writer);
      else if (ctype == google.protobuf.FieldOptions.CType.StringPiece) ProtoWriter.WriteInt32(2, writer);
      else ProtoWriter.ThrowEnumException(writer, ctype);
      }
      bool packed = instance.packed;
      if (packed)
      {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteBoolean(packed, writer);
      }
      bool deprecated = instance.deprecated;
      if (deprecated)
      {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteBoolean(deprecated, writer);
      }
      // experimental_map_key goes under field 9, after fields 1 to 3, and is skipped when null or
      // empty.
      string experimentalMapKey = instance.experimental_map_key;
      if (experimentalMapKey != null && experimentalMapKey != "")
      {
      ProtoWriter.WriteFieldHeader(9, WireType.String, writer); ProtoWriter.WriteString(experimentalMapKey, writer);
      }
      var uninterpretedOptions = instance.uninterpreted_option;
      if (uninterpretedOptions != null)
      {
      foreach (var option in uninterpretedOptions)
      {
      ProtoWriter.WriteFieldHeader(999, WireType.String, writer);
      var token = ProtoWriter.StartSubItem(option, writer);
      Write(option, writer);
      ProtoWriter.EndSubItem(token, writer);
      }
      }
      ProtoWriter.AppendExtensionData((IExtensible)(instance), writer);
      }
      /// <summary>
      /// ctype is held in a local outside the loop. Raw 0, 1 or 2 maps to String, Cord or
      /// StringPiece, so a raw 0 on the wire sets String explicitly even though Write never emits
      /// it.
      /// </summary>
      private static google.protobuf.FieldOptions  Read(google.protobuf.FieldOptions instance, ProtoReader reader){ google.protobuf.FieldOptions.CType ctype = default(google.protobuf.FieldOptions.CType); int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
      bool value;
      if (field == 1)
      {
      if ((object)instance == null)
      {
      google.protobuf.FieldOptions created = new google.protobuf.FieldOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // For example, a raw 2 yields StringPiece, while a raw 3 throws through ThrowEnumException
      // and ends the read.
      int rawType = reader.ReadInt32();
      if (rawType == 0) ctype = google.protobuf.FieldOptions.CType.String;
      else if (rawType == 1) ctype = google.protobuf.FieldOptions.CType.Cord;
      else if (rawType == 2) ctype = google.protobuf.FieldOptions.CType.StringPiece;
      else reader.ThrowEnumException(typeof(google.protobuf.FieldOptions.CType), rawType);
      instance.ctype = ctype;
      continue;
      }
      if (field == 2)
      {
      if ((object)instance == null)
      {
      google.protobuf.FieldOptions created = new google.protobuf.FieldOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      value = reader.ReadBoolean();
      instance.packed = value;
      continue;
      }
      if (field == 3)
      {
      if ((object)instance == null)
      {
      google.protobuf.FieldOptions created = new google.protobuf.FieldOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      value = reader.ReadBoolean();
      instance.deprecated = value;
      continue;
      }
      if (field == 9)
      {
      if ((object)instance == null)
      {
      google.protobuf.FieldOptions created = new google.protobuf.FieldOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      string text = reader.ReadString();
      // A null result leaves the existing key unchanged.
      if (text != null) instance.experimental_map_key = text;
      continue;
      }
      if (field == 999)
      {
      if ((object)instance == null)
      {
      google.protobuf.FieldOptions created = new google.protobuf.FieldOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // Adjacent field-999 entries are read in one run and added to the existing list or to a
      // newly assigned one.
      List<google.protobuf.UninterpretedOption> list = instance.uninterpreted_option, replacement = list;
      if (list == null) list = new List<google.protobuf.UninterpretedOption>();
      int listField = reader.FieldNumber;
      do {
      var token = ProtoReader.StartSubItem(reader);
      var item = Read((google.protobuf.UninterpretedOption)null, reader);
      ProtoReader.EndSubItem(token, reader);
      list.Add(item);
      } while (reader.TryReadFieldHeader(listField));
      replacement = (object)replacement == (object)list ? null : list;
      if (replacement != null) instance.uninterpreted_option = replacement;
      continue;
      }
      if ((object)instance == null)
      {
      google.protobuf.FieldOptions created = new google.protobuf.FieldOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // Unrecognised fields are kept for the next Write to replay.
      reader.AppendExtensionData(((IExtensible)(instance)));
      }
      if ((object)instance == null)
      {
      google.protobuf.FieldOptions created = new google.protobuf.FieldOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      return instance;
      }
      /// <summary>
      /// EnumOptions has no known fields besides the uninterpreted-option list, so it writes only
      /// field-999 entries followed by extension data.
      /// </summary>
      private static void Write(google.protobuf.EnumOptions instance, ProtoWriter writer){ if (instance.GetType() != typeof(google.protobuf.EnumOptions)) TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.EnumOptions), instance.GetType());
      var uninterpretedOptions = instance.uninterpreted_option;
      if (uninterpretedOptions != null)
      {
      foreach (var option in uninterpretedOptions)
      {
      ProtoWriter.WriteFieldHeader(999, WireType.String, writer);
      var token = ProtoWriter.StartSubItem(option, writer);
      Write(option, writer);
      ProtoWriter.EndSubItem(token, writer);
      }
      }
      ProtoWriter.AppendExtensionData((IExtensible)(instance), writer);
      }
      /// <summary>
      /// Every field except 999 goes to extension data, and an empty message still yields a new
      /// EnumOptions.
      /// </summary>
      private static google.protobuf.EnumOptions  Read(google.protobuf.EnumOptions instance, ProtoReader reader){ int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
      if (field == 999)
      {
      if ((object)instance == null)
      {
      google.protobuf.EnumOptions created = new google.protobuf.EnumOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // Same list merge as the other readers: existing lists grow in place, and new ones are
      // assigned after the run of entries.
      List<google.protobuf.UninterpretedOption> list = instance.uninterpreted_option, replacement = list;
      if (list == null) list = new List<google.protobuf.UninterpretedOption>();
      int listField = reader.FieldNumber;
      do {
      var token = ProtoReader.StartSubItem(reader);
      var item = Read((google.protobuf.UninterpretedOption)null, reader);
      ProtoReader.EndSubItem(token, reader);
      list.Add(item);
      } while (reader.TryReadFieldHeader(listField));
      replacement = (object)replacement == (object)list ? null : list;
      if (replacement != null) instance.uninterpreted_option = replacement;
      continue;
      }
      if ((object)instance == null)
      {
      google.protobuf.EnumOptions created = new google.protobuf.EnumOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      reader.AppendExtensionData(((IExtensible)(instance)));
      }
      if ((object)instance == null)
      {
      google.protobuf.EnumOptions created = new google.protobuf.EnumOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      return instance;
      }
      /// <summary>
      /// EnumValueOptions carries only the uninterpreted-option list, so its output is field-999
      /// entries followed by replayed extension data.
      /// </summary>
      private static void Write(google.protobuf.EnumValueOptions instance, ProtoWriter writer){ if (instance.GetType() != typeof(google.protobuf.EnumValueOptions)) TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.EnumValueOptions), instance.GetType());
      var uninterpretedOptions = instance.uninterpreted_option;
      if (uninterpretedOptions != null)
      {
      foreach (var option in uninterpretedOptions)
      {
      ProtoWriter.WriteFieldHeader(999, WireType.String, writer);
      var token = ProtoWriter.StartSubItem(option, writer);
      Write(option, writer);
      ProtoWriter.EndSubItem(token, writer);
      }
      }
      ProtoWriter.AppendExtensionData((IExtensible)(instance), writer);
      }
      /// <summary>
      /// Reads EnumValueOptions the same way as EnumOptions: field 999 builds or extends the list,
      /// and everything else becomes extension data.
      /// </summary>
      private static google.protobuf.EnumValueOptions  Read(google.protobuf.EnumValueOptions instance, ProtoReader reader){ int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
      if (field == 999)
      {
      if ((object)instance == null)
      {
      google.protobuf.EnumValueOptions created = new google.protobuf.EnumValueOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      List<google.protobuf.UninterpretedOption> list = instance.uninterpreted_option, replacement = list;
      if (list == null) list = new List<google.protobuf.UninterpretedOption>();
      int listField = reader.FieldNumber;
      do {
      var token = ProtoReader.StartSubItem(reader);
      var item = Read((google.protobuf.UninterpretedOption)null, reader);
      ProtoReader.EndSubItem(token, reader);
      list.Add(item);
      } while (reader.TryReadFieldHeader(listField));
      replacement = (object)replacement == (object)list ? null : list;
      if (replacement != null) instance.uninterpreted_option = replacement;
      continue;
      }
      if ((object)instance == null)
      {
      google.protobuf.EnumValueOptions created = new google.protobuf.EnumValueOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      // Unknown field numbers are preserved instead of causing an error.
      reader.AppendExtensionData(((IExtensible)(instance)));
      }
      // Ensures a non-null result even for an empty sub-message.
      if ((object)instance == null)
      {
      google.protobuf.EnumValueOptions created = new google.protobuf.EnumValueOptions();
      ProtoReader.NoteObject(created, reader);
      instance = created;
      }
      return instance;
      }
      /// <summary>
      /// Writes ServiceOptions. Field-999 entries come before field 50005, which keeps ascending
      /// field-number order on the wire.
      /// </summary>
      private static void Write(google.protobuf.ServiceOptions instance, ProtoWriter writer){ if (instance.GetType() != typeof(google.protobuf.ServiceOptions)) TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.ServiceOptions), instance.GetType());
      var uninterpretedOptions = instance.uninterpreted_option;
      if (uninterpretedOptions != null)
      {
      foreach (var option in uninterpretedOptions)
      {
      ProtoWriter.WriteFieldHeader(999, WireType.String, writer);
      var token = ProtoWriter.StartSubItem(option, writer);
      Write(option, writer);
      ProtoWriter.EndSubItem(token, writer);
      }
      }
      // notify_service_option is omitted when zero and otherwise written as an int32 varint under
      // field 50005. For example, 3 becomes the field-50005 varint header followed by varint 3.
      int notifyServiceOption = instance.notify_service_option;
      if (notifyServiceOption != 0)
      {
      ProtoWriter.WriteFieldHeader(50005, WireType.Variant, writer); ProtoWriter.WriteInt32(notifyServiceOption, writer);
      }
      // Extension data is appended after the known fields, as in every other Write.
      ProtoWriter.AppendExtensionData((IExtensible)(instance), writer);
      }
}
}
