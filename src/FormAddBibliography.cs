using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormAddBibliography : Form
    {
        public FormAddBibliography()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormMain sets AccessibleDescription to "AddNew", also on a window that is already open:
        /// the boxes are then emptied for a new entry. It is cleared here so that coming back to
        /// the window later keeps what was typed.
        /// </summary>
        private void FormAddBibliography_Activated(object sender, EventArgs e)
        {
            if (this.AccessibleDescription == "AddNew")
            {
                this.AccessibleDescription = "";
                foreach (Control c in this.Controls)
                {
                    if (c is TextBox)
                    {
                        c.Text = "";
                    }
                }
                textBoxAuthor.Focus();
            }
        }

        /// <summary>
        /// Adds the entry, puts it in the bibliography list and opens it in the one shared
        /// FormBibliography, as a double click in the list does. The page number belongs to a
        /// link, not to the entry, so it is left empty.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            TTbibliography myBibliography = new TTbibliography();
            myBibliography.BAuthor = textBoxAuthor.Text;
            myBibliography.BTitle = textBoxTitle.Text;
            myBibliography.BPublicationType = textBoxPublicationType.Text;
            myBibliography.BKeywords = textBoxKeywords.Text;
            myBibliography.BInfo = textBoxInfo.Text;
            myBibliography.BAbstract = textBoxAbstract.Text;
            myBibliography.BPublisher = textBoxPublisher.Text;
            myBibliography.BISBN = textBoxISBN.Text;
            myBibliography.BUrl = textBoxUrl.Text;
            myBibliography.BPageNumber = "";

            // The Firebird branch of DB.addBibliography gives 0 when the author and title exist.
            if (TTbibliography.AddNew(myBibliography, true) <= 0)
            {
                MessageBox.Show("This author and title are in the bibliography already.", "DaltaBex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Pub.UpdateDTBibliography(myBibliography);

            bool IsOpen = false;
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Tag != null && frm.Tag.ToString() == "FormBibliography")
                {
                    IsOpen = true;
                    frm.AccessibleDescription = myBibliography.Id_Bibliography.ToString();
                    frm.Text = "Bibliography";
                    frm.Activate();
                    break;
                }
            }
            if (IsOpen == false)
            {
                FormBibliography frm = new FormBibliography();
                frm.Tag = "FormBibliography";
                frm.AccessibleDescription = myBibliography.Id_Bibliography.ToString();
                frm.Text = "Bibliography";
                frm.Show();
                frm.Activate();
            }
            this.Close();
        }
    }
}
