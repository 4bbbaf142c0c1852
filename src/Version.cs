// PLACEHOLDER until its issue writes the real dialog.
using System.Windows.Forms;

namespace CPPUTIL
{
    public class Version : Form
    {
    }
}
