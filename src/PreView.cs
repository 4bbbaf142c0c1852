// PLACEHOLDER until its issue writes the real dialog.
using System.Windows.Forms;

namespace CPPUTIL
{
    public class PreView : Form
    {
        public void SetImage(LogoData Data)
        {
        }
    }
}
