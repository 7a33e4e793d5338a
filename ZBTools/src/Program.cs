/*
 * Entry point that enables visual styles and runs the main ZBFrm window on a single-threaded
 * apartment thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace ZBTools
{
    static class Program
    {
        /// <summary>
        /// 程序入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ZBFrm());
        }
    }
}
