/*
 * Starts the WinForms application. A first argument of Access runs the database form and returns.
 * Otherwise any first argument is stored as the logged-in operator code and the weighing window
 * runs.
 */
using System;
using System.Windows.Forms;

namespace WELSATRA
{
    static class Program
    {
        /// <summary>
        /// 程序入口：参数 Access 打开数据库管理，否则第一个参数为登录操作员编号，打开称重界面
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "Access")
            {
                Application.Run(new SysInfo.Access());
                return;
            }
            if (args.Length > 0) Model.User.LUser.Code = args[0];
            Application.Run(new Weight.V_C_Weight());
        }
    }
}
