/*
 * Starts the application by running the login form on the message loop.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登陆窗体。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text-rendering default must be set before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The application exits when the login form closes.
            Application.Run(new Form1denglu());
        }
    }
}
