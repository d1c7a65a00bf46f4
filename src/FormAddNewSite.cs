using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Asks the name of a new site, adds it and shows it in the sites tree. DB.addSite gives back
    /// the site that already has the name, if there is one.
    /// </summary>
    public partial class FormAddNewSite : Form
    {
        public FormAddNewSite()
        {
            InitializeComponent();
            this.Text = Pub.lll["site_add"].ToString();
            buttonAdd.Text = Pub.lll["site_add"].ToString();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim() == "")
            {
                return;
            }
            TTSite mySite = new TTSite();
            mySite.SName = textBoxName.Text.Trim();
            long id = DB.addSite(mySite);
            // Read back, so that a site found by its name keeps its own fields in the tree.
            DB.ReadSite(id.ToString(), mySite);
            Pub.UpdateDTSites(mySite);
            Close();
        }
    }
}
