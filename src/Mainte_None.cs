/*
 * Placeholder page that only keeps the shared PrinterControl passed in through InitData.
 */
using System.Windows.Forms;

namespace CPPUTIL
{
    public partial class Mainte_None : UserControl
    {
        public PrinterControl PrnCtrl;
        public Mainte_None()
        {
            InitializeComponent();
        }

        public void InitData(PrinterControl Ctrl)
        {
            PrnCtrl = Ctrl;
        }
    }
}
