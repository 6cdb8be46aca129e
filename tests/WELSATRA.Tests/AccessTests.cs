/*
 * Drives the account-set form through its create, backup and restore handlers, filling the path
 * boxes directly and answering dialogs through Modal, which returns one "caption|text" entry per
 * box shown. Each case then checks the files on disk and the database path registered in the
 * config ini. The static Access.Flag picks the mode that Btn_OK_Click acts on. Open clears Flag
 * before each case.
 */
using System.IO;
using System.Windows.Forms;
using WELSATRA.BLL.PublicFun;
using WELSATRA.SysInfo;
using Xunit;
using static WELSATRA.Tests.Helpers;

namespace WELSATRA.Tests
{
    /// <summary>
    /// The account-set screen: create, back up and restore, with the path boxes set as the dialogs would.
    /// </summary>
    public class AccessTests
    {
        /// <summary>
        /// Reads the database key of the systemconfig section fresh from the config ini on every
        /// call, so it shows whatever the form last registered.
        /// </summary>
        static string Live { get { return new IniFile(FilePath.Config).IniReadValue("systemconfig", "database"); } }

        static Access Open()
        {
            Reset();
            // Flag is static, so without this a mode set by an earlier case would carry into the
            // next form.
            Access.Flag = "";
            Access form = new Access();
            form.Show();
            return form;
        }

        /// <summary>
        /// Deletes and recreates the folder under Dir, so files left by earlier runs (such as an
        /// existing second.mdb) cannot change the outcome.
        /// </summary>
        static string Folder(string name)
        {
            string dir = Path.Combine(Dir, name);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ANewAccountSetIsCopiedFromTheTemplateAndMadeCurrent()
        {
            string dir = Folder("NewSets");
            Access form = Open();
            Handle(form, "Btn_New_Click");
            Get<TextBox>(form, "FileName").Text = "second";
            Get<TextBox>(form, "Txt_load").Text = dir;
            // A copy that fails leaves the current account set registered.
            string template = Path.Combine(Dir, "DataBase", "CyvelioData.mdb");
            // With the template moved aside, the copy step throws. The finally block puts the
            // template back even if the assertion fails, so later cases still find it.
            File.Move(template, template + ".away");
            try
            {
                Assert.ThrowsAny<System.Exception>(() => Modal(() => Handle(form, "Btn_OK_Click"), f => f.DialogResult = DialogResult.Yes));
            }
            finally
            {
                File.Move(template + ".away", template);
            }
            // The failed copy must not have registered anything: the default relative path is
            // still in place.
            Assert.Equal("\\DataBase\\WELSATRA.mdb", Live);
            var boxes = Modal(() => Handle(form, "Btn_OK_Click"), f => f.DialogResult = DialogResult.Yes);
            // The first box is the question answered Yes by setting DialogResult. The second
            // confirms creation.
            Assert.Equal(new[] { "系统提示|是否将新建帐套注册为当前帐套！", "系统提示|帐套新建成功，请重新启动管理软件！" }, boxes);
            // The new set is a byte-for-byte copy of the template, named from FileName plus ".mdb"
            // inside the chosen folder.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Dir, "DataBase", "CyvelioData.mdb")), File.ReadAllBytes(Path.Combine(dir, "second.mdb")));
            // Registration stores the absolute path, joined from the folder box and the file name
            // with a backslash.
            Assert.Equal(dir + "\\second.mdb", Live);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CreatingRefusesAnEmptyNameAndAnExistingFile()
        {
            string dir = Folder("NewSets");
            File.WriteAllText(Path.Combine(dir, "taken.mdb"), "");
            Access form = Open();
            Handle(form, "Btn_New_Click");
            Get<TextBox>(form, "Txt_load").Text = dir;
            // FileName is still empty here, so the name check is hit before the existence check.
            Assert.Equal(new[] { "系统提示|数据库名称不能为空!" }, Modal(() => Handle(form, "Btn_OK_Click")));
            Get<TextBox>(form, "FileName").Text = "taken";
            Assert.Equal(new[] { "系统提示|文件已存在，请从新输入文件名！" }, Modal(() => Handle(form, "Btn_OK_Click")));
            // The refused name leaves the existing file untouched: it is still the empty text
            // written above.
            Assert.Equal("", File.ReadAllText(Path.Combine(dir, "taken.mdb")));
            Assert.Equal("\\DataBase\\WELSATRA.mdb", Live);
            form.Close();
        }

        [Fact]
        public void TheCurrentAccountSetIsBackedUpElsewhereButNotBesideItself()
        {
            Folder("Backup");
            Access form = Open();
            Access.Flag = "备份";
            // Both ways of building a path inside the live database's own folder must be refused.
            foreach (string beside in new[] { Dir + "\\DataBase\\copy.mdb", Path.Combine(Dir, "DataBase", "copy.mdb") })
            {
                Get<TextBox>(form, "Txt_load").Text = beside;
                Assert.Equal(new[] { "系统提示|不能在源文件备份，请重新选择路径！" }, Modal(() => Handle(form, "Btn_OK_Click")));
            }
            // A refused backup writes nothing.
            Assert.False(File.Exists(Path.Combine(Dir, "DataBase", "copy.mdb")));
            Get<TextBox>(form, "Txt_load").Text = Dir + "\\Backup\\copy.mdb";
            Assert.Equal(new[] { "系统提示|帐套备份成功，请重新启动管理软件！" }, Modal(() => Handle(form, "Btn_OK_Click")));
            // The backup is an exact copy of the live WELSATRA.mdb.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Dir, "DataBase", "WELSATRA.mdb")), File.ReadAllBytes(Path.Combine(Dir, "Backup", "copy.mdb")));
        }

        [Fact]
        public void ABackupIsRestoredInPlaceOfTheCurrentOneAndTheWeighingScreenOpensOnIt()
        {
            string dir = Folder("Backup");
            File.Copy(Path.Combine(Dir, "DataBase", "CyvelioData.mdb"), Path.Combine(dir, "restored.mdb"));
            Access form = Open();
            Access.Flag = "还原";
            Get<TextBox>(form, "Txt_load").Text = Path.Combine(dir, "restored.mdb");
            try
            {
                Assert.Equal(new[] { "系统提示|帐套还原成功，请重新启动管理软件！" }, Modal(() => Handle(form, "Btn_OK_Click")));
                // The restore takes the backup's file name inside DataBase, and the old
                // WELSATRA.mdb is gone.
                Assert.False(File.Exists(Path.Combine(Dir, "DataBase", "WELSATRA.mdb")));
                Assert.True(File.Exists(Path.Combine(Dir, "DataBase", "restored.mdb")));
                Assert.Equal(Dir + "\\DataBase\\restored.mdb", Live);
                // The write and the DataFile check prove that the data layer now uses the restored
                // file. The weighing screen then shows the Company value from it.
                DAL.DataBase.Execute("update BaseInfo set Company = 'restored' where Id = 1");
                Assert.Equal(Path.Combine(Dir, "DataBase", "restored.mdb"), DAL.DataBase.DataFile);
                Weight.V_C_Weight weight = OpenWeight();
                Assert.Equal("restored", Get<Label>(weight, "Lab_Company").Text);
                weight.Close();
            }
            finally
            {
                // The restored file is removed even on failure, so it does not linger in the
                // DataBase folder.
                File.Delete(Path.Combine(Dir, "DataBase", "restored.mdb"));
            }
        }
    }
}
