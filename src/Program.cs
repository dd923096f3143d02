/*
 * Entry point: turns on visual styles, makes controls default to GDI text rendering and runs the
 * main form's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace ZeitrelaisKonfigurator
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
          #pragma warning disable 1591
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
