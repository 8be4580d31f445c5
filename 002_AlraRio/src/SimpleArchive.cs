/*
 * Reads a small archive from a byte array. The data holds a header with version, data offset and
 * entry count, then one record per entry, then the file bodies. Each record is parsed into an
 * ArchiveEntry. When asked, directories are created and bodies are written under a target root,
 * stopping at the first entry that resolves outside the root or fails to write. The list of
 * entries read so far is returned on every path, and exceptions are logged rather than thrown.
 */
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;

public class SimpleArchive
{
    public class ArchiveEntry
    {
        public string fileName;
        public long startPos;
        /// <summary>
        /// Stays -1 until ReadEntry fills it from the record.
        /// </summary>
        public long endPos = -1;
        public uint crc;
        public bool isDirectory;
        public byte[] fileContent;
    }

    // Dir Structure：
    // fileName;startPos;endPos;crc;isDirectory

    public static List<ArchiveEntry> UnArchive(string targetRootDirPath, byte[] data, bool extractFiles)
    {
        List<ArchiveEntry> _entryList = new List<ArchiveEntry>();
        try
        {
            // If the root cannot be created, an empty list is returned and nothing is parsed.
            if (!Util.CreateDirectory(targetRootDirPath))
                return _entryList;

            // With the trailing slash, entry names can be appended directly, and a sibling folder
            // such as out2 does not share the out/ prefix in IsInsideRoot.
            if (!targetRootDirPath.EndsWith("/"))
                targetRootDirPath += "/";

            BinaryReader reader = new BinaryReader(new MemoryStream(data));

            int version = reader.ReadInt32();
            long dataStartOffset = reader.ReadInt64();
            int entryCount = reader.ReadInt32();
            for (int i = 0; i < entryCount; ++i)
            {
                ArchiveEntry entry = new ArchiveEntry();
                ReadEntry(reader, entry);
                _entryList.Add(entry);
            }

            if (extractFiles)
            {
                string rootFullPath = Path.GetFullPath(targetRootDirPath);
                foreach (var item in _entryList)
                {
                    if (!IsInsideRoot(rootFullPath, targetRootDirPath + item.fileName))
                    {
                        Debug.LogError("Archive entry outside target directory: " + item.fileName);
                        return _entryList;
                    }

                    if (item.isDirectory)
                    {
                        if (!Util.CreateDirectory(targetRootDirPath + item.fileName))
                            return _entryList;
                    }
                    else
                    {
                        // The end is exclusive, so start 10 and end 20 give 10 bytes. Bodies
                        // are read one after another from the current position; startPos is not
                        // used to seek, so the bodies must follow the header in entry order.
                        var length = (int)(item.endPos - item.startPos);
                        if (length > 0)
                        {
                            // ReadBytes can return fewer bytes than asked at the end of the data;
                            // whatever it returns is written.
                            var buffer = reader.ReadBytes(length);
                            if (!Util.WriteAllBytesToFile(targetRootDirPath + item.fileName, buffer))
                                return _entryList;
                        }
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);
        }

        return _entryList;
    }

    private static bool IsInsideRoot(string rootFullPath, string path)
    {
        string fullPath = Path.GetFullPath(path);
        // Ordinal prefix test on resolved paths. For example, root /d/out/ with name ../x resolves
        // to /d/x, which fails and stops extraction.
        return fullPath.StartsWith(rootFullPath, StringComparison.Ordinal);
    }

    static void ReadEntry(BinaryReader reader, ArchiveEntry entry)
    {
        // The name is a length-prefixed string as written by BinaryWriter.Write(string); the two
        // positions are 64-bit, the crc 32-bit and the directory flag one byte.
        entry.fileName = reader.ReadString();
        entry.startPos = reader.ReadInt64();
        entry.endPos = reader.ReadInt64();
        entry.crc = reader.ReadUInt32();
        entry.isDirectory = reader.ReadBoolean();
    }
}
