/*
 * Drives the mineral window, the add and delete windows and the main window's mineral menu
 * commands against a FormMain built without its constructor. Each test calls Start for an engine,
 * makes its data through TestDb, DB and the TT types, fills the Pub lists and tables with the
 * populate methods, then opens windows and calls their handlers by name. Because activation never
 * happens on its own, the tests call Activated to load a window and Deactivate to save it, and
 * call FormMain_Activated to make the main list pick up changes. Assertions read back through DB
 * and through the controls of the windows left open.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using BrightIdeasSoftware;

namespace DaltaBex.Tests
{
    /// <summary>
    /// Issue 6: the mineral window, the add and delete windows and the main window's mineral
    /// commands, driven as RocksTests drives the rock window (a FormMain without its constructor,
    /// the Activated and Deactivate handlers called as activation would).
    /// </summary>
    public class MineralsTests
    {
        /// <summary>
        /// Makes the item row first and then the mineral row under the same id, so both parts exist
        /// before any window reads them.
        /// </summary>
        static long Mineral(string number, string name)
        {
            long id = TestDb.AddItem('M', number, name);
            DB.addMineral(new TTMineral { Id_Mineral = id, MName = name });
            return id;
        }

        /// <summary>A main window with the minerals list and the trees bound as its constructor does.</summary>
        static FormMain Main()
        {
            // The names after the list source give the column aspects in order; the first test
            // expects a row's subitems in this order.
            return MainWithList("olvMinerals", Pub.olvMinerals, "DTNumber", "MName", "MFormula", "MCrystal", "MDana", "MStrunz", "DTRating");
        }

        static DataListView List(FormMain main)
        {
            return Field<DataListView>(main, "olvMinerals");
        }

        static long Bibliography()
        {
            // Returns the new entry's id, which the drop tests need to build their drag text.
            return DB.addBibliography(Entry("Smith", "Minerals"));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AMineralOpenedFromTheMenuIsSavedWhenItIsLeftAndTheListShowsIt(string engine)
        {
            Start(engine);
            long id = Mineral("M-1", "quartz");
            // Fills Pub.olvMinerals, so the list has its single entry to select before the menu
            // command.
            DB.populateMineralList();
            FormMain main = Main();
            List(main).SelectObject(Pub.olvMinerals.Single());
            Menu(main, "OpenMineral");
            // The menu command opens the window, which is found among the open forms by its name.
            FormMineral f = (FormMineral)Open("FormMineral");
            Call(f, "FormMineral_Activated", f, EventArgs.Empty);
            // The window's title is the mineral's number and its name box holds the name once
            // Activated has loaded it.
            Assert.Equal(("M-1", "quartz"), (f.Text, f.textBoxName.Text));

            f.textBoxName.Text = "calcite";
            f.textBoxFormula.Text = "CaCO3";
            f.textBoxCrystal.Text = "trigonal";
            f.textBoxDana.Text = "14.1.1.1";
            f.textBoxStrunz.Text = "5.AB.05";
            f.textBoxAccompMinerals.Text = "dolomite";
            myRating rating = Find<myRating>(f, "myRating1");
            // A left click at 7/10 of the control's width is expected to give a rating of 4; with
            // a width of 100 the click lands at x = 70.
            Call(rating, "myRating_MouseClick", rating, new MouseEventArgs(MouseButtons.Left, 1, rating.Width * 7 / 10, 5, 0));
            // Deactivate is what saves: nothing is written before this call.
            Call(f, "FormMineral_Deactivate", f, EventArgs.Empty);

            TTItem item = new TTItem();
            TTMineral mineral = new TTMineral();
            DB.ReadMineral(id.ToString(), item, mineral);
            // The name typed once is expected in both the item's name and the mineral's name.
            Assert.Equal(("calcite", "calcite", "CaCO3", "dolomite", (short)4), (item.IName, mineral.MName, mineral.MFormula, mineral.MAccompMinerals, item.IRating));

            // Activating the main window is what refreshes its list with the saved values.
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            ListViewItem row = List(main).Items.Cast<ListViewItem>().Single();
            // Subitems follow the aspect order given in Main: number, name, formula, crystal,
            // Dana, Strunz and rating.
            Assert.Equal(new[] { "M-1", "calcite", "CaCO3", "trigonal", "14.1.1.1", "5.AB.05", "4" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            // The pending refreshes are expected to be used up once the main window has been
            // activated.
            Assert.Empty(Pub.dict_refresh);
            f.Dispose();
        }

        [Fact]
        public void AMineralOpensFromATreeInTheOneMineralWindow()
        {
            Start("FireBird");
            long m1 = Mineral("M-1", "quartz");
            long m2 = Mineral("M-2", "calcite");
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" }, false);
            TTItem item = new TTItem();
            DB.ReadItem(m2.ToString(), item);
            item.Id_Storage = place;
            // Only M-2 is put in the attic, so the storage tree has one mineral row under that
            // place.
            DB.UpdateItem(item);
            DB.populateStorageList();
            FormMain main = Main();
            // The storage tree uses Id_Storage and ParentId as its keys and "0" as the root key,
            // so item rows keyed "Mineral:id" hang under their storage row.
            main.olvStorage = new DataTreeListView { KeyAspectName = "Id_Storage", ParentKeyAspectName = "ParentId", RootKeyValueString = "0", DataSource = Pub.DT_Storage };
            FormMineral f = Window<FormMineral>(m1);

            main.olvStorage.ExpandAll();
            // Reading Handle creates the native control, so the expanded rows exist as Items
            // before one is selected.
            _ = main.olvStorage.Handle;
            // The tree row for M-2 is found by its "Mineral:" key among the tags of the shown
            // rows.
            main.olvStorage.SelectObject(main.olvStorage.Items.Cast<ListViewItem>().Select(i => i.Tag).Single(m => ((DataRowView)m)["Id_Storage"].ToString() == "Mineral:" + m2));
            // A mouse-down with two clicks acts as a double click on the selected row.
            Call(main, "olvStorage_MouseDown", main.olvStorage, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            // The window already showing M-1 is reused for M-2; no second mineral window is
            // opened.
            Assert.Same(f, Open("FormMineral"));
            Call(f, "FormMineral_Activated", f, EventArgs.Empty);
            // After activation the reused window shows M-2's number, name and storage room.
            Assert.Equal(("M-2", "calcite", "Attic"), (f.Text, f.textBoxName.Text, Find<myStorage>(f, "myStorage1").TextBoxRoom));
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void DroppedImagesAreAddedToTheMineral(string engine)
        {
            Start(engine);
            long id = Mineral("M-1", "quartz");
            FormMineral f = Window<FormMineral>(id);
            string dir = Path.Combine(Path.GetTempPath(), "daltabex_img_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] files = { Path.Combine(dir, "a.jpg"), Path.Combine(dir, "b.png") };
            // A 300 by 200 bitmap saved once as JPEG and once as PNG gives two real image files to
            // drop.
            using (Bitmap b = new Bitmap(300, 200))
            {
                b.Save(files[0], ImageFormat.Jpeg);
                b.Save(files[1], ImageFormat.Png);
            }
            DataObject data = new DataObject();
            // The file list is offered both under "FileName" and as a file drop, the two formats a
            // drop from the shell can carry.
            data.SetData("FileName", files);
            data.SetData(DataFormats.FileDrop, files);
            Drop(f, "flowLayoutPanel2_DragDrop", data);

            // Each dropped file becomes one stored image for the item.
            Assert.Equal(2L, DB.GetNbrOfImagesForItem(id.ToString()));
            // The panel also shows one image control per stored image.
            Assert.Equal(2, Find<FlowLayoutPanel>(f, "flowLayoutPanel2").Controls.OfType<myImage>().Count());
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void DroppedGroupSiteStorageAndBibliographyAreLinkedAndEachRemovesItsLink(string engine)
        {
            Start(engine);
            long id = Mineral("M-1", "quartz");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Oxides" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Mine", SCountry = "Belgium" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" }, false);
            long bib = Bibliography();
            DB.populateGroupList();
            DB.populateSitesList();
            DB.populateStorageList();
            DB.populateBibliographyList();
            FormMineral f = Window<FormMineral>(id);

            // The drag texts follow the trees' form "Kind:id:parent:text"; a bibliography drag
            // carries author and title instead.
            Drop(f, "flowLayoutPanelGroups_DragDrop", new DataObject("Group:" + group + ":0:Oxides"));
            Drop(f, "flowLayoutPanelcollectingsite_DragDrop", new DataObject("Site:" + site + ":0:Mine"));
            Drop(f, "myStorage1_DragDrop", new DataObject("Storage:" + place + ":0:D3"));
            Drop(f, "flowLayoutPanelBibliography_DragDrop", new DataObject("Bibliography:" + bib + ":Smith:Minerals"));
            TTItem item = new TTItem();
            DB.ReadItem(id.ToString(), item);
            List<TTbibliography> bibs = new List<TTbibliography>();
            DB.ReadBibliographies(id, bibs, "Item");
            // The group link is counted, site and storage are read from the item, and the
            // bibliography links are read by type "Item".
            Assert.Equal((1L, site, place, 1), (DB.GetNbrOfGroupsForItem(id.ToString()), item.Id_Site, item.Id_Storage, bibs.Count));
            // The tree rows name the item a mineral.
            foreach (DataTable t in new[] { Pub.DT_Groups, Pub.DT_Sites, Pub.DT_Storage })
            {
                // After each link, every tree is expected to hold a row keyed "Mineral:id" for
                // this mineral.
                Assert.Contains(t.Rows.Cast<DataRow>(), r => r[0].ToString() == "Mineral:" + id);
            }

            // The remove buttons are clicked for group, site and bibliography; storage is left as
            // it is and not checked afterwards.
            Click(Find<FlowLayoutPanel>(f, "flowLayoutPanelGroups").Controls.OfType<myGroupLabel>().Single(), "buttonRemove_Click");
            Click(f.flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>().Single(), "buttonRemove_Click");
            Click(Find<FlowLayoutPanel>(f, "flowLayoutPanelBibliography").Controls.OfType<myBibLabel>().Single(), "buttonRemove_Click");
            // The name is changed as well before Deactivate, which saves the window.
            f.textBoxName.Text = "calcite";
            Call(f, "FormMineral_Deactivate", f, EventArgs.Empty);

            DB.ReadItem(id.ToString(), item);
            bibs.Clear();
            DB.ReadBibliographies(id, bibs, "Item");
            // No group link, site id 0 and no bibliography link remain after the save.
            Assert.Equal((0L, 0L, 0), (DB.GetNbrOfGroupsForItem(id.ToString()), item.Id_Site, bibs.Count));
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void TheMainWindowMenusAttachTheSelectedGroupSiteStorageAndBibliographyToTheOpenMineral(string engine)
        {
            Start(engine);
            long id = Mineral("M-1", "quartz");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Oxides" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Mine", SCountry = "Belgium" }, false);
            long place = TTStorage.AddNew(new TTStorage { StorageRoom = "Attic", StorageCabinet = "C1", StorageDrawer = "D3" }, false);
            Bibliography();
            DB.populateGroupList();
            DB.populateSitesList();
            DB.populateStorageList();
            DB.populateBibliographyList();
            FormMain main = Main();
            FormMineral f = Window<FormMineral>(id);
            // The Pub selections stand in for what the trees hold selected; their keys take the
            // form "Group:id".
            Pub.SelectedGroups.Clear();
            Pub.SelectedGroups.Add("Group:" + group);
            Pub.SelectedSites.Clear();
            Pub.SelectedSites.Add("Site:" + site);
            Pub.SelectedStorage.Clear();
            Pub.SelectedStorage.Add("Storage:" + place);
            // The bibliography list is chosen by selecting a row in the main window's list instead
            // of through Pub.
            main.olvBibliography.Items[0].Selected = true;

            // Each menu command attaches its kind of selection to the open mineral window.
            foreach (string tag in new[] { "AddGroup2Mineral", "AddSite2Mineral", "AddStorage2Mineral", "AddBibliography2Mineral" })
            {
                Menu(main, tag);
            }
            TTItem item = new TTItem();
            DB.ReadItem(id.ToString(), item);
            // Site and storage are read back from the database, so the commands saved them and did
            // not only show them.
            Assert.Equal((site, place), (item.Id_Site, item.Id_Storage));
            // The site label is expected to join name and country, "Mine, Belgium".
            Assert.Equal(new[] { "Oxides", "Mine, Belgium", "Smith", "Attic" },
                new[] { Find<FlowLayoutPanel>(f, "flowLayoutPanelGroups").Controls.OfType<myGroupLabel>().Single()._groupName,
                        f.flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>().Single()._collectingSite,
                        Find<FlowLayoutPanel>(f, "flowLayoutPanelBibliography").Controls.OfType<myBibLabel>().Single()._bibAuthor,
                        Find<myStorage>(f, "myStorage1").TextBoxRoom });
            f.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AddMineralRefusesANumberInUseAndOpensTheNewMineral(string engine)
        {
            Start(engine);
            Mineral("M-1", "quartz");
            // The add window starts its number box from this value, as the next assertion checks.
            Pub.Last_Mineral_Number = "M-1";
            FormMain main = Main();
            // A second click finds the open add window by its Tag.
            Menu(main, "AddNewMineral");
            Menu(main, "AddNewMineral");
            Form add = Open("FormAddMineral");
            // The box shows the last number as it stands, so adding at once reuses M-1.
            Assert.Equal("M-1", Find<TextBox>(add, "textBoxNumber").Text);

            Click(add, "buttonAdd_Click");
            // M-1 already exists, so the add is refused with this message and the window stays
            // open.
            Assert.Equal("The number M-1 is already in use.", Find<Label>(add, "labelMessage").Text);
            // The refused add has written nothing: there is still only one item.
            Assert.Equal(1, DB.GetNbrOfItems());

            Find<TextBox>(add, "textBoxNumber").Text = "M-2";
            Find<TextBox>(add, "textBoxName").Text = "calcite";
            Click(add, "buttonAdd_Click");
            long id = DB.get_ID_From_INumber("M-2");
            TTItem item = new TTItem();
            TTMineral mineral = new TTMineral();
            DB.ReadMineral(id.ToString(), item, mineral);
            // The item is typed 'M', and the name goes into both the item and the mineral.
            Assert.Equal(('M', "calcite", "calcite"), (item.IType, item.IName, mineral.MName));
            // The Pub list gets the new mineral at once, before the main window is activated.
            Assert.Equal("calcite", Pub.olvMinerals.Single(o => o.DTNumber == "M-2").MName);
            Assert.Null(Open("FormAddMineral"));
            // After a successful add the add window closes and a mineral window opens, carrying
            // the new id in AccessibleDescription.
            Assert.Equal(id.ToString(), Open("FormMineral").AccessibleDescription);
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            // The main list shows only M-2 because it was never filled with M-1 in this test.
            Assert.Equal(new[] { "M-2" }, List(main).Items.Cast<ListViewItem>().Select(i => i.Text));
            Open("FormMineral").Dispose();
        }

        [Fact]
        public void WithoutAKeyTheHundredAndFirstMineralIsRefusedAndTheKeyWindowOpens()
        {
            Start("FireBird");
            // 100 items of any type reach the limit, so the next item of any type is the 101st.
            for (int i = 1; i <= 100; i++)
            {
                TestDb.AddItem('F', "F-" + i);
            }
            // The add window is shown without a main window; the refusal does not need one.
            FormAddMineral add = new FormAddMineral();
            add.Show();
            Find<TextBox>(add, "textBoxNumber").Text = "M-1";
            Click(add, "buttonAdd_Click");
            // The refusal message names the mineral that was not added.
            Assert.Equal("The mineral M-1 was not added.", Find<Label>(add, "labelMessage").Text);
            Assert.Equal(100, DB.GetNbrOfItems());
            // The refusal also opens the key window, which is disposed below with the add window.
            Assert.NotNull(Open("FormKey"));
            Assert.Empty(Pub.olvMinerals);
            Open("FormKey").Dispose();
            add.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void DeletedMineralsGoWithTheirImagesAndLinksFromTheListTheTreesAndTheirWindow(string engine)
        {
            Start(engine);
            long m1 = Mineral("M-1", "quartz");
            long m2 = Mineral("M-2", "calcite");
            Mineral("M-3", "pyrite");
            long group = TTGroup.AddNew(new TTGroup { GroupName = "Oxides" }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Mine" }, false);
            long bib = Bibliography();
            TTItem item = new TTItem();
            DB.ReadItem(m1.ToString(), item);
            item.Id_Site = site;
            DB.UpdateItem(item);
            // M-1 gets a site, a group, a bibliography link and below an image, so the delete has
            // something of each kind to remove.
            TTGroup_Item.AddNew(new TTGroup_Item { Id_Item = m1, Id_Group = group }, false);
            DB.addBiblio_Item(new TTBiblio_Item { Id_Item = m1, Id_Bibliography = bib, Id_Type = "Item" });
            using (Bitmap b = new Bitmap(20, 20))
            using (MemoryStream png = new MemoryStream())
            {
                b.Save(png, ImageFormat.Png);
                DB.addImage(new TTImage { Id_Item = m1, Image = png.ToArray() });
            }
            DB.populateMineralList();
            DB.populateGroupList();
            DB.populateSitesList();
            FormMain main = Main();
            FormMineral f = Window<FormMineral>(m1);
            // The first two rows, M-1 and M-2, are selected; M-3 stays and must survive.
            List(main).Items[0].Selected = true;
            List(main).Items[1].Selected = true;

            Menu(main, "DeleteMineral");
            Form delete = Open("FormDeleteMineral");
            // The delete window lists the selected numbers only after its Activated handler has
            // run.
            Call(delete, "FormDeleteMineral_Activated", delete, EventArgs.Empty);
            Assert.Equal(new object[] { "M-1", "M-2" }, Find<ListBox>(delete, "listBoxMinerals").Items.Cast<object>());
            Click(delete, "buttonDelete_Click");

            List<TTbibliography> bibs = new List<TTbibliography>();
            DB.ReadBibliographies(m1, bibs, "Item");
            // Both numbers are gone, and M-1's image, group link and bibliography link went with
            // it.
            Assert.Equal((0L, 0L, 0L, 0L, 0), (DB.get_ID_From_INumber("M-1"), DB.get_ID_From_INumber("M-2"), DB.GetNbrOfImagesForItem(m1.ToString()), DB.GetNbrOfGroupsForItem(m1.ToString()), bibs.Count));
            // ReadMineral returns 0 for the deleted M-2's id, so the mineral row went as well as
            // the item.
            Assert.Equal(0L, DB.ReadMineral(m2.ToString(), new TTItem(), new TTMineral()));
            // The tree tables lose M-1's rows too.
            Assert.DoesNotContain(Pub.DT_Groups.Rows.Cast<DataRow>().Concat(Pub.DT_Sites.Rows.Cast<DataRow>()), r => r[0].ToString() == "Mineral:" + m1);
            // The mineral window that showed M-1 is closed, and the delete window closes after its
            // work.
            Assert.Null(Open("FormMineral"));
            Assert.Null(Open("FormDeleteMineral"));
            Call(main, "FormMain_Activated", main, EventArgs.Empty);
            // After activation the main list holds only M-3.
            Assert.Equal(new[] { "M-3" }, List(main).Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void SelectedMineralsArePutOnTheSelectedSite(string engine)
        {
            Start(engine);
            long m1 = Mineral("M-1", "quartz");
            long m2 = Mineral("M-2", "calcite");
            long site = TTSite.AddNew(new TTSite { SName = "Mine", SGPS = "50.6, 4.1" }, false);
            DB.populateMineralList();
            DB.populateSitesList();
            FormMain main = Main();
            // One site row and every mineral row are selected before the command runs.
            main.olvSites.Items[0].Selected = true;
            foreach (ListViewItem row in List(main).Items)
            {
                row.Selected = true;
            }

            // The command asks first; answering Yes lets it go ahead.
            Answer(() => Menu(main, "AddMineral2Site"), box => box.DialogResult = DialogResult.Yes);
            foreach (long id in new[] { m1, m2 })
            {
                TTItem item = new TTItem();
                DB.ReadItem(id.ToString(), item);
                // Each mineral gets the site's id and also its GPS text copied into its own GPS
                // field.
                Assert.Equal((site, "50.6, 4.1"), (item.Id_Site, item.IGPS));
            }
            // The sites tree gets one "Mineral:" row per mineral under "Site:id", two here.
            Assert.Equal(2, Pub.DT_Sites.Rows.Cast<DataRow>().Count(r => r["ParentId"].ToString() == "Site:" + site && r[0].ToString().StartsWith("Mineral:")));
        }
    }
}
