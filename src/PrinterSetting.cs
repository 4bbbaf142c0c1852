// PLACEHOLDER until its issue writes the real page.
using System.Windows.Forms;

namespace CPPUTIL
{
    public class PrinterSetting : UserControl
    {
        public PrinterControl PrnCtrl;
        public void InitData(PrinterControl Ctrl)
        {
            PrnCtrl = Ctrl;
        }
    }
}
