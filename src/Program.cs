/*
 * Starts the program by running the Main window with its command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace talteTro
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Main(args));
        }
    }
}
