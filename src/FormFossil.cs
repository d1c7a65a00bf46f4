/*
 * Shows and edits one fossil record. Each activation compares the id in AccessibleDescription with
 * the one on show; when they differ, it reads the item and fossil fields from the database and
 * fills the controls, with IFirstLoad set so the change handlers ignore the fill. The text, check
 * box, rich text and rating handlers copy control values back into myItem and myFossil and set
 * IIsChanged; leaving the window, or switching to another id, writes both records. The image,
 * group, bibliography, site and storage panels are drawn and changed through RecordWindow helpers,
 * which receive this form's panels, labels, slot arrays and callbacks. Resizing rescales the
 * controls and rebuilds the three panel lists; closing keeps the position and size in Pub for the
 * next Load.
 */
using System;
using System.Drawing;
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
        /// <summary>
        /// Never shown directly: it is handed with myStorage1 to RecordWindow.ShowStorage on a
        /// reload and to RecordWindow.SetStorage when a place is dropped or chosen.
        /// </summary>
        TTStorage myStorage = new TTStorage();

        /// <summary>
        /// Slot arrays handed to ShowImages, ShowGroups and ShowBibliography on every redraw, so
        /// they live as long as the window does rather than per call.
        /// </summary>
        myImage[] imagebox = new myImage[100];
        myGroupLabel[] grouplabel = new myGroupLabel[100];
        myBibLabel[] biblabel = new myBibLabel[100];

        public FormFossil()
        {
            InitializeComponent();
        }

        private void FormFossil_Load(object sender, EventArgs e)
        {
            // As in FormRock_Load: the first open records the control geometry in
            // Pub.FossilControls as the baseline; later opens take the size kept at closing and
            // rescale against it.
            RecordWindow.Load(this, ref Pub.FrmFossilPosition, ref Pub.FrmFossilSize, ref Pub.FrmFossilOriginalSize, Pub.FossilControls);

            // Done once at load rather than on activation, so the references box is given its menu
            // items a single time.
            Rtf.AddMenuItems(richTextBoxReferences);

            // Runs after RecordWindow.Load, so the translated texts go onto controls that have
            // already been rescaled.
            SetLanguage();
        }

        private void FormFossil_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Location and Size are passed by ref to RecordWindow.Load at the next open, which is
            // how a reopened window keeps its place and size.
            Pub.FrmFossilPosition = Location;
            Pub.FrmFossilSize = Size;
            Pub.CloseAllImages();
        }

        private void FormFossil_Resize(object sender, EventArgs e)
        {
            // Nothing is rebuilt while minimized; restoring the window raises Resize again and the
            // panels are redrawn at the real size.
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            // Counts down because disposing a control takes it out of Controls and shifts the
            // later indices; with 3 images, indices 2, 1 and 0 are disposed in turn. Each removal
            // raises flowLayoutPanel2_ControlRemoved, which shows the drag-drop label once the
            // panel is empty.
            for (int i = flowLayoutPanel2.Controls.Count; i > 0; i--) flowLayoutPanel2.Controls[i - 1].Dispose();
            // Rescaling comes first so the image, group and bibliography panels are redrawn at
            // their new sizes.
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
            // Runs on every activation, before the id check, so the number label reflects myItem
            // even when nothing is reloaded.
            labelNumber.Text = myItem.INumber.ToString() + ": ";

            // Text against text: with labelId_Item "12" and AccessibleDescription "15", the edits
            // of item 12 are written and then item 15 is read; with both "15" the controls are
            // left as they are.
            if (labelId_Item.Text != this.AccessibleDescription.ToString())
            {
                // This must come before DB.ReadFossil, which fills the same myItem and myFossil
                // and would otherwise overwrite the unsaved edits.
                if (myItem.IIsChanged)
                {
                    TTItem.Update(myItem, false);
                    TTFossil.Update(myFossil, true);
                }

                // Set before any control is filled; every assignment below raises a change
                // handler, and each of them returns at once while this flag is true.
                myItem.IFirstLoad = true;
                labelId_Item.Text = this.AccessibleDescription.ToString();

                // Only a result above zero fills the controls; otherwise labelId_Item takes the
                // new id and the controls keep their previous contents.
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
                    // Each flag is a char: '1' checks its box, and any other char leaves it
                    // unchecked.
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
                    // Only the RTF form is loaded; richTextBoxReferences_TextChanged writes both
                    // the plain text and the RTF back when the user edits.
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

                    // The panels are drawn after the fields are read because the helpers take
                    // myItem and its Id_Item, which ReadFossil has just set.
                    displayImages();

                    RecordWindow.ShowSite(flowLayoutPanelcollectingsite, labelDragDropSite, labelID_Site, textBoxGPS, myItem);

                    RecordWindow.ShowStorage(myItem, myStorage, myStorage1);

                    UpdateGroups();
                    UpdateBibliography();
                }
                // Cleared after the fill, and also when the read found nothing, so the loading
                // itself never counts as an edit and never triggers a save.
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
            // A window that was only viewed is not written.
            if (myItem.IIsChanged)
            {
                TTItem.Update(myItem, false);
                TTFossil.Update(myFossil, true);
                // Reset so that a second focus loss without new edits does not save again.
                myItem.IIsChanged = false;

                // Added only when the key is absent, so several saves before the main window reads
                // it leave a single entry.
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
            // Without this return, each box filled during a reload would copy the half-filled set
            // of boxes into myItem and myFossil.
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            // Any one box change copies every box, so a single handler serves them all; typing in
            // the species box also reassigns the name, the description and the rest.
            myItem.IName = textBoxName.Text;
            // Keeps the name shown next to the number in step with the name box as it is typed.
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
            // Each box is stored as '1' or '0', the chars the activation handler compares against
            // when it fills the boxes.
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
            // Both forms are kept: the plain text and the RTF that the activation handler loads
            // back into the box.
            myItem.IReferences = richTextBoxReferences.Text;
            myItem.IReferencesRTF = richTextBoxReferences.Rtf;
        }

        protected void RatingChanged(object sender, EventArgs e)
        {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            // The rating control's value is a string, so it is converted to a short here; a value
            // that is not a number would throw.
            myItem.IRating = Convert.ToInt16(myRating1.myValue.ToString());
        }

        public void UpdateGroups()
        {
            // Reads the groups for the current Id_Item, so it must run after a reload has set
            // myItem.
            RecordWindow.ShowGroups(flowLayoutPanelGroups, labelDragDropGroups, myItem.Id_Item, grouplabel);
        }

        public void UpdateBibliography()
        {
            RecordWindow.ShowBibliography(flowLayoutPanelBibliography, labelDragDropBibliography, myItem.Id_Item, biblabel);
        }

        protected void UserControl_ImageMoveClick(object sender, EventArgs e)
        {
            // Given to ShowImages as the handler an image control calls after it is moved, so the
            // panel is redrawn in the new order.
            displayImages();
        }

        public void displayImages()
        {
            RecordWindow.ShowImages(flowLayoutPanel2, labelDragDropImages, myItem, imagebox, UserControl_ImageMoveClick);
        }

        private void flowLayoutPanel2_DragEnter(object sender, DragEventArgs e)
        {
            RecordWindow.ImagesDragEnter(e);
        }

        /// <summary>
        /// Dropped image files are stored by Pub.readImageFiles for this item, then the panel is
        /// read again from the database.
        /// </summary>
        private void flowLayoutPanel2_DragDrop(object sender, DragEventArgs e)
        {
            if (RecordWindow.DropImages(e, myItem))
            {
                displayImages();
            }
        }

        private void flowLayoutPanel2_DoubleClick(object sender, EventArgs e)
        {
            // The panel is redrawn only when ChooseImages reports that files were stored through
            // openFileDialog1.
            if (RecordWindow.ChooseImages(openFileDialog1, myItem))
            {
                displayImages();
            }
        }

        private void flowLayoutPanel2_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Zero means no image control remains, so the drag-drop hint takes the empty panel's
            // place.
            if (flowLayoutPanel2.Controls.Count == 0)
            {
                labelDragDropImages.Visible = true;
            }
        }

        private void flowLayoutPanelGroups_DragEnter(object sender, DragEventArgs e)
        {
            RecordWindow.DragEnter(e, "Group");
        }

        private void flowLayoutPanelGroups_DragDrop(object sender, DragEventArgs e)
        {
            RecordWindow.DropGroup(this, e, flowLayoutPanelGroups, labelDragDropGroups, myItem, myItem.Id_Item.ToString(), "Fossil");
        }

        private void flowLayoutPanelGroups_ControlRemoved(object sender, ControlEventArgs e)
        {
            // The group, bibliography and site panels use one as their empty count, not zero as
            // the image panel does.
            if (flowLayoutPanelGroups.Controls.Count == 1)
            {
                labelDragDropGroups.Visible = true;

                // "GRO:1" tells the main window to refresh its groups; it is added once, like the
                // "FOS:" entries.
                if (!Pub.dict_refresh.ContainsKey("GRO:1"))
                {
                    Pub.dict_refresh.Add("GRO:1", "1");
                }
            }
        }

        private void flowLayoutPanelBibliography_DragEnter(object sender, DragEventArgs e)
        {
            RecordWindow.DragEnter(e, "Bibliography");
        }

        private void flowLayoutPanelBibliography_DragDrop(object sender, DragEventArgs e)
        {
            RecordWindow.DropBibliography(this, e, flowLayoutPanelBibliography, labelDragDropBibliography, myItem, myItem.Id_Item.ToString());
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
            RecordWindow.DragEnter(e, "Site");
        }

        private void flowLayoutPanelcollectingsite_DragDrop(object sender, DragEventArgs e)
        {
            // The site id carried by the drop reaches RefreshSite, which this window also exposes
            // to the main window.
            RecordWindow.Drop(e, "Site", RefreshSite);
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
                // The hint label is given a fixed size of 250 by 20 whenever the site panel
                // empties.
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
            RecordWindow.SetSite(this, flowLayoutPanelcollectingsite, labelDragDropSite, textBoxGPS, myItem, Id_Site, "Fossil");
        }

        private void myStorage1_DragEnter(object sender, DragEventArgs e)
        {
            RecordWindow.DragEnter(e, "Storage");
        }

        private void myStorage1_DragDrop(object sender, DragEventArgs e)
        {
            // Dropped storage places go through refreshStorage, the same entry point that the main
            // window calls.
            RecordWindow.Drop(e, "Storage", refreshStorage);
        }

        /// <summary>
        /// Puts the fossil in the storage place (dropped, or chosen in the main window): saved at
        /// once, shown in myStorage1, and its row of the storage tree moved under the place.
        /// </summary>
        public void refreshStorage(string Id_Storage)
        {
            RecordWindow.SetStorage(myItem, myStorage, myStorage1, Id_Storage, "Fossil");
        }

        private void SetLanguage()
        {
            // Three separate blocks: an exception in one of them, such as a missing text entry,
            // leaves the rest of that block with its designer text while the other blocks still
            // run.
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
                // The storage control takes its captions through properties rather than labels on
                // this form.
                myStorage1.LabelRoom = Pub.lll["main_room"].ToString();
                myStorage1.LabelCabinet = Pub.lll["main_cabinet"].ToString();
                myStorage1.LabelDrawer = Pub.lll["main_drawer"].ToString();
                // Pages are addressed by position, 0 to 3, so the tab order in the designer
                // decides which caption goes where.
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
                // The separator " :" is added here, not taken from the text table, for both fossil
                // labels.
                labelName.Text = Pub.lll["fos_name"].ToString() + " :";
                labelAge.Text = Pub.lll["fos_age"].ToString() + " :";
            }
            catch { }
        }
    }
}
