using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Renames one site. AccessibleDescription is the key of the selected row of the sites tree,
    /// "Site:&lt;id&gt;"; the main window disposes an open rename window and opens a new one.
    /// </summary>
    public partial class FormRenameSite : Form
    {
        TTSite mySite = new TTSite();

        // The key of the site now shown, compared with AccessibleDescription in Activated.
        string shownKey = "";

        public FormRenameSite()
        {
            InitializeComponent();
            this.Text = Pub.lll["site_rename"].ToString();
            buttonRename.Text = Pub.lll["site_rename"].ToString();
        }

        private void FormRenameSite_Activated(object sender, EventArgs e)
        {
            if (shownKey == this.AccessibleDescription)
            {
                return;
            }
            shownKey = this.AccessibleDescription;
            mySite = new TTSite();
            DB.ReadSite(shownKey.Split(':')[1], mySite);
            textBoxName.Text = mySite.SName;
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim() == "")
            {
                return;
            }
            mySite.SName = textBoxName.Text.Trim();
            DB.UpdateSite(mySite);
            Pub.UpdateDTSites(mySite);
            // An open window of this site would write the old name back when it is left.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Tag != null && f.Tag.ToString() == "FormSite" && f.AccessibleDescription == mySite.Id_Site.ToString())
                {
                    ((FormSite)f).ReadAgain();
                }
            }
            Close();
        }
    }
}
