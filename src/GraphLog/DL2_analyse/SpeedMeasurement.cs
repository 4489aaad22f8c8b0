/*
 * Holds one speed record as four public fields: an angle offset, an integer validity flag, a
 * measured speed and a real speed.
 */
namespace GraphLog.DL2_analyse
{
    public class SpeedMeasurement
    {
        public float angleOffset;
        public int isValid;
        public float measuredSpeed;
        public float realSpeed;
        public SpeedMeasurement(float angleOffset, int isValid, float measuredSpeed, float realSpeed)
        {
            this.angleOffset = angleOffset; this.isValid = isValid; this.measuredSpeed = measuredSpeed; this.realSpeed = realSpeed;
        }
    }
}
