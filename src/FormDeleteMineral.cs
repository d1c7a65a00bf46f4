using System;
using System.Collections.Generic;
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
            foreach (string number in Pub.SelectedMinerals)
            {
                long id = DB.get_ID_From_INumber(number);
                if (id <= 0)
                {
                    continue;
                }

                // The mineral window goes first, so that what it still holds is saved before the
                // rows are deleted and not after.
                List<Form> windows = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Tag != null && f.Tag.ToString() == "FormMineral" && f.AccessibleDescription == id.ToString())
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
                DB.DeleteMineral(id);
                DB.DeleteItem(id);

                // The tree rows are removed one link at a time: the "*" forms of these calls also
                // match a group or site row whose own id equals the item id.
                foreach (TTGroup g in groups)
                {
                    Pub.RemoveItemFromGroupDatatables(g.Id_Group.ToString(), id.ToString());
                }
                if (myItem.Id_Site != 0)
                {
                    Pub.RemoveItemFromSitesDatatables(myItem.Id_Site.ToString(), id.ToString());
                }
                Pub.RemoveItemFromStorageDatatables(id.ToString());
                Pub.olvMinerals.RemoveAll(o => o.DTNumber == number);
                // The main window shows Pub.olvMinerals again when it is activated.
                if (!Pub.dict_refresh.ContainsKey("MIN:" + id.ToString()))
                {
                    Pub.dict_refresh.Add("MIN:" + id.ToString(), id.ToString());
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
