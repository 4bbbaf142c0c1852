// PLACEHOLDER until its issue writes the real page.
using System.Windows.Forms;

namespace CPPUTIL
{
    public class Set_CT_S310 : UserControl
    {
        public PrinterControl PrnCtrl;
        public void InitData(PrinterControl Ctrl)
        {
            PrnCtrl = Ctrl;
        }
    }
}
