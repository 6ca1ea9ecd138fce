/*
 * Reads and writes the manifest as XML using the element and attribute names declared on
 * ResourceContainer and Resource.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using AsyncBundles;
using Sio = System.IO;

namespace BundleManifests.Serializations.Versions
{
    public class XmlSerializer : ISerializer
    {
        public ResourceContainer Deserialize(byte[] bytes)
        {
            try
            {
                var stream = new MemoryStream(bytes);
                System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(typeof(ResourceContainer));
                // DTDs are refused and no resolver is set, so the reader does not fetch or expand
                // external entities.
                var settings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null };
                var container = deserializer.Deserialize(System.Xml.XmlReader.Create(stream, settings)) as ResourceContainer;
                stream.Close();

                return container;
            }
            catch (Exception e)
            {
                // Any parse failure is logged to the Unity console and reported as null, so
                // BundleManifestSerializer ends with its own null result.
                UnityEngine.Debug.LogException(e);
            }

            return null;
        }

        public byte[] Serialize(ResourceContainer container)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ResourceContainer));
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, container);
                return stream.ToArray();
            }
        }
    }
}
