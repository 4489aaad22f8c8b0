using System.Globalization;

namespace GraphLog.DL2_analyse.utility
{
    /// <summary>
    /// Reads a number written with '.' or ',' as decimal mark, whatever the culture.
    /// </summary>
    public static class NumberConvertor
    {
        /// <summary>
        /// Returns NaN when the text is no number.
        /// </summary>
        public static float convertToFloat(string strValue)
        {
            float fValue;
            if (strValue != null && float.TryParse(strValue.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                return fValue;
            return float.NaN;
        }
    }
}
