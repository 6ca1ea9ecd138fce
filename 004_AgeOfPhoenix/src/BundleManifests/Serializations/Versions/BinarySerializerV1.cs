/*
 * Reads and writes a manifest in a compact binary layout: a six-byte header, a null flag and count
 * for the list, an Int32 offset to a string table, the resource records, then the table itself.
 * Records store each string as a one-byte null flag plus an Int16 index into the table, so
 * repeated bundle names and hashes are stored once. Serialize assigns indexes while writing
 * records and patches the offset afterwards; Deserialize seeks to the table first, reads all
 * strings, then returns to the records. The static header helpers are shared with
 * BinarySerializerV2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BundleManifests.Serializations.Versions
{
    public class BinarySerializerV1 : ISerializer
    {
        private const byte Version = 1;
        private const string Header = "MBIN";
		        
        public ResourceContainer Deserialize(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                BinaryReader reader = new BinaryReader(stream);
                // A wrong magic, version or check byte returns null, which lets
                // BundleManifestSerializer try another format.
                if (!ReadHeader(reader, Header, Version))
                    return null;

                // A zero flag restores a null list; an empty list has flag 1 and count 0 and has
                // no offset or table.
                if (reader.ReadByte() == 0) //when list is null
                    return new ResourceContainer {list = null};

                int count = reader.ReadInt32();
                ResourceContainer container = new ResourceContainer { list = new List<Resource>(count) };

                //read strings
                if (count != 0)
                {
                    // mapPos is an absolute stream offset counted from the start of the header,
                    // matching the value Serialize patched in.
                    int mapPos = reader.ReadInt32();
                    long recordsPosition = reader.BaseStream.Position;
                    reader.BaseStream.Position = mapPos;
                    string[] strings = null;
                    short stringCount = reader.ReadInt16();
                    if (stringCount != 0)
                    {
                        strings = new string[stringCount];
                        for (int i = 0; i < stringCount; i++)
                        {
                            // Table position equals the Int16 index that records use.
                            strings[i] = ReadString(reader, bytes);
                        }
                    }
                    reader.BaseStream.Position = recordsPosition;

                    //read resources
                    for (int i = 0; i < count; i++)
                    {
                        var resource = new Resource();

                        if (reader.ReadByte() != 0)
                            resource.Name = strings[reader.ReadInt16()];
                        else
                            resource.Name = null;

                        if (reader.ReadByte() != 0)
                            resource.Hash = strings[reader.ReadInt16()];
                        else
                            resource.Hash = null;

                        if (reader.ReadByte() != 0)
                            resource.Bundle = strings[reader.ReadInt16()];
                        else
                            resource.Bundle = null;

                        resource.ResourceType = (BundleResourceType) reader.ReadByte();

                        if (reader.ReadByte() != 0) //null check
                        {
                            var dependencyCount = reader.ReadInt32();
                            resource.Dependencies = new string[dependencyCount];
                            for (int j = 0; j < dependencyCount; j++)
                            {
                                // A zero flag leaves the slot null, so null entries of the written
                                // array come back as null.
                                if (reader.ReadByte() != 0)
                                    resource.Dependencies[j] = strings[reader.ReadInt16()];
                            }
                        }
                        else
                            resource.Dependencies = null;
                        
                        container.list.Add(resource);
                    }
                }

                return container;
            }
        }
        
        public byte[] Serialize(ResourceContainer container)
        {
            using (var stream = new MemoryStream())
            {
                var writer = new BinaryWriter(stream);
                WriteHeader(writer, container, Header, Version);

                WriteObjectIsNull(writer, container.list);
                if (container.list != null)
                {
                    writer.Write(container.list.Count);
                    
                    if (container.list.Count != 0)
                    {
                        // Reserves four bytes for the table offset; MemoryStream zero-fills the
                        // gap when the first record is written past its end, and the real value is
                        // patched in below once the end of the records is known.
                        long pointer = writer.BaseStream.Position;
                        writer.BaseStream.Position += sizeof(int);

                        // Maps each distinct string to the Int16 index it was first given.
                        var map = new Dictionary<string, short>();
                        foreach (var resource in container.list)
                        {
                            WriteString(writer, resource.Name, map);
                            WriteString(writer, resource.Hash, map);
                            WriteString(writer, resource.Bundle, map);
                            WriteResourceType(writer, resource.ResourceType);
                            WriteStringArray(writer, resource.Dependencies, map);
                        }

                        long lastPointer = writer.BaseStream.Position;
                        writer.BaseStream.Position = pointer;
                        writer.Write((int) lastPointer);
                        writer.BaseStream.Position = lastPointer;
                        
                        //write string map
                        string[] strings = new string[map.Count];
                        // Rebuilds the table in index order so slot i holds the string with index
                        // i, whatever order the dictionary enumerates in. Example: Name "a", Hash
                        // "h", Bundle "a" give map a→0, h→1 and table [a, h].
                        foreach (var pair in map)
                        {
                            strings[pair.Value] = pair.Key;
                        }

                        WriteStringMap(writer, strings);
                    }
                }

                return stream.ToArray();
            }
        }
        
        private string ReadString(BinaryReader reader, byte[] bytes)
        {
            // Reads an Int16 UTF-8 byte length, then decodes straight from the source array; this
            // works because the MemoryStream wraps that same array, so stream position equals
            // array index.
            short count = reader.ReadInt16();
            if (count == 0)
                return string.Empty;
            var result = Encoding.UTF8.GetString(bytes, (int)reader.BaseStream.Position, count);
            reader.BaseStream.Position += count;
            return result;
        }
        
        private void WriteString(BinaryWriter writer, string value)
        {
            // Only non-null table strings reach here; an empty string writes length 0 and reads
            // back as empty.
            if (value == string.Empty)
                writer.Write((short)0);
            else
            {
                var bytes = Encoding.UTF8.GetBytes(value);
                // The length is the UTF-8 byte count, not the character count.
                writer.Write((short)bytes.Length); //count
                if (bytes.Length != 0)
                    writer.Write(bytes);
            }
        }
        
        private void WriteStringMap(BinaryWriter writer, string[] strings)
        {
            writer.Write((short)strings.Length);
            foreach (var s in strings)
            {
                WriteString(writer, s);
            }
        }

        private void WriteStringArray(BinaryWriter writer, string[] strings, Dictionary<string, short> map)
        {
            WriteObjectIsNull(writer, strings);
            if (strings != null)
            {
                writer.Write(strings.Length);
                foreach (var s in strings)
                {
                    WriteString(writer, s, map);
                }
            }
        }

        private void WriteResourceType(BinaryWriter writer, BundleResourceType resourceType)
        {
            writer.Write((byte) resourceType);
        }
        
        private void WriteString(BinaryWriter writer, string value, Dictionary<string, short> map)
        {
            // Null is written as a single zero byte with no index, which Deserialize reads back as
            // null.
            WriteObjectIsNull(writer, value);
            if (value != null)
            {
                short index;
                if (map.TryGetValue(value, out index) == false)
                {
                    // New strings get the next index, so indexes run 0, 1, 2 with no gaps.
                    index = (short)map.Count;
                    map.Add(value, index);
                }
                
                writer.Write(index);
            }
        }
        
        private void WriteObjectIsNull(BinaryWriter writer, object value)
        {
            if (value == null)
                writer.Write((byte)0);
            else
                writer.Write((byte)1);
        }

        public static void WriteHeader(BinaryWriter writer, ResourceContainer container, string header, byte version)
        {
            var hashSum = Hash(header, version);
            //HEADER
            foreach (var c in header)
            {
                writer.Write((byte)c);
            }
            writer.Write(version);
            writer.Write(hashSum);
        }
        
        /// <summary>
        /// Check byte built from the version and the header characters: each character adds half
        /// its code, then is XORed in, wrapping at 256. For "MBIN" with version 1 the result is
        /// 133.
        /// </summary>
        public static byte Hash(string header, byte version)
        {
            byte hashSum = version;
            foreach (var c in header)
            {
                hashSum += (byte) ((byte) c / 2); //simple hash
                hashSum ^= (byte) c; //xor
            }

            return hashSum;
        }
        
        public static bool ReadHeader(BinaryReader reader, string header, byte version)
        {
            // Magic length plus version byte plus check byte: six bytes for "MBIN".
            int headerSize = header.Length + sizeof (byte) + sizeof (byte);
            if (reader.BaseStream.Length < headerSize)
                return false;

            foreach (var c in header)
            {
                // Characters are compared as single bytes, so the header string has to be ASCII.
                if (reader.ReadByte() != (byte) c)
                    return false;
            }

            if (reader.ReadByte() != version)
                return false;

            var hashSum = Hash(header, version);

            if (hashSum != reader.ReadByte())
                return false;

            return true;
        }
    }
}
