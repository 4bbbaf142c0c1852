/*
 * Starts the application by running MainSheet as the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace CPPUTIL
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainSheet());
        }
    }
}
