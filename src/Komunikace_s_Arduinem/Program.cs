/*
 * Starts the Windows Forms application on an STA thread with visual styles enabled, and runs the
 * Datalogger form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Komunikace_s_arduinem
{
    static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod pro aplikaci.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Datalogger());
        }
    }
}
