/*
 * Runs the main window in the application's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace gardeLix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
