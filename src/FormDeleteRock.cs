using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Lists the rocks of Pub.SelectedRocks (item numbers) and, when the user confirms, deletes
    /// each with its images and its group, bibliography and site links, takes it out of the
    /// rocks list and the trees, and closes an open rock window of it. The list is read again on
    /// every activation, because an open window is reused for a new selection.
    /// </summary>
    public partial class FormDeleteRock : Form
    {
        public FormDeleteRock()
        {
            InitializeComponent();
            try
            {
                Text = Pub.lll["roc_delete"].ToString();
                labelQuestion.Text = Pub.lll["roc_delete"].ToString() + " ?";
                buttonDelete.Text = Pub.lll["generic_yes"].ToString();
                buttonClose.Text = Pub.lll["generic_no"].ToString();
            }
            catch { }
        }

        private void FormDeleteRock_Activated(object sender, EventArgs e)
        {
            listBoxRocks.Items.Clear();
            foreach (string number in Pub.SelectedRocks)
            {
                listBoxRocks.Items.Add(number);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteItems(Pub.SelectedRocks, "FormRock", DB.DeleteRock, number => Pub.olvRocks.RemoveAll(o => o.DTNumber == number), "ROC");
            Close();
        }

        /// <summary>
        /// The delete of the four delete windows: each item number of the list is deleted with its
        /// images, links and its row of the kind's table (deleteKind), its record window (windowTag)
        /// is closed, its row taken out of the kind's list (removeRow) and refreshKey
        /// ("ROC", "FOS", "MIN", "ART") asks the main window to show the list again.
        /// </summary>
        internal static void DeleteItems(List<string> numbers, string windowTag, Action<long> deleteKind, Action<string> removeRow, string refreshKey)
        {
            foreach (string number in numbers)
            {
                long id = DB.get_ID_From_INumber(number);
                if (id <= 0)
                {
                    continue;
                }

                // The record window goes first, so that what it still holds is saved before the
                // rows are deleted and not after.
                List<Form> windows = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Tag != null && f.Tag.ToString() == windowTag && f.AccessibleDescription == id.ToString())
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
                deleteKind(id);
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
                removeRow(number);
                // The main window shows its list again when it is activated.
                if (!Pub.dict_refresh.ContainsKey(refreshKey + ":" + id.ToString()))
                {
                    Pub.dict_refresh.Add(refreshKey + ":" + id.ToString(), id.ToString());
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
