namespace GraphLog.graph
{
    /// <summary>
    /// One point of a graph; a NaN Y leaves a gap in its series.
    /// </summary>
    public class GraphPoint
    {
        public float x;
        public float y;

        public GraphPoint(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
