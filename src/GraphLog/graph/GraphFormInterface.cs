/*
 * Lets other code ask a graph form to refresh its position panel.
 */
namespace GraphLog.graph
{
    public interface GraphFormInterface
    {
        void positionPanel_Refresh();
    }
}
