/*
 * Manages the Access .mdb database in use: it creates a new one from a template, backs the current
 * one up, or restores a copy in its place. The toolbar buttons pick a mode in the static Flag and
 * put a path in Txt_load, and Btn_OK then carries out that mode. A mode button must therefore run
 * before OK, because OK does nothing while Flag is empty. DataBasePath is read from the settings
 * key systemconfig/database when the form loads. Creating and registering a database, or restoring
 * one, rewrites both that key and the field. After a success, fresh clears the inputs and the mode
 * and the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELSATRA.BaseClass;
using WELSATRA.Control;
using WELSATRA.BLL.PublicFun;
using System.IO;
using WELSATRA.Model;
using WELSATRA.Model.SysInfo;
using WELSATRA.BLL.SysInfo;

namespace WELSATRA.SysInfo
{
    public partial class Access : Form
    {
        /// <summary>
        /// Holds "", "新建" (create), "备份" (backup) or "还原" (restore). Because it is static, a mode
        /// set and not cleared carries over to the next Access form.
        /// </summary>
        public static String Flag = "";
        public static String filenames = "";  //定义静态变量
        /// <summary>
        /// Path of the database in use. It is filled on Load, made absolute during backup and
        /// restore, and replaced after a create-and-register or a restore.
        /// </summary>
        static String DataBasePath = "";
        /// <summary>
        /// Settings file opened as an INI file. Its systemconfig/database key holds the path of the
        /// database in use.
        /// </summary>
        IniFile inout = new IniFile(Application.StartupPath + "\\Config.dll"); 
        #region 构造函数
        /// <summary>
        /// Overrides the designer settings: fixed border, no taskbar entry, centered on the screen.
        /// </summary>
        public Access()
        {
            InitializeComponent();
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = WELSATRA.Properties.Resources.logo;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
        }
        #endregion

        #region 选择浏览路径
        /// <summary>
        /// Txt_load is disabled, so in create mode this dialog is the only way to set the target
        /// folder.
        /// </summary>
        private void Btn_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog MyDialog = new FolderBrowserDialog();
            MyDialog.ShowNewFolderButton = true;
            if (MyDialog.ShowDialog() == DialogResult.OK)
                Txt_load.Text = MyDialog.SelectedPath;
        }
        #endregion

        #region 窗体加载
        /// <summary>
        /// Every input starts disabled until Btn_New enables it. The database path is read again
        /// each time the form loads.
        /// </summary>
        private void Access_Load(object sender, EventArgs e)
        {
            dakai.Visible = false;
            Txt_load.Enabled = false;
            FileName.Enabled = false;
            dakai.Enabled = false;
            Btn_Browse.Enabled = false;
            DataBasePath = inout.IniReadValue("systemconfig", "database");

        }
        #endregion

        #region 确定按钮打开数据库
        private void dakai_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 新建
        /// <summary>
        /// Enables the name box and the folder browser. The folder box stays read-only and is
        /// filled only by Btn_Browse.
        /// </summary>
        private void Btn_New_Click(object sender, EventArgs e)
        {
            Flag = "新建";
            Txt_load.Enabled = false;
            FileName.Enabled = true;
            dakai.Enabled = true;
            Btn_Browse.Enabled = true;
            Lab_FileName.Visible = true;
            FileName.Visible = true;
            Btn_Browse.Visible = true;
        }
        #endregion

        /// <summary>
        /// Acts on the mode chosen earlier by a toolbar button.
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            String FilePath="";
            if (Flag == "")
            {
                return;
            }
            #region 创建
            if (Flag == "新建")
            {
                // The path is built before the fields are checked. For example, folder "D:\Acc"
                // and name "A" give "D:\Acc\A.mdb".
                FilePath = Txt_load.Text.Trim() +"\\"+ FileName.Text.Trim() + ".mdb";
                if (File.Exists(FilePath))
                {
                    MessageBox.Show("文件已存在，请从新输入文件名！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FileName.Text = "";
                    return;
                }
                if (FileName.Text.Trim() != "")
                {
                    if (Txt_load.Text.Trim() != "")
                    { 
                        // Yes copies the template and makes the copy the database in use. No only
                        // copies it.
                        if (MessageBox.Show("是否将新建帐套注册为当前帐套！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            File.Copy(Application.StartupPath + "\\DataBase\\CyvelioData.mdb", FilePath, false);
                            // The configuration is written after the copy, so a copy that throws
                            // leaves the key on the current account set.
                            inout.IniWriteValue("systemconfig", "database", FilePath);
                            DataBasePath = FilePath;
                        }
                        else
                        {
                            File.Copy(Application.StartupPath + "\\DataBase\\CyvelioData.mdb", FilePath, false);
                        }
                        // Success is judged by the target file existing. On success the inputs are
                        // cleared and the form closes.
                        if (File.Exists(FilePath))
                        {
                            MessageBox.Show("帐套新建成功，请重新启动管理软件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            fresh();
                            Close();
                        }
                        else
                        {
                            MessageBox.Show("帐套创建失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("数据库存放路径不能为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("数据库名称不能为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            #endregion

            #region 备份
            if (Flag == "备份")
            {
                if (Txt_load.Text.Trim() != "")
                {
                    FilePath = Txt_load.Text.Trim();
                    bool flag = true;
                    bool flag1 = true;
                    string path1 = "";
                    string file1 = "";
                    // A path with ":\" at index 1, such as "C:\Data\a.mdb", or starting with "/" counts as absolute.
                    // Anything else is taken as relative to the startup path, so "\DataBase\a.mdb"
                    // becomes StartupPath + "\DataBase\a.mdb".
                    if (DataBasePath.IndexOf(":\\", 1) == 1 || DataBasePath.StartsWith("/")) { }
                    else { DataBasePath = Application.StartupPath + DataBasePath; }
                    // Scans from the end and keeps only the first match, which is the rightmost
                    // backslash. So "C:\Data\a.mdb" gives the folder "C:\Data\", trailing
                    // separator included.
                    for (int i = DataBasePath.Length-1; i >= 0; i--)
                    {
                        if (DataBasePath.Substring(i, 1) == "\\" && flag)
                        {
                            path1 = DataBasePath.Substring(0, i+1);
                            flag = false;
                            
                        }
                    }
                    // Same as above for the chosen target, except that '/' also counts as a
                    // separator.
                    for (int i = FilePath.Length-1; i >= 0; i--)
                    {
                        if ((FilePath.Substring(i, 1) == "\\" || FilePath.Substring(i, 1) == "/") && flag1)
                        {
                            file1 = FilePath.Substring(0, i+1);
                            flag1 = false;
                            break;
                        }
                    }
                    // A backup in the same folder as the live database is refused. The comparison
                    // is a case-sensitive string match of the two folder parts, '\' and '/' alike.
                    if (path1.Replace('\\', '/') == file1.Replace('\\', '/'))
                    {
                        MessageBox.Show("不能在源文件备份，请重新选择路径！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // A target that already exists is refused, and File.Copy below is called with
                    // overwrite set to false.
                    if (File.Exists(FilePath))
                    {
                        MessageBox.Show("文件已存在，请重新选择备份路径或重新设置备份名称！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    File.Copy(DataBasePath, FilePath, false);

                }
                else
                {
                    MessageBox.Show("数据库存放路径不能为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The backup counts as successful only if the target file now exists.
                if(File.Exists(FilePath))
                {
                    MessageBox.Show("帐套备份成功，请重新启动管理软件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    fresh();
                    Close();
                }
                else
                {
                    MessageBox.Show("帐套备份失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            #endregion

            #region 还原
            if (Flag == "还原")
            {
                if (Txt_load.Text.Trim() != "")
                {
                    bool flag = true;
                    bool flag1 = true;
                    String path1 = "";
                    String file1 = "";
                    bool flag2 = true;
                    bool flag3 = true;
                    String path2 = "";
                    String file2 = "";
                    FilePath = Txt_load.Text.Trim();
                    // Same absolute-path rule as in backup.
                    if (DataBasePath.IndexOf(":\\", 1) == 1 || DataBasePath.StartsWith("/")){}
                    else { DataBasePath = Application.StartupPath + DataBasePath; }
                    for (int i = DataBasePath.Length-1; i >= 0; i--)
                    {
                        if (DataBasePath.Substring(i, 1) == "\\" && flag2)
                        {
                            path2 = DataBasePath.Substring(0, i+1);
                            flag2 = false;

                        }
                    }
                    for (int i = FilePath.Length-1; i >= 0; i--)
                    {
                        if ((FilePath.Substring(i, 1) == "\\" || FilePath.Substring(i, 1) == "/") && flag3)
                        {
                            file2 = FilePath.Substring(0, i+1);
                            flag3 = false;
                            break;
                        }
                    }
                    // Restoring a file that sits in the live database's folder is refused.
                    if (path2.Replace('\\', '/') == file2.Replace('\\', '/'))
                    {
                        MessageBox.Show("不能在源文件还原，请重新选择路径！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    //获取根目录
                    for (int i = DataBasePath.Length-1; i >= 0; i--)
                    {
                        // Takes the live database's folder, as path2 above does.
                        if (DataBasePath.Substring(i, 1) == "\\" && flag)
                        {
                            path1 = DataBasePath.Substring(0, i+1);
                            flag = false;
                        }
                    }
                    //获取文件名
                    for (int i = FilePath.Length-1; i >=0; i--)
                    {
                        // Takes the part after the rightmost separator: "E:\Bak\b.mdb" gives
                        // "b.mdb".
                        if ((FilePath.Substring(i,1) == "\\" || FilePath.Substring(i,1) == "/") && flag1)
                        {
                            file1 = FilePath.Substring(i+1);
                            flag1 = false;
                        }
                    }
                    // The restored file goes into the live database's folder under the backup's
                    // own name, for example "C:\Data\" + "b.mdb".
                    path1 = path1 + file1;
                    // A file of that name already in the folder, including the live database when
                    // the names match, stops the restore before anything is copied or deleted.
                    if (File.Exists(path1))
                    {
                        MessageBox.Show("文件已存在，请将文件删除后再还原！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    // Copies first, then deletes the old database, then points the settings at the
                    // copy. If the copy throws, the old database and the settings are left
                    // unchanged.
                    File.Copy(FilePath, path1, false);
                    File.Delete(DataBasePath);
                    inout.IniWriteValue("systemconfig", "database", path1);
                    DataBasePath = path1;
                    // The restore counts as successful only if the new database file exists.
                    if (File.Exists(DataBasePath))
                    {
                        MessageBox.Show("帐套还原成功，请重新启动管理软件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        fresh();
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("帐套还原失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("数据库存放路径不能为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            #endregion
        }
        #region 刷新
        /// <summary>
        /// Clearing Flag means OK does nothing until a mode button is pressed again.
        /// </summary>
        public void fresh()
        {
            FileName.Text = "";
            Txt_load.Text = "";
            Flag = "";

        }
        #endregion

        #region 备份数据库
        /// <summary>
        /// Hides the create controls. Flag and the path are set only when the dialog is confirmed,
        /// so a cancel leaves the earlier mode and text as they were.
        /// </summary>
        private void Btn_Backup_Click(object sender, EventArgs e)
        {
            Lab_FileName.Visible = false;
            FileName.Visible = false;
            dakai.Visible = false;
            Btn_Browse.Visible = false;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "数据库文件(*.mdb)|*.mdb|所有文件(*.*)|*.*";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Txt_load.Text = saveFileDialog.FileName;
                Flag = "备份";
            }
        }
        #endregion

        #region 还原数据库
        /// <summary>
        /// Answering Yes runs the backup dialog, which sets the backup mode, and does not start a
        /// restore. Restore has to be pressed again afterwards.
        /// </summary>
        private void Btn_Restore_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否备份当前数据库？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Btn_Backup_Click(sender, e);
            }
            else
            {    
                Lab_FileName.Visible = false;
                FileName.Visible = false;
                dakai.Visible = false;
                Btn_Browse.Visible = false;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "数据库文件(*.mdb)|*.mdb|所有文件(*.*)|*.*";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Txt_load.Text = openFileDialog.FileName;
                    Flag = "还原";
                }
            }
        }
        #endregion

        private void Access_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void Access_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

    }
}
