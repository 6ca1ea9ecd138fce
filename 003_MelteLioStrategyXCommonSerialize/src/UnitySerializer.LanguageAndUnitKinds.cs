/*
 * Converts a handful of game API enums and two small record types to and from the protocol-buffer
 * wire format through direct protobuf-net calls, with one static Write and one static Read
 * overload per type. Each enum Write emits field 1 as a varint, but each enum Read consumes only
 * the varint, so the reading side must already be positioned at the value. Unknown enum numbers
 * throw in both directions instead of passing through. The two record writers insist the runtime
 * type matches exactly. The record types nest enum and sub-message fields and carry unrecognised
 * fields forward through extension data, so a read-then-write round trip keeps them.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace MelteLio.StrategyX.Common.Serializer {
  public sealed partial class UnitySerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the language code as field 1 with varint wire type. Every named member is cast to int
    /// and written as-is, so the number on the wire is the enum's own underlying integer. A member
    /// whose integer is 3 would give header byte 0x08 (field 1 shifted left three bits, wire type
    /// 0), followed by 0x03. Renumbering a member therefore changes the wire data.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.LanguageKind value, global::ProtoBuf.ProtoWriter dest) {
      // The header goes out before the switch, so when the value is not a named member the field
      // header is already in dest at the moment the exception is raised.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
      // Switching on named members, rather than casting straight to int, is what rejects
      // out-of-range values such as an integer cast to the enum that matches no member.
      switch (value) {
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.ENG: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.ENG, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.RO: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.RO, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.RU: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.RU, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.A: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.A, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.B: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.B, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.C: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.C, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.D: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.D, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.E: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.E, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.F: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.F, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.G: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.G, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.H: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.H, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.I: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.I, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.J: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.J, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.K: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.K, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.L: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.L, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.M: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.M, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.N: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.N, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKind.O: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.O, dest);
          break;
        }
        default: {
          // Any value outside the named members, including stray integers, ends here and throws
          // rather than writing an unknown number.
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
          break;
        }
      }
    }
    /// <summary>
    /// Reads only the varint payload, not a field header, so source must already sit at the field's
    /// value. The number is mapped back by exact match on each member's integer.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.LanguageKind Read(global::MelteLio.StrategyX.Common.Api.LanguageKind value, global::ProtoBuf.ProtoReader source) {
      // ReadInt32 decodes the varint. A negative number sent as a ten-byte sign-extended varint
      // comes back as the same negative int.
      int num = source.ReadInt32();
      switch (num) {
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.ENG): return global::MelteLio.StrategyX.Common.Api.LanguageKind.ENG;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.RO): return global::MelteLio.StrategyX.Common.Api.LanguageKind.RO;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.RU): return global::MelteLio.StrategyX.Common.Api.LanguageKind.RU;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.A): return global::MelteLio.StrategyX.Common.Api.LanguageKind.A;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.B): return global::MelteLio.StrategyX.Common.Api.LanguageKind.B;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.C): return global::MelteLio.StrategyX.Common.Api.LanguageKind.C;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.D): return global::MelteLio.StrategyX.Common.Api.LanguageKind.D;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.E): return global::MelteLio.StrategyX.Common.Api.LanguageKind.E;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.F): return global::MelteLio.StrategyX.Common.Api.LanguageKind.F;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.G): return global::MelteLio.StrategyX.Common.Api.LanguageKind.G;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.H): return global::MelteLio.StrategyX.Common.Api.LanguageKind.H;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.I): return global::MelteLio.StrategyX.Common.Api.LanguageKind.I;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.J): return global::MelteLio.StrategyX.Common.Api.LanguageKind.J;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.K): return global::MelteLio.StrategyX.Common.Api.LanguageKind.K;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.L): return global::MelteLio.StrategyX.Common.Api.LanguageKind.L;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.M): return global::MelteLio.StrategyX.Common.Api.LanguageKind.M;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.N): return global::MelteLio.StrategyX.Common.Api.LanguageKind.N;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKind.O): return global::MelteLio.StrategyX.Common.Api.LanguageKind.O;
        // Numbers that match no member throw. The return after the call only keeps every path
        // returning a value and is not reached when the exception is raised.
        default: source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.LanguageKind), num); return default(global::MelteLio.StrategyX.Common.Api.LanguageKind);
      }
    }
    /// <summary>
    /// Same scheme as the LanguageKind writer, but for the short language enum: field 1, varint,
    /// one case per member, and unknown values throw.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.LanguageKindShort value, global::ProtoBuf.ProtoWriter dest) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
      switch (value) {
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.ENG: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.ENG, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.RO: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.RO, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.RU: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.RU, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.A: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.A, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.B: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.B, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.C: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.C, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.D: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.D, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.E: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.E, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.F: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.F, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.G: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.G, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.H: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.H, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.I: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.I, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.J: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.J, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.K: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.K, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.L: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.L, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.M: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.M, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.N: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.N, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.LanguageKindShort.O: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.O, dest);
          break;
        }
        default: {
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
          break;
        }
      }
    }
    /// <summary>
    /// Mirror of the short-language writer: it decodes one varint and accepts only numbers equal to
    /// a member's integer.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.LanguageKindShort Read(global::MelteLio.StrategyX.Common.Api.LanguageKindShort value, global::ProtoBuf.ProtoReader source) {
      int num = source.ReadInt32();
      switch (num) {
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.ENG): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.ENG;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.RO): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.RO;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.RU): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.RU;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.A): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.A;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.B): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.B;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.C): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.C;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.D): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.D;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.E): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.E;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.F): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.F;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.G): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.G;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.H): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.H;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.I): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.I;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.J): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.J;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.K): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.K;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.L): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.L;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.M): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.M;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.N): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.N;
        case ((int) global::MelteLio.StrategyX.Common.Api.LanguageKindShort.O): return global::MelteLio.StrategyX.Common.Api.LanguageKindShort.O;
        // A number matching no member throws here instead of being kept as a raw value.
        default: source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.LanguageKindShort), num); return default(global::MelteLio.StrategyX.Common.Api.LanguageKindShort);
      }
    }
    /// <summary>
    /// Writes the march target as field 1 varint. Only the five listed members are accepted, so a
    /// member without a case here makes writing it throw.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.MarchTargetKind value, global::ProtoBuf.ProtoWriter dest) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
      switch (value) {
        case global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SVD: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SVD, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SLD: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SLD, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SRD: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SRD, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.MarchTargetKind.LSD: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.LSD, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.MarchTargetKind.Artifact: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.Artifact, dest);
          break;
        }
        // Reached for any value outside the five members, after the field header above has been
        // written.
        default: {
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
          break;
        }
      }
    }
    /// <summary>
    /// Reads one varint and returns the matching march target. The cases here and in the writer
    /// must list the same members, or values written by one side fail on the other.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.MarchTargetKind Read(global::MelteLio.StrategyX.Common.Api.MarchTargetKind value, global::ProtoBuf.ProtoReader source) {
      int num = source.ReadInt32();
      switch (num) {
        case ((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SVD): return global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SVD;
        case ((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SLD): return global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SLD;
        case ((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SRD): return global::MelteLio.StrategyX.Common.Api.MarchTargetKind.SRD;
        case ((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.LSD): return global::MelteLio.StrategyX.Common.Api.MarchTargetKind.LSD;
        case ((int) global::MelteLio.StrategyX.Common.Api.MarchTargetKind.Artifact): return global::MelteLio.StrategyX.Common.Api.MarchTargetKind.Artifact;
        // A number equal to no member throws, with the enum type and the raw number passed along.
        default: source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.MarchTargetKind), num); return default(global::MelteLio.StrategyX.Common.Api.MarchTargetKind);
      }
    }
    /// <summary>
    /// Writes the device platform as field 1 varint with one case per member. The eight cases form
    /// the full accepted set in both this writer and the reader below, so the two must be kept in
    /// step.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.DevicePlatform value, global::ProtoBuf.ProtoWriter dest) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
      switch (value) {
        case global::MelteLio.StrategyX.Common.Api.DevicePlatform.Android: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Android, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.DevicePlatform.iOS: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.iOS, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.DevicePlatform.Mobile: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Mobile, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.DevicePlatform.Mac: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Mac, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.DevicePlatform.Windows: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Windows, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.DevicePlatform.Web: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Web, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.DevicePlatform.Linux: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Linux, dest);
          break;
        }
        case global::MelteLio.StrategyX.Common.Api.DevicePlatform.Tizen: {
          global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Tizen, dest);
          break;
        }
        // Values outside the eight members throw after the header is written.
        default: {
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
          break;
        }
      }
    }
    /// <summary>
    /// Decodes one varint and maps it to a platform by exact integer match. It reads no header and
    /// keeps no state between calls.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.DevicePlatform Read(global::MelteLio.StrategyX.Common.Api.DevicePlatform value, global::ProtoBuf.ProtoReader source) {
      int num = source.ReadInt32();
      switch (num) {
        case ((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Android): return global::MelteLio.StrategyX.Common.Api.DevicePlatform.Android;
        case ((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.iOS): return global::MelteLio.StrategyX.Common.Api.DevicePlatform.iOS;
        case ((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Mobile): return global::MelteLio.StrategyX.Common.Api.DevicePlatform.Mobile;
        case ((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Mac): return global::MelteLio.StrategyX.Common.Api.DevicePlatform.Mac;
        case ((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Windows): return global::MelteLio.StrategyX.Common.Api.DevicePlatform.Windows;
        case ((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Web): return global::MelteLio.StrategyX.Common.Api.DevicePlatform.Web;
        case ((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Linux): return global::MelteLio.StrategyX.Common.Api.DevicePlatform.Linux;
        case ((int) global::MelteLio.StrategyX.Common.Api.DevicePlatform.Tizen): return global::MelteLio.StrategyX.Common.Api.DevicePlatform.Tizen;
        // Unknown numbers throw, and the default return is not reached when the exception fires.
        default: source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.DevicePlatform), num); return default(global::MelteLio.StrategyX.Common.Api.DevicePlatform);
      }
    }
    /// <summary>
    /// Writes a unit modifier record: field 1 holds the unit kind as a varint and field 2 the
    /// modifier as a 64-bit varint. Both are written even when zero, followed by any unrecognised
    /// fields kept from an earlier read. value must not be null, since GetType is called on it
    /// first.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.UnitKindModificator value, global::ProtoBuf.ProtoWriter dest) {
      // this type will be serialized as a normal object, so
      // we will ensure (runtime==design-time) subtypes
      if (value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.UnitKindModificator)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.UnitKindModificator), value.GetType());
      {
        global::MelteLio.StrategyX.Common.Api.CombatUnitKind val = value.Kind;
        // The field 1 header is written unconditionally, so a kind equal to the enum's zero member
        // still appears on the wire. This differs from the sub-message fields of AutoHealArmyData,
        // which are skipped when default.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
        // Only the seven unit kinds are accepted. An undefined kind throws after the header is
        // written, so field 2 is never reached.
        switch (val) {
          case global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Infantry: {
            global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Infantry, dest);
            break;
          }
          case global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Tank: {
            global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Tank, dest);
            break;
          }
          case global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Artillery: {
            global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Artillery, dest);
            break;
          }
          case global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AntiTank: {
            global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AntiTank, dest);
            break;
          }
          case global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AntiAircraft: {
            global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AntiAircraft, dest);
            break;
          }
          case global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Rocket: {
            global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Rocket, dest);
            break;
          }
          case global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AirCraft: {
            global::ProtoBuf.ProtoWriter.WriteInt32((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AirCraft, dest);
            break;
          }
          default: {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
            break;
          }
        }
      }
      {
        long val = value.Modificator;
        // Modificator is a long written as a plain varint, not zigzag. A negative value such as -1
        // takes ten bytes, while 150 takes two (0x96 0x01) after the header byte 0x10 (field 2,
        // wire type 0).
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Varint, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);
      }
      // Re-emits fields that the reader stored as extension data on this object, so numbers this
      // code does not know survive a read-then-write round trip. They come after fields 1 and 2 in
      // the output.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a unit modifier until ReadFieldHeader returns zero, merging into value when one is
    /// passed and otherwise creating a fresh instance on the first field. A missing field leaves
    /// the property as it was. A repeated field overwrites, so the last occurrence wins.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.UnitKindModificator Read(global::MelteLio.StrategyX.Common.Api.UnitKindModificator value, global::ProtoBuf.ProtoReader source) {
      // Holds the decoded kind. It is assigned only from a matching case, and the unknown case
      // throws, so value.Kind never receives an undecoded number.
      global::MelteLio.StrategyX.Common.Api.CombatUnitKind kind = default(global::MelteLio.StrategyX.Common.Api.CombatUnitKind);
      int num;
      // ReadFieldHeader returns zero at the end of the enclosing sub-item or stream, which ends
      // the loop. Each positive result is the field number that picks the case.
      while ((num = source.ReadFieldHeader()) > 0) switch (num) {
        case 1: {
          // Creation is lazy and repeated in every case because any field may arrive first.
          // NoteObject registers the new instance with the reader immediately after it is created.
          if (value == default(global::MelteLio.StrategyX.Common.Api.UnitKindModificator)) {
            value = new global::MelteLio.StrategyX.Common.Api.UnitKindModificator();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Field 1 is read as a varint int, and the switch below maps it to a unit kind by exact
          // match.
          int raw = source.ReadInt32();
          switch (raw) {
            case ((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Infantry): kind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Infantry; break;
            case ((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Tank): kind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Tank; break;
            case ((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Artillery): kind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Artillery; break;
            case ((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AntiTank): kind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AntiTank; break;
            case ((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AntiAircraft): kind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AntiAircraft; break;
            case ((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Rocket): kind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.Rocket; break;
            case ((int) global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AirCraft): kind = global::MelteLio.StrategyX.Common.Api.CombatUnitKind.AirCraft; break;
            // Unknown unit numbers throw, so the whole record fails to read rather than keeping an
            // unchecked kind.
            default: source.ThrowEnumException(typeof(global::MelteLio.StrategyX.Common.Api.CombatUnitKind), raw); break;
          }
          // Kind is set only after the number has matched a member.
          value.Kind = kind;
          break;
        }
        case 2: {
          if (value == default(global::MelteLio.StrategyX.Common.Api.UnitKindModificator)) {
            value = new global::MelteLio.StrategyX.Common.Api.UnitKindModificator();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Field 2 is read straight into Modificator as a 64-bit varint, the inverse of
          // WriteInt64 in the writer. For example, bytes 0x96 0x01 give 150.
          value.Modificator = source.ReadInt64();
          break;
        }
        // Any other field number is not treated as an error.
        default: {
          if (value == default(global::MelteLio.StrategyX.Common.Api.UnitKindModificator)) {
            value = new global::MelteLio.StrategyX.Common.Api.UnitKindModificator();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // The unknown field's bytes are stored on value, so the writer's AppendExtensionData can
          // emit them again.
          source.AppendExtensionData(value);
          break;
        }
      }
      // An empty message with no fields at all still yields a new instance rather than null, with
      // properties at their constructor values.
      if (value == default(global::MelteLio.StrategyX.Common.Api.UnitKindModificator)) {
        value = new global::MelteLio.StrategyX.Common.Api.UnitKindModificator();
        global::ProtoBuf.ProtoReader.NoteObject(value, source);
      }
      // Returns either the object passed in, now updated, or the one created above. Callers must
      // use the return value because value may have been null.
      return value;
    }
    /// <summary>
    /// Writes an auto-heal record as up to two nested messages, TimerId in field 1 and InProgress
    /// in field 2. Each is length-delimited and omitted when it equals its type's default. value
    /// must be non-null, since its GetType is read before any output.
    /// </summary>
    private static void Write(global::MelteLio.StrategyX.Common.Api.AutoHealArmyData value, global::ProtoBuf.ProtoWriter dest) {
      // this type will be serialized as a normal object, so
      // we will ensure (runtime==design-time) subtypes
      if (value.GetType() != typeof(global::MelteLio.StrategyX.Common.Api.AutoHealArmyData)) ThrowUnexpectedSubtype(typeof(global::MelteLio.StrategyX.Common.Api.AutoHealArmyData), value.GetType());
      {
        global::MelteLio.StrategyX.Common.Api.TimerId val = value.TimerId;
        // A TimerId equal to default is skipped entirely, so a reader merging into an existing
        // object sees no field 1 and keeps the TimerId it already had.
        if (val != default(global::MelteLio.StrategyX.Common.Api.TimerId)) {
          // WireType.String marks a length-delimited field, the wire type used for nested messages
          // as well as strings and bytes.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          // StartSubItem and EndSubItem bracket the nested write so the library can place the
          // correct length prefix in front of the TimerId bytes. The returned token must go to the
          // matching EndSubItem, with the pairs nesting in order.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
          // This resolves to the Write overload for TimerId's type, which writes that message's
          // own fields inside the frame.
          Write(val, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      {
        global::MelteLio.StrategyX.Common.Api.ArmyState val = value.InProgress;
        // InProgress follows the same rule as TimerId: it is skipped when default and otherwise
        // framed as field 2.
        if (val != default(global::MelteLio.StrategyX.Common.Api.ArmyState)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
          Write(val, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      // Unknown fields captured when this record was read are appended after fields 1 and 2.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads an auto-heal record field by field until the end of its message, merging into value
    /// when given and otherwise creating one lazily. Nested fields are read through sub-item
    /// framing, and unknown field numbers are kept as extension data.
    /// </summary>
    private static global::MelteLio.StrategyX.Common.Api.AutoHealArmyData Read(global::MelteLio.StrategyX.Common.Api.AutoHealArmyData value, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) switch (num) {
        case 1: {
          if (value == default(global::MelteLio.StrategyX.Common.Api.AutoHealArmyData)) {
            value = new global::MelteLio.StrategyX.Common.Api.AutoHealArmyData();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          {
            // The current TimerId is passed to the nested Read as its merge target.
            global::MelteLio.StrategyX.Common.Api.TimerId obj = value.TimerId;
            // StartSubItem reads the length prefix and limits the reader to those bytes, so the
            // nested Read's field loop stops at the end of the TimerId message instead of running
            // into field 2. EndSubItem then returns to the outer message.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::MelteLio.StrategyX.Common.Api.TimerId newObj = Read(obj, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            // A default result leaves the existing TimerId untouched; otherwise the decoded object
            // replaces it.
            if (newObj != default(global::MelteLio.StrategyX.Common.Api.TimerId)) value.TimerId = newObj;
          }
          break;
        }
        case 2: {
          if (value == default(global::MelteLio.StrategyX.Common.Api.AutoHealArmyData)) {
            value = new global::MelteLio.StrategyX.Common.Api.AutoHealArmyData();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          {
            // InProgress is read with the same framing and merge-target scheme as TimerId.
            global::MelteLio.StrategyX.Common.Api.ArmyState obj = value.InProgress;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::MelteLio.StrategyX.Common.Api.ArmyState newObj = Read(obj, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            // As with field 1, a default result does not clear an existing InProgress.
            if (newObj != default(global::MelteLio.StrategyX.Common.Api.ArmyState)) value.InProgress = newObj;
          }
          break;
        }
        default: {
          if (value == default(global::MelteLio.StrategyX.Common.Api.AutoHealArmyData)) {
            value = new global::MelteLio.StrategyX.Common.Api.AutoHealArmyData();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Unrecognised field numbers are stored on value as extension data for the writer to
          // emit again.
          source.AppendExtensionData(value);
          break;
        }
      }
      // An empty message still produces a non-null record, with both nested fields left at their
      // constructor values.
      if (value == default(global::MelteLio.StrategyX.Common.Api.AutoHealArmyData)) {
        value = new global::MelteLio.StrategyX.Common.Api.AutoHealArmyData();
        global::ProtoBuf.ProtoReader.NoteObject(value, source);
      }
      // The caller must take the returned object, since it is a new instance whenever value came
      // in as null.
      return value;
    }
  }
}

#pragma warning restore CS1591, CS0612, CS3021
