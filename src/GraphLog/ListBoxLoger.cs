/*
 * Declares an empty class whose constructor does nothing.
 */
using System.Windows.Forms;

namespace GraphLog
{
    class ListBoxLoger
    {


        public ListBoxLoger()
        {

        }
    }
}
