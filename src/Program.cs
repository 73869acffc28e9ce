/*
 * Starts the Windows Forms application: turns on visual styles, turns off GDI+ text rendering by
 * default, then runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace Trapper
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
