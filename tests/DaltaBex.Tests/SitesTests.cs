/*
 * Tests for the site windows, the sites tree, the delete and print commands and the map pages,
 * each run on a new empty catalogue. Start also gives every test a temp folder that holds the
 * print templates and will hold the sites' picture folders. Sites and items are stored through the
 * program's own TT classes and DB layer, and DB.populateSitesList then fills Pub.DT_Sites, whose
 * rows are keyed "Site:<id>" or "<Kind>:<id>". Handlers are invoked by reflection (Call, Menu),
 * and a window is activated by calling its Activated handler, after which it reads its record.
 */
using System.Data;
using System.Text.RegularExpressions;
using BrightIdeasSoftware;

namespace DaltaBex.Tests
{
    /// <summary>
    /// Issue 8: the site windows, the sites tree and the map pages. The main window's own handlers
    /// run on a FormMain whose constructor is skipped (it would read the settings beside the test
    /// host); it gets a sites tree bound to Pub.DT_Sites, as FormMain's constructor binds it.
    /// </summary>
    public class SitesTests
    {
        /// <summary>
        /// TestForms.Start empties the catalogue and the Pub lists. Every file of the Print folder
        /// beside the test binaries is then copied into a fresh temp folder, and the map tests read
        /// their pages back from that folder. The Sites subfolder is only named here; the tests
        /// that need it create it.
        /// </summary>
        static string Start(string engine)
        {
            TestForms.Start(engine);
            string dir = Path.Combine(Path.GetTempPath(), "daltabex_sites_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print")))
            {
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            }
            Pub.PrintFolder = dir;
            Pub.SitesFolder = Path.Combine(dir, "Sites");
            return dir;
        }

        /// <summary>
        /// Stores a site in Belgium with the given GPS point and polygon and returns the new id
        /// from TTSite.AddNew; on an empty catalogue the first site gets id 1.
        /// </summary>
        static long Site(string name, string gps = "", string polygon = "")
        {
            return TTSite.AddNew(new TTSite { SName = name, SCountry = "Belgium", SGPS = gps, SGPSPolygone = polygon }, false);
        }

        /// <summary>
        /// A root key of "0" makes rows whose ParentId is "0" (the sites) the top level and puts
        /// item rows under their site. ExpandAll brings those item rows into the list's Items, the
        /// only rows that Select searches.
        /// </summary>
        static FormMain MainWindow(Form host)
        {
            FormMain main = NewMain();
            DataTreeListView tree = new DataTreeListView { KeyAspectName = "Id_Site", ParentKeyAspectName = "ParentId", RootKeyValueString = "0" };
            tree.Columns.Add(new OLVColumn { AspectName = "olvSiteName" });
            host.Controls.Add(tree);
            host.Show();
            tree.DataSource = Pub.DT_Sites;
            tree.ExpandAll();
            main.olvSites = tree;
            return main;
        }

        /// <summary>
        /// Picks the shown row whose Id_Site equals key (e.g. "Site:3" or "Fossil:1") and selects
        /// its model object; First throws when no such row is shown.
        /// </summary>
        static void Select(FormMain main, string key)
        {
            main.olvSites.SelectObject(main.olvSites.Items.Cast<ListViewItem>().Select(i => i.Tag).First(m => ((DataRowView)m)["Id_Site"].ToString() == key));
        }

        /// <summary>
        /// Returns null when no row has that key; SingleOrDefault throws if two rows share it.
        /// </summary>
        static DataRow Row(DataTable t, string key)
        {
            return t.Rows.Cast<DataRow>().SingleOrDefault(r => r["Id_Site"].ToString() == key);
        }

        [Fact]
        public void OpenSiteShowsTheSiteAndTheOpenWindowFollowsTheSelection()
        {
            Start("FireBird");
            long quarry = Site("Quarry");
            long cliff = Site("Cliff");
            DB.populateSitesList();
            using (Form host = new Form())
            {
                FormMain main = MainWindow(host);
                Select(main, "Site:" + quarry);
                Menu(main, "OpenSite");
                // Windows are told apart by their Tag; Single also checks that OpenSite opened
                // exactly one site window.
                Form site = Application.OpenForms.Cast<Form>().Single(f => "FormSite".Equals(f.Tag));
                Call(site, "FormSite_Activated", site, EventArgs.Empty);
                Assert.Equal("Quarry", site.Text);

                Select(main, "Site:" + cliff);
                Menu(main, "OpenSite");
                // A second OpenSite with another site selected reuses the open window instead of
                // opening another.
                Assert.Same(site, Application.OpenForms.Cast<Form>().Single(f => "FormSite".Equals(f.Tag)));
                Call(site, "FormSite_Activated", site, EventArgs.Empty);
                // Once activated again, the window shows the newly selected site: its title is the
                // name and AccessibleDescription holds the bare site id.
                Assert.Equal(("Cliff", cliff.ToString()), (site.Text, site.AccessibleDescription));
                site.Dispose();
            }
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void EditsOfASiteAreSavedWhenItsWindowIsLeft(string engine)
        {
            Start(engine);
            // SVisited is a char flag; '0' here should come back as '1' after the check box is
            // ticked.
            long id = TTSite.AddNew(new TTSite { SName = "Quarry", STown = "Mons", SVisited = '0' }, false);
            DB.populateSitesList();
            using (FormSite f = new FormSite { Tag = "FormSite", AccessibleDescription = id.ToString() })
            {
                f.Show();
                Call(f, "FormSite_Activated", f, EventArgs.Empty);
                Assert.Equal("Mons", Find<TextBox>(f, "textBoxTown").Text);
                Find<TextBox>(f, "textBoxName").Text = "Quarry B";
                Find<TextBox>(f, "textBoxCountry").Text = "France";
                Find<TextBox>(f, "textBoxGPSPolygone").Text = "50.1, 4.2\r\n50.2, 4.3";
                Find<CheckBox>(f, "checkBoxVisited").Checked = true;
                // Deactivate is the step that writes the edits, to the database and to the tree's
                // table alike.
                Call(f, "FormSite_Deactivate", f, EventArgs.Empty);
            }
            TTSite back = new TTSite();
            DB.ReadSite(id.ToString(), back);
            // The town, which was never edited, keeps its stored value, and the polygon's CRLF
            // line break survives the save.
            Assert.Equal(("Quarry B", "Mons", "France", "50.1, 4.2\r\n50.2, 4.3", '1'), (back.SName, back.STown, back.SCountry, back.SGPSPolygone, back.SVisited));
            // The tree row of the site takes the new name and country as well, without
            // DB.populateSitesList being called again.
            Assert.Equal(("Quarry B", "France"), (Row(Pub.DT_Sites, "Site:" + id)["olvSiteName"].ToString(), Row(Pub.DT_Sites, "Site:" + id)["SCountry"].ToString()));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void TheSiteWindowListsTheBibliographyLinkedToTheSite(string engine)
        {
            Start(engine);
            long id = Site("Quarry");
            long bib = TTbibliography.AddNew(Entry("Barrande", "Systeme silurien"), false);
            using (FormSite f = new FormSite { Tag = "FormSite", AccessibleDescription = id.ToString() })
            {
                f.Show();
                Call(f, "FormSite_Activated", f, EventArgs.Empty);
                // As FormMain's "AddBibliography2Site" links it and asks the window to show it.
                DB.addBiblio_Item(new TTBiblio_Item { Id_Item = id, Id_Bibliography = bib, Biblio_Info = "p. 12", Id_Type = "Site" });
                // Expected format of each entry: "Author - Title (info)".
                f.UpdateBibliography();
                Assert.Equal("Barrande - Systeme silurien (p. 12)", Find<ListBox>(f, "listBoxBibliography").Items.Cast<string>().Single());
            }
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AddingASiteShowsItInTheTreeAndANameInUseGivesThatSite(string engine)
        {
            Start(engine);
            Action<string> add = name =>
            {
                using (FormAddNewSite f = new FormAddNewSite { Tag = "FormAddNewSite" })
                {
                    f.Show();
                    Find<TextBox>(f, "textBoxName").Text = name;
                    Call(f, "buttonAdd_Click", f, EventArgs.Empty);
                }
            };
            // The first site of an empty catalogue gets id 1, which the reads by "1" below depend
            // on.
            add("Quarry");
            TTSite first = new TTSite();
            DB.ReadSite("1", first);
            // The country changes only in the database, not in Pub.DT_Sites.
            first.SCountry = "Belgium";
            DB.UpdateSite(first);
            // Same name with other letter case: no second record is stored (ReadSite of id 2 gives
            // 0). The tree still holds a single row, and that row carries the country written to
            // the database above.
            add("QUARRY");
            DataRow row = Pub.DT_Sites.Rows.Cast<DataRow>().Single();
            Assert.Equal(("Site:1", "Quarry", "Belgium"), (row["Id_Site"].ToString(), row["olvSiteName"].ToString(), row["SCountry"].ToString()));
            Assert.Equal(0, DB.ReadSite("2", new TTSite()));
        }

        [Fact]
        public void RenamingASiteSavesItsNameAndShowsItInTheTree()
        {
            Start("FireBird");
            long id = Site("Quarry");
            DB.populateSitesList();
            // Kept open across the rename and disposed by hand, since it is activated again
            // afterwards.
            FormSite open = new FormSite { Tag = "FormSite", AccessibleDescription = id.ToString() };
            open.Show();
            Call(open, "FormSite_Activated", open, EventArgs.Empty);
            // The rename window takes the tree key ("Site:<id>") in AccessibleDescription, whereas
            // FormSite takes the bare id.
            using (FormRenameSite f = new FormRenameSite { Tag = "FormRenameSite", AccessibleDescription = "Site:" + id })
            {
                f.Show();
                Call(f, "FormRenameSite_Activated", f, EventArgs.Empty);
                TextBox name = Find<TextBox>(f, "textBoxName");
                Assert.Equal("Quarry", name.Text);
                name.Text = "Old quarry";
                Call(f, "buttonRename_Click", f, EventArgs.Empty);
            }
            // The open site window shows the new name when it is activated again.
            Call(open, "FormSite_Activated", open, EventArgs.Empty);
            Assert.Equal("Old quarry", open.Text);
            open.Dispose();
            TTSite back = new TTSite();
            DB.ReadSite(id.ToString(), back);
            Assert.Equal("Old quarry", back.SName);
            Assert.Equal("Old quarry", Row(Pub.DT_Sites, "Site:" + id)["olvSiteName"].ToString());
        }

        [Fact]
        public void RenameSiteAgainReplacesTheOpenRenameWindow()
        {
            Start("FireBird");
            long quarry = Site("Quarry");
            DB.populateSitesList();
            using (Form host = new Form())
            {
                FormMain main = MainWindow(host);
                Select(main, "Site:" + quarry);
                Menu(main, "RenameSite");
                Form first = Open("FormRenameSite");
                Menu(main, "RenameSite");
                // The second RenameSite disposes the first rename window before opening its own;
                // the one left open is disposed next.
                Assert.True(first.IsDisposed);
                Open("FormRenameSite").Dispose();
            }
        }

        /// <summary>The first photo of a site's folder shows, also when the sites folder lies in a folder named with a bracket.</summary>
        [Fact]
        public void TheSitesPhotoIsFoundUnderAFolderNamedWithABracket()
        {
            string dir = Start("FireBird");
            // The sites folder is moved under a folder whose name has parentheses; the site's own
            // folder is named after the site.
            Pub.SitesFolder = Path.Combine(dir, "Collection (old)", "Sites");
            Directory.CreateDirectory(Path.Combine(Pub.SitesFolder, "Quarry"));
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(40, 30))
            {
                // A 40 by 30 bitmap saved as JPEG gives the site folder a real first photo.
                b.Save(Path.Combine(Pub.SitesFolder, "Quarry", "a.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            long quarry = Site("Quarry");
            DB.populateSitesList();
            using (Form host = new Form())
            using (PictureBox picture = new PictureBox())
            {
                FormMain main = MainWindow(host);
                // The skipped constructor leaves these fields null, and the selection handler
                // needs a picture box and a status label.
                typeof(FormMain).GetField("pictureBoxMain", Any).SetValue(main, picture);
                typeof(FormMain).GetField("toolStripStatusLabel3", Any).SetValue(main, new ToolStripStatusLabel());
                Select(main, "Site:" + quarry);
                // Called by hand, as if the tree had raised it after the selection.
                Call(main, "olvSites_SelectedIndexChanged", main.olvSites, EventArgs.Empty);
                // The photo's path is given to the picture box (libgdiplus cannot open its backslash).
                Assert.EndsWith("a.jpg", picture.ImageLocation);
            }
        }

        /// <summary>
        /// Pub.DeleteSite asks first (a message box), then detaches the items in the database and
        /// takes the rows out of the tree with RemoveItemFromSitesDatatables, as here.
        /// </summary>
        [Fact]
        public void DeletingASiteOrDetachingOneItemTakesOnlyTheirRowsOutOfTheTree()
        {
            Start("FireBird");
            long quarry = Site("Quarry");
            // Items of an empty catalogue get ids 1 and 2, so the tree holds Site:quarry, Fossil:1
            // and Fossil:2.
            foreach (string number in new[] { "F-1", "F-2" })
            {
                TTItem item = new TTItem();
                DB.ReadItem(TestDb.AddItem('F', number).ToString(), item);
                item.Id_Site = quarry;
                DB.UpdateItem(item);
            }
            DB.populateSitesList();
            // A site added now comes after the item rows; then an item is put on it.
            long cliff = Site("Cliff");
            Pub.UpdateDTSites(new TTSite { Id_Site = cliff, SName = "Cliff" });
            Pub.DT_Sites.Rows.Add("Fossil:3", "Site:" + cliff, "F-3", "", "", "", "");
            Pub.DT_Sites_Nbr.Rows.Add("Fossil:3", "Site:" + cliff, "F-3", "", "");

            // "1" takes out the row of item 1 under quarry alone; "*" takes out the Cliff site row
            // together with the item rows under it.
            Pub.RemoveItemFromSitesDatatables(quarry.ToString(), "1");
            Pub.RemoveItemFromSitesDatatables(cliff.ToString(), "*");

            // Both tables keep the same rows in the same order: quarry and its remaining item.
            Assert.Equal(new[] { "Site:" + quarry, "Fossil:2" }, Pub.DT_Sites.Rows.Cast<DataRow>().Select(r => r["Id_Site"].ToString()));
            Assert.Equal(new[] { "Site:" + quarry, "Fossil:2" }, Pub.DT_Sites_Nbr.Rows.Cast<DataRow>().Select(r => r["Id_Site"].ToString()));
        }

        /// <summary>Pub.DeleteSite removes the picture folder of each site, and no other.</summary>
        [Fact]
        public void DeletingSitesRemovesTheirOwnPictureFoldersAlone()
        {
            Start("FireBird");
            // A site with an empty name: combining its empty name with the sites folder gives the
            // sites folder itself. Cliff's folder surviving shows that folder was not removed.
            long unnamed = Site("");
            long quarry = Site("Quarry");
            Directory.CreateDirectory(Path.Combine(Pub.SitesFolder, "Quarry"));
            Directory.CreateDirectory(Path.Combine(Pub.SitesFolder, "Cliff"));
            // Several keys are given in one string, each followed by ";". Answer presses Yes on
            // the confirmation box that DeleteSite shows.
            Answer(() => Pub.DeleteSite("Site:" + unnamed + ";Site:" + quarry + ";", ""), box => box.DialogResult = DialogResult.Yes);
            Assert.False(Directory.Exists(Path.Combine(Pub.SitesFolder, "Quarry")));
            Assert.True(Directory.Exists(Path.Combine(Pub.SitesFolder, "Cliff")));
        }

        [Fact]
        public void DeleteIsOfferedForItemRowsOfTheSitesTreeAlone()
        {
            Start("FireBird");
            TTItem item = new TTItem();
            DB.ReadItem(TestDb.AddItem('F', "F-1").ToString(), item);
            item.Id_Site = Site("Quarry");
            DB.UpdateItem(item);
            DB.populateSitesList();
            // The delete command sits in a drop-down of a strip tagged "MenuSite"; menuStrip_Click
            // receives the strip as sender and sets the command's Enabled.
            ToolStripMenuItem delete = new ToolStripMenuItem { Tag = "DeleteSite" };
            ToolStripDropDownButton actions = new ToolStripDropDownButton();
            actions.DropDownItems.Add(delete);
            MenuStrip strip = new MenuStrip { Tag = "MenuSite" };
            strip.Items.Add(actions);
            using (Form host = new Form())
            {
                FormMain main = MainWindow(host);
                // An item row is selected, not a site row; the fossil's row key uses its item id.
                Select(main, "Fossil:" + item.Id_Item);
                Call(main, "menuStrip_Click", strip, EventArgs.Empty);
            }
            Assert.True(delete.Enabled);
            strip.Dispose();
        }

        [Fact]
        public void TheSelectedSiteIsGivenToTheOpenRockWindow()
        {
            Start("FireBird");
            long rock = TestDb.AddItem('R', "R-1", "granite");
            // A rock record with the same id as its item.
            TTRock.AddNew(new TTRock { Id_Rock = rock }, false);
            DB.populateSitesList();
            // The window is never shown; its add handler alone stores the site, which gets id 1.
            using (FormAddNewSite add = new FormAddNewSite())
            {
                Find<TextBox>(add, "textBoxName").Text = "Quarry";
                Call(add, "buttonAdd_Click", add, EventArgs.Empty);
            }
            using (Form host = new Form())
            using (FormRock f = new FormRock { Tag = "FormRock", AccessibleDescription = rock.ToString() })
            {
                FormMain main = MainWindow(host);
                f.Show();
                Call(f, "FormRock_Activated", f, EventArgs.Empty);
                // Set directly, as the tree's selection would set it.
                Pub.SelectedSites = new List<string> { "Site:1" };
                Menu(main, "AddSite2Rock");
                // The rock window gains one collecting-site control for the site given to it.
                Assert.Single(f.flowLayoutPanelcollectingsite.Controls.OfType<myCollectingSite>());
            }
            TTItem back = new TTItem();
            DB.ReadItem(rock.ToString(), back);
            // Both the stored item and the tree take the site: the rock's row moves under
            // "Site:1".
            Assert.Equal(1, back.Id_Site);
            Assert.Equal("Site:1", Row(Pub.DT_Sites, "Rock:" + rock)["ParentId"]);
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void PrintSiteQueuesTheItemsOfTheSite(string engine)
        {
            Start(engine);
            long quarry = Site("Quarry");
            foreach (string number in new[] { "F-1", "R-1" })
            {
                TTItem item = new TTItem();
                // number[0] gives the item type ('F', then 'R').
                DB.ReadItem(TestDb.AddItem(number[0], number).ToString(), item);
                item.Id_Site = quarry;
                DB.UpdateItem(item);
            }
            DB.populateSitesList();
            Pub.SelectedPrintItems.Clear();
            using (Form host = new Form())
            {
                FormMain main = MainWindow(host);
                Select(main, "Site:" + quarry);
                Menu(main, "PrintSite");
            }
            // The print queue holds the item numbers of the site, in the order of the tree.
            Assert.Equal(new[] { "F-1", "R-1" }, Pub.SelectedPrintItems);
            // PrintSite leaves a FormPrint window open; it is disposed so it does not outlive the
            // test.
            Application.OpenForms.Cast<Form>().Single(f => "FormPrint".Equals(f.Tag)).Dispose();
        }

        [Fact]
        public void TheMapPagesShowEachSiteWithItsMarkerPolygonItemsBibliographyAndPictures()
        {
            string dir = Start("FireBird");
            // GPS is "lat, lon"; a polygon has one such point per CRLF-separated line.
            long quarry = Site("Quarry", "50.1, 4.2", "50.1, 4.2\r\n50.2, 4.3\r\n50.1, 4.4");
            long cliff = Site("Cliff", "51, 5");
            TTItem item = new TTItem();
            DB.ReadItem(TestDb.AddItem('F', "F-1", "trilobite").ToString(), item);
            item.Id_Site = quarry;
            DB.UpdateItem(item);
            long bib = TTbibliography.AddNew(Entry("Barrande", "Systeme silurien"), false);
            DB.addBiblio_Item(new TTBiblio_Item { Id_Item = quarry, Id_Bibliography = bib, Biblio_Info = "p. 12", Id_Type = "Site" });
            Directory.CreateDirectory(Path.Combine(Pub.SitesFolder, "Quarry"));
            // An empty file: only its name has to reach the page.
            File.WriteAllText(Path.Combine(Pub.SitesFolder, "Quarry", "view.jpg"), "");

            // The map methods need no sites tree, so a bare main window does.
            FormMain main = NewMain();
            Pub.SelectedSites = new List<string> { "Site:" + quarry, "Site:" + cliff };
            Call(main, "GoogleMaps");
            Call(main, "BingMaps");

            // The page is written into Pub.PrintFolder, the folder that Start returned.
            string page = File.ReadAllText(Path.Combine(dir, "google_maps.html"));
            // The map is centred on the first selected site's point.
            Assert.Contains("var center = [50.1, 4.2", page);
            // Markers are labelled 1, 2 and so on in the order of Pub.SelectedSites.
            Assert.Contains("position: new google.maps.LatLng(50.1, 4.2), map: map, title: 'Quarry', label: '1'", page);
            Assert.Contains("position: new google.maps.LatLng(51, 5), map: map, title: 'Cliff', label: '2'", page);
            // The polygon is closed: its three points come out as four, the first point repeated
            // at the end.
            Assert.Contains("paths: [new google.maps.LatLng(50.1, 4.2),new google.maps.LatLng(50.2, 4.3),new google.maps.LatLng(50.1, 4.4),new google.maps.LatLng(50.1, 4.2)]", page);
            Assert.Contains("<h2>Quarry</h2>", page);
            Assert.Contains("<h2>Cliff</h2>", page);
            Assert.Contains("<li>F-1 : trilobite</li>", page);
            Assert.Contains("<li>Barrande: Systeme silurien p. 12</li>", page);
            Assert.Contains("view.jpg\"></a>", page);
            // No template placeholder is left on the page: no "{word}" token and none of these
            // tags.
            Assert.DoesNotMatch("\\{[a-zA-Z]+\\}|<data>|<onesite>|<Pushpin>|<PushPolygon>", page);

            string bing = File.ReadAllText(Path.Combine(dir, "bing_maps.html"));
            // The Bing page uses the same order of labels, with Cliff second.
            Assert.Contains("new Microsoft.Maps.Pushpin(new Microsoft.Maps.Location(51, 5), { title: \"Cliff\", text: \"2\" })", bing);
            Assert.Contains("new Microsoft.Maps.Polygon([new Microsoft.Maps.Location(50.1, 4.2),", bing);
            Assert.DoesNotMatch("\\{[a-zA-Z]+\\}|<data>|<onesite>|<Pushpin>|<PushPolygon>", bing);
        }
    }
}
