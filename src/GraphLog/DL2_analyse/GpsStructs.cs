/*
 * Turns NMEA-style latitude and longitude text into whole degrees, minutes and seconds plus a
 * signed decimal-degree value, and also holds points that can be sorted. GpsPos splits a GGA or
 * RMC sentence into fields and builds one GpsPoint for each axis. Each GpsPoint constructor except
 * the float one fills posInDeg first and then calls SetDirection, which makes it negative for S or
 * W. ComparablePoint sorts by fY but tests equality on fX and fY.
 */
using System;

namespace GraphLog.DL2_analyse
{
    public class GpsPoint
    {
        public ushort deg;
        public ushort min;
        public ushort sec;
        public float posInDeg;
        public string direction;

        public GpsPoint(string pos, string dir)
        {

            // Text shorter than six characters gives an all-zero position, but the direction is
            // still stored.
            if (pos.Length < 6)
            {
                deg = 0;
                min = 0;
                sec = 0;
                posInDeg = 0;
            }
            else
            {
                int indexDot = pos.IndexOf('.');
                // Degrees are everything up to two characters before the dot: for "4807.038" the
                // dot is at index 4, so strDeg is "48" and the minutes text is "07.038".
                string strDeg = pos.Substring(0, indexDot - 2);
                deg = ushort.Parse(strDeg);

                float fMin = utility.NumberConvertor.convertToFloat(pos.Substring(indexDot - 2));
                min = (ushort)fMin;
                // For 7.038 minutes, min is 7 and sec is 0.038 * 60 = 2.28, truncated to 2;
                // posInDeg is 48 + 7.038 / 60, about 48.1173.
                sec = (ushort)((fMin - min) * 60);

                posInDeg = deg + fMin / 60F;
            }

            SetDirection(dir);
        }

        public GpsPoint(string strDeg, string strMin, string strSec, string dir) : this(ushort.Parse(strDeg), ushort.Parse(strMin), ushort.Parse(strSec), dir) { }
        public GpsPoint(ushort deg, ushort min, ushort sec, string dir)
        {
            this.deg = deg;
            this.min = min;
            this.sec = sec;
            // For 48°7'2", this gives 48 + 422 / 3600, about 48.1172.
            posInDeg = deg + (min * 60 + sec) / 3600f;
            SetDirection(dir);
        }

        public GpsPoint(float fPos)
        {
            deg = (ushort)fPos;
            min = (ushort)((fPos - deg) * 60);
            // Seconds are the fractional minutes times 60, truncated; direction is never set here
            // and the sign of fPos is kept as it is.
            sec = (ushort)(((fPos - deg) * 60 - (ushort)((fPos - deg) * 60)) * 60);
            posInDeg = fPos;
        }

        public void SetDirection(string strDir)
        {
            // Only an exact "S" or "W" negates, and each call negates again, so calling this twice
            // restores the original sign.
            if (strDir == "S")
                posInDeg *= -1;
            else if (strDir == "W")
                posInDeg *= -1;

            direction = strDir;
        }
    }

    public class ComparablePoint : IEquatable<ComparablePoint>, IComparable<ComparablePoint>
    {
        float _fX, _fY, _fGPS, _fCOG, _fHead;
        public float fX { get { return _fX; } set { _fX = value; } }
        public float fY { get { return _fY; } set { _fY = value; } }
        public float fGPS { get { return _fGPS; } set { _fGPS = value; } }
        public float fCOG { get { return _fCOG; } set { _fCOG = value; } }
        public float fHead { get { return _fHead; } set { _fHead = value; } }

        public ComparablePoint( float fX, float fY, float fGPS, float fCOG, float fHead)
        {
            this.fX = fX;
            this.fY = fY;
            this.fGPS = fGPS;
            this.fCOG = fCOG;
            this.fHead = fHead;
        }

        public override string ToString()
        {
            return "y: " + fY + ", gps: " + fGPS + ", COG: " + fCOG + ", head: " + fHead;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            ComparablePoint objAsPart = obj as ComparablePoint;
            if (objAsPart == null)
                return false;
            else
                return Equals(objAsPart);
        }

        /// <summary>
        /// Ordering uses only fY, so points with equal fY compare as 0 even when Equals is false.
        /// </summary>
        public int CompareTo(ComparablePoint comparePart)
        {
            // A null value means that this object is greater.
            if (comparePart == null)
                   return 1;

               else
                   return this.fY.CompareTo(comparePart.fY);
        }

        public bool Equals(ComparablePoint other)
        {
            if (other == null) return false;
            // fGPS, fCOG and fHead play no part in equality.
            return (this.fX == other.fX && this.fY == other.fY);
        }

    }

    /// <summary>
    /// The position of a GGA or RMC sentence.
    /// </summary>
    public class GpsPos
    {
        public GpsPoint NS;
        public GpsPoint EW;

        public GpsPos(string nmeaSentence)
        {
            // The checksum after '*' is dropped before splitting on commas.
            string[] fields = nmeaSentence.Split('*')[0].Split(',');
            // GGA: time, lat, N/S, long, E/W; RMC has a status field after the time.
            int i = fields[0].EndsWith("RMC") ? 3 : 2;
            // fields[i] holds the value and fields[i + 1] its hemisphere letter.
            NS = new GpsPoint(fields[i], fields[i + 1]);
            EW = new GpsPoint(fields[i + 2], fields[i + 3]);
        }
    }
}
