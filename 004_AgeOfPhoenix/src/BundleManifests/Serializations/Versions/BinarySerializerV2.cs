/*
 * Version 2 manifest format: the same six-byte header carrying version 2, followed by the complete
 * V1 output, V1 header included, compressed with LZ4. Both directions leave the record layout to a
 * shared BinarySerializerV1 instance.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using AsyncBundles;
using UnityEngine;

namespace BundleManifests.Serializations.Versions
{
    public class BinarySerializerV2 : ISerializer
    {
        private const byte Version = 2;
        private const string Header = "MBIN";
        	
        private static readonly BinarySerializerV1 Serializer = new BinarySerializerV1();
        
        public ResourceContainer Deserialize(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                BinaryReader reader = new BinaryReader(stream);
                if (!BinarySerializerV1.ReadHeader(reader, Header, Version))
                    return null;
                
                // After ReadHeader the position is six, so only the compressed payload is
                // unwrapped; the inner V1 reader then checks its own header again.
                var decBytes = LZ4.LZ4Codec.Unwrap(bytes, (int) reader.BaseStream.Position);

                return Serializer.Deserialize(decBytes);
            }
        }
        
        public byte[] Serialize(ResourceContainer container)
        {
            using (var stream = new MemoryStream())
            {
                var writer = new BinaryWriter(stream);
                BinarySerializerV1.WriteHeader(writer, container, Header, Version);
                
                var bytes = Serializer.Serialize(container);
                var comBytes = LZ4.LZ4Codec.Wrap(bytes, 0, bytes.Length);
                writer.Write(comBytes);

                return stream.ToArray();
            }
        }
    }
}
