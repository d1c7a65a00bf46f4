using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormBibliography : Form
    {
        /// <summary>
        /// myBibliography is the entry shown; its fields start empty so that a save never meets
        /// null. bFirstLoad keeps the TextChanged handler from marking the entry changed while
        /// Activated fills the boxes.
        /// </summary>
        TTbibliography myBibliography = new TTbibliography() { BAuthor = "", BTitle = "", BPublicationType = "", BKeywords = "", BInfo = "", BAbstract = "", BPublisher = "", BISBN = "", BUrl = "", BPageNumber = "" };
        bool bFirstLoad = false;

        public FormBibliography()
        {
            InitializeComponent();
        }

        private void FormBibliography_Load(object sender, EventArgs e)
        {
            if (Pub.FrmBibliographyPosition.IsEmpty == false)
            {
                Location = Pub.FrmBibliographyPosition;
            }
            if (Pub.FrmBibliographySize.IsEmpty == false)
            {
                Size = Pub.FrmBibliographySize;
            }
        }

        private void FormBibliography_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Position and size are kept for the next window of this kind.
            Pub.FrmBibliographyPosition = Location;
            Pub.FrmBibliographySize = Size;
        }

        /// <summary>
        /// AccessibleDescription holds the Id_Bibliography to show (FormMain, FormAddBibliography).
        /// The entry is read again only when it differs from labelId_Bibliography; the lists of
        /// items and sites that use it are read on every activation, so links made meanwhile show.
        /// </summary>
        private void FormBibliography_Activated(object sender, EventArgs e)
        {
            if (labelId_Bibliography.Text != this.AccessibleDescription.ToString())
            {
                // Pending edits belong to the entry shown before.
                if (myBibliography.IIsChanged)
                {
                    TTbibliography.Update(myBibliography, true);
                }

                bFirstLoad = true;
                labelId_Bibliography.Text = this.AccessibleDescription.ToString();
                if (DB.ReadBibliography(labelId_Bibliography.Text, myBibliography) > 0)
                {
                    textBoxAuthor.Text = myBibliography.BAuthor.ToString();
                    textBoxTitle.Text = myBibliography.BTitle.ToString();
                    textBoxPublicationType.Text = myBibliography.BPublicationType.ToString();
                    textBoxKeywords.Text = myBibliography.BKeywords.ToString();
                    textBoxInfo.Text = myBibliography.BInfo.ToString();
                    textBoxAbstract.Text = myBibliography.BAbstract.ToString();
                    textBoxPublisher.Text = myBibliography.BPublisher.ToString();
                    textBoxISBN.Text = myBibliography.BISBN.ToString();
                    textBoxUrl.Text = myBibliography.BUrl.ToString();
                }
                myBibliography.IIsChanged = false;
                bFirstLoad = false;
            }

            List<string> items = new List<string>();
            DB.GetItemsForThisBibliography(myBibliography.Id_Bibliography, items);
            listBoxItems.Items.Clear();
            listBoxItems.Items.AddRange(items.ToArray());

            List<string> sites = new List<string>();
            DB.GetSitesForThisBibliography(myBibliography.Id_Bibliography, sites);
            listBoxSites.Items.Clear();
            listBoxSites.Items.AddRange(sites.ToArray());
        }

        /// <summary>
        /// Edits are saved when the window loses focus. TTbibliography.Update also writes the
        /// author, title and keywords into the list of the main window.
        /// </summary>
        private void FormBibliography_Deactivate(object sender, EventArgs e)
        {
            if (myBibliography.IIsChanged)
            {
                TTbibliography.Update(myBibliography, true);
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (bFirstLoad)
                return;
            myBibliography.IIsChanged = true;
            myBibliography.BAuthor = textBoxAuthor.Text;
            myBibliography.BTitle = textBoxTitle.Text;
            myBibliography.BPublicationType = textBoxPublicationType.Text;
            myBibliography.BKeywords = textBoxKeywords.Text;
            myBibliography.BInfo = textBoxInfo.Text;
            myBibliography.BAbstract = textBoxAbstract.Text;
            myBibliography.BPublisher = textBoxPublisher.Text;
            myBibliography.BISBN = textBoxISBN.Text;
            myBibliography.BUrl = textBoxUrl.Text;
        }
    }
}
