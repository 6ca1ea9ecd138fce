/*
 * Holds boost values that are each tied to a provider, and answers how much a given boost kind
 * adds up to across all entries. protobuf-net and XmlSerializer both serialize the list under
 * field 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.ResourceSystem;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtendedBoostList")]
  [XmlType(TypeName = "ExtendedBoostList")]
  public class ExtendedBoostList : ISimpleBoostsBag, global::ProtoBuf.IExtensible {
    /// <summary>
    /// Sums Value over every entry whose BoostWithProvider.BoostKind matches the requested kind.
    /// For example, entries of that kind worth 4 and 6 give 10, and the result is 0 when nothing
    /// matches. Each entry needs a non-null BoostWithProvider.
    /// </summary>
    public ulong GetCurrentValue(BoostKind boostKind) {
			ulong result = 0;
			foreach (var boost in _Boosts.Where(x => x.BoostWithProvider.BoostKind == boostKind)) {
				result += boost.Value;
			}
			return result;
		}
    private List<BoostValueWithProvider> _Boosts = new List<BoostValueWithProvider>();

    [global::ProtoBuf.ProtoMember(1, Name=@"Boosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Boosts", Order = 1)]
    public List<BoostValueWithProvider> Boosts {
      get { return _Boosts; }
      set { _Boosts = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
