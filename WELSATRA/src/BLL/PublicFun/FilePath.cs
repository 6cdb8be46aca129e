/*
 * Builds the full path of Config.dll inside the folder the application started from.
 */
using System.Windows.Forms;

namespace WELSATRA.BLL.PublicFun
{
    /// <summary>
    /// 程序文件路径
    /// </summary>
    public class FilePath
    {
        public static string Config
        {
            get { return Application.StartupPath + "\\Config.dll"; }
        }
    }
}
