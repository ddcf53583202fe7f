/*
 * Runs the main configuration window in a message loop on an STA main thread.
 */
using System;
using System.Windows.Forms;

namespace ultraDMX_Configuration
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMainConfiguration());
        }
    }
}
