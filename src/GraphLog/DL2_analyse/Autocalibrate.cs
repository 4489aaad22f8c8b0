/*
 * Collects two sample series, A and B, and searches candidate sensor mounting angles. For each
 * sample, add_A and add_B store a longitudinal value and a transverse value, each with GPS, course
 * and heading values. Calls to calculate must follow the adds: it first trims the longitudinal
 * lists to a common length, then calls calculateForMountinAngle for each candidate angle. Each
 * call prints the per-angle factors k1 and k2 and returns an angle estimate.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GraphLog.DL2_analyse
{
    public class Autocalibrate
    {
        /// <summary>
        /// The Long and Tra lists of a series are filled in lockstep, so index i in both refers to
        /// the same sample.
        /// </summary>
        List<ComparablePoint> listLong_A = new List<ComparablePoint>();
        List<ComparablePoint> listTra_A = new List<ComparablePoint>();

        List<ComparablePoint> listLong_B = new List<ComparablePoint>();
        List<ComparablePoint> listTra_B = new List<ComparablePoint>();

        public void add_A(float fX, float fLong, float fTra, float fGPS, float fCOG, float fHead)
        {
            listLong_A.Add(new ComparablePoint(fX, fLong, fGPS, fCOG, fHead));
            listTra_A.Add(new ComparablePoint(fX, fTra, fGPS  , fCOG, fHead));
        }

        public void add_B(float fX, float fLong, float fTra, float fGPS, float fCOG, float fHead)
        {
            listLong_B.Add(new ComparablePoint(fX, fLong, fGPS, fCOG, fHead));
            listTra_B.Add(new ComparablePoint(fX, fTra, fGPS, fCOG, fHead));
        }

        private void prepareLists()
        {
            // Only the longitudinal lists are trimmed; for example, 120 A and 100 B samples leave
            // 100 in each.
            if (listLong_A.Count > listLong_B.Count)
                listLong_A.RemoveRange(listLong_B.Count, listLong_A.Count-listLong_B.Count);
            else if( listLong_A.Count < listLong_B.Count )
                listLong_B.RemoveRange(listLong_A.Count, listLong_B.Count - listLong_A.Count);
        }

        public void calculate()
        {
            prepareLists();
            // The float step accumulates rounding error, so the count of roughly 500 iterations
            // can differ by one.
            for (float fMountingErrDeg = -30f; fMountingErrDeg < 20; fMountingErrDeg += 0.1f)
            {
                  calculateForMountinAngle(fMountingErrDeg);
            }
        }

        public float calculateForMountinAngle(float mountingErrDeg)
        {

            float fSumLong_A = 0f;
            float fSumTra_A  = 0f;


            float fSumCos_A = 0f;
            float fSumSin_A = 0f;

            float fSumLong_B = 0f;
            float fSumTra_B  = 0f;


            float fSumCos_B = 0f;
            float fSumSin_B = 0f;

            float fSumDiff_A = 0f;
            float fSumDiff_B = 0f;

            float fAngleRad;

            float fAverageA_GPS = 0f;
            float fAverageB_GPS = 0f;

            for (int i = 0; i < listLong_A.Count; i++)
            {
                fSumLong_A += listLong_A.ElementAt(i).fY;
                fSumTra_A  += listTra_A.ElementAt(i).fY;

                // The angle is course minus heading minus the candidate error, in radians; for
                // example, course 90, heading 80 and error 10 give 0, so all of fGPS goes into the
                // cosine sum.
                fAngleRad = (float)((listLong_A.ElementAt(i).fCOG-listLong_A.ElementAt(i).fHead - mountingErrDeg) * Math.PI / 180);
                fSumCos_A += (float)(listLong_A.ElementAt(i).fGPS * Math.Cos(fAngleRad));
                fSumSin_A += (float)(listLong_A.ElementAt(i).fGPS * Math.Sin(fAngleRad));

                fSumDiff_A += listLong_A.ElementAt(i).fCOG - listLong_A.ElementAt(i).fHead;

                fAverageA_GPS += listLong_A.ElementAt(i).fGPS;
            }

            for (int i = 0; i < listLong_B.Count; i++)
            {
                fSumLong_B +=listLong_B.ElementAt(i).fY;
                fSumTra_B  += listTra_B.ElementAt(i).fY;

                fAngleRad = (float)((listLong_B.ElementAt(i).fCOG - listLong_B.ElementAt(i).fHead - mountingErrDeg) * Math.PI / 180);
                fSumCos_B += (float)(listLong_B.ElementAt(i).fGPS * Math.Cos(fAngleRad));
                fSumSin_B += (float)(listLong_B.ElementAt(i).fGPS * Math.Sin(fAngleRad));

                fSumDiff_B += listLong_B.ElementAt(i).fCOG - listLong_B.ElementAt(i).fHead;

                fAverageB_GPS += listLong_B.ElementAt(i).fGPS;
            }

            // Every average divides by listLong_A.Count; with no samples, the float division 0/0
            // makes them NaN.
            fSumLong_A /= listLong_A.Count;
            fSumLong_B /= listLong_A.Count;

            fSumTra_A /= listLong_A.Count;
            fSumTra_B /= listLong_A.Count;

            fSumCos_A /= listLong_A.Count;
            fSumCos_B /= listLong_A.Count;

            fSumSin_A /= listLong_A.Count;
            fSumSin_B /= listLong_A.Count;

            fSumDiff_A /= listLong_A.Count;
            fSumDiff_B /= listLong_A.Count;

            fAverageA_GPS /= listLong_A.Count;
            fAverageB_GPS /= listLong_A.Count;

            // Equal A and B cosine means make the denominator zero, giving infinity or NaN.
            float k1 = (fSumLong_A-fSumLong_B) / (fSumCos_A - fSumCos_B);
            float k2 = (fSumTra_A-fSumTra_B) / (fSumSin_A - fSumSin_B);
            // Math.Atan, not Atan2, keeps the subtracted term within -90..90 degrees whatever the
            // signs of the differences; this result does not use mountingErrDeg.
            float mountingErrDga = (fSumDiff_A + fSumDiff_B)/2 - (float)(180 / Math.PI * Math.Atan( (fSumTra_A - fSumTra_B) / (fSumLong_A - fSumLong_B)));

            Console.WriteLine(mountingErrDeg +", k1: "+ k1 + "  , k2: "+ k2);
            return mountingErrDga;
        }
    }
}
