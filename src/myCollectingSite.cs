using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// The collecting site of the item, with a button that takes the item off the site. _tag is
    /// "CollectingSite:&lt;Id_Site&gt;:&lt;Id_Item&gt;".
    /// </summary>
    public partial class myCollectingSite : UserControl
    {
        public myCollectingSite()
        {
            InitializeComponent();
        }

        public string _collectingSite
        {
            get { return labelSite.Text; }
            set { labelSite.Text = value; }
        }

        public string _tag { get; set; } = "";

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            string[] ids = _tag.Split(':');
            DB.DeleteSite_From_Item(ids[1], ids[2]);
            Pub.RemoveItemFromSitesDatatables(ids[1], ids[2]);
            Dispose();
        }
    }
}
