/*
 * Turns on visual styles and GDI text rendering, then runs Form1 on the STA main thread until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace SettingsToAccessDBSample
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
