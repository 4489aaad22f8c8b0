/*
 * Bundles a GpsPos with an angle and an intensity value, all stored as public fields.
 */
using GraphLog.DL2_analyse;

namespace map
{
    class PositionMeasurment
    {
        public GpsPos gpsPos;
        public float fAngle;
        public float fIntensity;
 
		public PositionMeasurment(GpsPos gpsPos, float fAngle, float fIntensity)
		{
			this.gpsPos = gpsPos;
			this.fAngle = fAngle;
			this.fIntensity = fIntensity;
		}
    }
}
