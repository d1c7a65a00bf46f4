using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Lists the minerals of Pub.SelectedMinerals (item numbers) and, when the user confirms,
    /// deletes each with its images and its group, bibliography and site links, takes it out of
    /// the minerals list and the trees, and closes an open mineral window of it. The list is read
    /// again on every activation, because an open window is reused for a new selection.
    /// </summary>
    public partial class FormDeleteMineral : Form
    {
        public FormDeleteMineral()
        {
            InitializeComponent();
            try
            {
                Text = Pub.lll["min_delete"].ToString();
                labelQuestion.Text = Pub.lll["min_delete"].ToString() + " ?";
                buttonDelete.Text = Pub.lll["generic_yes"].ToString();
                buttonClose.Text = Pub.lll["generic_no"].ToString();
            }
            catch { }
        }

        private void FormDeleteMineral_Activated(object sender, EventArgs e)
        {
            listBoxMinerals.Items.Clear();
            foreach (string number in Pub.SelectedMinerals)
            {
                listBoxMinerals.Items.Add(number);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            FormDeleteRock.DeleteItems(Pub.SelectedMinerals, "FormMineral", DB.DeleteMineral, number => Pub.olvMinerals.RemoveAll(o => o.DTNumber == number), "MIN");
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
