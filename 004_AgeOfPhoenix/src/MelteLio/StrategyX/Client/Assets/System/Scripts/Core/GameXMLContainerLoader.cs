/*
 * Reads a ResourceContainer from XML, given as a file, a gzip-compressed file, or in-memory bytes,
 * and keeps it for GetUriVersions. The compressed variants inflate into a MemoryStream, rewind it
 * and pass it to DeserializeXML. GetUriVersions turns the container's entries into a name-keyed
 * map of hashes and URIs. One of the deserialize methods must run first, since _container is null
 * until then.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.IO.Compression;
using BundleManifests.Serializations;
using UnityEngine;
using System;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core
{
    public class GameXMLContainerLoader
    {
        private ResourceContainer _container;

        public GameXMLContainerLoader() { }

        public void DecompressAndDeserializeFile(string path)
        {
            var fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            var memoryStream = new MemoryStream();

            // Disposing the GZipStream also closes the file stream it wraps.
            using (var inStream = new GZipStream(fileStream, CompressionMode.Decompress))
            {
                var buffer = new byte[4096];
                int size;
                while ((size = inStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    memoryStream.Write(buffer, 0, size);
                }
            }
            // Rewinds so the XML reader starts at the first inflated byte, not at the end.
            memoryStream.Position = 0;

            DeserializeXML(memoryStream);
        }

        public void DeserializeFile(string path)
        {
            using (var fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                DeserializeXML(fileStream);
            }
        }

        public void DecompressAndDeserializeBytes(byte[] bytes_input)
        {
            var compressedStreem = new MemoryStream(bytes_input);
            var memoryStream = new MemoryStream();

            using (var inStream = new GZipStream(compressedStreem, CompressionMode.Decompress))
            {
                var buffer = new byte[4096];
                int size;
                while ((size = inStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    memoryStream.Write(buffer, 0, size);
                }
            }
            memoryStream.Position = 0;

            DeserializeXML(memoryStream);
        }

        public void DeserializeXML(Stream stream)
        {
            var xml = new XmlSerializer(typeof(ResourceContainer));
            // A null XmlResolver stops the reader from resolving external resources that the XML
            // refers to.
            var settings = new XmlReaderSettings { XmlResolver = null };
            this._container = xml.Deserialize(XmlReader.Create(stream, settings)) as ResourceContainer;
            // Closes the stream it was given, so callers must not use it afterwards.
            stream.Close();
        }

        public void DeserializeXML(byte[] bytes)
        {
            var xml = new XmlSerializer(typeof(ResourceContainer));
            var stream = new MemoryStream(bytes);
            var settings = new XmlReaderSettings { XmlResolver = null };
            this._container = xml.Deserialize(XmlReader.Create(stream, settings)) as ResourceContainer;
            stream.Close();
        }

        /// <summary>
        /// Each entry maps to path/Bundle/Hash/Bundle; bundle "ui" with hash "abc" gives
        /// Path.Combine(path, "ui/abc/ui"). In editor mode the hash folders are left out and the
        /// URI is just path/Bundle.
        /// </summary>
        public Dictionary<string, UriVersion> GetUriVersions(string path, bool forEditor = false)
        {
            var result = new Dictionary<string, UriVersion>();
            foreach (var item in _container.list)
            {
                var uri = forEditor ? item.Bundle : string.Format("{0}/{1}/{2}", item.Bundle, item.Hash, item.Bundle);
                try
                {
                    result.Add(item.Name, new UriVersion() { Hash = item.Hash, Uri = Path.Combine(path, uri), ResourceType = item.ResourceType });
                }
                catch (Exception)
                {
                    Debug.Log(item.Name);
                    // A name that appears twice makes Add throw; the name is logged before the
                    // exception is rethrown.
                    throw;
                }
            }
            return result;
        }
    }
}
