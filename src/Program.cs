/*
 * Runs the main window until it closes, ending the program's message loop.
 */
using System;
using System.Windows.Forms;

namespace Method2
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MDIParentForm());
        }
    }
}
