/*
 * Holds a grid of speed measurements: five points, each with four measurement slots.
 * SpeedPoints.setPoint parses the text fields and stores a new SpeedMeasurement at the given point
 * and slot.
 */
using System;
using GraphLog.graph;

namespace GraphLog.DL2_analyse
{
    public class SpeedPoint
    {
        /// <summary>
        /// Slots stay null until setMeasurement fills them; nInd must be 0 to 3.
        /// </summary>
        public SpeedMeasurement [] measurement = new SpeedMeasurement[4];

        public void setMeasurement(int nInd, float angleOffset, int isValid, float measuredSpeed, float realSpeed)
        {
            measurement[nInd] = new SpeedMeasurement(angleOffset, isValid, measuredSpeed, realSpeed);
        }

    }

    public class SpeedPoints
    {
        public SpeedPoint[] onePoint = new SpeedPoint[5];
        
        public SpeedPoints()
        {
            for (int i = 0; i < 5; i++)
            {
                onePoint[i] = new SpeedPoint();
            }        
        }

        public void setPoint(int nPointInd, int nDefManSea, string angleOffset, string isValid, string measuredSpeed, string realSpeed)
        {
            float ao = utility.NumberConvertor.convertToFloat(angleOffset);
            // Int32.Parse throws on text that is not a whole number; nPointInd must be 0 to 4.
            int iv = Int32.Parse(isValid);
            float ms = utility.NumberConvertor.convertToFloat(measuredSpeed);
            float rs = utility.NumberConvertor.convertToFloat(realSpeed);
		    onePoint[nPointInd].setMeasurement(nDefManSea, ao, iv, ms, rs);
        }
    }
}
