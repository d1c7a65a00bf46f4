using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Lists the artefacts of Pub.SelectedArtefacts (item numbers) and, when the user confirms,
    /// deletes each with its images and its group, bibliography and site links, takes it out of
    /// the artefacts list and the trees, and closes an open artefact window of it. The list is
    /// read again on every activation, because an open window is reused for a new selection.
    /// </summary>
    public partial class FormDeleteArtefact : Form
    {
        public FormDeleteArtefact()
        {
            InitializeComponent();
            try
            {
                Text = Pub.lll["art_delete"].ToString();
                labelQuestion.Text = Pub.lll["art_delete"].ToString() + " ?";
                buttonDelete.Text = Pub.lll["generic_yes"].ToString();
                buttonClose.Text = Pub.lll["generic_no"].ToString();
            }
            catch { }
        }

        private void FormDeleteArtefact_Activated(object sender, EventArgs e)
        {
            listBoxArtefacts.Items.Clear();
            foreach (string number in Pub.SelectedArtefacts)
            {
                listBoxArtefacts.Items.Add(number);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            FormDeleteRock.DeleteItems(Pub.SelectedArtefacts, "FormArtefact", DB.DeleteArtefact, number => Pub.olvArtefacts.RemoveAll(o => o.DTNumber == number), "ART");
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
