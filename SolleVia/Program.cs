/*
 * Starts the program: loads the log4net settings from the application configuration file, turns on
 * visual styles, then runs the Client form until it closes.
 */
using System;
using System.Windows.Forms;

namespace SolleVia
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Client());
        }
    }
}
