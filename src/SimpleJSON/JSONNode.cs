/*
 * Parses JSON text into a tree of nodes and writes the tree back as compact or indented text.
 * Parse runs a recursive descent through ParseValue. ParseValue uses Peek, Take and Expect for
 * white space and punctuation, ParseString for quoted text and a regex for numbers, and all of
 * them share one position passed by reference. Writing starts WriteToStringBuilder at depth zero.
 * Objects and arrays recurse through WriteMembers, which walks the subclass's members.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SimpleJSON
{
    /// <summary>
    /// Base of every JSON value: parsing, the conversions the forms use, and compact or indented text.
    /// </summary>
    public abstract class JSONNode
    {
        /// <summary>
        /// \G anchors the match at the index passed to Match, so a number is taken only at the
        /// cursor. Leading zeros and a dot without digits are refused: "01" and "1." match only
        /// their first digit, and Parse then rejects the rest. A bare "-" does not match at all.
        /// </summary>
        private static readonly Regex NumberPattern = new Regex(@"\G-?(0|[1-9][0-9]*)(\.[0-9]+)?([eE][+-]?[0-9]+)?");

        /// <summary>
        /// The plain value: a string's text, a number or literal as written; empty for objects and arrays.
        /// </summary>
        public virtual string Value
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The member under aKey; null when the key is missing or this is not an object.
        /// </summary>
        public virtual JSONNode this[string aKey]
        {
            get { return null; }
        }

        public JSONObject AsObject
        {
            get { return this as JSONObject; }
        }

        public virtual void Add(string aKey, JSONNode aItem)
        {
            // Arrays are filled through JSONArray's internal Add(JSONNode), not through this keyed
            // overload.
            throw new InvalidOperationException("Only a JSON object takes keyed members.");
        }

        /// <summary>
        /// The members of an object, or the items of an array with empty keys.
        /// </summary>
        public virtual IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator()
        {
            yield break;
        }

        public override string ToString()
        {
            return ToString(JSONTextMode.Compact);
        }

        public string ToString(JSONTextMode aMode)
        {
            StringBuilder sb = new StringBuilder();
            WriteToStringBuilder(sb, aMode, 0);
            return sb.ToString();
        }

        internal virtual void WriteToStringBuilder(StringBuilder aSB, JSONTextMode aMode, int aIndent)
        {
            aSB.Append(Value);
        }

        internal void WriteMembers(StringBuilder aSB, JSONTextMode aMode, int aIndent, char aOpen, char aClose, bool aWithKeys)
        {
            aSB.Append(aOpen);
            string separator = string.Empty;
            // foreach works on the node through its public GetEnumerator, so objects yield their
            // key/value pairs and arrays yield items with empty keys.
            foreach (KeyValuePair<string, JSONNode> kv in this)
            {
                aSB.Append(separator);
                separator = ",";
                NewLine(aSB, aMode, aIndent + 1);
                if (aWithKeys)
                {
                    JSONString.WriteQuoted(aSB, kv.Key);
                    aSB.Append(aMode == JSONTextMode.Indent ? ": " : ":");
                }
                kv.Value.WriteToStringBuilder(aSB, aMode, aIndent + 1);
            }
            // The closing bracket gets its own line only after at least one member, so an empty
            // container stays "{}" or "[]" in both modes. In Indent mode, {"a":1} becomes "{", a
            // new line, two spaces and "a": 1, a new line, then "}".
            if (separator.Length > 0)
                NewLine(aSB, aMode, aIndent);
            aSB.Append(aClose);
        }

        private static void NewLine(StringBuilder aSB, JSONTextMode aMode, int aIndent)
        {
            if (aMode == JSONTextMode.Indent)
                aSB.Append(Environment.NewLine).Append(' ', aIndent * 2);
        }

        public static implicit operator JSONNode(string s)
        {
            return new JSONString(s);
        }

        public static implicit operator string(JSONNode d)
        {
            // A missing member arrives here as a null node and converts to null instead of
            // throwing.
            return d == null ? null : d.Value;
        }

        public static implicit operator int(JSONNode d)
        {
            // The Value text is read as an invariant-culture double and then truncated, so
            // "-1.5e3" gives -1500 and "2.7" gives 2. Text that is not a number throws
            // FormatException.
            return (int)double.Parse(d.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads one JSON value filling the whole text; throws FormatException on malformed text.
        /// </summary>
        public static JSONNode Parse(string aJSON)
        {
            int pos = 0;
            JSONNode node = ParseValue(aJSON, ref pos);
            // Skips trailing white space. Comparing pos with the length, rather than testing
            // Peek's '\0', also rejects leftovers such as " x" or a literal NUL after the value.
            Peek(aJSON, ref pos);
            if (pos != aJSON.Length)
                throw Malformed(pos);
            return node;
        }

        private static JSONNode ParseValue(string s, ref int pos)
        {
            char c = Peek(s, ref pos);
            if (Take(s, ref pos, '{'))
            {
                JSONObject obj = new JSONObject();
                // An immediate '}' (or ']' below) gives an empty container. Otherwise a value must
                // follow each comma, so "[1,]" tries to parse ']' as a value and throws.
                if (Take(s, ref pos, '}'))
                    return obj;
                do
                {
                    if (Peek(s, ref pos) != '"')
                        throw Malformed(pos);
                    string key = ParseString(s, ref pos);
                    Expect(s, ref pos, ':');
                    // A repeated key goes through JSONObject.Add, which replaces the earlier value
                    // where it stood.
                    obj.Add(key, ParseValue(s, ref pos));
                } while (Take(s, ref pos, ','));
                Expect(s, ref pos, '}');
                return obj;
            }
            if (Take(s, ref pos, '['))
            {
                JSONArray array = new JSONArray();
                if (Take(s, ref pos, ']'))
                    return array;
                do
                {
                    array.Add(ParseValue(s, ref pos));
                } while (Take(s, ref pos, ','));
                Expect(s, ref pos, ']');
                return array;
            }
            if (c == '"')
                return new JSONString(ParseString(s, ref pos));
            Match number = NumberPattern.Match(s, pos);
            if (number.Length > 0)
            {
                pos += number.Length;
                return new JSONNumber(double.Parse(number.Value, CultureInfo.InvariantCulture));
            }
            // Fresh literal nodes are built on each call and matched by their Value text at the
            // cursor, so "tru" matches none of them. Text after a literal is left to the caller,
            // so "truex" fails there.
            foreach (JSONNode literal in new JSONNode[] { new JSONBool(true), new JSONBool(false), new JSONNull() })
            {
                string text = literal.Value;
                if (string.CompareOrdinal(s, pos, text, 0, text.Length) == 0)
                {
                    pos += text.Length;
                    return literal;
                }
            }
            throw Malformed(pos);
        }

        private static string ParseString(string s, ref int pos)
        {
            StringBuilder sb = new StringBuilder();
            pos++;
            while (pos < s.Length)
            {
                char c = s[pos++];
                if (c == '"')
                    return sb.ToString();
                // Raw control characters are not allowed inside a string. A backslash as the last
                // character has no escape letter left to read.
                if (c < ' ' || (c == '\\' && pos == s.Length))
                    break;
                if (c != '\\')
                {
                    sb.Append(c);
                    continue;
                }
                char e = s[pos++];
                // The escape letter's position in this list picks the character at the same
                // position in the second list: \n gives a line feed and \/ gives a slash.
                int simple = "\"\\/bfnrt".IndexOf(e);
                ushort code;
                if (simple >= 0)
                    sb.Append("\"\\/\b\f\n\r\t"[simple]);
                else if (e == 'u' && pos + 4 <= s.Length && ushort.TryParse(s.Substring(pos, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
                {
                    sb.Append((char)code);
                    pos += 4;
                }
                else
                    break;
            }
            throw Malformed(pos);
        }

        /// <summary>
        /// Skips JSON white space and returns the next character, '\0' at the end of the text.
        /// </summary>
        private static char Peek(string s, ref int pos)
        {
            while (pos < s.Length && " \t\r\n".IndexOf(s[pos]) >= 0)
                pos++;
            return pos < s.Length ? s[pos] : '\0';
        }

        private static bool Take(string s, ref int pos, char c)
        {
            if (Peek(s, ref pos) != c)
                return false;
            pos++;
            return true;
        }

        private static void Expect(string s, ref int pos, char c)
        {
            if (!Take(s, ref pos, c))
                throw Malformed(pos);
        }

        private static FormatException Malformed(int pos)
        {
            return new FormatException("Malformed JSON at position " + pos);
        }
    }
}
