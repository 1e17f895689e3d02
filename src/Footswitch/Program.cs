/*
 * Entry point: runs the Footswitch form on a single-threaded apartment message loop.
 */
using System;
using System.Windows.Forms;

namespace Footswitch
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Footswitch());
        }
    }
}
