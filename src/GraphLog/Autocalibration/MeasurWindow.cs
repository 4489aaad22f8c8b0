/*
 * Keeps a sliding window of the last 60 Measurement samples and, once it is full, averages them
 * and checks that the data is steady enough for a calibration result. addMeasurement drives
 * everything: each sample added to a full window runs calculateAvgerages, which fills the shared
 * average fields that isHeadingCloseToCOG and calculateAngle then read, so averaging must come
 * before both. When the quality and heading checks pass, calculateAngle prints the angle between
 * the GPS and corrected speed vectors and their length ratio K. The window is then emptied, so the
 * next result needs 60 fresh samples.
 */
using System;
using System.Collections.Generic;

namespace GraphLog.Autocalibration
{
    /// <summary>
    /// Collect measurements and check conditions for measurement, 
    /// </summary>
    public class MeasurWindow
    {
        /// <summary>
        /// Oldest sample at index 0; addMeasurement keeps it at no more than LIST_MAX_COUNT
        /// entries.
        /// </summary>
        List<Measurement> listFrame = new List<Measurement>();

        const int LIST_MAX_COUNT = 60;

        float fAvgSpeed_L = 0;
        float fAvgSpeed_T = 0;

        float fAvgGPS_L = 0;
        float fAvgGPS_T = 0;

        float fAvgHeading = 0;
        float fAvgCOG = 0;

        /// <summary>
        /// Kept only so calculateAngle can print it with the result.
        /// </summary>
        uint noOfDAT = 0;

        ///rad
        float beamAngleWithTempCorrection;

        /// <summary>
        /// Allowed distance of each heading or COG from the window's first sample, in the same
        /// units as fHead and fCOG.
        /// </summary>
        const float HEAD_DIFF_LIMIT = 0.3f;
        const float HEAD_COG_MAX_DEVIATION = 0.3f;

        /// <summary>
        /// Lowest accepted nAvgQL and nAvgQT; a sample at exactly 9 passes.
        /// </summary>
        const int MIN_AVG_QUAL = 9;

        /// <summary>
        /// Beam angles in degrees at the temperature anchors -8, 0, 9, 16, 23, 30 and 40 used by
        /// calculateTemperatureBeamCorrection.
        /// </summary>
        float[] f_BeamAngle = new float[] { 27.12f, 28.24f, 29.54f, 30.55f, 31.51f, 32.4f, 33.48f };

        public void addMeasurement(Measurement measurement, uint noOfDAT)
        {
           this.noOfDAT = noOfDAT;
            listFrame.Add(measurement);

            // A 61st sample drops the oldest, so until a result is found the averages and checks
            // rerun on every new sample over the latest 60.
            if (listFrame.Count > LIST_MAX_COUNT)
                listFrame.RemoveAt(0);
            
            if (listFrame.Count == LIST_MAX_COUNT)
            {
                calculateAvgerages();

                // if after 60 condition is satisfied then calculate angle and restart counter
                if (isSpeed_good() && isHeadingCloseToCOG())
                {
                    calculateAngle();
                    listFrame.Clear();
                }
            }
        }

        /// <summary>
        /// CAlculate angle and K,
        /// </summary>
        private void calculateAngle()
        {
            // Atan2 takes the transverse part as y: GPS (1, 0) gives 0°, speed (1, 1) gives 45°,
            // so alpha is -45.
            float angle1 = (float)(Math.Atan2(fAvgGPS_T, fAvgGPS_L)*180/Math.PI);
            float angle2 = (float)(Math.Atan2(fAvgSpeed_T, fAvgSpeed_L) * 180 / Math.PI);
            float alpha = angle1 - angle2;

            System.Console.WriteLine("DAT No. "+noOfDAT +". Recommanded angle: " + alpha+" GPS_L: "+fAvgGPS_L+", GPS angle: "+angle1);

            float mag_Speed = (float)Math.Sqrt(fAvgSpeed_L * fAvgSpeed_L + fAvgSpeed_T * fAvgSpeed_T);
            float mag_GPS = (float)Math.Sqrt(fAvgGPS_L * fAvgGPS_L + fAvgGPS_T * fAvgGPS_T);

            // A zero GPS average gives Infinity or NaN under float division rather than an
            // exception.
            float K = mag_Speed / mag_GPS;
            System.Console.WriteLine("K= " + K);
        }

