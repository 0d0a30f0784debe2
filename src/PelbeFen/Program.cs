/*
 * Runs a RadForm1 as the main window of a Windows Forms message loop.
 */
using System;
using System.Windows.Forms;

namespace PelbeFen
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new RadForm1());
        }
    }
}
