/*
 * Prints a bill through a single FastReport Report object that all methods share. PrintBill
 * fetches the bill's DataSet and looks up its print settings by bill type. It then writes derived
 * values into the first row, loads the matching .fr3 template with that data registered, and
 * either prints it or shows a preview. LoadReport and both AddReport overloads register every
 * table of a DataSet and enable each one, while PrintReport, ShowReport and DesignReport act on
 * whatever report is currently held. The public methods catch exceptions, show a message box and
 * return false. PrintBill ends by disposing the shared report.
 */
using System;
using FastReport;
using System.Windows.Forms;
using System.Data;
using System.IO;
using FastReport.Data;
using WELSATRA.BLL.SysInfo;
using WELSATRA.BLL.PublicFun;
using WELSATRA.Model;
using WELSATRA.Model.SysInfo;

namespace WELSATRA.Print.FReport
{
    public class FReport
    {

        /// <summary>
        /// The one report every method works on. Load or register data on it before calling
        /// PrintReport, ShowReport or DesignReport.
        /// </summary>
        Report report = new Report();
        public FReport()
        {
            report = new Report();
        }

        #region 打印操作
        /// <summary>
        /// 打印操作与用户交互
        /// </summary>
        /// <returns></returns>
        public bool PrintReport()
        {
            // Any exception from printing is shown in a message box and reported as false, so
            // callers never see the exception.
            try
            {
                report.Print();
            }
            catch (Exception e)
            {
                MessageBox.Show("打印错误！" + e.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
            }
            return true;
        }
        /// <summary>
        /// 打印操作与用户交互
        /// </summary>
        /// <returns></returns>
        public bool ShowReport()
        {
            // Opens the preview window for the loaded report. Failures are reported the same way
            // as in PrintReport.
            try
            {
                report.Show();
            }
            catch (Exception e)
            {
                MessageBox.Show("打印错误！" + e.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
            }
            return true;
        }
        /// <summary>
        /// 打印操作与用户交互
        /// </summary>
        /// <returns></returns>
        public bool DesignReport()
        {
            // Opens the FastReport designer on the current report, with whatever data has been
            // registered.
            try
            {
                report.Design();
            }
            catch (Exception e)
            {
                MessageBox.Show("打印错误！" + e.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
            }
            return true;
        }
        #endregion

        #region  加载报表文件
        /// <summary>
        /// 加载报表文件
        /// </summary>
        /// <returns></returns>
        public bool LoadReport(DataSet ds, String FileName)
        {
            // Load replaces the report definition, so the data is registered afterwards and
            // attaches to the loaded template.
            bool flag = false;
            try
            {
                report.Load(FileName);
                #region 注册数据
                report.RegisterData(ds);
                // Each table is looked up by its TableName and enabled so the template can use it.
                // If no source of that name exists, the cast yields null, the next line throws,
                // and the catch turns this into a message and false.
                foreach (DataTable dt in ds.Tables)
                {
                    DataComponentBase dataSource = report.GetDataSource(dt.TableName) as DataComponentBase;
                    dataSource.Enabled = true;
                }
                #endregion
                flag = true;

            }
            catch (Exception e)
            {
                MessageBox.Show("打印错误！" + e.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                flag = false;
            }
            finally
            {
            }
            return flag;
        }

        #endregion

        #region  加载报表数据
        /// <summary>
        /// 加载报表数据
        /// </summary>
        /// <returns></returns>
        public bool AddReport(DataSet ds)
        {
            // Registers the data against the report already held, which is the empty one from the
            // constructor if nothing has been loaded, and loads no file.
            bool flag = false;
            try
            {
                #region 注册数据
                report.RegisterData(ds);
                foreach (DataTable dt in ds.Tables)
                {
                    DataComponentBase dataSource = report.GetDataSource(dt.TableName) as DataComponentBase;
                    dataSource.Enabled = true;
                }
                #endregion
                flag = true;

            }
            catch (Exception e)
            {
                MessageBox.Show("新建错误！" + e.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                flag = false;
            }
            finally
            {
            }
            return flag;
        }
        #endregion

        #region  加载报表数据
        /// <summary>
        /// 保存并重新加载报表文件，注册数据
        /// </summary>
        /// <returns></returns>
        public bool AddReport(DataSet ds,String FileName)
        {
            // Saves the current report to FileName and reads it straight back, so the report now
            // comes from that file before the data is registered. If the save throws, nothing is
            // loaded.
            bool flag = false;
            try
            {
                report.Save(FileName);
                report.Load(FileName);
                #region 注册数据
                report.RegisterData(ds);
                foreach (DataTable dt in ds.Tables)
                {
                    DataComponentBase dataSource = report.GetDataSource(dt.TableName) as DataComponentBase;
                    dataSource.Enabled = true;
                }
                #endregion
                flag = true;

            }
            catch (Exception e)
            {
                MessageBox.Show("新建错误！" + e.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                flag = false;
            }
            finally
            {
            }
            return flag;
        }
        #endregion

        #region 净水单打印
        /// <summary>
        /// 净水单打印
        /// </summary>
        /// <param name="BillCode"></param>
        /// <param name="Flag"></param>
        public void PrintBill(String BillCode,int Flag)
        {
            // Only the first row of the first table is used. With no rows the method returns
            // silently and shows no message.
            DataSet ds = WELSATRA.BLL.SysInfo.BillInfoBLL.BillPrint(BillCode, "Bill");
            if (ds.Tables[0].Rows.Count < 1)
            {
                return;
            }

            // PrintMend supplies the reprint suffix and Meter/Unit the unit written into the bill.
            IniFile inoutConfig = new IniFile(FilePath.Config);
            String _billType = "";
            String _net = "";
            String _endNet = "";
            String _money = "";
            String _Title="";
            String _BillName="";
            String _Mend = inoutConfig.IniReadValue("Bill", "PrintMend");
            String _Unit = inoutConfig.IniReadValue("Meter", "Unit");
            int _Preview = 0;
            DataRow dr = ds.Tables[0].Rows[0];
            #region 获取单据信息
            // Columns are matched by Caption but read by ColumnName, so a caption can select a
            // column whatever its column name is.
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                switch (dc.Caption)
                {
                    case "Type":
                        _billType = dr[dc.ColumnName].ToString().Trim();
                        break;
                    case "Net":
                        _net = dr[dc.ColumnName].ToString().Trim();
                        break;
                    case "EndNet":
                        _endNet = dr[dc.ColumnName].ToString().Trim();
                        break;
                    case "Money":
                        _money = dr[dc.ColumnName].ToString().Trim();
                        break;
                    default:
                        break;
                }
            }
            #endregion
            #region 获取报表打印参数
            // The print settings are chosen by the bill's Type value. Without a matching row the
            // user is asked to set up the bill and nothing is printed.
            DataSet paramDs = WELSATRA.BLL.SysInfo.BillInfoBLL.PrintParam(_billType);
            if (paramDs.Tables[0].Rows.Count < 1)
            {
                MessageBox.Show("请设置对应单据!", "系统提示");
                return;
            }
            DataRow drParam = paramDs.Tables[0].Rows[0];
            // Flag 0 gives the plain title. Any other value marks a reprint: with PrintTitle "净水单"
            // and an empty PrintMend the title becomes "净水单(补打)", and with PrintMend "X" it
            // becomes "净水单(X)".
            if (Flag == 0)
            {
                _Title = drParam["PrintTitle"].ToString();
            }
            else
            {
                if (string.IsNullOrEmpty(_Mend))
                {
                    _Title = drParam["PrintTitle"].ToString() + "(补打)";
                }
                else
                { 
                   _Title = drParam["PrintTitle"].ToString()+"("+_Mend+")"; 
                }
            }
            // BillName names the template file used below.
            _BillName = drParam["BillName"].ToString().Trim();

            _Preview = 0;
            // A row without a Preview value (DBNull) prints. Boolean.Parse accepts only "True" or
            // "False" (in any case) and throws on anything else.
            if (drParam["Preview"] != DBNull.Value)
                if (Boolean.Parse(drParam["Preview"].ToString().Trim()))
                    _Preview = 1;
            #endregion
            #region 转换数据
            // Derived values are written back into the same row by caption. This runs before
            // LoadReport, so the template sees the converted values.
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                switch (dc.Caption)
                {
                    case "Unit":
                        dr[dc.ColumnName] = _Unit;
                        break;
                    case "NetUpper":
                        dr[dc.ColumnName] = WELSATRA.BaseClass.Function.NetUpper(_net, _Unit);
                        break;
                    case "EndNetUpper":
                        dr[dc.ColumnName] = WELSATRA.BaseClass.Function.NetUpper(_endNet, _Unit);
                        break;
                    case "MoneyUpper":
                        dr[dc.ColumnName] = WELSATRA.BaseClass.Function.ConvertSum(_money);
                        break;
                    case "Title":
                        dr[dc.ColumnName] = _Title;
                        break;
                    default:
                        break;
                }
            }
            #endregion
            #region 加载报表并打印
            // The path is built from the startup path, as the settings file's is, plus BillName,
            // for example ...\Bill\Ticket.fr3.
            String path = Application.StartupPath+"\\Bill\\" + _BillName + ".fr3";
            // LoadReport registers this modified DataSet. A Preview of 0 prints directly and 1
            // shows the preview.
            if (LoadReport(ds, path))
            {
                if (_Preview == 0)
                {
                    PrintReport();
                }
                else
                {
                    ShowReport();
                }
            }
            else
            {
                MessageBox.Show("单据加载失败!", "系统提示");
            }
            // The report is disposed whether or not loading succeeded.
            Dispose();
            #endregion
        }

        #endregion


        /// <summary>
        /// 资源释放
        /// </summary>
        public bool Dispose()
        {
            // Returns false instead of throwing if the report fails to dispose.
            try
            {
                report.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
