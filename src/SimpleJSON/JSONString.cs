/*
 * Holds a JSON string and writes text as a quoted, escaped JSON string. JSONNode reuses
 * WriteQuoted for object keys.
 */
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
    public class JSONString : JSONNode
    {
        private readonly string mData;

        public JSONString(string aData)
        {
            mData = aData;
        }

        public override string Value
        {
            get { return mData; }
        }

        internal override void WriteToStringBuilder(StringBuilder aSB, JSONTextMode aMode, int aIndent)
        {
            WriteQuoted(aSB, mData);
        }

        internal static void WriteQuoted(StringBuilder aSB, string aText)
        {
            aSB.Append('"');
            foreach (char c in aText)
            {
                int escape = "\"\\\b\f\n\r\t".IndexOf(c);
                if (escape >= 0)
                    aSB.Append('\\').Append("\"\\bfnrt"[escape]);
                else if (c < ' ')
                    aSB.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                else
                    aSB.Append(c);
            }
            aSB.Append('"');
        }
    }
}
