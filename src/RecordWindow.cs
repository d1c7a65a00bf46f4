using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// The work that the fossil, mineral and artefact windows share, written once as FormRock does
    /// it: each window passes its own controls, its item, the arrays that keep its labels and its
    /// prefix in the trees ("Fossil", "Mineral", "Artefact").
    /// </summary>
    internal static class RecordWindow
    {
        /// <summary>
        /// As FormRock_Load: the first open records the control geometry in controls as the
        /// baseline; later opens take the size kept at closing and rescale against it.
        /// </summary>
        internal static void Load(Form window, ref Point position, ref Size size, ref Size originalSize, List<_control> controls)
        {
            window.AllowDrop = true;
            if (position.IsEmpty == false)
            {
                window.Location = position;
            }

            if (size.IsEmpty)
            {
                size = window.Size;
                originalSize = new Size(1046, 700);

                controls.Clear();
                Pub.ControlsGetSizeAndPosition(controls, window);

                if (size != originalSize)
                {
                    controls[0].size = originalSize;
                    Rtf.ResizeControls(window, controls);
                }
            }
            else
            {
                window.Size = size;
                Rtf.ResizeControls(window, controls);
            }
        }

        /// <summary>
        /// The item's groups as labels in the panel (kept in labels from slot 1 on), or the
        /// placeholder when it has none. The loop runs backwards, as Dispose removes the control
        /// from the collection; the placeholder inside the panel stays.
        /// </summary>
        internal static void ShowGroups(FlowLayoutPanel panel, Label placeholder, long idItem, myGroupLabel[] labels)
        {
            List<TTGroup> groupobjects = new List<TTGroup>();
            DB.ReadGroups(idItem, groupobjects);

            if (groupobjects.Count() == 0)
            {
                placeholder.Visible = true;
                Size mSize = panel.Size;
                mSize.Width = mSize.Width - 10;
                placeholder.Size = mSize;
            }

            for (int i = panel.Controls.Count; i > 0; i--)
            {
                if (panel.Controls[i - 1].GetType().Name.ToString() == "myGroupLabel")
                {
                    panel.Controls[i - 1].Dispose();
                }
            }

            int grouppos = 0;
            foreach (TTGroup k in groupobjects)
            {
                grouppos = grouppos + 1;
                labels[grouppos] = new myGroupLabel();
                labels[grouppos]._groupName = k.GroupName.ToString();
                // "<Id_Group>:<Id_Item>", which DropGroup splits on.
                labels[grouppos]._tag = k.Id_Group.ToString() + ":" + idItem.ToString();

                panel.Controls.Add(labels[grouppos]);
                placeholder.Visible = false;
                placeholder.Size = new Size(0, 57);
            }
        }

        /// <summary>
        /// As ShowGroups for the item's bibliography entries.
        /// </summary>
        internal static void ShowBibliography(FlowLayoutPanel panel, Label placeholder, long idItem, myBibLabel[] labels)
        {
            List<TTbibliography> biblioobjects = new List<TTbibliography>();
            DB.ReadBibliographies(idItem, biblioobjects, "Item");

            if (biblioobjects.Count() == 0)
            {
                placeholder.Visible = true;
                Size mSize = panel.Size;
                mSize.Width = mSize.Width - 10;
                placeholder.Size = mSize;
            }

            for (int i = panel.Controls.Count; i > 0; i--)
            {
                if (panel.Controls[i - 1].GetType().Name.ToString() == "myBibLabel")
                {
                    panel.Controls[i - 1].Dispose();
                }
            }

            int biblopos = 0;
            foreach (TTbibliography k in biblioobjects)
            {
                biblopos = biblopos + 1;
                labels[biblopos] = new myBibLabel();
                labels[biblopos]._bibAuthor = k.BAuthor.ToString();
                labels[biblopos]._bibTitle = k.BTitle.ToString();
                labels[biblopos]._bibPageNumber = k.BPageNumber.ToString();
                labels[biblopos]._tag = "Bibliography:" + k.Id_Bibliography.ToString() + ":" + idItem.ToString() + ":Item";

                panel.Controls.Add(labels[biblopos]);
                placeholder.Visible = false;
            }
        }

        /// <summary>
        /// The item's images, in their order, in boxes sized after the panel height; moveClick
        /// shows them again after a move. The placeholder is shown when there is none.
        /// </summary>
        internal static void ShowImages(FlowLayoutPanel panel, Label placeholder, TTItem item, myImage[] boxes, EventHandler moveClick)
        {
            List<TTImage> imgobjects = new List<TTImage>();
            DB.ReadImages(item.Id_Item, imgobjects);
            int ipos = 0;

            for (int i = panel.Controls.Count; i > 0; i--) panel.Controls[i - 1].Dispose();
            panel.Refresh();

            foreach (TTImage k in imgobjects)
            {
                ipos = ipos + 1;
                if (ipos == 1)
                {
                    placeholder.Visible = false;
                }
                // GDI+ needs the stream open for as long as the Image built from it is used.
                MemoryStream b = new MemoryStream(k.Image);
                boxes[ipos] = new myImage();
                boxes[ipos]._tag = k.Id_Image.ToString();
                boxes[ipos]._INumber = item.INumber.ToString();
                boxes[ipos]._ItemNumber = item.Id_Item.ToString();
                boxes[ipos]._size = new Size(panel.Height + 10, panel.Height - 10);
                boxes[ipos]._image = Image.FromStream(b);
                boxes[ipos]._order = k.ImageOrder.ToString();
                boxes[ipos]._sizeMode = PictureBoxSizeMode.Zoom;
                boxes[ipos].ImageMoveClick += moveClick;
                // False only for the last image.
                boxes[ipos]._lastimage = ipos != imgobjects.Count;
                panel.Controls.Add(boxes[ipos]);
            }

            if (ipos == 0)
            {
                Size mSize = panel.Size;
                mSize.Width = mSize.Width - 10;
                mSize.Height = mSize.Height - 10;
                placeholder.Size = mSize;
                placeholder.Visible = true;
            }
        }

        /// <summary>
        /// Image files are taken as a copy; anything else is refused.
        /// </summary>
        internal static void ImagesDragEnter(DragEventArgs e)
        {
            if (Pub.CheckIfImage(e))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Dropped image files are stored by Pub.readImageFiles for the item; true when the window
        /// must show its images again.
        /// </summary>
        internal static bool DropImages(DragEventArgs e, TTItem item)
        {
            bool dropped = Pub.CheckIfImage(e);
            if (dropped)
            {
                Pub.readImageFiles((string[])e.Data.GetData(DataFormats.FileDrop), item);
            }
            e.Effect = DragDropEffects.None;
            return dropped;
        }

        /// <summary>
        /// The image files chosen in the dialog are stored for the item; true when the window must
        /// show its images again. FileName is cleared first, so a cancelled dialog reads nothing.
        /// </summary>
        internal static bool ChooseImages(OpenFileDialog dialog, TTItem item)
        {
            dialog.FileName = "";
            dialog.Filter = "*.gif,*.jpg,*.jpeg,*.png|*.gif;*.jpg;*.jpeg;*.png";
            dialog.Multiselect = true;
            dialog.ShowDialog();
            if (dialog.FileName != "")
            {
                Pub.readImageFiles(dialog.FileNames, item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Drag payloads are strings "Kind:Id"; one of this kind is taken as a copy.
        /// </summary>
        internal static void DragEnter(DragEventArgs e, string kind)
        {
            object item = e.Data.GetData(typeof(System.String));
            if (item != null && item.ToString().Split(':')[0] == kind)
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// The id of a dropped "Kind:Id" payload of this kind, or null.
        /// </summary>
        internal static string DroppedId(DragEventArgs e, string kind)
        {
            object item = e.Data.GetData(typeof(System.String));
            if (item != null)
            {
                string[] itemParam = item.ToString().Split(':');
                if (itemParam[0] == kind)
                {
                    return itemParam[1];
                }
            }
            return null;
        }

        /// <summary>
        /// A dropped "Kind:Id" payload of this kind is handed to put with its id.
        /// </summary>
        internal static void Drop(DragEventArgs e, string kind, Action<string> put)
        {
            string id = DroppedId(e, kind);
            if (id != null)
            {
                put(id);
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A dropped group is linked to the item, unless it is linked already (told in a message),
        /// and the item is put under it in the groups trees. itemId is the id
        /// the link and the tree rows are written with: FormMineral and FormArtefact take
        /// labelId_Item, as FormRock does.
        /// </summary>
        internal static void DropGroup(Form window, DragEventArgs e, FlowLayoutPanel panel, Label placeholder, TTItem item, string itemId, string kind)
        {
            string groupId = DroppedId(e, "Group");
            if (groupId != null)
            {
                foreach (Control c in panel.Controls)
                {
                    if (c.GetType().Name.ToString() == "myGroupLabel")
                    {
                        if (((myGroupLabel)c)._tag.Split(':')[0] == groupId)
                        {
                            MessageBox.Show("The item " + window.Text.ToString() + " already belongs to this group.", "DaltaBex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }

                placeholder.Visible = false;
                myGroupLabel groupobj = new myGroupLabel();

                // Id_Group in DT_Groups_Nbr is "Kind:Id"; only the top-level rows (ParentId "0").
                foreach (DataRow r in Pub.DT_Groups_Nbr.Rows)
                {
                    if (r["Id_Group"].ToString().Split(':')[1] == groupId && r["ParentId"].ToString() == "0")
                    {
                        groupobj._groupName = r["olvColumnGroupName"].ToString();
                        groupobj._tag = groupId + ":" + item.Id_Item.ToString();

                        panel.Controls.Add(groupobj);

                        if (DB.addGroup_Item(new TTGroup_Item() { Id_Item = Convert.ToInt64(itemId), Id_Group = Convert.ToInt64(groupId) }))
                        {
                            Pub.DT_Groups.Rows.Add(new object[] { kind + ":" + itemId, r["Id_Group"].ToString(), item.INumber.ToString(), item.IName.ToString() });
                            Pub.DT_Groups_Nbr.Rows.Add(new object[] { kind + ":" + itemId, r["Id_Group"].ToString(), item.INumber.ToString(), "" });

                            if (!Pub.dict_refresh.ContainsKey("GRO:1"))
                            {
                                Pub.dict_refresh.Add("GRO:1", "1");
                            }
                        }
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A dropped bibliography entry is linked to the item, unless it is linked already (told in
        /// a message). itemId as in DropGroup.
        /// </summary>
        internal static void DropBibliography(Form window, DragEventArgs e, FlowLayoutPanel panel, Label placeholder, TTItem item, string itemId)
        {
            string bibliographyId = DroppedId(e, "Bibliography");
            if (bibliographyId != null)
            {
                foreach (Control c in panel.Controls)
                {
                    if (c.GetType().Name.ToString() == "myBibLabel")
                    {
                        // The label tag is "Bibliography:<Id_Bibliography>:...", so the id is part 1.
                        if (((myBibLabel)c)._tag.Split(':')[1] == bibliographyId)
                        {
                            MessageBox.Show("This bibliography is alread linked with this item " + window.Text.ToString() + ".", "DaltaBex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }

                placeholder.Visible = false;
                myBibLabel bibobj = new myBibLabel();

                foreach (DataRow r in Pub.DT_Bibliography.Rows)
                {
                    if (r["Id_Bibliography"].ToString() == bibliographyId)
                    {
                        bibobj._bibAuthor = r["DTAuthor"].ToString();
                        bibobj._bibTitle = r["DTTitle"].ToString();
                        bibobj._tag = "Bibliography:" + bibliographyId + ":" + item.Id_Item.ToString() + ":Item";

                        panel.Controls.Add(bibobj);

                        DB.addBiblio_Item(new TTBiblio_Item()
                        {
                            Id_Item = Convert.ToInt64(itemId),
                            Id_Bibliography = Convert.ToInt64(bibliographyId),
                            Id_Type = "Item"
                        });
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Puts the item on the site (dropped, or chosen in the main window): the site label, the
        /// site's GPS when the item has none, the item saved at once and its row of the sites tree
        /// moved under the site. The old row is found by the window title (the item number).
        /// </summary>
        internal static void SetSite(Form window, FlowLayoutPanel panel, Label placeholder, TextBox textBoxGPS, TTItem item, string siteId, string kind)
        {
            for (int i = panel.Controls.Count; i > 0; i--)
            {
                if (panel.Controls[i - 1].GetType().Name.ToString() == "myCollectingSite")
                {
                    panel.Controls[i - 1].Dispose();
                }
            }

            // break, as the delete of a new row takes it out of Rows.
            foreach (DataRow r in Pub.DT_Sites.Rows)
            {
                if (r["olvSiteName"].ToString() == window.Text.ToString())
                {
                    r.Delete();
                    break;
                }
            }
            foreach (DataRow r in Pub.DT_Sites_Nbr.Rows)
            {
                if (r["olvSiteName"].ToString() == window.Text.ToString())
                {
                    r.Delete();
                    break;
                }
            }

            if (placeholder.Visible)
            {
                placeholder.Visible = false;
                placeholder.Size = new Size(0, 81);
            }

            myCollectingSite mySite = new myCollectingSite();

            // Id_Site in DT_Sites_Nbr is "Kind:Id"; the first top-level row (ParentId "0") wins.
            foreach (DataRow r in Pub.DT_Sites_Nbr.Rows)
            {
                if (r["Id_Site"].ToString().Split(':')[1] == siteId && r["ParentId"].ToString() == "0")
                {
                    mySite._collectingSite = r["olvSiteName"].ToString();
                    if (r["SCountry"].ToString().Trim() != "")
                    {
                        mySite._collectingSite = mySite._collectingSite + ", " + r["SCountry"].ToString();
                    }
                    mySite._tag = "CollectingSite:" + siteId + ":" + item.Id_Item.ToString();
                    panel.Controls.Add(mySite);

                    if (textBoxGPS.Text.ToString().Trim() == "")
                    {
                        textBoxGPS.Text = DB.get_SiteGPS_From_Id(Convert.ToInt64(siteId));
                        item.IGPS = textBoxGPS.Text;
                    }

                    item.Id_Site = Convert.ToInt64(siteId);
                    DB.UpdateItem(item);
                    Pub.DT_Sites.Rows.Add(new object[] { kind + ":" + item.Id_Item.ToString(), "Site:" + item.Id_Site.ToString(), item.INumber.ToString(), "", "", "", item.IName.ToString() });
                    Pub.DT_Sites_Nbr.Rows.Add(new object[] { kind + ":" + item.Id_Item.ToString(), "Site:" + item.Id_Site.ToString(), item.INumber.ToString(), "", "" });
                    if (!Pub.dict_refresh.ContainsKey("SIT:1"))
                    {
                        Pub.dict_refresh.Add("SIT:1", "1");
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The item's collecting site in the site panel (its id in labelIdSite), or the empty
        /// placeholder when it has none. The GPS box takes the site's GPS only when the item has
        /// none; the caller's IFirstLoad keeps that from counting as an edit.
        /// </summary>
        internal static void ShowSite(FlowLayoutPanel panel, Label placeholder, Label labelIdSite, TextBox textBoxGPS, TTItem item)
        {
            foreach (Control c in panel.Controls.OfType<myCollectingSite>().ToList())
            {
                c.Dispose();
            }
            placeholder.Visible = true;
            placeholder.Size = new Size(250, 20);

            labelIdSite.Text = "";
            if (item.Id_Site != 0)
            {
                labelIdSite.Text = item.Id_Site.ToString();
                placeholder.Visible = false;
                placeholder.Size = new Size(0, 20);
                panel.Controls.Add(new myCollectingSite
                {
                    _collectingSite = DB.get_SiteName_From_Id(item.Id_Site),
                    _tag = "CollectingSite:" + item.Id_Site.ToString() + ":" + item.Id_Item.ToString()
                });

                if (textBoxGPS.Text.ToString() == "")
                {
                    textBoxGPS.Text = DB.get_SiteGPS_From_Id(item.Id_Site);
                }
            }
        }

        /// <summary>
        /// The item's storage place in the storage box, or an empty box when it has none.
        /// </summary>
        internal static void ShowStorage(TTItem item, TTStorage storage, myStorage box)
        {
            if (item.Id_Storage != 0)
            {
                storage.Id_Storage = item.Id_Storage;
                DB.ReadStorage(storage);
                box.TextBoxRoom = storage.StorageRoom.ToString();
                box.TextBoxCabinet = storage.StorageCabinet.ToString();
                box.TextBoxDrawer = storage.StorageDrawer.ToString();
                box.myStorageTag = "Storage:" + item.Id_Item.ToString() + ":" + storage.Id_Storage.ToString();
            }
            else
            {
                box.TextBoxRoom = "";
                box.TextBoxCabinet = "";
                box.TextBoxDrawer = "";
                box.myStorageTag = "";
            }
        }

        /// <summary>
        /// Puts the item in the storage place (dropped, or chosen in the main window): saved at
        /// once, shown in the box, and its row of the storage tree moved under the place.
        /// DT_Storage and DT_Storage_Nbr stay row-aligned, so the same index goes from both.
        /// </summary>
        internal static void SetStorage(TTItem item, TTStorage storage, myStorage box, string idStorage, string kind)
        {
            for (int i = Pub.DT_Storage.Rows.Count - 1; i >= 0; i--)
            {
                var values = Pub.DT_Storage.Rows[i][0].ToString().Split(':');
                if (values[0].ToString() != "Storage" && values[1].ToString() == item.Id_Item.ToString())
                {
                    Pub.DT_Storage.Rows[i].Delete();
                    Pub.DT_Storage_Nbr.Rows[i].Delete();
                    break;
                }
            }

            item.Id_Storage = Convert.ToInt64(idStorage);
            DB.UpdateItem(item);
            storage.Id_Storage = item.Id_Storage;
            DB.ReadStorage(storage);

            box.TextBoxRoom = storage.StorageRoom.ToString();
            box.TextBoxCabinet = storage.StorageCabinet.ToString();
            box.TextBoxDrawer = storage.StorageDrawer.ToString();
            box.myStorageTag = "Storage:" + item.Id_Item.ToString() + ":" + storage.Id_Storage.ToString();

            Pub.DT_Storage.Rows.Add(new object[] { kind + ":" + item.Id_Item.ToString(), "Storage:" + item.Id_Storage.ToString(), item.INumber.ToString(), item.IName.ToString() });
            Pub.DT_Storage_Nbr.Rows.Add(new object[] { kind + ":" + item.Id_Item.ToString(), "Storage:" + item.Id_Storage.ToString(), item.INumber.ToString(), item.IName.ToString() });
            if (!Pub.dict_refresh.ContainsKey("STO:1"))
            {
                Pub.dict_refresh.Add("STO:1", "1");
            }
        }
    }
}
