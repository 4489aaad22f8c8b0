/*
 * Links a latitude/longitude rectangle to a pixel rectangle with a fixed number of degrees per
 * pixel on each axis. The constructor derives that scale from the two sizes, and getClip turns a
 * pixel sub-rectangle back into degrees and returns it as a new MapClip at the same scale.
 */
using System.Drawing;
namespace map
{
    internal class MapClip
    {
        public MapCoordinates boundsPos;
        public double widthDeg;
        public double heightDeg;
        public Rectangle pixRect;
        public int centerPix_X;
        public int centerPix_Y;
        /// <summary>
        /// Degrees per pixel; a zero pixel width or height makes them infinite or NaN.
        /// </summary>
        double dCoef_X;
        double dCoef_Y;

        //top left and bottom right of map
        public MapClip(double dLatN, double dLongW,
                       double dLatS, double dLongE,
                        int nX_leftUp, int nY_leftUp,
                        int widthPix, int heightPix)
        {
            //area
            this.boundsPos = new MapCoordinates(new Coordinate(dLatS, dLongW), new Coordinate(dLatN, dLongE));
            // The corners arrive as north-west and south-east and are stored in boundsPos as SW
            // and NE.
            this.widthDeg = dLongE - dLongW;
            this.heightDeg = dLatN - dLatS;

            //pixels
            this.pixRect = new Rectangle(nX_leftUp, nY_leftUp, widthPix, heightPix);
            this.centerPix_X = this.pixRect.X + (this.pixRect.Width / 2);
            this.centerPix_Y = this.pixRect.Y + (this.pixRect.Height / 2);

            dCoef_X = this.widthDeg / widthPix;
            dCoef_Y = this.heightDeg / heightPix;
        }

        public MapClip getClip(int startPix_X, int startPix_Y, int wPix, int hPix)
        {
            double long1, lat1, long2, lat2;

            // Pixel y grows downward, so the top edge is measured down from the north bound. With
            // 10 degrees over 1000 pixels, a scale of 0.01 per pixel, a clip starting 200 pixels
            // right of pixRect.X and 100 pixels wide spans west + 2 to west + 3 degrees.
            long1 = this.boundsPos.SW.Long + (startPix_X - this.pixRect.X) * dCoef_X;
            lat2 = this.boundsPos.NE.Lat - (startPix_Y - this.pixRect.Y) * dCoef_Y;

            double destWidthDeg = wPix * dCoef_X;
            double destHeightDeg = hPix * dCoef_Y;

            lat1 = lat2 - destHeightDeg;
            long2 = long1 + destWidthDeg;

            return new MapClip(lat2, long1, lat1, long2, startPix_X, startPix_Y, wPix, hPix);


        }
    }
}
