/*
 * Runs the program's one form on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace iTunesFastForward
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new iTunesPCForm());
        }
    }
}
