using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// The window of one collecting site. AccessibleDescription holds the Id_Site to show: the
    /// main window sets it, also on a window that is already open, and Activated then shows that
    /// site. Edits are saved when the window loses the focus, as in FormRock.
    /// </summary>
    public partial class FormSite : Form
    {
        TTSite mySite = new TTSite();

        // The Id_Site now shown, compared with AccessibleDescription in Activated.
        string shownId = "";

        // True while Activated fills the controls, so that filling them is not taken for an edit.
        bool loading = false;

        public FormSite()
        {
            InitializeComponent();
            SetLanguage();
        }

        private void SetLanguage()
        {
            labelDepartment.Text = Pub.lll["sites_department"].ToString() + " :";
            labelCountry.Text = Pub.lll["site_country"].ToString() + " :";
            labelNearby.Text = Pub.lll["sites_nearby"].ToString() + " :";
            labelType.Text = Pub.lll["sites_type"].ToString() + " :";
            labelOtherGPS.Text = Pub.lll["sites_other"].ToString() + " :";
            labelContacts.Text = Pub.lll["sites_contact"].ToString();
            labelDescription.Text = Pub.lll["sites_description"].ToString();
            labelComments.Text = Pub.lll["sites_comments"].ToString();
            labelRoute.Text = Pub.lll["sites_route"].ToString();
            labelBibliography.Text = Pub.lll["sites_biblio"].ToString();
            checkBoxPrivate.Text = Pub.lll["sites_private"].ToString();
            checkBoxPublic.Text = Pub.lll["sites_public"].ToString();
            checkBoxVisited.Text = Pub.lll["sites_visited"].ToString();
            checkBoxFossils.Text = Pub.lll["main_fossils"].ToString();
            checkBoxMinerals.Text = Pub.lll["main_minerals"].ToString();
            checkBoxArtefacts.Text = Pub.lll["main_artefacts"].ToString();
        }

        private void FormSite_Load(object sender, EventArgs e)
        {
            if (Pub.FrmSitePosition.IsEmpty == false)
            {
                Location = Pub.FrmSitePosition;
            }
        }

        private void FormSite_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSite();
            Pub.FrmSitePosition = Location;
        }

        /// <summary>
        /// Reads the site only when AccessibleDescription names another one than the site shown;
        /// pending edits of the site shown before are saved first.
        /// </summary>
        private void FormSite_Activated(object sender, EventArgs e)
        {
            if (shownId == this.AccessibleDescription)
            {
                return;
            }
            SaveSite();
            shownId = this.AccessibleDescription;
            mySite = new TTSite();
            DB.ReadSite(shownId, mySite);

            loading = true;
            this.Text = mySite.SName;
            textBoxName.Text = mySite.SName;
            textBoxTown.Text = mySite.STown;
            textBoxDepartment.Text = mySite.SDepartment;
            textBoxCountry.Text = mySite.SCountry;
            textBoxNearby.Text = mySite.SNearby;
            textBoxType.Text = mySite.SType;
            textBoxGPS.Text = mySite.SGPS;
            textBoxOtherGPS.Text = mySite.SOtherGPS;
            textBoxContacts.Text = mySite.SContacts;
            textBoxGPSPolygone.Text = mySite.SGPSPolygone;
            textBoxDescription.Text = mySite.SDescription;
            textBoxComments.Text = mySite.SComments;
            textBoxRoute.Text = mySite.SRoute;
            checkBoxPrivate.Checked = mySite.SPrivate == '1';
            checkBoxPublic.Checked = mySite.SPublic == '1';
            checkBoxVisited.Checked = mySite.SVisited == '1';
            checkBoxReserve.Checked = mySite.SReserve == '1';
            checkBoxFossils.Checked = mySite.SFossils == '1';
            checkBoxMinerals.Checked = mySite.SMinerals == '1';
            checkBoxArtefacts.Checked = mySite.SArtefacts == '1';
            loading = false;
            mySite.IIsChanged = false;

            UpdateBibliography();
        }

        private void FormSite_Deactivate(object sender, EventArgs e)
        {
            SaveSite();
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            mySite.IIsChanged = true;
        }

        /// <summary>
        /// When something was edited: the controls go back into the site, which is saved, and its
        /// row in the sites tree shows the new name and country.
        /// </summary>
        private void SaveSite()
        {
            if (mySite.IIsChanged == false)
            {
                return;
            }
            mySite.SName = textBoxName.Text;
            mySite.STown = textBoxTown.Text;
            mySite.SDepartment = textBoxDepartment.Text;
            mySite.SCountry = textBoxCountry.Text;
            mySite.SNearby = textBoxNearby.Text;
            mySite.SType = textBoxType.Text;
            mySite.SGPS = textBoxGPS.Text;
            mySite.SOtherGPS = textBoxOtherGPS.Text;
            mySite.SContacts = textBoxContacts.Text;
            mySite.SGPSPolygone = textBoxGPSPolygone.Text;
            mySite.SDescription = textBoxDescription.Text;
            mySite.SComments = textBoxComments.Text;
            mySite.SRoute = textBoxRoute.Text;
            mySite.SPrivate = checkBoxPrivate.Checked ? '1' : '0';
            mySite.SPublic = checkBoxPublic.Checked ? '1' : '0';
            mySite.SVisited = checkBoxVisited.Checked ? '1' : '0';
            mySite.SReserve = checkBoxReserve.Checked ? '1' : '0';
            mySite.SFossils = checkBoxFossils.Checked ? '1' : '0';
            mySite.SMinerals = checkBoxMinerals.Checked ? '1' : '0';
            mySite.SArtefacts = checkBoxArtefacts.Checked ? '1' : '0';
            DB.UpdateSite(mySite);
            Pub.UpdateDTSites(mySite);
            this.Text = mySite.SName;
        }

        /// <summary>
        /// Makes the next Activated read the site again: its name was changed elsewhere.
        /// </summary>
        internal void ReadAgain()
        {
            shownId = "";
        }

        /// <summary>
        /// Lists the bibliography entries linked to the site shown ("Site" links).
        /// </summary>
        public void UpdateBibliography()
        {
            listBoxBibliography.Items.Clear();
            List<TTbibliography> BibliographyList = new List<TTbibliography>();
            DB.ReadBibliographies_Sites(mySite.Id_Site, BibliographyList, "Site");
            foreach (TTbibliography b in BibliographyList)
            {
                string line = b.BAuthor + " - " + b.BTitle;
                if (b.BPageNumber != "")
                {
                    line = line + " (" + b.BPageNumber + ")";
                }
                listBoxBibliography.Items.Add(line);
            }
        }
    }
}
