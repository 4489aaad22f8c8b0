using System;

namespace map
{
    /// <summary>
    /// Web-Mercator pixel geometry: the world is 256 pixels wide at zoom 0, twice that each level.
    /// </summary>
    public static class MercatorProjection
    {
        /// <summary>
        /// SW and NE corners of an image of widthPix x heightPix centred on center.
        /// </summary>
        public static MapCoordinates GetBounds(Coordinate center, int zoom, int widthPix, int heightPix)
        {
            double worldPix = 256 * Math.Pow(2, zoom);
            double sinLat = Math.Sin(center.Lat * Math.PI / 180);
            double centerX = (center.Long + 180) / 360 * worldPix;
            double centerY = (0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI)) * worldPix;
            return new MapCoordinates(ToCoordinate(centerX - widthPix / 2.0, centerY + heightPix / 2.0, worldPix),
                                      ToCoordinate(centerX + widthPix / 2.0, centerY - heightPix / 2.0, worldPix));
        }

        private static Coordinate ToCoordinate(double x, double y, double worldPix)
        {
            double lng = x / worldPix * 360 - 180;
            double lat = 90 - 360 * Math.Atan(Math.Exp((y / worldPix - 0.5) * 2 * Math.PI)) / Math.PI;
            return new Coordinate(lat, lng);
        }
    }
}
