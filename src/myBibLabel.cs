using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// A bibliography entry of an item or site: author, title and page, with a button that
    /// removes the link. _tag is "Bibliography:&lt;Id_Bibliography&gt;:&lt;Id&gt;:&lt;Id_Type&gt;",
    /// the type being "Item" or "Site".
    /// </summary>
    public partial class myBibLabel : UserControl
    {
        public myBibLabel()
        {
            InitializeComponent();
        }

        public string _bibAuthor
        {
            get { return labelAuthor.Text; }
            set { labelAuthor.Text = value; }
        }

        public string _bibTitle
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }

        public string _bibPageNumber
        {
            get { return labelPage.Text; }
            set { labelPage.Text = value; }
        }

        public string _tag { get; set; } = "";

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            string[] ids = _tag.Split(':');
            DB.DeleteBiblio_Item(ids[1], ids[2], ids[3]);
            Dispose();
        }
    }
}
