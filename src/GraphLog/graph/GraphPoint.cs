namespace GraphLog.graph
{
    /// <summary>
    /// One point of a graph; a NaN Y is not drawn, and its series' line joins the points either side.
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
