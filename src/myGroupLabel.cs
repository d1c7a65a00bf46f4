using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// A group of the item, with a button that takes the item out of the group. _tag is
    /// "&lt;Id_Group&gt;:&lt;Id_Item&gt;".
    /// </summary>
    public partial class myGroupLabel : UserControl
    {
        public myGroupLabel()
        {
            InitializeComponent();
        }

        public string _groupName
        {
            get { return labelGroupName.Text; }
            set { labelGroupName.Text = value; }
        }

        public string _tag { get; set; } = "";

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            string[] ids = _tag.Split(':');
            DB.DeleteGroup_item(ids[0], ids[1]);
            Pub.RemoveItemFromGroupDatatables(ids[0], ids[1]);
            // Dispose takes the label out of its panel; the window's ControlRemoved handler
            // shows the drop hint again when it was the last one.
            Dispose();
        }
    }
}
