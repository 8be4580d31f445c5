// Stand-in for Unity's engine internals: a small JSON reader for the stand-in's own formats (prefabs, materials, mixers).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Reads JSON text into Dictionary&lt;string, object&gt; (keys in file order), List&lt;object&gt;,
    /// string, double, bool and null.
    /// </summary>
    internal sealed class JsonText
    {
        private readonly string _Text;
        private int _Pos;

        private JsonText(string text)
        {
            _Text = text;
        }

        public static object Parse(string text)
        {
            var reader = new JsonText(text ?? "");
            if (reader._Text.Length > 0 && reader._Text[0] == '\uFEFF')
            {
                reader._Pos = 1;
            }
            object value = reader.ReadValue();
            reader.SkipSpace();
            if (reader._Pos != reader._Text.Length)
            {
                throw reader.Error("text after the value");
            }
            return value;
        }

        private FormatException Error(string what)
        {
            return new FormatException("JSON: " + what + " at offset " + _Pos);
        }

        /// <summary>
        /// Besides spaces, tabs and line breaks, this also skips // comments up to the end of their
        /// line, which standard JSON does not allow.
        /// </summary>
        private void SkipSpace()
        {
            while (_Pos < _Text.Length)
            {
                char c = _Text[_Pos];
                if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
                {
                    _Pos++;
                }
                else if (c == '/' && _Pos + 1 < _Text.Length && _Text[_Pos + 1] == '/')
                {
                    while (_Pos < _Text.Length && _Text[_Pos] != '\n')
                    {
                        _Pos++;
                    }
                }
                else
                {
                    break;
                }
            }
        }

        private object ReadValue()
        {
            SkipSpace();
            if (_Pos >= _Text.Length)
            {
                throw Error("unexpected end");
            }
            char c = _Text[_Pos];
            switch (c)
            {
                case '{':
                    return ReadObject();
                case '[':
                    return ReadArray();
                case '"':
                    return ReadString();
                case 't':
                    Expect("true");
                    return true;
                case 'f':
                    Expect("false");
                    return false;
                case 'n':
                    Expect("null");
                    return null;
                default:
                    return ReadNumber();
            }
        }

        private void Expect(string word)
        {
            if (string.CompareOrdinal(_Text, _Pos, word, 0, word.Length) != 0)
            {
                throw Error("expected " + word);
            }
            _Pos += word.Length;
        }

        private Dictionary<string, object> ReadObject()
        {
            var result = new Dictionary<string, object>();
            _Pos++;
            SkipSpace();
            if (_Pos < _Text.Length && _Text[_Pos] == '}')
            {
                _Pos++;
                return result;
            }
            while (true)
            {
                SkipSpace();
                if (_Pos >= _Text.Length || _Text[_Pos] != '"')
                {
                    throw Error("expected a key");
                }
                string key = ReadString();
                SkipSpace();
                if (_Pos >= _Text.Length || _Text[_Pos] != ':')
                {
                    throw Error("expected ':'");
                }
                _Pos++;
                // A key that appears twice keeps its last value.
                result[key] = ReadValue();
                SkipSpace();
                if (_Pos < _Text.Length && _Text[_Pos] == ',')
                {
                    _Pos++;
                    continue;
                }
                if (_Pos < _Text.Length && _Text[_Pos] == '}')
                {
                    _Pos++;
                    return result;
                }
                throw Error("expected ',' or '}'");
            }
        }

        private List<object> ReadArray()
        {
            var result = new List<object>();
            _Pos++;
            SkipSpace();
            if (_Pos < _Text.Length && _Text[_Pos] == ']')
            {
                _Pos++;
                return result;
            }
            while (true)
            {
                result.Add(ReadValue());
                SkipSpace();
                if (_Pos < _Text.Length && _Text[_Pos] == ',')
                {
                    _Pos++;
                    continue;
                }
                if (_Pos < _Text.Length && _Text[_Pos] == ']')
                {
                    _Pos++;
                    return result;
                }
                throw Error("expected ',' or ']'");
            }
        }

        private string ReadString()
        {
            _Pos++;
            var sb = new StringBuilder();
            while (true)
            {
                if (_Pos >= _Text.Length)
                {
                    throw Error("unterminated string");
                }
                char c = _Text[_Pos++];
                if (c == '"')
                {
                    return sb.ToString();
                }
                if (c != '\\')
                {
                    sb.Append(c);
                    continue;
                }
                if (_Pos >= _Text.Length)
                {
                    throw Error("unterminated escape");
                }
                char e = _Text[_Pos++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        if (_Pos + 4 > _Text.Length)
                        {
                            throw Error("bad \\u escape");
                        }
                        sb.Append((char)int.Parse(_Text.Substring(_Pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                        _Pos += 4;
                        break;
                    // Any other escaped character is kept as it is, so an escape such as \x gives
                    // x instead of an error.
                    default: sb.Append(e); break;
                }
            }
        }

        private object ReadNumber()
        {
            int start = _Pos;
            // The reader takes any run of these characters and leaves the check to double.Parse,
            // so it accepts forms such as a leading + that the JSON grammar rejects.
            while (_Pos < _Text.Length && "+-0123456789.eE".IndexOf(_Text[_Pos]) >= 0)
            {
                _Pos++;
            }
            if (start == _Pos)
            {
                throw Error("unexpected character '" + _Text[_Pos] + "'");
            }
            return double.Parse(_Text.Substring(start, _Pos - start), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
