/*
 * Calls DB.CreateDataBase first, then enables visual styles and runs a Log form as the
 * application's main window.
 */
using System;
using System.Windows.Forms;
namespace iisLog
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            DB.CreateDataBase();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Log());
        }
    }
}
