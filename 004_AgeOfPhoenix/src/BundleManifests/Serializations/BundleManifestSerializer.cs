/*
 * Front end over the manifest formats: Deserialize tries compressed binary (V2), plain binary
 * (V1), then XML, and returns the first non-null result, while Serialize writes V2 unless another
 * serializer is passed.
 */
using BundleManifests.Serializations.Versions;
using UnityEngine;
using Sio = System.IO;

namespace BundleManifests.Serializations
{
    public class BundleManifestSerializer
    {
        private static readonly ISerializer _xmlSerializer = new XmlSerializer();

        private static readonly ISerializer[] Serializers = new ISerializer[]
        {
            new BinarySerializerV2(), new BinarySerializerV1(), _xmlSerializer
        };

        public static ISerializer XmlSerializer { get { return _xmlSerializer; } }
        
        public static ISerializer BinarySerializer { get { return Serializers[0]; } }
        
        public static ResourceContainer Deserialize(byte[] bytes)
        {
            // The binary readers reject foreign data by header, while the XML reader logs an
            // exception on non-XML input, so XML runs last. Exceptions from any serializer are
            // swallowed and the next is tried; null means none succeeded.
            foreach (var serializer in Serializers)
            {
                try
                {
                    var result = serializer.Deserialize(bytes);
                    if (result != null)
                        return result;
                }
                catch { }
            }

            return null;
        }

        public static byte[] Serialize(ResourceContainer container, ISerializer serializer = null)
        {
            if (serializer == null)
                return Serializers[0].Serialize(container);

            return serializer.Serialize(container);
        }
    }
}
