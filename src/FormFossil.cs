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
    /// The fossil's record window, built as FormRock: AccessibleDescription holds the Id_Item to
    /// show and is read again on every activation; the title is the item number, by which the
    /// main window finds the record. myItem holds the item fields and myFossil the stratigraphy
    /// and taxonomy; both are read by DB.ReadFossil and saved together when the window is left,
    /// with myItem.IIsChanged as the one change flag.
    /// </summary>
    public partial class FormFossil : Form
    {
        TTFossil myFossil = new TTFossil();
        TTItem myItem = new TTItem();
        TTStorage myStorage = new TTStorage();

        myImage[] imagebox = new myImage[100];
        myGroupLabel[] grouplabel = new myGroupLabel[100];

        myCollectingSite mySite = new myCollectingSite();
        myBibLabel[] biblabel = new myBibLabel[100];

        public FormFossil()
        {
            InitializeComponent();
        }

        private void FormFossil_Load(object sender, EventArgs e)
        {
            this.AllowDrop = true;
            if (Pub.FrmFossilPosition.IsEmpty == false)
            {
                Location = Pub.FrmFossilPosition;
            }

            // As in FormRock_Load: the first open records the control geometry in
            // Pub.FossilControls as the baseline; later opens take the size kept at closing and
            // rescale against it.
            if (Pub.FrmFossilSize.IsEmpty)
            {
                Pub.FrmFossilSize = Size;
                Pub.FrmFossilOriginalSize = new Size(1046, 700);

                Pub.FossilControls.Clear();
                Pub.ControlsGetSizeAndPosition(Pub.FossilControls, this);

                if (Pub.FrmFossilSize != Pub.FrmFossilOriginalSize)
                {
                    Pub.FossilControls[0].size = Pub.FrmFossilOriginalSize;
                    Rtf.ResizeControls(this, Pub.FossilControls);
                }
            }
            else
            {
                Size = Pub.FrmFossilSize;
                Rtf.ResizeControls(this, Pub.FossilControls);
            }

            Rtf.AddMenuItems(richTextBoxReferences);

            SetLanguage();
        }

        private void FormFossil_FormClosing(object sender, FormClosingEventArgs e)
        {
            Pub.FrmFossilPosition = Location;
            Pub.FrmFossilSize = Size;
            Pub.CloseAllImages();
        }

        private void FormFossil_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            flowLayoutPanel2.Controls.Clear();
            Rtf.ResizeControls(this, Pub.FossilControls);
            displayImages();
            UpdateGroups();
            UpdateBibliography();
        }

        /// <summary>
        /// Reloads only when labelId_Item differs from AccessibleDescription; edits of the fossil
        /// shown before are saved first. While IFirstLoad is true the change handlers ignore the
        /// filling of the controls.
        /// </summary>
        private void FormFossil_Activated(object sender, EventArgs e)
        {
            labelNumber.Text = myItem.INumber.ToString() + ": ";

            if (labelId_Item.Text != this.AccessibleDescription.ToString())
            {
                if (myItem.IIsChanged)
                {
                    TTItem.Update(myItem, false);
                    TTFossil.Update(myFossil, true);
                }

                myItem.IFirstLoad = true;
                labelId_Item.Text = this.AccessibleDescription.ToString();

                if (DB.ReadFossil(labelId_Item.Text, myItem, myFossil) > 0)
                {
                    this.Text = myItem.INumber.ToString();
                    labelNumber.Text = myItem.INumber.ToString() + ": ";
                    labelNameSuffix.Text = myItem.IName.ToString();
                    textBoxName.Text = myItem.IName.ToString();
                    textBoxDescription.Text = myItem.IDescription.ToString();
                    textBoxDimension.Text = myItem.IDimensions.ToString();
                    textBoxWeight.Text = myItem.IWeight.ToString();
                    textBoxCollectingSite.Text = myItem.ISite.ToString();
                    checkBoxFound.Checked = myItem.IFound == '1';
                    checkBoxBought.Checked = myItem.IBought == '1';
                    checkBoxTrade.Checked = myItem.ITraded == '1';
                    checkBoxGift.Checked = myItem.IGift == '1';
                    checkBoxForSale.Checked = myItem.IForSale == '1';
                    checkBoxForTrade.Checked = myItem.IForTrade == '1';
                    textBoxPrice.Text = myItem.IPrice.ToString();
                    textBoxAcquisitionDate.Text = myItem.IAcquisitionDate.ToString();
                    textBoxComments.Text = myItem.IComments.ToString();
                    textBoxNbrSpecimen.Text = myItem.INbrOfItems.ToString();
                    myRating1.myValue = myItem.IRating.ToString();
                    textBoxGPS.Text = myItem.IGPS.ToString();
                    richTextBoxReferences.Rtf = myItem.IReferencesRTF.ToString();

                    textBoxGeology.Text = myFossil.FGeology;
                    textBoxEra.Text = myFossil.FEra;
                    textBoxPeriod.Text = myFossil.FPeriod;
                    textBoxEpoch.Text = myFossil.FEpoch;
                    textBoxAge.Text = myFossil.FAge;
                    textBoxMap.Text = myFossil.FMap;
                    textBoxKingdom.Text = myFossil.FKingdom;
                    textBoxPhylum.Text = myFossil.FPhylum;
                    textBoxSubPhylum.Text = myFossil.FSubPhylum;
                    textBoxClass.Text = myFossil.FClass;
                    textBoxSubClass.Text = myFossil.FSubClass;
                    textBoxSuperOrder.Text = myFossil.FSuperOrder;
                    textBoxOrder.Text = myFossil.FOrder;
                    textBoxInfraOrder.Text = myFossil.FInfraOrder;
                    textBoxSubOrder.Text = myFossil.FSubOrder;
                    textBoxSuperFamily.Text = myFossil.FSuperFamily;
                    textBoxFamily.Text = myFossil.FFamily;
                    textBoxGenus.Text = myFossil.FGenus;
                    textBoxSubGenus.Text = myFossil.FSubGenus;
                    textBoxSpecies.Text = myFossil.FSpecies;

                    displayImages();

                    foreach (Control c in flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>().ToList())
                    {
                        c.Dispose();
                    }
                    labelDragDropSite.Visible = true;
                    labelDragDropSite.Size = new Size(250, 20);

                    labelID_Site.Text = "";
                    if (myItem.Id_Site != 0)
                    {
                        labelID_Site.Text = myItem.Id_Site.ToString();
                        labelDragDropSite.Visible = false;
                        labelDragDropSite.Size = new Size(0, 20);
                        mySite = new myCollectingSite();
                        mySite._collectingSite = DB.get_SiteName_From_Id(myItem.Id_Site);
                        mySite._tag = "CollectingSite:" + myItem.Id_Site.ToString() + ":" + myItem.Id_Item.ToString();
                        flowLayoutPanelcollectingsite.Controls.Add(mySite);

                        if (textBoxGPS.Text.ToString() == "")
                        {
                            textBoxGPS.Text = DB.get_SiteGPS_From_Id(myItem.Id_Site);
                        }
                    }

                    if (myItem.Id_Storage != 0)
                    {
                        myStorage.Id_Storage = myItem.Id_Storage;
                        DB.ReadStorage(myStorage);
                        myStorage1.TextBoxRoom = myStorage.StorageRoom.ToString();
                        myStorage1.TextBoxCabinet = myStorage.StorageCabinet.ToString();
                        myStorage1.TextBoxDrawer = myStorage.StorageDrawer.ToString();
                        myStorage1.myStorageTag = "Storage:" + myItem.Id_Item.ToString() + ":" + myStorage.Id_Storage.ToString();
                    }
                    else
                    {
                        myStorage1.TextBoxRoom = "";
                        myStorage1.TextBoxCabinet = "";
                        myStorage1.TextBoxDrawer = "";
                        myStorage1.myStorageTag = "";
                    }

                    UpdateGroups();
                    UpdateBibliography();
                }
                myItem.IIsChanged = false;
                myItem.IFirstLoad = false;
            }
        }

        /// <summary>
        /// Edits are saved when the window loses focus; "FOS:&lt;id&gt;" asks the main window to
        /// show the fossil's row again.
        /// </summary>
        private void FormFossil_Deactivate(object sender, EventArgs e)
        {
            if (myItem.IIsChanged)
            {
                TTItem.Update(myItem, false);
                TTFossil.Update(myFossil, true);
                myItem.IIsChanged = false;

                if (!Pub.dict_refresh.ContainsKey("FOS:" + myItem.Id_Item.ToString()))
                {
                    Pub.dict_refresh.Add("FOS:" + myItem.Id_Item.ToString(), myItem.Id_Item.ToString());
                }
            }
        }

        /// <summary>
        /// Every text box of the item and of the fossil is wired here: the edit is marked and the
        /// boxes are copied into myItem and myFossil.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IName = textBoxName.Text;
            labelNameSuffix.Text = myItem.IName.ToString();
            myItem.IDescription = textBoxDescription.Text;
            myItem.IDimensions = textBoxDimension.Text;
            myItem.IWeight = textBoxWeight.Text;
            myItem.ISite = textBoxCollectingSite.Text;
            myItem.IPrice = textBoxPrice.Text;
            myItem.IAcquisitionDate = textBoxAcquisitionDate.Text;
            myItem.IComments = textBoxComments.Text;
            myItem.INbrOfItems = textBoxNbrSpecimen.Text;
            myItem.IGPS = textBoxGPS.Text;

            myFossil.FGeology = textBoxGeology.Text;
            myFossil.FEra = textBoxEra.Text;
            myFossil.FPeriod = textBoxPeriod.Text;
            myFossil.FEpoch = textBoxEpoch.Text;
            myFossil.FAge = textBoxAge.Text;
            myFossil.FMap = textBoxMap.Text;
            myFossil.FKingdom = textBoxKingdom.Text;
            myFossil.FPhylum = textBoxPhylum.Text;
            myFossil.FSubPhylum = textBoxSubPhylum.Text;
            myFossil.FClass = textBoxClass.Text;
            myFossil.FSubClass = textBoxSubClass.Text;
            myFossil.FSuperOrder = textBoxSuperOrder.Text;
            myFossil.FOrder = textBoxOrder.Text;
            myFossil.FInfraOrder = textBoxInfraOrder.Text;
            myFossil.FSubOrder = textBoxSubOrder.Text;
            myFossil.FSuperFamily = textBoxSuperFamily.Text;
            myFossil.FFamily = textBoxFamily.Text;
            myFossil.FGenus = textBoxGenus.Text;
            myFossil.FSubGenus = textBoxSubGenus.Text;
            myFossil.FSpecies = textBoxSpecies.Text;
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IFound = checkBoxFound.Checked ? '1' : '0';
            myItem.IBought = checkBoxBought.Checked ? '1' : '0';
            myItem.ITraded = checkBoxTrade.Checked ? '1' : '0';
            myItem.IGift = checkBoxGift.Checked ? '1' : '0';
            myItem.IForSale = checkBoxForSale.Checked ? '1' : '0';
            myItem.IForTrade = checkBoxForTrade.Checked ? '1' : '0';
        }

        private void richTextBoxReferences_TextChanged(object sender, EventArgs e)
        {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IReferences = richTextBoxReferences.Text;
            myItem.IReferencesRTF = richTextBoxReferences.Rtf;
        }

        protected void RatingChanged(object sender, EventArgs e)
        {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IRating = Convert.ToInt16(myRating1.myValue.ToString());
        }

        public void UpdateGroups()
        {
            List<TTGroup> groupobjects = new List<TTGroup>();
            DB.ReadGroups(myItem.Id_Item, groupobjects);

            if (groupobjects.Count() == 0)
            {
                labelDragDropGroups.Visible = true;
                Size mSize = flowLayoutPanelGroups.Size;
                mSize.Width = mSize.Width - 10;
                labelDragDropGroups.Size = mSize;
            }

            for (int i = flowLayoutPanelGroups.Controls.Count; i > 0; i--)
            {
                if (flowLayoutPanelGroups.Controls[i - 1].GetType().Name.ToString() == "myGroupLabel")
                {
                    flowLayoutPanelGroups.Controls[i - 1].Dispose();
                }
            }

            int grouppos = 0;
            foreach (TTGroup k in groupobjects)
            {
                grouppos = grouppos + 1;
                grouplabel[grouppos] = new myGroupLabel();
                grouplabel[grouppos]._groupName = k.GroupName.ToString();
                grouplabel[grouppos]._tag = k.Id_Group.ToString() + ":" + myItem.Id_Item.ToString();

                flowLayoutPanelGroups.Controls.Add(grouplabel[grouppos]);
                labelDragDropGroups.Visible = false;
                labelDragDropGroups.Size = new Size(0, 57);
            }
        }

        public void UpdateBibliography()
        {
            List<TTbibliography> biblioobjects = new List<TTbibliography>();
            DB.ReadBibliographies(myItem.Id_Item, biblioobjects, "Item");

            if (biblioobjects.Count() == 0)
            {
                labelDragDropBibliography.Visible = true;
                Size mSize = flowLayoutPanelBibliography.Size;
                mSize.Width = mSize.Width - 10;
                labelDragDropBibliography.Size = mSize;
            }

            for (int i = flowLayoutPanelBibliography.Controls.Count; i > 0; i--)
            {
                if (flowLayoutPanelBibliography.Controls[i - 1].GetType().Name.ToString() == "myBibLabel")
                {
                    flowLayoutPanelBibliography.Controls[i - 1].Dispose();
                }
            }

            int biblopos = 0;
            foreach (TTbibliography k in biblioobjects)
            {
                biblopos = biblopos + 1;
                biblabel[biblopos] = new myBibLabel();
                biblabel[biblopos]._bibAuthor = k.BAuthor.ToString();
                biblabel[biblopos]._bibTitle = k.BTitle.ToString();
                biblabel[biblopos]._bibPageNumber = k.BPageNumber.ToString();
                biblabel[biblopos]._tag = "Bibliography:" + k.Id_Bibliography.ToString() + ":" + myItem.Id_Item.ToString() + ":Item";

                flowLayoutPanelBibliography.Controls.Add(biblabel[biblopos]);
                labelDragDropBibliography.Visible = false;
            }
        }

        protected void UserControl_ImageMoveClick(object sender, EventArgs e)
        {
            displayImages();
        }

        public void displayImages()
        {
            List<TTImage> imgobjects = new List<TTImage>();
            DB.ReadImages(myItem.Id_Item, imgobjects);
            int ipos = 0;

            flowLayoutPanel2.Controls.Clear();
            flowLayoutPanel2.Refresh();

            foreach (TTImage k in imgobjects)
            {
                ipos = ipos + 1;
                if (ipos == 1)
                {
                    labelDragDropImages.Visible = false;
                }
                MemoryStream b = new MemoryStream(k.Image);
                imagebox[ipos] = new myImage();
                imagebox[ipos]._tag = k.Id_Image.ToString();
                imagebox[ipos]._INumber = myItem.INumber.ToString();
                imagebox[ipos]._ItemNumber = myItem.Id_Item.ToString();
                imagebox[ipos]._size = new Size(flowLayoutPanel2.Height + 10, flowLayoutPanel2.Height - 10);
                imagebox[ipos]._image = Image.FromStream(b);
                imagebox[ipos]._order = k.ImageOrder.ToString();
                imagebox[ipos]._sizeMode = PictureBoxSizeMode.Zoom;
                imagebox[ipos].ImageMoveClick += UserControl_ImageMoveClick;
                imagebox[ipos]._lastimage = ipos != imgobjects.Count;
                flowLayoutPanel2.Controls.Add(imagebox[ipos]);
            }

            if (ipos == 0)
            {
                Size mSize = flowLayoutPanel2.Size;
                mSize.Width = mSize.Width - 10;
                mSize.Height = mSize.Height - 10;
                labelDragDropImages.Size = mSize;
                labelDragDropImages.Visible = true;
            }
        }

        private void flowLayoutPanel2_DragEnter(object sender, DragEventArgs e)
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
        /// Dropped image files are stored by Pub.readImageFiles for this item, then the panel is
        /// read again from the database.
        /// </summary>
        private void flowLayoutPanel2_DragDrop(object sender, DragEventArgs e)
        {
            if (Pub.CheckIfImage(e))
            {
                Pub.readImageFiles((string[])e.Data.GetData(DataFormats.FileDrop), myItem);
                displayImages();
            }
            e.Effect = DragDropEffects.None;
        }

        private void flowLayoutPanel2_DoubleClick(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "*.gif,*.jpg,*.jpeg,*.png|*.gif;*.jpg;*.jpeg;*.png";
            openFileDialog1.Multiselect = true;
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "")
            {
                Pub.readImageFiles(openFileDialog1.FileNames, myItem);
                displayImages();
            }
        }

        private void flowLayoutPanel2_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (flowLayoutPanel2.Controls.Count == 0)
            {
                labelDragDropImages.Visible = true;
            }
        }

        private void flowLayoutPanelGroups_DragEnter(object sender, DragEventArgs e)
        {
            object item = e.Data.GetData(typeof(System.String));
            if (item != null && item.ToString().Split(':')[0] == "Group")
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void flowLayoutPanelGroups_DragDrop(object sender, DragEventArgs e)
        {
            object item = e.Data.GetData(typeof(System.String));

            if (item != null)
            {
                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Group")
                {
                    foreach (Control c in flowLayoutPanelGroups.Controls)
                    {
                        if (c.GetType().Name.ToString() == "myGroupLabel")
                        {
                            if (((myGroupLabel)c)._tag.Split(':')[0] == itemParam[1])
                            {
                                MessageBox.Show("The item " + this.Text.ToString() + " already belongs to this group.", "Zaltalix", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }

                    labelDragDropGroups.Visible = false;
                    myGroupLabel groupobj = new myGroupLabel();

                    foreach (DataRow r in Pub.DT_Groups_Nbr.Rows)
                    {
                        if (r["Id_Group"].ToString().Split(':')[1] == itemParam[1].ToString() && r["ParentId"].ToString() == "0")
                        {
                            groupobj._groupName = r["olvColumnGroupName"].ToString();
                            groupobj._tag = itemParam[1].ToString() + ":" + myItem.Id_Item.ToString();

                            flowLayoutPanelGroups.Controls.Add(groupobj);

                            if (DB.addGroup_Item(new TTGroup_Item() { Id_Item = myItem.Id_Item, Id_Group = Convert.ToInt64(itemParam[1].ToString()) }))
                            {
                                Pub.DT_Groups.Rows.Add(new object[] { "Fossil:" + myItem.Id_Item.ToString(), r["Id_Group"].ToString(), myItem.INumber.ToString(), myItem.IName.ToString() });
                                Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Fossil:" + myItem.Id_Item.ToString(), r["Id_Group"].ToString(), myItem.INumber.ToString(), "" });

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
            }
            e.Effect = DragDropEffects.None;
        }

        private void flowLayoutPanelGroups_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (flowLayoutPanelGroups.Controls.Count == 1)
            {
                labelDragDropGroups.Visible = true;

                if (!Pub.dict_refresh.ContainsKey("GRO:1"))
                {
                    Pub.dict_refresh.Add("GRO:1", "1");
                }
            }
        }

        private void flowLayoutPanelBibliography_DragEnter(object sender, DragEventArgs e)
        {
            object item = e.Data.GetData(typeof(System.String));
            if (item != null && item.ToString().Split(':')[0] == "Bibliography")
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void flowLayoutPanelBibliography_DragDrop(object sender, DragEventArgs e)
        {
            object item = e.Data.GetData(typeof(System.String));

            if (item != null)
            {
                string[] itemParam = item.ToString().Split(':');

                if (itemParam[0] == "Bibliography")
                {
                    foreach (Control c in flowLayoutPanelBibliography.Controls)
                    {
                        if (c.GetType().Name.ToString() == "myBibLabel")
                        {
                            if (((myBibLabel)c)._tag.Split(':')[1] == itemParam[1])
                            {
                                MessageBox.Show("This bibliography is alread linked with this item " + this.Text.ToString() + ".", "Zaltalix", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }

                    labelDragDropBibliography.Visible = false;
                    myBibLabel bibobj = new myBibLabel();

                    foreach (DataRow r in Pub.DT_Bibliography.Rows)
                    {
                        if (r["Id_Bibliography"].ToString() == itemParam[1].ToString())
                        {
                            bibobj._bibAuthor = r["DTAuthor"].ToString();
                            bibobj._bibTitle = r["DTTitle"].ToString();
                            bibobj._tag = "Bibliography:" + itemParam[1].ToString() + ":" + myItem.Id_Item.ToString() + ":Item";

                            flowLayoutPanelBibliography.Controls.Add(bibobj);

                            DB.addBiblio_Item(new TTBiblio_Item()
                            {
                                Id_Item = myItem.Id_Item,
                                Id_Bibliography = Convert.ToInt64(itemParam[1].ToString()),
                                Id_Type = "Item"
                            });
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }

        private void flowLayoutPanelBibliography_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (flowLayoutPanelBibliography.Controls.Count == 1)
            {
                labelDragDropBibliography.Visible = true;
            }
        }

        private void flowLayoutPanelcollectingsite_DragEnter(object sender, DragEventArgs e)
        {
            object item = e.Data.GetData(typeof(System.String));
            if (item != null && item.ToString().Split(':')[0] == "Site")
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void flowLayoutPanelcollectingsite_DragDrop(object sender, DragEventArgs e)
        {
            object item = e.Data.GetData(typeof(System.String));
            if (item != null)
            {
                string[] itemParam = item.ToString().Split(':');
                if (itemParam[0] == "Site")
                {
                    RefreshSite(itemParam[1].ToString());
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// The site control took the item off its site in the database; the item held here follows,
        /// or the next save would put the site back. Not while a reload clears the panel.
        /// </summary>
        private void flowLayoutPanelcollectingsite_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (flowLayoutPanelcollectingsite.Controls.Count == 1)
            {
                labelDragDropSite.Visible = true;
                labelDragDropSite.Size = new Size(250, 20);
                if (!myItem.IFirstLoad)
                {
                    myItem.Id_Site = 0;
                }
            }
        }

        /// <summary>
        /// Puts the fossil on the site (dropped, or chosen in the main window): the site label, the
        /// site's GPS when the fossil has none, the item saved at once and its row of the sites
        /// tree moved under the site.
        /// </summary>
        public void RefreshSite(string Id_Site)
        {
            for (int i = flowLayoutPanelcollectingsite.Controls.Count; i > 0; i--)
            {
                if (flowLayoutPanelcollectingsite.Controls[i - 1].GetType().Name.ToString() == "myCollectingSite")
                {
                    flowLayoutPanelcollectingsite.Controls[i - 1].Dispose();
                }
            }

            foreach (DataRow r in Pub.DT_Sites.Rows)
            {
                if (r["olvSiteName"].ToString() == this.Text.ToString())
                {
                    r.Delete();
                    break;
                }
            }
            foreach (DataRow r in Pub.DT_Sites_Nbr.Rows)
            {
                if (r["olvSiteName"].ToString() == this.Text.ToString())
                {
                    r.Delete();
                    break;
                }
            }

            labelDragDropSite.Visible = false;
            labelDragDropSite.Size = new Size(0, 81);

            mySite = new myCollectingSite();

            foreach (DataRow r in Pub.DT_Sites_Nbr.Rows)
            {
                if (r["Id_Site"].ToString().Split(':')[1] == Id_Site.ToString() && r["ParentId"].ToString() == "0")
                {
                    mySite._collectingSite = r["olvSiteName"].ToString();
                    if (r["SCountry"].ToString().Trim() != "")
                    {
                        mySite._collectingSite = mySite._collectingSite + ", " + r["SCountry"].ToString();
                    }
                    mySite._tag = "CollectingSite:" + Id_Site.ToString() + ":" + myItem.Id_Item.ToString();
                    flowLayoutPanelcollectingsite.Controls.Add(mySite);

                    if (textBoxGPS.Text.ToString().Trim() == "")
                    {
                        textBoxGPS.Text = DB.get_SiteGPS_From_Id(Convert.ToInt64(Id_Site.ToString()));
                        myItem.IGPS = textBoxGPS.Text;
                    }

                    myItem.Id_Site = Convert.ToInt64(Id_Site.ToString());
                    DB.UpdateItem(myItem);
                    Pub.DT_Sites.Rows.Add(new object[] { "Fossil:" + myItem.Id_Item.ToString(), "Site:" + myItem.Id_Site.ToString(), myItem.INumber.ToString(), "", "", "", myItem.IName.ToString() });
                    Pub.DT_Sites_Nbr.Rows.Add(new object[] { "Fossil:" + myItem.Id_Item.ToString(), "Site:" + myItem.Id_Site.ToString(), myItem.INumber.ToString(), "", "" });
                    if (!Pub.dict_refresh.ContainsKey("SIT:1"))
                    {
                        Pub.dict_refresh.Add("SIT:1", "1");
                    }
                    break;
                }
            }
        }

        private void myStorage1_DragEnter(object sender, DragEventArgs e)
        {
            object item = e.Data.GetData(typeof(System.String));
            if (item != null && item.ToString().Split(':')[0] == "Storage")
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void myStorage1_DragDrop(object sender, DragEventArgs e)
        {
            object item = e.Data.GetData(typeof(System.String));
            if (item != null)
            {
                string[] itemParam = item.ToString().Split(':');
                if (itemParam[0] == "Storage")
                {
                    refreshStorage(itemParam[1].ToString());
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Puts the fossil in the storage place (dropped, or chosen in the main window): saved at
        /// once, shown in myStorage1, and its row of the storage tree moved under the place.
        /// </summary>
        public void refreshStorage(string Id_Storage)
        {
            for (int i = Pub.DT_Storage.Rows.Count - 1; i >= 0; i--)
            {
                var values = Pub.DT_Storage.Rows[i][0].ToString().Split(':');
                if (values[0].ToString() != "Storage" && values[1].ToString() == myItem.Id_Item.ToString())
                {
                    Pub.DT_Storage.Rows[i].Delete();
                    Pub.DT_Storage_Nbr.Rows[i].Delete();
                    break;
                }
            }

            myItem.Id_Storage = Convert.ToInt64(Id_Storage.ToString());
            DB.UpdateItem(myItem);
            myStorage.Id_Storage = myItem.Id_Storage;
            DB.ReadStorage(myStorage);

            myStorage1.TextBoxRoom = myStorage.StorageRoom.ToString();
            myStorage1.TextBoxCabinet = myStorage.StorageCabinet.ToString();
            myStorage1.TextBoxDrawer = myStorage.StorageDrawer.ToString();
            myStorage1.myStorageTag = "Storage:" + myItem.Id_Item.ToString() + ":" + myStorage.Id_Storage.ToString();

            Pub.DT_Storage.Rows.Add(new object[] { "Fossil:" + myItem.Id_Item.ToString(), "Storage:" + myItem.Id_Storage.ToString(), myItem.INumber.ToString(), myItem.IName.ToString() });
            Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Fossil:" + myItem.Id_Item.ToString(), "Storage:" + myItem.Id_Storage.ToString(), myItem.INumber.ToString(), myItem.IName.ToString() });
            if (!Pub.dict_refresh.ContainsKey("STO:1"))
            {
                Pub.dict_refresh.Add("STO:1", "1");
            }
        }

        private void SetLanguage()
        {
            try
            {
                labelDimension.Text = Pub.lll["main_dimensions"].ToString();
                labelWeight.Text = Pub.lll["main_weight"].ToString();
                labelAcquisitionDate.Text = Pub.lll["main_acq_date"].ToString();
                checkBoxFound.Text = Pub.lll["main_found"].ToString();
                checkBoxTrade.Text = Pub.lll["main_trade"].ToString();
                checkBoxGift.Text = Pub.lll["main_gift"].ToString();
                checkBoxBought.Text = Pub.lll["main_bought"].ToString();
                checkBoxForTrade.Text = Pub.lll["main_fortrade"].ToString();
                checkBoxForSale.Text = Pub.lll["main_forsale"].ToString();
                labelPrice.Text = Pub.lll["main_price"].ToString();
                labelNbrSpecimen.Text = Pub.lll["main_nbr_spec"].ToString();
                groupBoxImages.Text = Pub.lll["main_images"].ToString();
                groupBoxDescription.Text = Pub.lll["main_descript"].ToString();
                groupBoxCollectingSite.Text = Pub.lll["main_coll_site"].ToString();
                groupBoxGroups.Text = Pub.lll["main_groups"].ToString();
                groupBoxDetails.Text = Pub.lll["main_details"].ToString();
                groupBoxStorage.Text = Pub.lll["main_storage"].ToString();
                myStorage1.LabelRoom = Pub.lll["main_room"].ToString();
                myStorage1.LabelCabinet = Pub.lll["main_cabinet"].ToString();
                myStorage1.LabelDrawer = Pub.lll["main_drawer"].ToString();
                tabControlData.TabPages[0].Text = Pub.lll["main_general"].ToString();
                tabControlData.TabPages[1].Text = Pub.lll["main_comments"].ToString();
                tabControlData.TabPages[2].Text = Pub.lll["main_biblio"].ToString();
                tabControlData.TabPages[3].Text = Pub.lll["main_reference"].ToString();
                labelReferences.Text = Pub.lll["main_ref_info"].ToString();
            }
            catch { }
            try
            {
                labelDragDropImages.Text = Pub.lll["drag_images"].ToString();
                labelDragDropSite.Text = Pub.lll["drag_site"].ToString();
                labelDragDropGroups.Text = Pub.lll["drag_group"].ToString();
                myStorage1.LabelEmpty = Pub.lll["drag_storage"].ToString();
                labelDragDropBibliography.Text = Pub.lll["drag_biblio"].ToString();
            }
            catch { }
            try
            {
                groupBoxFossil.Text = Pub.lll["main_fossils"].ToString();
                labelName.Text = Pub.lll["fos_name"].ToString() + " :";
                labelAge.Text = Pub.lll["fos_age"].ToString() + " :";
            }
            catch { }
        }
    }
}
