/*
 * A Windows Forms editor for one mineral record. When the window is activated for a new id, it
 * reads the item and mineral data into its controls. Each edit handler copies the control's value
 * back into myItem or myMineral and sets IIsChanged. The pending changes are saved through
 * DB.UpdateMineral and TTItem.Update when the window loses focus or switches to another item. Most
 * edit handlers return early while IFirstLoad is set, so filling the controls during a load is not
 * taken for a user edit. Images, groups, bibliography, site and storage are shown and changed
 * through RecordWindow calls, and their panels' drag, drop and removal events keep the placeholder
 * labels in step. Size and position live in Pub fields between openings, and Resize rebuilds the
 * image, group and bibliography panels after rescaling.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace DaltaBex {
    public partial class FormMineral : Form {

        public System.Windows.Forms.TextBox textBoxWeight;
        public System.Windows.Forms.TextBox textBoxDimension;

        /// <summary>
        /// myItem holds the shared item fields and myMineral the mineral fields. Both are read by
        /// DB.ReadMineral and saved together, and myItem.IIsChanged is the one change flag for both
        /// objects.
        /// </summary>
        TTMineral myMineral = new TTMineral();
        TTItem myItem = new TTItem();
        /// <summary>
        /// Storage record handed, with the myStorage1 control, to RecordWindow.ShowStorage on load
        /// and to RecordWindow.SetStorage on a storage drop.
        /// </summary>
        TTStorage myStorage = new TTStorage();

        /// <summary>
        /// Arrays of 100 slots, allocated once for the form's lifetime and handed to the
        /// RecordWindow display calls for images, groups and bibliography labels.
        /// </summary>
        myImage[] imagebox = new myImage[100];
        myGroupLabel[] grouplabel = new myGroupLabel[100];
        myBibLabel[] biblabel = new myBibLabel[100];

        private myStorage myStorage1;

        /// <summary>
        /// The Resize raised here runs before Load and Activated, so the panels are first built for
        /// a freshly constructed TTItem rather than for a record read from the database.
        /// </summary>
        public FormMineral() {
            InitializeComponent();

            // Raises Resize once, so FormMineral_Resize lays out the controls and loads images,
            // groups and bibliography.
            OnResize(EventArgs.Empty);

        }

        protected void RatingChanged(object sender, EventArgs e) {
            // During a load the rating control is set from the record; returning here keeps that
            // from counting as an edit.
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            // The control's value is parsed as a short; a value such as "4" becomes 4, and a
            // non-numeric string makes Convert.ToInt16 throw.
            myItem.IRating = Convert.ToInt16(myRating1.myValue.ToString());
        }
        public void UpdateGroups() {
            // Rebuilds the group labels for the current Id_Item; called from Resize and after a
            // record is read in Activated.
            RecordWindow.ShowGroups(flowLayoutPanelGroups, labelDragDropGroups, myItem.Id_Item, grouplabel);
        }
        public void UpdateBibliography() {
            RecordWindow.ShowBibliography(flowLayoutPanelBibliography, labelDragDropBibliography, myItem.Id_Item, biblabel);
        }

        protected void UserControl_ImageMoveClick(object sender, EventArgs e) {
           
            // Passed as the click callback to ShowImages, so an image control can ask for the
            // whole panel to be redrawn.
            displayImages();
        }
        public void displayImages() {
            RecordWindow.ShowImages(flowLayoutPanel2, labelDragDropImages, myItem, imagebox, UserControl_ImageMoveClick);
        }

        private void flowLayoutPanelGroups_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.DragEnter(e, "Group");
        }
        private void flowLayoutPanelGroups_DragDrop(object sender, DragEventArgs e) {
            // The item id comes from labelId_Item, which Activated sets to the id of the record
            // being shown.
            RecordWindow.DropGroup(this, e, flowLayoutPanelGroups, labelDragDropGroups, myItem, labelId_Item.Text.ToString(), "Mineral");
        }
           
        private void textBoxWeight_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IWeight = textBoxWeight.Text;
        }
        private void flowLayoutPanel2_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.ImagesDragEnter(e);
        }
        private void flowLayoutPanel2_DragDrop(object sender, DragEventArgs e) {
            // DropImages reports whether anything was added; the panel is redrawn only when it
            // returns true.
            if (RecordWindow.DropImages(e, myItem)) {
                displayImages();
            }
        }
        private void labelDragDropImages_DragDrop(object sender, DragEventArgs e) {
            // Drops on the placeholder label are forwarded, so they act the same as drops on the
            // panel under it.
            flowLayoutPanel2_DragDrop(sender, e);
        }
        private void labelDragDropImages_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanel2_DragEnter(sender, e);
        }

        private void labelDragDropGroups_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelGroups_DragDrop(sender, e);
        }

        private void labelDragDropGroups_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelGroups_DragEnter(sender, e);
        }

        private void textBoxAcquisitionDate_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IAcquisitionDate = textBoxAcquisitionDate.Text.ToString();
        }
        private void textBoxPrice_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IPrice = textBoxPrice.Text;
        }
        private void checkBox_CheckedChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            // One handler serves all six check boxes, so it rewrites every flag from the current
            // states; the '1' and '0' chars are what Activated compares against when it fills the
            // boxes.
            myItem.IFound = checkBoxFound.Checked ? '1' : '0';
            myItem.IBought = checkBoxBought.Checked ? '1' : '0';
            myItem.ITraded = checkBoxTrade.Checked ? '1' : '0';
            myItem.IGift = checkBoxGift.Checked ? '1' : '0';
            myItem.IForSale = checkBoxForSale.Checked ? '1' : '0';
            myItem.IForTrade = checkBoxForTrade.Checked ? '1' : '0';
        }

        private void textBoxDimension_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IDimensions = textBoxDimension.Text;
        }

        private void textBoxDescription_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IDescription = textBoxDescription.Text;
        }

        private void textBoxCollectingSite_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.ISite = textBoxCollectingSite.Text;
        }

        private void textBoxNbrSpecimen_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.INbrOfItems = textBoxNbrSpecimen.Text;
        }

        private void flowLayoutPanelGroups_ControlRemoved(object sender, ControlEventArgs e) {
            // This panel counts as empty when one control is left, while the images panel uses
            // zero.
            if (flowLayoutPanelGroups.Controls.Count == 1) {
                labelDragDropGroups.Visible = true;

                // The key is added only once, because Dictionary.Add throws on a duplicate key.
                if (!Pub.dict_refresh.ContainsKey("GRO:1")) {
                    Pub.dict_refresh.Add("GRO:1", "1");
                }
            }
        }

        private void flowLayoutPanel2_ControlRemoved(object sender, ControlEventArgs e) {
            if (flowLayoutPanel2.Controls.Count == 0) {
                labelDragDropImages.Visible = true;
            }
        }

        private void flowLayoutPanelcollectingsite_ControlRemoved(object sender, ControlEventArgs e) {
            if (flowLayoutPanelcollectingsite.Controls.Count == 1) {
                labelDragDropSite.Visible = true;
                // The placeholder is given a fixed 250 by 20 size when it is shown again.
                labelDragDropSite.Size = new System.Drawing.Size(250, 20);
                // The site control took the item off its site in the database; the item held here
                // must follow, or the next save puts the site back. Not while a reload clears it.
                if (!myItem.IFirstLoad) {
                    myItem.Id_Site = 0;
                }
            }
        }

        private void flowLayoutPanelcollectingsite_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.DragEnter(e, "Site");
        }

        private void labelDragDropSite_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelcollectingsite_DragEnter(sender, e);
        }

        private void flowLayoutPanelcollectingsite_DragDrop(object sender, DragEventArgs e) {
            // RecordWindow.Drop is given RefreshSite as the callback, which receives the dropped
            // site id as a string.
            RecordWindow.Drop(e, "Site", RefreshSite);
        }
        public void RefreshSite(string siteId) {
            // Besides the site panel, the GPS box and the item are passed, so setting a site can
            // also change the coordinates shown.
            RecordWindow.SetSite(this, flowLayoutPanelcollectingsite, labelDragDropSite, textBoxGPS, myItem, siteId, "Mineral");
        }

        private void labelDragDropSite_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelcollectingsite_DragDrop(sender, e);
        }

        private void myStorage1_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.DragEnter(e, "Storage");
        }

        private void groupBoxStorage_DragEnter(object sender, DragEventArgs e) {
            myStorage1_DragEnter(sender, e);
        }

        private void myStorage1_DragDrop(object sender, DragEventArgs e) {
            // Same pattern as the site drop, with refreshStorage receiving the storage id.
            RecordWindow.Drop(e, "Storage", refreshStorage);
        }

        public void refreshStorage(string idStorage) {
            RecordWindow.SetStorage(myItem, myStorage, myStorage1, idStorage, "Mineral");
        }

        private void textBoxComments_TextChanged_1(object sender, EventArgs e) {
            myItem.IIsChanged = true;
            myItem.IComments = textBoxComments.Text;
        }

        private void SetLanguage() {

            // Three separate try blocks: if a lookup throws, only the rest of that block is
            // skipped, controls set before it keep the new text and later ones keep their earlier
            // text.
            try {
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
                groupBoxGroups.Text = Pub.lll["main_groups"].ToString();

                // The four tab indexes must exist; with fewer pages the indexer throws and the
                // catch leaves the remaining texts of this block as they were.
                tabControlData.TabPages[0].Text = Pub.lll["main_general"].ToString();
                tabControlData.TabPages[1].Text = Pub.lll["main_comments"].ToString();
                tabControlData.TabPages[2].Text = Pub.lll["main_biblio"].ToString();
                tabControlData.TabPages[3].Text = Pub.lll["main_reference"].ToString();

                labelReferences.Text = Pub.lll["main_ref_info"].ToString();

            } catch { }
            try {
                labelDragDropImages.Text = Pub.lll["drag_images"].ToString();
                labelDragDropSite.Text = Pub.lll["drag_site"].ToString();
                labelDragDropGroups.Text = Pub.lll["drag_group"].ToString();
                myStorage1.LabelEmpty = Pub.lll["drag_storage"].ToString();
                labelDragDropBibliography.Text = Pub.lll["drag_biblio"].ToString();
            } catch { }
            try {
                groupBoxMineral.Text = Pub.lll["min_mineral"].ToString();
                // The mineral caption is reused for the name label with " :" appended, as the
                // formula and crystal labels are.
                labelName.Text = Pub.lll["min_mineral"].ToString() + " :";
                labelFormula.Text = Pub.lll["min_formula"].ToString() + " :";
                labelCrystal.Text = Pub.lll["min_crystal"].ToString() + " :";
            } catch { }
        }

        private void labelDragDropImages_DoubleClick(object sender, EventArgs e) {
            // ChooseImages opens openFileDialog1 and reports whether images were added; only then
            // is the panel redrawn.
            if (RecordWindow.ChooseImages(openFileDialog1, myItem)) {
                displayImages();
            }
        }

        private void flowLayoutPanel2_DoubleClick(object sender, EventArgs e) {
            if (RecordWindow.ChooseImages(openFileDialog1, myItem)) {
                displayImages();
            }
        }

        private void flowLayoutPanelBibliography_ControlRemoved(object sender, ControlEventArgs e) {
            if (flowLayoutPanelBibliography.Controls.Count == 1) {
                labelDragDropBibliography.Visible = true;
            }
        }

        private void flowLayoutPanelBibliography_DragDrop(object sender, DragEventArgs e) {
            RecordWindow.DropBibliography(this, e, flowLayoutPanelBibliography, labelDragDropBibliography, myItem, labelId_Item.Text.ToString());
        }

        private void flowLayoutPanelBibliography_DragEnter(object sender, DragEventArgs e) {
            RecordWindow.DragEnter(e, "Bibliography");
        }

        private void labelDragDropBibliography_DragDrop(object sender, DragEventArgs e) {
            flowLayoutPanelBibliography_DragDrop(sender, e);
        }

        private void labelDragDropBibliography_DragEnter(object sender, DragEventArgs e) {
            flowLayoutPanelBibliography_DragEnter(sender, e);
        }

        private void FormMineral_Resize(object sender, EventArgs e) {
            // A minimized window has no usable size to lay out against, so the rebuild waits for a
            // restore.
            if (WindowState == FormWindowState.Minimized) {
                return;
            }
            // Disposing a control removes it from Controls, so the loop counts down to keep the
            // remaining indexes valid; with 3 controls it disposes [2], then [1], then [0].
            for (int i = flowLayoutPanel2.Controls.Count; i > 0; i--) flowLayoutPanel2.Controls[i - 1].Dispose();
            // Controls are rescaled from the geometry in Pub.MineralControls, and the three panels
            // are then rebuilt at the new size.
            Rtf.ResizeControls(this, Pub.MineralControls);
            displayImages();
            UpdateGroups();
            UpdateBibliography();
        }
        private void textBoxGPS_TextChanged(object sender, EventArgs e) {
            // Setting the GPS box during a load or from a site drop is not an edit while
            // IFirstLoad is set.
            if (myItem.IFirstLoad) {
                return;
            }
            myItem.IIsChanged = true;
            myItem.IGPS = textBoxGPS.Text;
        }

        private void textBoxGPS_DoubleClick(object sender, EventArgs e) {

            // The trimmed GPS text is appended to a maps place URL, so "46.5,6.6" opens
            // .../place/46.5,6.6; UseShellExecute lets the shell open the URL in the default
            // browser.
            Process.Start(new ProcessStartInfo {
                FileName = "https://www.google.com/maps/place/" + textBoxGPS.Text.ToString().Trim(),
                UseShellExecute = true
            });
        }

        private void FormMineral_Load(object sender, EventArgs e) {
            // The first open records the size and the control geometry in Pub.MineralControls as
            // the baseline; later opens take the size saved in FormClosing and rescale.
            if (Pub.FrmMineralSize.IsEmpty) {
                // Logged only on the first open, while the saved size is still empty.
                Pub.ConsoleWriteLine("FormMineral_Load : Pub.FrmMineralSize = " + Size.ToString(), true);
            }
            // The Pub fields are passed by ref, so RecordWindow.Load can both read the saved
            // geometry and record a baseline into them.
            RecordWindow.Load(this, ref Pub.FrmMineralPosition, ref Pub.FrmMineralSize, ref Pub.FrmMineralOriginalSize, Pub.MineralControls);

            Rtf.AddMenuItems(richTextBoxReferences);

            // Runs after the designer has set the texts, so the language strings replace them.
            SetLanguage();
        }

        private void FormMineral_FormClosing(object sender, FormClosingEventArgs e) {
            // Saved here so the next RecordWindow.Load can restore this position and size.
            Pub.FrmMineralPosition = Location; 
            Pub.FrmMineralSize     = Size;
            Pub.CloseAllImages();
        }

        /// <summary>
        /// Reloads only when labelId_Item differs from AccessibleDescription, which holds the id of
        /// the item to show. Activating the same window again keeps the fields as they are.
        /// </summary>
        private void FormMineral_Activated(object sender, EventArgs e) {
            // Runs on every activation, before any reload, so it first shows the number of the
            // record held so far.
            labelNumber.Text = myItem.INumber.ToString() + ": ";

            if (labelId_Item.Text != this.AccessibleDescription.ToString()) {

                // Pending edits belong to the item shown before, so they must be saved before
                // DB.ReadMineral overwrites myItem and myMineral.
                if (myItem.IIsChanged) {
                    DB.UpdateMineral(myMineral);
                    TTItem.Update(myItem, true);
                }

                // Set before labelId_Item and the controls change, so the TextChanged and
                // CheckedChanged handlers fired while filling return early.
                myItem.IFirstLoad = true;
                labelId_Item.Text = this.AccessibleDescription.ToString();

                // The controls are only refilled when ReadMineral returns more than zero. Otherwise
                // they keep what they showed, while labelId_Item already holds the new id.
                if (DB.ReadMineral(labelId_Item.Text, myItem, myMineral) > 0) {
                    // The window title becomes the item number.
                    this.Text = myItem.INumber.ToString();
                    labelNumber.Text = myItem.INumber.ToString() + ": ";
                    labelNameSuffix.Text = myItem.IName.ToString();
                    textBoxDescription.Text = myItem.IDescription.ToString();
                    textBoxDimension.Text = myItem.IDimensions.ToString();
                    textBoxWeight.Text = myItem.IWeight.ToString();
                    textBoxCollectingSite.Text = myItem.ISite.ToString();

                    // Flags are stored as chars; any value other than '1' leaves the box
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
                    // Setting Rtf raises TextChanged, which is ignored here because IFirstLoad is
                    // still true.
                    richTextBoxReferences.Rtf = myItem.IReferencesRTF.ToString();
                    textBoxName.Text = myItem.IName.ToString();
                    textBoxFormula.Text = myMineral.MFormula.ToString();
                    textBoxCrystal.Text = myMineral.MCrystal.ToString();
                    textBoxDana.Text = myMineral.MDana.ToString();
                    textBoxStrunz.Text = myMineral.MStrunz.ToString();
                    textBoxColor.Text = myMineral.MColor.ToString();
                    textBoxCleavage.Text = myMineral.MCleavage.ToString();
                    textBoxHardness.Text = myMineral.MHardness.ToString();
                    textBoxDensity.Text = myMineral.MDensity.ToString();
                    textBoxLustre.Text = myMineral.MLustre.ToString();
                    textBoxStreak.Text = myMineral.MStreak.ToString();
                    textBoxFracture.Text = myMineral.MFracture.ToString();
                    textBoxIMA_Status.Text = myMineral.MIMA_Status.ToString();
                    textBoxURL.Text = myMineral.MURL.ToString();
                    textBoxTransparency.Text = myMineral.MTransparency.ToString();
                    textBoxFluorescence.Text = myMineral.MFluorescence.ToString();
                    textBoxCarat.Text = myMineral.MCarat.ToString();
                    textBoxAccompMinerals.Text = myMineral.MAccompMinerals.ToString();

                    displayImages();

                    // The site panel, its id label and the GPS box are refreshed from the record
                    // just read.
                    RecordWindow.ShowSite(flowLayoutPanelcollectingsite, labelDragDropSite, labelID_Site, textBoxGPS, myItem);

                    RecordWindow.ShowStorage(myItem, myStorage, myStorage1);

                    // clear group
                    UpdateGroups();

                    UpdateBibliography();
                }
                // Both flags are cleared even when ReadMineral returned zero, so nothing shown is
                // treated as a pending edit.
                myItem.IIsChanged = false;
                myItem.IFirstLoad = false;
            }
        }

        /// <summary>
        /// Edits are saved when the window loses focus, not on each keystroke. The "MIN:&lt;id&gt;"
        /// key tells the main window that this mineral needs refreshing, and the check keeps the key
        /// from being added twice.
        /// </summary>
        private void FormMineral_Deactivate(object sender, EventArgs e) {
            if (myItem.IIsChanged) {
                DB.UpdateMineral(myMineral);
                TTItem.Update(myItem, true);
                // Cleared once saved, so another deactivation without edits writes nothing.
                myItem.IIsChanged = false;

                if (!Pub.dict_refresh.ContainsKey("MIN:" + myItem.Id_Item.ToString())) {
                    Pub.dict_refresh.Add("MIN:" + myItem.Id_Item.ToString(), myItem.Id_Item.ToString());
                }
            }
        }

        private void textBoxName_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myItem.IName = textBoxName.Text;
            // The one name is kept in both tables: the minerals list reads MName when it is
            // filled and IName when a row is updated.
            myMineral.MName = textBoxName.Text;
            // The label beside the number follows the name as it is typed.
            labelNameSuffix.Text = myItem.IName.ToString();
        }

        private void richTextBoxReferences_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            // Both the plain text and the RTF are kept; Activated restores the box from the RTF.
            myItem.IReferences = richTextBoxReferences.Text;
            myItem.IReferencesRTF = richTextBoxReferences.Rtf;
        }

        private void richTextBoxReferences_LinkClicked(object sender, LinkClickedEventArgs e) {

            // The clicked link text is passed to the shell as given, which opens it with its
            // default handler.
            Process.Start(new ProcessStartInfo {
                FileName = e.LinkText,
                UseShellExecute = true
            });
        }

        /// <summary>
        /// One handler is shared by the mineral text boxes, so it copies all seventeen fields from
        /// their boxes each time any of them changes; the name is handled separately in
        /// textBoxName_TextChanged.
        /// </summary>
        private void textBoxMineral_TextChanged(object sender, EventArgs e) {
            if (myItem.IFirstLoad)
                return;
            myItem.IIsChanged = true;
            myMineral.MFormula = textBoxFormula.Text;
            myMineral.MCrystal = textBoxCrystal.Text;
            myMineral.MDana = textBoxDana.Text;
            myMineral.MStrunz = textBoxStrunz.Text;
            myMineral.MColor = textBoxColor.Text;
            myMineral.MCleavage = textBoxCleavage.Text;
            myMineral.MHardness = textBoxHardness.Text;
            myMineral.MDensity = textBoxDensity.Text;
            myMineral.MLustre = textBoxLustre.Text;
            myMineral.MStreak = textBoxStreak.Text;
            myMineral.MFracture = textBoxFracture.Text;
            myMineral.MIMA_Status = textBoxIMA_Status.Text;
            myMineral.MURL = textBoxURL.Text;
            myMineral.MTransparency = textBoxTransparency.Text;
            myMineral.MFluorescence = textBoxFluorescence.Text;
            myMineral.MCarat = textBoxCarat.Text;
            myMineral.MAccompMinerals = textBoxAccompMinerals.Text;
        }

        private void labelEye_Click(object sender, EventArgs e) {
            // Only the display is masked or unmasked; the text and IGPS stay unchanged, and
            // IIsChanged is not set.
            textBoxGPS.UseSystemPasswordChar = !textBoxGPS.UseSystemPasswordChar; 
        }
    }
}
