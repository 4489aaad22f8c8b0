/*
 * Plain data holder: the constructor copies each of its nine arguments into the field of the same
 * name, without checks or conversion. Callers must pass the values in the declared field order.
 */
namespace GraphLog.Autocalibration
{
    /// <summary>
    /// One DAT record as MeasurWindow needs it.
    /// </summary>
    public class Measurement
    {
        public float fLong;
        public float fTra;
        public float fGPS_L;
        public float fGPS_T;
        public float fHead;
        public float fCOG;
        public float fTemper;
        /// <summary>
        /// Only the two averaged values are integers; the other seven fields are floats.
        /// </summary>
        public int nAvgQL;
        public int nAvgQT;

        public Measurement(float fLong, float fTra, float fGPS_L, float fGPS_T, float fHead, float fCOG, float fTemper, int nAvgQL, int nAvgQT)
        {
            this.fLong = fLong;
            this.fTra = fTra;
            this.fGPS_L = fGPS_L;
            this.fGPS_T = fGPS_T;
            this.fHead = fHead;
            this.fCOG = fCOG;
            this.fTemper = fTemper;
            this.nAvgQL = nAvgQL;
            this.nAvgQT = nAvgQT;
        }
    }
}
