/*
 * Turns on visual styles, then runs the Login form if the first argument is "Login", or the sLogin
 * form otherwise.
 */
using System;
using System.Windows.Forms;

namespace TALTANO.YJ.LogisticsSystem
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This must run before any window is created; WinForms throws if it is called
            // afterward.
            Application.SetCompatibleTextRenderingDefault(false);
            // The check is case-sensitive, so "login", no arguments or any other value opens
            // sLogin.
            if (args.Length > 0 && args[0] == "Login")
                Application.Run(new Login());
            else
                Application.Run(new sLogin());
        }
    }
}
