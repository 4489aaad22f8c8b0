/*
 * Holds two corners of a map area, SW and NE. The parameterless constructor leaves both null until
 * the setters assign them.
 */
namespace map
{
    public class MapCoordinates
    {
        Coordinate _SW;
        Coordinate _NE;
        public Coordinate SW { get { return _SW; } set { _SW = value; } }
        public Coordinate NE { get { return _NE; } set { _NE = value; } }



        public MapCoordinates()
        {
        }
        public MapCoordinates(Coordinate SW, Coordinate NE)
        {
            this.SW = SW;
            this.NE = NE;
        }
    }
}
