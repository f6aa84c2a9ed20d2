/*
 * Runs a MainF form as the message loop of a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace Darjeeling2
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainF());
        }
    }
}
