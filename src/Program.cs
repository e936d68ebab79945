/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs mainForm
 * until that form closes.
 */
using System;
using System.Windows.Forms;

namespace TalriVan
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainForm());
        }
    }
}
