/*
 * Declares a fae_tool class whose only member is an empty public constructor.
 */
using System.Windows.Forms;

namespace fae_tool
{
    class Parse
    {
        public Parse()
        {
        }
    }
}
