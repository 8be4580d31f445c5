// Stand-in for NGUI (ByteReader): reads UTF-8 text lines, "key = value" dictionaries and CSV rows from bytes.
using System.Collections.Generic;
using System.Text;

public class ByteReader
{
    byte[] _Buffer;
    int _Offset = 0;

    public ByteReader(byte[] bytes)
    {
        _Buffer = bytes;
        // A UTF-8 byte order mark is skipped.
        if (_Buffer != null && _Buffer.Length >= 3 && _Buffer[0] == 0xEF && _Buffer[1] == 0xBB && _Buffer[2] == 0xBF)
        {
            _Offset = 3;
        }
    }

    public bool canRead
    {
        get { return _Buffer != null && _Offset < _Buffer.Length; }
    }

    /// <summary>
    /// Next line without its line break (\n, \r\n or \r), or null at the end.
    /// </summary>
    public string ReadLine()
    {
        return ReadLine(true);
    }

    public string ReadLine(bool skipEmptyLines)
    {
        while (canRead)
        {
            int start = _Offset;
            int end = start;
            while (end < _Buffer.Length && _Buffer[end] != (byte)'\n' && _Buffer[end] != (byte)'\r')
            {
                ++end;
            }
            _Offset = end;
            if (_Offset < _Buffer.Length && _Buffer[_Offset] == (byte)'\r')
            {
                ++_Offset;
            }
            if (_Offset < _Buffer.Length && _Buffer[_Offset] == (byte)'\n')
            {
                ++_Offset;
            }
            string line = Encoding.UTF8.GetString(_Buffer, start, end - start);
            if (skipEmptyLines && line.Trim().Length == 0)
            {
                continue;
            }
            return line;
        }
        return null;
    }

    /// <summary>
    /// Reads "key = value" lines. Lines starting with "//" and lines without '=' are skipped; "\n"
    /// written as two characters in a value becomes a line break. A later key replaces an earlier one.
    /// </summary>
    public Dictionary<string, string> ReadDictionary()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        string line;
        while ((line = ReadLine()) != null)
        {
            string trimmed = line.TrimStart();
            if (trimmed.StartsWith("//"))
            {
                continue;
            }
            int eq = line.IndexOf('=');
            if (eq < 0)
            {
                continue;
            }
            string key = line.Substring(0, eq).Trim();
            string value = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
            if (key.Length > 0)
            {
                dict[key] = value;
            }
        }
        return dict;
    }

    /// <summary>
    /// Reads one CSV row: comma-separated fields, double quotes around fields holding commas, quotes
    /// ("" inside) or line breaks. Returns null at the end.
    /// </summary>
    public BetterList<string> ReadCSV()
    {
        string line = ReadLine();
        if (line == null)
        {
            return null;
        }
        BetterList<string> fields = new BetterList<string>();
        StringBuilder sb = new StringBuilder();
        bool quoted = false;
        int i = 0;
        while (true)
        {
            if (i >= line.Length)
            {
                if (quoted)
                {
                    // A quoted field continues on the next line.
                    string next = ReadLine(false);
                    if (next == null)
                    {
                        break;
                    }
                    sb.Append('\n');
                    line = next;
                    i = 0;
                    continue;
                }
                break;
            }
            char c = line[i];
            if (quoted)
            {
                if (c == '"')
                {
                    if (i + 1 < line.Length && line[i + 1] == '"')
                    {
                        sb.Append('"');
                        i += 2;
                        continue;
                    }
                    quoted = false;
                }
                else
                {
                    sb.Append(c);
                }
            }
            else if (c == '"')
            {
                quoted = true;
            }
            else if (c == ',')
            {
                fields.Add(sb.ToString());
                sb.Length = 0;
            }
            else
            {
                sb.Append(c);
            }
            ++i;
        }
        fields.Add(sb.ToString());
        return fields;
    }
}
