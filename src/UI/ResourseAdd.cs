/*
 * An empty Form subclass with no members or behaviour of its own.
 */
using System.Windows.Forms;

namespace ZMM100UPTOOL.UI
{
    public class ResourseAdd : Form
    {
    }
}
