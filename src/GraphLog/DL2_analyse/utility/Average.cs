using System;

namespace GraphLog.DL2_analyse.utility
{
    /// <summary>
    /// Running (exponential) average of one channel over an averaging time given in records.
    /// </summary>
    public class Average
    {
        private float fAlpha = 1f;
        private float fValue = 0f;
        private bool bValid = false;

        public void setAlpha(int nAvgTime)
        {
            fAlpha = 1f / Math.Max(1, nAvgTime);
        }

        public void addValue(float fNewValue)
        {
            if (!bValid)
                fValue = fNewValue;
            else
                fValue += fAlpha * (fNewValue - fValue);
            bValid = true;
        }

        public float getValue()
        {
            return fValue;
        }

        public bool getValidity()
        {
            return bValid;
        }

        public void reset()
        {
            bValid = false;
            fValue = 0f;
        }

        /// <summary>
        /// True when newValue lies within maxChange of lastAvg.
        /// </summary>
        public static bool validateSpeedData(float newValue, float maxChange, float lastAvg)
        {
            return Math.Abs(newValue - lastAvg) <= maxChange;
        }
    }
}
