/*
 * Stores a latitude and longitude pair, with Y and X as aliases for Lat and Long. ToString prints
 * longitude first, then latitude, each rounded to six decimals.
 */
using System;

namespace map
{
    public class Coordinate
    {
        double _lat;
        double _lng;
        public double Lat { get { return _lat; } set { _lat = value; } }
        public double Long { get { return _lng; } set { _lng = value; } }
        public double Y { get { return Lat; } set { Lat = value; } }
        public double X { get { return Long; } set { Long = value; } }

        public Coordinate(double lat, double lng)
        {
            Lat = lat;
            Long = lng;
        }

        public override string ToString()
        {
            return Math.Round(X, 6) + ", " + Math.Round(Y, 6);
        }

    }
}
