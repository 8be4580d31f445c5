// Stand-in for NGUI (Localization): per-language key/value tables loaded from "key = value" text or CSV.
using System.Collections.Generic;
using System.Text;

public static class Localization
{
    public delegate void OnLocalizeNotification();

    public static OnLocalizeNotification onLocalize;

    static readonly Dictionary<string, Dictionary<string, string>> _Languages =
        new Dictionary<string, Dictionary<string, string>>();
    static Dictionary<string, string> _Current;
    static string _Language;

    /// <summary>
    /// The language Get reads. Setting a language that was never loaded keeps the name and leaves no
    /// table, so Get answers null until Set loads it.
    /// </summary>
    public static string language
    {
        get { return _Language; }
        set
        {
            if (_Language == value && _Current != null)
            {
                return;
            }
            _Language = value;
            Dictionary<string, string> table = null;
            if (value != null)
            {
                _Languages.TryGetValue(value, out table);
            }
            _Current = table;
            if (onLocalize != null)
            {
                onLocalize();
            }
        }
    }

    /// <summary>
    /// Loads a language from text bytes and makes it current. The text is a CSV table when its first
    /// row starts with "KEY," (columns after the key are languages, all of them loaded), otherwise
    /// "key = value" lines.
    /// </summary>
    public static void Set(string languageName, byte[] bytes)
    {
        if (bytes == null)
        {
            return;
        }
        string head = Encoding.UTF8.GetString(bytes, 0, System.Math.Min(bytes.Length, 64)).TrimStart('\uFEFF', ' ', '\t');
        if (head.StartsWith("KEY,") || head.StartsWith("\"KEY\","))
        {
            LoadCSV(bytes, languageName);
        }
        else
        {
            ByteReader reader = new ByteReader(bytes);
            _Languages[languageName] = reader.ReadDictionary();
        }
        _Current = null;
        language = languageName;
    }

    public static void Set(string languageName, Dictionary<string, string> dictionary)
    {
        _Languages[languageName] = dictionary ?? new Dictionary<string, string>();
        _Current = null;
        language = languageName;
    }

    static void LoadCSV(byte[] bytes, string fallbackLanguage)
    {
        ByteReader reader = new ByteReader(bytes);
        BetterList<string> header = reader.ReadCSV();
        if (header == null || header.size < 2)
        {
            return;
        }
        Dictionary<string, string>[] tables = new Dictionary<string, string>[header.size];
        for (int i = 1; i < header.size; ++i)
        {
            string name = header[i].Trim();
            if (name.Length == 0)
            {
                name = fallbackLanguage;
            }
            Dictionary<string, string> table;
            if (!_Languages.TryGetValue(name, out table))
            {
                table = new Dictionary<string, string>();
                _Languages[name] = table;
            }
            tables[i] = table;
        }
        // A CSV without a column for the requested language loads its first language under that name too.
        if (!_Languages.ContainsKey(fallbackLanguage))
        {
            _Languages[fallbackLanguage] = tables[1];
        }
        BetterList<string> row;
        while ((row = reader.ReadCSV()) != null)
        {
            if (row.size == 0 || string.IsNullOrEmpty(row[0]))
            {
                continue;
            }
            string key = row[0].Trim();
            for (int i = 1; i < header.size && i < row.size; ++i)
            {
                tables[i][key] = row[i].Replace("\\n", "\n");
            }
        }
    }

    /// <summary>
    /// The current language's text for the key, or null when it has none.
    /// </summary>
    public static string Get(string key)
    {
        if (key == null || _Current == null)
        {
            return null;
        }
        string value;
        return _Current.TryGetValue(key, out value) ? value : null;
    }
}
