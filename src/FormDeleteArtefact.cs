using System;
using System.Collections.Generic;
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
            foreach (string number in Pub.SelectedArtefacts)
            {
                long id = DB.get_ID_From_INumber(number);
                if (id <= 0)
                {
                    continue;
                }

                // The artefact window goes first, so that what it still holds is saved before the
                // rows are deleted and not after.
                List<Form> windows = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Tag != null && f.Tag.ToString() == "FormArtefact" && f.AccessibleDescription == id.ToString())
                    {
                        windows.Add(f);
                    }
                }
                foreach (Form f in windows)
                {
                    f.Close();
                }

                TTItem myItem = new TTItem();
                DB.ReadItem(id.ToString(), myItem);
                List<TTGroup> groups = new List<TTGroup>();
                DB.ReadGroups(id, groups);

                DB.DeleteImagesAll(id);
                DB.DeleteGroup_item("*", id.ToString());
                DB.DeleteBiblio_Item("*", id.ToString(), "Item");
                DB.DeleteArtefact(id);
                DB.DeleteItem(id);

                // The tree rows are removed one link at a time, as in FormDeleteRock.
                foreach (TTGroup g in groups)
                {
                    Pub.RemoveItemFromGroupDatatables(g.Id_Group.ToString(), id.ToString());
                }
                if (myItem.Id_Site != 0)
                {
                    Pub.RemoveItemFromSitesDatatables(myItem.Id_Site.ToString(), id.ToString());
                }
                Pub.RemoveItemFromStorageDatatables(id.ToString());
                Pub.olvArtefacts.RemoveAll(o => o.DTNumber == number);
                // The main window shows Pub.olvArtefacts again when it is activated.
                if (!Pub.dict_refresh.ContainsKey("ART:" + id.ToString()))
                {
                    Pub.dict_refresh.Add("ART:" + id.ToString(), id.ToString());
                }
            }
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
