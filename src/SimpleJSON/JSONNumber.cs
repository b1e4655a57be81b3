using System;
using System.Globalization;

namespace SimpleJSON
{
    public class JSONNumber : JSONNode
    {
        private readonly double mData;

        public JSONNumber(double aData)
        {
            mData = aData;
        }

        /// <summary>
        /// Invariant culture; whole numbers such as a Unix time are written without exponent.
        /// </summary>
        public override string Value
        {
            get
            {
                if (mData == Math.Floor(mData) && Math.Abs(mData) < 9e18)
                    return ((long)mData).ToString(CultureInfo.InvariantCulture);
                return mData.ToString("R", CultureInfo.InvariantCulture);
            }
        }
    }
}
