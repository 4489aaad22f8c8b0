// Stand-in for the static-map request class of an outside maps library that no registry serves.
// It only holds the request parameters that Map sets and builds the request URI from them.
using System;

namespace Google.Api.Maps.Service.StaticMaps
{
    public class StaticMap
    {
        private const string BaseUri = "https://maps.googleapis.com/maps/api/staticmap";

        public string Center { get; set; }
        public string Zoom { get; set; }
        public string Size { get; set; }
        public string MapType { get; set; }
        public string Sensor { get; set; }

        public Uri ToUri()
        {
            return new Uri(BaseUri + "?center=" + Uri.EscapeDataString(Center ?? "") + "&zoom=" + Zoom
                + "&size=" + Size + "&maptype=" + MapType + "&sensor=" + Sensor);
        }
    }
}
