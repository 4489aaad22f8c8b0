/*
 * Shows a satellite image fetched from the Google Static Maps service and draws arrows for logged
 * positions on top of it. Callers feed data with SetPossition followed by AddArrow, which stores
 * each arrow and widens a bounding box; recalculateCenter or setCenter then picks the centre and
 * getMap requests a 640x640 image for a zoom level. The download finishes asynchronously in
 * image_Completed, which draws the image into the shared myBitmap through g and repaints the
 * stored arrows, thinned by distance. Ctrl plus wheel zooms and Ctrl plus click recentres around
 * the pointer, both by rebuilding the map, and a link label carries an ocean-current link for the
 * centre.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Google.Api.Maps.Service.StaticMaps;
using map;


namespace GraphLog.DL2_analyse
{
    public partial class Map : System.Windows.Forms.Form
    {
        private PictureBox pictureBoxMap;
        /// <summary>
        /// Every arrow added since the last initMap; replayed onto each newly downloaded image.
        /// </summary>
        List<PositionMeasurment> positionMeasurment = new List<PositionMeasurment>();

        /// <summary>
        /// Bounding box of added positions in degrees, started at opposite extremes so the first
        /// AddArrow sets all four.
        /// </summary>
        double dMinW = double.MaxValue;
        double dMinS = double.MaxValue;
        double dMaxN = double.MinValue;
        double dMaxE = double.MinValue;

        /// <summary>
        /// getMap sets this to 1, which makes image_Completed start a fresh canvas.
        /// </summary>
        int nImgIndex = 1;
        int request_W = 640;
        int request_H = 640;
        /// <summary>
        /// Current download; replaced by each getMapFromGoogle call and read back in
        /// image_Completed.
        /// </summary>
        System.Windows.Media.Imaging.BitmapImage bitmapImage;
        string imagePath;
        int nZoomLevel = 0;

        float fGPS_w;
        float fGPS_h;

        GpsPos lastGpsPos;
        GpsPos leftUp;
        GpsPos rightDown;
        /// <summary>
        /// Drawing surface on myBitmap, created in image_Completed and shared with paintMeasurment.
        /// </summary>
        Graphics g;

        map.MapCoordinates _4_maps_Centers;

        map.Coordinate coordMapCent;

        double _0_0_X_pix = 0; // pozicija nulte tocke u screen pix
        double _0_0_Y_pix = 0;

        float fIntensity;

        private Label label23;
        public TextBox textBoxZoom;
        private LinkLabel linkLabel1;
        private Label label1;
        private Label label2;
        private Label label3;

        /// <summary>
        /// Consecutive failed downloads; reset by getMap and by any completed download.
        /// </summary>
        int nDownloadingFailedCounter = 0;
        int nZoom = 1;
        /// <summary>
        /// Screen DPI measured in the constructor and applied to the downloaded and canvas bitmaps.
        /// </summary>
        float dpiRes;

        float dpiRes_Y;

        /// <summary>
        /// Last position actually drawn, used to skip arrows that would crowd the previous one.
        /// </summary>
        GpsPos lastUsedGpsPos = null;
        System.Drawing.Bitmap myBitmap;

        /// <summary>
        /// Clip of the map image with the original Zoom.
        /// </summary>
       
        MapClip mapClipOriginal;
        /// <summary>
        /// Bounds used to turn pixels into degrees for drawing and mouse handling; getMap sets it
        /// equal to mapClipOriginal.
        /// </summary>
        MapClip mapClipZoom;

        #region Constructor, initters
        public Map(string imagePath, GpsPos leftUp, GpsPos rightDown)
        {
            InitializeComponent();
            this.imagePath = imagePath;
            // A temporary Graphics supplies the DPI and is disposed straight away.
            Graphics measGraph = this.CreateGraphics();
            dpiRes = measGraph.DpiX;
            dpiRes_Y = measGraph.DpiY;
            measGraph.Dispose();
            // The wheel handler is attached to the form itself.
            this.MouseWheel += PictBoxMouseWheel;
            AutoScaleMode = AutoScaleMode.Dpi;
        }

        private void PictBoxMouseWheel(object sender, MouseEventArgs e)
        {
            // For Zoom
            if (ModifierKeys.HasFlag(Keys.Control))
            {
                try
                {
                    Point mousePos = e.Location;

                    // Linear pixel-to-degree mapping across the clip: on a 900 px box showing
                    // 0.09° of longitude, x = 450 gives SW.Long + 0.045. Before the first getMap
                    // the clip is null and the resulting exception is shown by the catch.
                    double mouseLngX = this.mapClipZoom.boundsPos.SW.Long + mousePos.X * this.mapClipZoom.widthDeg / pictureBoxMap.Width;
                    double mouseLatY = this.mapClipZoom.boundsPos.NE.Lat - mousePos.Y * this.mapClipZoom.heightDeg / pictureBoxMap.Height;

                    int z = int.Parse(textBoxZoom.Text);
                    if (e.Delta > 0)
                    {
                        // Zoom steps by a factor of 1.2, rounded to nearest, and by at least one
                        // level; from 10 a wheel-up gives 12 and a wheel-down gives 8, from 2 a
                        // wheel-up gives 3 and from 3 a wheel-down gives 2.
                        z = Math.Max(z + 1, (int)(z * 1.2 + 0.5));
                    }
                    else
                    {
                        z = Math.Min(z - 1, (int)(z / 1.2 + 0.5));
                    }
                    // Keeps the zoom within 2 to 18 after the step.
                    if (z > 18)
                        z = 18;

                    if (z < 2)
                        z = 2;

                    textBoxZoom.Text = "" + z;
                    // The point under the pointer becomes the new centre; getMap reads the clamped
                    // value back from the text box.
                    setCenter(mouseLngX, mouseLatY);
                    getMap(int.Parse(textBoxZoom.Text));

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }

        public void initMap()
        {
            // Clears arrows, the spacing reference and the bounding box so a new data set starts
            // fresh; the current image is left in place.
            positionMeasurment.Clear();
            lastUsedGpsPos = null;
            dMinW = double.MaxValue;
            dMinS = double.MaxValue;
            dMaxN = double.MinValue;
            dMaxE = double.MinValue;
        }

        public void setCenter(double dWE, double dNS)
        {
            // Coordinate takes latitude first, so the arguments are in the reverse of this
            // method's parameter order.
            coordMapCent = new Coordinate(dNS, dWE);
            // The "0.##" format rounds to two decimals and the comma is swapped for a dot, so the
            // link holds the same text under any culture. A value such as 0.004 formats as "0".
            var strWE = dWE.ToString("0.##").Replace(',','.');
            var strNS = dNS.ToString("0.##").Replace(',', '.');
            LinkLabel.Link link = new LinkLabel.Link();

            link.LinkData = "https://earth.nullschool.net/#current/ocean/surface/currents/orthographic="+strWE+"," + strNS+",1106";
            // The old link is cleared so the label holds only the one for this centre.
            linkLabel1.Links.Clear();
            linkLabel1.Links.Add(link);
            linkLabel1.Text = "https://earth.nullschool.net/#current/ocean/surface/currents/orthographic=" + strWE + "," + strNS + ",1106";
        }

        /// <summary>
        /// Calculate Center from data
        /// </summary>
        public void recalculateCenter()
        {
            // Midpoint of the bounding box; with no arrows added, double.MaxValue +
            // double.MinValue is 0, so the centre is 0,0.
            double dWE = (dMaxE + dMinW) / 2;
            double dNS = (dMaxN + dMinS) / 2;
            coordMapCent = new Coordinate(dNS, dWE);
            var strWE = dWE.ToString("0.##").Replace(',', '.');
            var strNS = dNS.ToString("0.##").Replace(',', '.');
            LinkLabel.Link link = new LinkLabel.Link();

            link.LinkData = "https://earth.nullschool.net/#current/ocean/surface/currents/orthographic=" + strWE + "," + strNS + ",1106";
            linkLabel1.Links.Clear();
            linkLabel1.Links.Add(link);
            linkLabel1.Text = "https://earth.nullschool.net/#current/ocean/surface/currents/orthographic=" + strWE + "," + strNS + ",1106";
        }

        #endregion
        #region map Init
        public void getMap(int nZoom)
        {
            this.nZoom = nZoom;
            nDownloadingFailedCounter = 0;
            // Degree bounds of a request_W by request_H image at this zoom, computed locally so
            // pixel mapping is ready before the image arrives.
            map.MapCoordinates mapBounds = map.MercatorProjection.GetBounds(coordMapCent, nZoom, request_W, request_H);
            this.mapClipOriginal = new MapClip(mapBounds.NE.Lat, mapBounds.SW.Long, mapBounds.SW.Lat, mapBounds.NE.Long, 0, 0, request_W, request_H);
            this.mapClipZoom = mapClipOriginal;
            nImgIndex = 1;
            // Starts the download; drawing happens later in image_Completed.
            getMapFromGoogle(nZoom, coordMapCent.Lat, coordMapCent.Long, request_W, request_H);
        }
        void getMapFromGoogle(int nZoom, double dLat, double dLong, int nWidthPix, int nHeightPix)
        {
            StaticMap staticMap = new StaticMap();
            // Request parameters are kept so image_DownloadFailed can repeat the same request.
            nLastZoom = nZoom;
            lastLat = dLat;
            lastLong = dLong;
            last_W = nWidthPix;
            last_H = nHeightPix;
            // Default ToString, with any decimal comma turned into a dot for the URL.
            string strLat = dLat.ToString().Replace(',', '.');
            string strLong = dLong.ToString().Replace(',', '.');
            staticMap.Center = strLat+","+strLong;
            staticMap.Zoom = nZoom.ToString();
            staticMap.Size = nWidthPix + "x" + nHeightPix;
            staticMap.MapType = "satellite";
            staticMap.Sensor = "false";

            // BeginInit and EndInit with a remote UriSource start an asynchronous download that
            // ends in one of the two handlers attached below.
            bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
            bitmapImage.BeginInit();

            bitmapImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.Default;
            bitmapImage.UriSource = staticMap.ToUri();
            bitmapImage.DownloadFailed += image_DownloadFailed;
            bitmapImage.DownloadCompleted += image_Completed;
            bitmapImage.EndInit();
        }
        int nLastZoom;
        double lastLat;
        double lastLong;
        int last_W;
        int last_H;
        private void image_DownloadFailed(object sender, System.Windows.Media.ExceptionEventArgs e)
        {
            // Failures 1 to 10 each reissue the request and the 11th stops, so a map gets at most
            // 11 attempts.
            nDownloadingFailedCounter++;
            if (nDownloadingFailedCounter <= 10)
                getMapFromGoogle(nLastZoom, lastLat, lastLong, last_W, last_H);
        }
        public void image_Completed(object sender, EventArgs e)
        {
            nDownloadingFailedCounter = 0;
            System.Console.WriteLine("img");
            using (System.IO.MemoryStream outStream = new System.IO.MemoryStream())
            {
                // The WPF image is encoded as BMP in memory so it can be reopened as a
                // System.Drawing bitmap.
                System.Windows.Media.Imaging.BitmapEncoder enc = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                enc.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapImage));
                enc.Save(outStream);
                System.Drawing.Bitmap bitmap_new = new System.Drawing.Bitmap(outStream);

                bitmap_new.SetResolution(dpiRes, dpiRes_Y);

                if (nImgIndex == 1)
                {
                    if (g != null) g.Dispose();
                    if (myBitmap != null) myBitmap.Dispose();
                    // A fresh canvas at the picture box size replaces the old one, whose Graphics
                    // and bitmap are disposed first.
                    myBitmap = new System.Drawing.Bitmap(pictureBoxMap.Width, pictureBoxMap.Height);
                    myBitmap.SetResolution(dpiRes, dpiRes);
                    g = Graphics.FromImage(myBitmap);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                }

                // The 640x640 image is stretched to the full box, e.g. 900x900, the same span
                // paintMeasurment and the mouse handlers map degrees onto.
                g.DrawImage(bitmap_new, 0, 0, pictureBoxMap.Width, pictureBoxMap.Height);
                bitmap_new.Dispose();
            }
            
            pictureBoxMap.BackgroundImage = myBitmap;
            pictureBoxMap.Invalidate();

            // Arrows with a NaN angle or intensity are skipped. lastUsedGpsPos is not reset here,
            // so spacing continues from the last arrow drawn on the previous image.
            foreach (PositionMeasurment p in positionMeasurment)
            {
                if (!float.IsNaN(p.fAngle) && !float.IsNaN(p.fIntensity))
                    paintMeasurment(p.gpsPos, p.fAngle, p.fIntensity);
            }
        }
        #endregion
        # region Paint
        public void SetPossition(string strNmea)
        {
            // Must precede AddArrow, which reads this position.
            lastGpsPos = new GpsPos(strNmea);
        }
        public void AddArrow(float fAngle, float fIntensity)
        {
            // The arrow is tied to whatever position SetPossition set last; one position may serve
            // several arrows.
            positionMeasurment.Add(new PositionMeasurment(lastGpsPos, fAngle, fIntensity));
            
            if(dMinW>lastGpsPos.EW.posInDeg)
            dMinW = lastGpsPos.EW.posInDeg;

            if (dMaxE < lastGpsPos.EW.posInDeg)
                dMaxE = lastGpsPos.EW.posInDeg;

             if (dMinS > lastGpsPos.NS.posInDeg)
                    dMinS = lastGpsPos.NS.posInDeg;

             if (dMaxN < lastGpsPos.NS.posInDeg)
                    dMaxN = lastGpsPos.NS.posInDeg;
        }
        private void paintMeasurment(GpsPos measPos, float fAngle, float fIntensity)
        {
            // Intensity becomes pixels at 15 per unit, so 2 gives a 30 px arrow.
            fAngle = (float)(fAngle * Math.PI / 180.0);
            fIntensity = fIntensity*45f/3f;

            double measDegLongToLeft_X = measPos.EW.posInDeg;
            double measDegLatToTop_Y =  measPos.NS.posInDeg;

            // The angle runs clockwise from north: 0 points up, 90 points right; the Y part is
            // subtracted below because screen Y grows downward.
            double arrow_X = fIntensity * Math.Sin(fAngle);
            double arrow_Y = fIntensity * Math.Cos(fAngle);

            // Convert long-lat to pix
            int x = (int)((measDegLongToLeft_X - mapClipZoom.boundsPos.SW.Long) *this.pictureBoxMap.Width / mapClipZoom.widthDeg);
            int y = (int)((mapClipZoom.boundsPos.NE.Lat - measDegLatToTop_Y) * this.pictureBoxMap.Height / mapClipZoom.heightDeg);

            int arrow_X_int = (int)(arrow_X);
            int arrow_Y_int = (int)(arrow_Y);
            
            // do not paint if the distance between last is less than Length/50 then do not	
            if (lastUsedGpsPos == null || Math.Abs(lastUsedGpsPos.EW.posInDeg - measPos.EW.posInDeg) > mapClipZoom.widthDeg/50 || Math.Abs(lastUsedGpsPos.NS.posInDeg - measPos.NS.posInDeg) > mapClipZoom.heightDeg /50)
            {
                // Reached only for the first position or one that moved more than 1/50 of the clip
                // width or height; with a 0.5° wide clip that is 0.01° of longitude.
                using (System.Drawing.Pen pen = new System.Drawing.Pen(Color.FromArgb(183, 255, 255), 2))
                    DrawArrow(g, pen, new PointF(x, y), new PointF(x + arrow_X_int, y - arrow_Y_int));
                pictureBoxMap.Invalidate();
                lastUsedGpsPos = measPos;
            }
        }
        private void DrawArrow(System.Drawing.Graphics gr,
           System.Drawing.Pen pen, PointF p1, PointF p2)
        {
            // The shaft is drawn before the length check, so even a very short arrow keeps its
            // line.
            gr.DrawLine(pen, p1, p2);
            
            // Find the arrow head's dimensions.
            float dx = p2.X - p1.X;
            float dy = p2.Y - p1.Y;
            float hyp = (float)Math.Sqrt(dx * dx + dy * dy);
            
            // Make the unit vector.
            dx /= hyp;
            dy /= hyp;
            // DrawArrowhead combines two components of this length, so each head line is about
            // 1.41 times a quarter of the shaft.
            float arrow_length = hyp / 4;

            // See if the points are too close.
            if (hyp < 4)
            {
                // They are too close. Just draw a line.
                if (hyp >= 1) gr.DrawLine(pen, p1, p2);
                // Returning here also keeps the NaN unit vector of a zero-length shaft out of
                // DrawArrowhead.
                return;
            }
            
            DrawArrowhead(gr, pen, p2, dx, dy, arrow_length);


        }
        private void DrawArrowhead(Graphics gr,
          System.Drawing.Pen pen, PointF p, float nx, float ny,
          float length)
        {
            // Compute points A, B, and C.
            float bx = length * (-ny - nx);
            // (bx, by) is the reversed direction turned 45° one way and (-by, bx) turned the
            // other; for a shaft pointing up (n = (0, −1)) with length 7.5, the wings end 7.5 px
            // below the tip and 7.5 px to either side.
            float by = length * (nx - ny);
                        PointF[] points =
            {
            new PointF(p.X + bx, p.Y + by),
            p,
            new PointF(p.X - by, p.Y + bx),
           
        };
            // Draw the arrowhead.
            gr.DrawLines(pen, points);
        }
#endregion
      

        private void pictureBoxMap_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void pictureBoxMap_Click(object sender, EventArgs e)
        {

            // If Ctr pressed Zoom
            if (ModifierKeys.HasFlag(Keys.Control))
            {
                try
                {
                    
                    // The cast relies on a Click from a PictureBox carrying MouseEventArgs. Any
                    // exception is shown by the catch.
                    MouseEventArgs mouseArgs = (MouseEventArgs)e;
                    Point mousePos = mouseArgs.Location;

                    // Same pixel-to-degree mapping as the wheel handler.
                    double mouseLngX = this.mapClipZoom.boundsPos.SW.Long + mousePos.X * this.mapClipZoom.widthDeg / pictureBoxMap.Width;
                    double mouseLatY = this.mapClipZoom.boundsPos.NE.Lat - mousePos.Y * this.mapClipZoom.heightDeg / pictureBoxMap.Height;

                    setCenter(mouseLngX, mouseLatY);
                    // The map is rebuilt around the clicked point at the zoom currently in the
                    // text box.
                    getMap(int.Parse(textBoxZoom.Text));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                
            }

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
              // Hands the URL stored by setCenter or recalculateCenter to Process.Start.
              System.Diagnostics.Process.Start(e.Link.LinkData.ToString());

        }
    }
}
