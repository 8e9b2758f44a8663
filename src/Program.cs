/*
 * Starts the application by running Form1 on a single-threaded apartment thread with visual styles
 * enabled.
 */
using System;
using System.Windows.Forms;

namespace TSUDPCnt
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
            Application.Run(new Form1());
        }
    }
}
