/*
 * Holds a JSON array's items in parse order. Enumeration pairs each item with an empty key, so
 * JSONNode's shared member writer prints arrays like objects but with keys left out.
 */
using System.Collections.Generic;
using System.Text;

namespace SimpleJSON
{
    public class JSONArray : JSONNode
    {
        private readonly List<JSONNode> mList = new List<JSONNode>();

        internal void Add(JSONNode aItem)
        {
            mList.Add(aItem);
        }

        public override IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator()
        {
            foreach (JSONNode item in mList)
                yield return new KeyValuePair<string, JSONNode>(string.Empty, item);
        }

        internal override void WriteToStringBuilder(StringBuilder aSB, JSONTextMode aMode, int aIndent)
        {
            WriteMembers(aSB, aMode, aIndent, '[', ']', false);
        }
    }
}
