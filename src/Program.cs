/*
 * Runs the main window as the program's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace HB_DisplaySingle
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
