/*
 * Tests the bibliography windows and data calls on each engine the theories name, FireBird and
 * mySQL. Each test first switches the program to that engine's test catalogue with TestDb.Use. It
 * then drives the forms by calling their event handlers by name. Results are checked in two
 * places: the stored record read back through the data calls, and the in-memory table
 * Pub.DT_Bibliography. AddEntry is the shared setup: it stores an entry, then passes it to
 * Pub.UpdateDTBibliography, which the table assertions rely on. Forms made in a test are disposed
 * in finally blocks, so a failed assertion leaves no window open for the next test.
 */
namespace DaltaBex.Tests
{
    public class BibliographyTests
    {
        /// <summary>
        /// Stores a new entry and returns its id. AddNew must run first because the id read at the
        /// end is the one it set on b. AnEntryThatIsNotStoredHasNoId expects that id to stay 0 when
        /// storing fails.
        /// </summary>
        static long AddEntry(string author, string title)
        {
            TTbibliography b = Entry(author, title);
            TTbibliography.AddNew(b, false);
            Pub.UpdateDTBibliography(b);
            return b.Id_Bibliography;
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AnEntryIsAddedOpenedEditedAndSavedWhenLeft(string engine)
        {
            TestDb.Use(engine);
            // Tag and AccessibleDescription are set as the main window sets them. The test expects
            // that, with "AddNew", the window creates an entry rather than opening one.
            FormAddBibliography add = new FormAddBibliography { Tag = "FormAddBibliography", AccessibleDescription = "AddNew" };
            Click(add, "FormAddBibliography_Activated");
            Find<TextBox>(add, "textBoxAuthor").Text = "Barrande";
            Find<TextBox>(add, "textBoxTitle").Text = "Systeme silurien";
            Find<TextBox>(add, "textBoxISBN").Text = "123";
            Click(add, "buttonAdd_Click");

            // Adding is expected to open exactly one FormBibliography, so Single fails if none or
            // several are open. Its AccessibleDescription holds the new entry's id, which every
            // read below uses.
            Form bib = Application.OpenForms.Cast<Form>().Single(f => (string)f.Tag == "FormBibliography");
            try
            {
                TTbibliography read = new TTbibliography();
                Assert.Equal(1, DB.ReadBibliography(bib.AccessibleDescription, read));
                // The URL was never typed, so it is expected to be an empty string, not null.
                Assert.Equal(("Barrande", "Systeme silurien", "123", ""), (read.BAuthor, read.BTitle, read.BISBN, read.BUrl));
                // The table row has four columns: id, author, title, and a fourth one that is
                // empty here and holds the keywords after the edit below.
                Assert.Equal(new object[] { bib.AccessibleDescription, "Barrande", "Systeme silurien", "" }, Pub.DT_Bibliography.Rows[0].ItemArray);

                // Activating loads the stored entry into the window, and the title check proves
                // the load before anything is edited.
                Click(bib, "FormBibliography_Activated");
                Assert.Equal("Systeme silurien", Find<TextBox>(bib, "textBoxTitle").Text);
                Find<TextBox>(bib, "textBoxAuthor").Text = "Barrande, J.";
                Find<TextBox>(bib, "textBoxKeywords").Text = "trilobites";
                Find<TextBox>(bib, "textBoxPublisher").Text = "Prague";
                // No save button is pressed: deactivating the window is what must store the edits,
                // in both the database and the table row.
                Click(bib, "FormBibliography_Deactivate");

                DB.ReadBibliography(bib.AccessibleDescription, read);
                Assert.Equal(("Barrande, J.", "trilobites", "Prague"), (read.BAuthor, read.BKeywords, read.BPublisher));
                Assert.Equal(new object[] { bib.AccessibleDescription, "Barrande, J.", "Systeme silurien", "trilobites" }, Pub.DT_Bibliography.Rows[0].ItemArray);
            }
            finally
            {
                bib.Dispose();
                add.Dispose();
            }
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void LinkingToARockAndASiteTwiceAddsOneLinkThatTheWindowsList(string engine)
        {
            TestDb.Use(engine);
            ReadEnglish();
            long rockId = TestDb.AddItem('R', "R-1", "granite");
            TTRock.AddNew(new TTRock { Id_Rock = rockId }, false);
            long site = TTSite.AddNew(new TTSite { SName = "Jince", SCountry = "Czechia" }, false);
            long bibId = AddEntry("Barrande", "Systeme silurien");

            FormRock rock = new FormRock { Tag = "FormRock", AccessibleDescription = rockId.ToString() };
            FormBibliography bib = new FormBibliography { Tag = "FormBibliography", AccessibleDescription = bibId.ToString() };
            try
            {
                Click(rock, "FormRock_Activated");
                // As FormMain's AddBibliography2Rock and AddBibliography2Site do, twice.
                List<bool> added = new List<bool>();
                // Two rounds: the first links the entry to the rock and to the site, and the
                // second repeats both links, which must be refused.
                for (int i = 0; i < 2; i++)
                {
                    // rock.Text holds the rock's number once the window is activated, and
                    // get_ID_From_INumber turns it back into the item id.
                    added.Add(DB.addBiblio_Item(new TTBiblio_Item { Id_Item = DB.get_ID_From_INumber(rock.Text), Id_Bibliography = bibId, Id_Type = "Item" }));
                    rock.UpdateBibliography();
                    added.Add(DB.addBiblio_Item(new TTBiblio_Item { Id_Item = site, Id_Bibliography = bibId, Id_Type = "Site" }));
                }
                // The results come in the order rock, site, rock, site: true for both first links,
                // false for both repeats.
                Assert.Equal(new[] { true, true, false, false }, added);

                // A single label in the panel shows the repeated link did not add a second one.
                myBibLabel label = rock.Controls.Find("flowLayoutPanelBibliography", true).Single().Controls.OfType<myBibLabel>().Single();
                // The label tag joins the entry id, the item id and the link type with colons; for
                // entry 5 and rock 3 it is "Bibliography:5:3:Item".
                Assert.Equal(("Barrande", "Bibliography:" + bibId + ":" + rockId + ":Item"), (label._bibAuthor, label._tag));
                List<TTbibliography> ofSite = new List<TTbibliography>();
                DB.ReadBibliographies_Sites(site, ofSite, "Site");
                Assert.Equal("Barrande", ofSite.Single().BAuthor);

                Click(bib, "FormBibliography_Activated");
                // The entry window lists the linked item by its number and the site by its name,
                // each once.
                Assert.Equal(new object[] { "R-1" }, Find<ListBox>(bib, "listBoxItems").Items.Cast<object>());
                Assert.Equal(new object[] { "Jince" }, Find<ListBox>(bib, "listBoxSites").Items.Cast<object>());
            }
            finally
            {
                bib.Dispose();
                rock.Dispose();
            }
        }

        /// <summary>The context menu of the list (FormMain.contextMenu_Click) keeps no entry of an earlier selection.</summary>
        [Fact]
        public void TheBibliographyMenuOpenedWithNothingSelectedKeepsNoEntry()
        {
            TestDb.Use("FireBird");
            long id = AddEntry("Barrande", "Systeme silurien");
            FormMain main = NewMain();
            // The list is bound to the same table the main window's list shows. Reading Handle
            // forces the control to be created, so that selection works on it.
            main.olvBibliography = new BrightIdeasSoftware.DataListView { DataSource = Pub.DT_Bibliography };
            _ = main.olvBibliography.Handle;
            // The tag "cmBiblio" is what the handler is expected to recognise as the bibliography
            // menu.
            ContextMenu menu = new ContextMenu { Tag = "cmBiblio" };
            // Single fails unless the list holds just the one entry added above.
            main.olvBibliography.SelectObject(main.olvBibliography.Objects.Cast<object>().Single());
            Call(main, "contextMenu_Click", menu, EventArgs.Empty);
            Assert.Equal(new[] { id.ToString() }, Pub.SelectedBibliographies);
            // After the selection is cleared, a second click must empty Pub.SelectedBibliographies
            // rather than keep the id from the first click.
            main.olvBibliography.SelectedObject = null;
            Call(main, "contextMenu_Click", menu, EventArgs.Empty);
            Assert.Empty(Pub.SelectedBibliographies);
            main.olvBibliography.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void ADeletedEntryLeavesTheListAndEveryRecordThatUsedIt(string engine)
        {
            TestDb.Use(engine);
            long item = TestDb.AddItem('F', "F-1");
            long site = TTSite.AddNew(new TTSite { SName = "Jince", SCountry = "Czechia" }, false);
            long gone = AddEntry("Barrande", "Systeme silurien");
            long kept = AddEntry("Whittington", "Trilobites");
            // Both entries get an item link and a site link, so the deleted entry's links can be
            // told apart from those that must stay.
            foreach (long bib in new[] { gone, kept })
            {
                DB.addBiblio_Item(new TTBiblio_Item { Id_Item = item, Id_Bibliography = bib, Id_Type = "Item" });
                DB.addBiblio_Item(new TTBiblio_Item { Id_Item = site, Id_Bibliography = bib, Id_Type = "Site" });
            }

            // As FormMain's DeleteBibliography does for each selected row.
            DB.DeleteBibliography(gone.ToString());
            // The database and the in-memory table are changed by separate calls, and both are
            // checked below.
            Pub.RemoveItemFromBibliographyDatatables(gone.ToString());

            Assert.Equal(0, DB.ReadBibliography(gone.ToString(), new TTbibliography()));
            // Removed DataTable rows can remain with RowState Deleted until AcceptChanges is
            // called, so they are filtered out before the ids are compared.
            Assert.Equal(new object[] { kept.ToString() }, Pub.DT_Bibliography.Rows.Cast<System.Data.DataRow>().Where(r => r.RowState != System.Data.DataRowState.Deleted).Select(r => r[0]));
            List<TTbibliography> ofItem = new List<TTbibliography>();
            DB.ReadBibliographies(item, ofItem, "Item");
            List<TTbibliography> ofSite = new List<TTbibliography>();
            DB.ReadBibliographies_Sites(site, ofSite, "Site");
            // The item links and site links together must be the kept entry's, one of each.
            Assert.Equal(new[] { kept, kept }, ofItem.Concat(ofSite).Select(b => b.Id_Bibliography));
            // Summing the two counts checks both at once: 0 means no item and no site still refers
            // to the deleted entry.
            Assert.Equal(0, DB.GetItemsForThisBibliography(gone, new List<string>()) + DB.GetSitesForThisBibliography(gone, new List<string>()));
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AnEntryThatIsNotStoredHasNoId(string engine)
        {
            TestDb.Use(engine);
            TTbibliography entry = Entry("Barrande", "Systeme silurien");
            // A 300-character URL is expected not to fit. AddNew must then return 0 and leave the
            // entry's id at 0.
            entry.BUrl = new string('x', 300);
            Assert.Equal(0, TTbibliography.AddNew(entry, false));
            Assert.Equal(0, entry.Id_Bibliography);
        }
    }
}
