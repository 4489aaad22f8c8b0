namespace GraphLog.DL2_analyse
{
    /// <summary>
    /// One calibration point: measured STW and SOG against the real speed.
    /// </summary>
    public class SpeedCalib
    {
        public float fMeasuredSTW;
        public float fMeasuredSOG;
        public float fReal;

        public SpeedCalib(float measuredSTW, float measuredSOG, float real)
        {
            fMeasuredSTW = measuredSTW;
            fMeasuredSOG = measuredSOG;
            fReal = real;
        }
    }
}
