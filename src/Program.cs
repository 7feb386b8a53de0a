/*
 * Starts the application with visual styles enabled and runs the main LT_8N1Parent window until it
 * closes.
 */
using System;
using System.Windows.Forms;
namespace LT_8N1
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LT_8N1Parent());
        }
    }
}
