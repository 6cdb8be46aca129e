/*
 * Extends ComboBox so that each entry carries display text and a value taken from chosen columns
 * of a DataSet's first table. The Selected* members read them back from the chosen Item.
 */
using System.Data;
using System.Windows.Forms;

namespace WELSATRA.Control.MyComboBox
{
    /// <summary>
    /// 下拉框：项目带显示文本与值
    /// </summary>
    public class MyComboBox : ComboBox
    {
        /// <summary>
        /// 显示列名
        /// </summary>
        public string text { get; set; }
        /// <summary>
        /// 值列名
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// A display and value pair. ToString returns the text, so the list shows the text column.
        /// </summary>
        public class Item
        {
            public string text;
            public object value;

            public override string ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// 用数据集第一个表填充项目
        /// </summary>
        public new void DataBindings(DataSet ds, string text, string value)
        {
            // The column names are kept in the text and value properties. Items are cleared before
            // refilling, so each call replaces the whole list.
            this.text = text;
            this.value = value;
            Items.Clear();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Item item = new Item();
                item.text = dr[text].ToString();
                // The value is stored as the raw cell object, so a database null stays
                // DBNull.Value rather than null.
                item.value = dr[value];
                Items.Add(item);
            }
        }

        /// <summary>
        /// The cast assumes every entry is an Item, which holds when the list was filled through
        /// DataBindings.
        /// </summary>
        public new Item SelectedItem
        {
            get { return (Item)base.SelectedItem; }
        }

        public new object SelectedValue
        {
            get { return SelectedItem.value; }
        }

        public new string SelectedText
        {
            get { return SelectedItem.text; }
        }
    }
}
