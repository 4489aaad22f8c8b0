/*
 * Holds a fixed set of four SpeedPoints, each created up front so no slot starts null.
 */
namespace GraphLog.DL2_analyse
{
    public class SpeedGroup
    {
        public SpeedPoints[] speedPoints = new SpeedPoints[4];
        public SpeedGroup()
        {
            for (int i = 0; i < 4; i++)
            {
                speedPoints[i] = new SpeedPoints();
            }

        }
    }
}
