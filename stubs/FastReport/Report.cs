// Stand-in for the FastReport report engine (class FastReport.Report).
// A template is XML: <Report><Dictionary><TableDataSource Name="Bill"/></Dictionary>
// <ReportPage><TextObject Text="..."/>...</ReportPage></Report>. Each element under ReportPage with a
// Text attribute is one line of the page; [Source.Column] in it is filled from the first row of the
// registered DataTable of that name while that data source is enabled, else it is left empty.
// Print writes the page to standard output: it stands in for the printer.

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using FastReport.Data;

namespace FastReport
{
    public class Report
    {
        private string template = "<Report><Dictionary /><ReportPage /></Report>";
        private XmlDocument document;
        private Dictionary<string, DataComponentBase> sources = new Dictionary<string, DataComponentBase>();
        private DataSet data;

        public Report()
        {
            SetTemplate(template);
        }

        // Reads the template; throws where the file is missing or is not XML.
        public void Load(string file)
        {
            SetTemplate(File.ReadAllText(file));
        }

        public void Save(string file)
        {
            File.WriteAllText(file, template);
        }

        public void RegisterData(DataSet ds)
        {
            data = ds;
        }

        // The template's data source of that name, or null when the template has none.
        public DataComponentBase GetDataSource(string name)
        {
            DataComponentBase source;
            if (sources.TryGetValue(name, out source))
            {
                return source;
            }
            return null;
        }

        public void Print()
        {
            foreach (string line in PageLines())
            {
                Console.WriteLine(line);
            }
            Console.Out.Flush();
        }

        // A modal preview window showing the filled page.
        public void Show()
        {
            using (Form form = new Form())
            {
                form.Text = "预览";
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Size = new Size(500, 400);

                TextBox box = new TextBox();
                box.Multiline = true;
                box.ReadOnly = true;
                box.ScrollBars = ScrollBars.Both;
                box.Dock = DockStyle.Fill;
                box.Text = string.Join(Environment.NewLine, PageLines().ToArray());

                Button close = new Button();
                close.Text = "关闭";
                close.Dock = DockStyle.Bottom;
                close.DialogResult = DialogResult.Cancel;

                form.Controls.Add(box);
                form.Controls.Add(close);
                form.CancelButton = close;
                form.ShowDialog();
            }
        }

        // A modal window to edit the template text; on OK the edited text becomes the template.
        public void Design()
        {
            using (Form form = new Form())
            {
                form.Text = "设计";
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Size = new Size(600, 450);

                TextBox box = new TextBox();
                box.Multiline = true;
                box.AcceptsReturn = true;
                box.ScrollBars = ScrollBars.Both;
                box.WordWrap = false;
                box.Dock = DockStyle.Fill;
                box.Text = template;

                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.Dock = DockStyle.Bottom;
                buttons.FlowDirection = FlowDirection.RightToLeft;
                buttons.Height = 35;

                Button cancel = new Button();
                cancel.Text = "取消";
                cancel.DialogResult = DialogResult.Cancel;
                Button ok = new Button();
                ok.Text = "确定";
                ok.DialogResult = DialogResult.OK;
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);

                form.Controls.Add(box);
                form.Controls.Add(buttons);
                form.CancelButton = cancel;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SetTemplate(box.Text);
                }
            }
        }

        public void Dispose()
        {
            data = null;
            sources.Clear();
        }

        // Parses the text (throws where it is not XML) and takes its data sources, all disabled.
        private void SetTemplate(string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            Dictionary<string, DataComponentBase> found = new Dictionary<string, DataComponentBase>();
            foreach (XmlElement element in doc.SelectNodes("/Report/Dictionary/TableDataSource"))
            {
                found[element.GetAttribute("Name")] = new DataComponentBase();
            }
            template = text;
            document = doc;
            sources = found;
        }

        private List<string> PageLines()
        {
            List<string> lines = new List<string>();
            foreach (XmlElement element in document.SelectNodes("/Report/ReportPage//*[@Text]"))
            {
                lines.Add(Regex.Replace(element.GetAttribute("Text"), @"\[([^\[\].]+)\.([^\[\]]+)\]", Field));
            }
            return lines;
        }

        private string Field(Match match)
        {
            string name = match.Groups[1].Value;
            string column = match.Groups[2].Value;
            DataComponentBase source = GetDataSource(name);
            if (source == null || !source.Enabled || data == null || !data.Tables.Contains(name))
            {
                return "";
            }
            DataTable table = data.Tables[name];
            if (table.Rows.Count == 0 || !table.Columns.Contains(column))
            {
                return "";
            }
            return table.Rows[0][column].ToString();
        }
    }
}
