using System.Collections.Generic;
using System.Text;

namespace SimpleJSON
{
    /// <summary>
    /// A JSON object; members keep the order in which their keys were first added.
    /// </summary>
    public class JSONObject : JSONNode
    {
        private readonly List<KeyValuePair<string, JSONNode>> mMembers = new List<KeyValuePair<string, JSONNode>>();

        public override JSONNode this[string aKey]
        {
            get
            {
                int index = IndexOf(aKey);
                return index < 0 ? null : mMembers[index].Value;
            }
        }

        /// <summary>
        /// Adds the member, or replaces the value of an existing key in its place.
        /// </summary>
        public override void Add(string aKey, JSONNode aItem)
        {
            KeyValuePair<string, JSONNode> member = new KeyValuePair<string, JSONNode>(aKey, aItem);
            int index = IndexOf(aKey);
            if (index < 0)
                mMembers.Add(member);
            else
                mMembers[index] = member;
        }

        private int IndexOf(string aKey)
        {
            return mMembers.FindIndex(member => member.Key == aKey);
        }

        public override IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator()
        {
            return mMembers.GetEnumerator();
        }

        internal override void WriteToStringBuilder(StringBuilder aSB, JSONTextMode aMode, int aIndent)
        {
            WriteMembers(aSB, aMode, aIndent, '{', '}', true);
        }
    }
}
