/*
 * The JSON literals true, false and null, which JSONNode's default writer prints as bare, unquoted
 * Value text.
 */
namespace SimpleJSON
{
    public class JSONBool : JSONNode
    {
        private readonly bool mData;

        public JSONBool(bool aData)
        {
            mData = aData;
        }

        public override string Value
        {
            get { return mData ? "true" : "false"; }
        }
    }

    public class JSONNull : JSONNode
    {
        public override string Value
        {
            get { return "null"; }
        }
    }
}
