/*
 * Declares an empty fae_tool class that has no fields or methods.
 */
using System.Windows.Forms;

namespace fae_tool
{
    class Function_5007
    {
    }
}
