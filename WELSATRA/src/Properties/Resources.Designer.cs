// 手写的资源访问类（Resources.resx 中的图标与按钮图片）
namespace WELSATRA.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("WELSATRA.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Icon logo
        {
            get { return (Icon)ResourceManager.GetObject("logo"); }
        }

        internal static Bitmap Btn_Add
        {
            get { return (Bitmap)ResourceManager.GetObject("Btn_Add"); }
        }

        internal static Bitmap Btn_Save
        {
            get { return (Bitmap)ResourceManager.GetObject("Btn_Save"); }
        }

        internal static Bitmap T_M_BillInfo
        {
            get { return (Bitmap)ResourceManager.GetObject("T_M_BillInfo"); }
        }

        internal static Bitmap Btn_Preview1
        {
            get { return (Bitmap)ResourceManager.GetObject("Btn_Preview1"); }
        }

        internal static Bitmap Btn_Print
        {
            get { return (Bitmap)ResourceManager.GetObject("Btn_Print"); }
        }

        internal static Bitmap Btn_Fresh
        {
            get { return (Bitmap)ResourceManager.GetObject("Btn_Fresh"); }
        }

        internal static Bitmap T_M_IDCard
        {
            get { return (Bitmap)ResourceManager.GetObject("T_M_IDCard"); }
        }

        internal static Bitmap T_M_DaoZha1
        {
            get { return (Bitmap)ResourceManager.GetObject("T_M_DaoZha1"); }
        }

        internal static Bitmap T_M_DaoZha2
        {
            get { return (Bitmap)ResourceManager.GetObject("T_M_DaoZha2"); }
        }
    }
}
