using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Lists the fossils of Pub.SelectedFossils (item numbers) and, when the user confirms,
    /// deletes each with its images and its group, bibliography and site links, takes it out of
    /// the fossils list and the trees, and closes an open fossil window of it, as FormDeleteRock
    /// does for rocks. The list is read again on every activation.
    /// </summary>
    public partial class FormDeleteFossil : Form
    {
        public FormDeleteFossil()
        {
            InitializeComponent();
            try
            {
                Text = Pub.lll["fos_delete"].ToString();
                labelQuestion.Text = Pub.lll["fos_delete"].ToString() + " ?";
                buttonDelete.Text = Pub.lll["generic_yes"].ToString();
                buttonClose.Text = Pub.lll["generic_no"].ToString();
            }
            catch { }
        }

        private void FormDeleteFossil_Activated(object sender, EventArgs e)
        {
            listBoxFossils.Items.Clear();
            foreach (string number in Pub.SelectedFossils)
            {
                listBoxFossils.Items.Add(number);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            FormDeleteRock.DeleteItems(Pub.SelectedFossils, "FormFossil", DB.DeleteFossil, number => Pub.olvFossils.RemoveAll(o => o.DTNumber == number), "FOS");
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
