/*
 * Identifies a combat unit by kind and tier as a protobuf-net and XML message, built either from a
 * CombatUnitType or from text made of a kind name followed by digits. Equality and hashing use
 * only kind and tier. As a result, two separately built instances with the same pair compare equal
 * and hash alike.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.Utils;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  /*------------------------------------------------------------------
    combat types with tiers
    ------------------------------------------------------------------*/
  [Serializable, ProtoContract(Name = @"CombatUnitTypeWithTier")]
  [XmlType(TypeName = "CombatUnitTypeWithTier")]
  public class CombatUnitTypeWithTier : global::ProtoBuf.IExtensible
  {
    private CombatUnitKind _Kind;
    private int _Tier;
    private IExtension extensionObject;

    public static CombatUnitTypeWithTier ConvertFromType(CombatUnitType combatUnitType)
    {
      // The tier is taken from combatUnitType.GetTier(), not from a stored field.
      return new CombatUnitTypeWithTier { _Kind = combatUnitType.Kind, _Tier = combatUnitType.GetTier() };
    }

    public static CombatUnitTypeWithTier ConvertFromString(string str)
    {
      // Null or empty text yields null rather than an instance.
      if (string.IsNullOrEmpty(str))
        return null;
    
      // The kind text is everything before the first digit and the tier text is the rest:
      // "Knight12" splits into "Knight" and "12"; with no digit at all, the whole string is the
      // kind and the tier text is empty.
      int firstDigitIndex = 0;
      while (firstDigitIndex < str.Length && !char.IsDigit(str[firstDigitIndex]))
        firstDigitIndex++;
      // UnknownType is passed to ToEnum as the fallback for a prefix it cannot match, and a string
      // that starts with a digit gives an empty prefix.
      CombatUnitKind kind = MelteLio.StrategyX.Common.Utils.EnumUtils.ToEnum(str.Substring(0, firstDigitIndex), CombatUnitKind.UnknownType);
      int tier;
      // On a failed parse TryParse sets tier to 0, so "Knight" with no digits, "Knight3a" and
      // "Knight99999999999" all give tier 0.
      int.TryParse(str.Substring(firstDigitIndex), out tier);

      return new CombatUnitTypeWithTier { _Kind = kind, Tier = tier };
    }


    [ProtoMember(1, IsRequired = true, Name = @"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Kind", Order = 1)]
    public CombatUnitKind Kind
    {
      get { return _Kind; }
      set { _Kind = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"Tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Tier", Order = 2)]
    public int Tier
    {
      get { return _Tier; }
      set { _Tier = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Expects a non-null argument; it is reached only from Equals(object) after the null and type
    /// checks.
    /// </summary>
    protected bool Equals(CombatUnitTypeWithTier other)
    {
      return _Kind == other._Kind && _Tier == other._Tier;
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      // Exact type comparison means an instance of a derived type never equals a base instance
      // with the same kind and tier.
      if (obj.GetType() != GetType()) return false;
      return Equals((CombatUnitTypeWithTier) obj);
    }

    public override int GetHashCode()
    {
      unchecked
      {
        // The kind is multiplied by 397 before the XOR with tier, and unchecked lets the product
        // wrap instead of throwing; kind value 2 and tier 3 give 794 ^ 3 = 793.
        return ((int) _Kind*397) ^ _Tier;
      }
    }
  }
}