        /// <summary>
        /// This method will calculate averages of speeds, GPS speeds, heading and COG.
        /// </summary>
        private void calculateAvgerages()
        {
            fAvgSpeed_L = 0;
            fAvgSpeed_T = 0;

            fAvgGPS_L = 0;
            fAvgGPS_T = 0;
            
            fAvgHeading = 0;
            fAvgCOG = 0;


            float beamAngle;
            // The beam angle comes from the first sample's temperature only and is applied to all
            // 60 samples.
            beamAngle = calculateTemperatureBeamCorrection(listFrame[0].fTemper);
            for (int i = 0; i < listFrame.Count; i++)
            {
                Measurement measurement_temp = listFrame[i];

                // Each raw component is divided by 2·sin(beam angle); at 18 degrees the angle is
                // about 30.82°, sin ≈ 0.512, so a reading of 1.0 contributes about 0.976.
                fAvgSpeed_L += (float)(measurement_temp.fLong / 2f / Math.Sin(beamAngle));
                fAvgSpeed_T += (float)(measurement_temp.fTra / 2f / Math.Sin(beamAngle));

                fAvgGPS_L += measurement_temp.fGPS_L;
                fAvgGPS_T += measurement_temp.fGPS_T;
                
                fAvgHeading += measurement_temp.fHead;
                fAvgCOG += measurement_temp.fCOG;
            }

            // Dividing by the constant matches the count because the caller only averages when the
            // list holds exactly 60 samples.
            fAvgSpeed_L /= LIST_MAX_COUNT;
            fAvgSpeed_T /= LIST_MAX_COUNT;

            fAvgGPS_L /= LIST_MAX_COUNT;
            fAvgGPS_T /= LIST_MAX_COUNT;

            fAvgHeading /= LIST_MAX_COUNT;
            fAvgCOG /= LIST_MAX_COUNT;
        }

        /// <summary>
        /// Condition for speed.
        /// </summary>
        bool isSpeed_good()
        {
            // Qual > minQual
            for (int i = 0; i < listFrame.Count; i++)
            {
                // One sample with a quality below MIN_AVG_QUAL or a NaN GPS component rejects the
                // whole window.
                if (listFrame[i].nAvgQL < MIN_AVG_QUAL || listFrame[i].nAvgQT < MIN_AVG_QUAL ||
                    float.IsNaN(listFrame[i].fGPS_L) || float.IsNaN(listFrame[i].fGPS_T))
                {
                    return false;
                }
            }

            return true;
        }

        private bool isHeadingCloseToCOG()
        {
            // First check average heading and COG, if they are far away return false.
            if (isCloseTo(fAvgHeading, fAvgCOG, HEAD_COG_MAX_DEVIATION))
            {
                // Previous condition is ok, check everything now
                // Check if all the heading are close to the first heading
                for (int i = 1; i < listFrame.Count; i++)
                {
                    // Headings are compared against the first sample, not each other, so the total
                    // spread can reach twice HEAD_DIFF_LIMIT, e.g. 0.7 and 1.3 around a first
                    // value of 1.0.
                    if (!isCloseTo(listFrame[0].fHead, listFrame[i].fHead, HEAD_DIFF_LIMIT))
                        return false;
                }
                // and all the COG
                for (int i = 1; i < listFrame.Count; i++)
                {
                    if (!isCloseTo(listFrame[0].fCOG, listFrame[i].fCOG, HEAD_DIFF_LIMIT))
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Are two angles close, fB +- fAngle ?
        /// </summary>
        bool isCloseTo(float fA, float fB, float fAngle)
        {
            // Inclusive on both ends and on raw values: with fB 1.0 and fAngle 0.3, any fA from
            // 0.7 to 1.3 passes.
            if (fA >= fB - fAngle && fA <= fB + fAngle)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Beam angle in rad, corrected for the temperature.
        /// </summary>
        private float calculateTemperatureBeamCorrection(float fTemp)
        {
            // 18 is the fallback for a NaN reading or one outside -8 to 50.
            float T = 18;

            if (!float.IsNaN(fTemp))
                T = fTemp;

            if ( T < -8 || T > 50) 
                T = 18;


            // Each branch interpolates linearly between two anchors, so the result is continuous
            // at 0, 9, 16, 23 and 30, and readings above 40 extend the last segment; T = 18 gives
            // 31.51 + (18 − 23)·0.96/7 ≈ 30.82 degrees.
            if (T < 0)
            {
                beamAngleWithTempCorrection = f_BeamAngle[1] + ((T - 0) * (f_BeamAngle[1] - f_BeamAngle[0])) / 8.0f;
            }
            else if (T < 9)
            {
                beamAngleWithTempCorrection = f_BeamAngle[2] + ((T - 9) * (f_BeamAngle[2] - f_BeamAngle[1])) / 9.0f;
            }
            else if (T < 16)
            {
                beamAngleWithTempCorrection = f_BeamAngle[3] + ((T - 16) * (f_BeamAngle[3] - f_BeamAngle[2])) / 7.0f;
            }
            else if (T < 23)
            {
                beamAngleWithTempCorrection = f_BeamAngle[4] + ((T - 23) * (f_BeamAngle[4] - f_BeamAngle[3])) / 7.0f;
            }
            else if (T < 30)
            {
                beamAngleWithTempCorrection = f_BeamAngle[5] + ((T - 30) * (f_BeamAngle[5] - f_BeamAngle[4])) / 7.0f;
            }
            else
            {
                beamAngleWithTempCorrection = f_BeamAngle[6] + ((T - 40) * (f_BeamAngle[6] - f_BeamAngle[5])) / 10.0f;
            }

            // Returned in radians because the caller passes it to Math.Sin.
            beamAngleWithTempCorrection = (float)(beamAngleWithTempCorrection * Math.PI / 180.0); // To RAD
            
            return beamAngleWithTempCorrection;
        }
    }
}
