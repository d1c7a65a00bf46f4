using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DaltaBex.Tests
{
    public class BibliographyTests
    {
        static void Call(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static Control Box(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        static long AddEntry(string author, string title)
        {
            TTbibliography b = new TTbibliography { BAuthor = author, BTitle = title, BPublicationType = "", BKeywords = "", BInfo = "", BAbstract = "", BPublisher = "", BISBN = "", BUrl = "", BPageNumber = "" };
            TTbibliography.AddNew(b, false);
            Pub.UpdateDTBibliography(b);
            return b.Id_Bibliography;
        }

        /// <summary>FormRock's constructor reads its captions from Pub.lll, as the program's language file fills it.</summary>
        static void ReadEnglish()
        {
            string section = "";
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "English.txt")))
            {
                if (line.StartsWith("<")) section = line.Trim('<', '>', ' ');
                else if (!line.StartsWith(";") && line.Split('#').Length == 2) Pub.lll[section + "_" + line.Split('#')[0].Trim().ToLower()] = line.Split('#')[1];
            }
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void AnEntryIsAddedOpenedEditedAndSavedWhenLeft(string engine)
        {
            TestDb.Use(engine);
            FormAddBibliography add = new FormAddBibliography { Tag = "FormAddBibliography", AccessibleDescription = "AddNew" };
            Call(add, "FormAddBibliography_Activated");
            Box(add, "textBoxAuthor").Text = "Barrande";
            Box(add, "textBoxTitle").Text = "Systeme silurien";
            Box(add, "textBoxISBN").Text = "123";
            Call(add, "buttonAdd_Click");

            Form bib = Application.OpenForms.Cast<Form>().Single(f => (string)f.Tag == "FormBibliography");
            try
            {
                TTbibliography read = new TTbibliography();
                Assert.Equal(1, DB.ReadBibliography(bib.AccessibleDescription, read));
                Assert.Equal(("Barrande", "Systeme silurien", "123", ""), (read.BAuthor, read.BTitle, read.BISBN, read.BUrl));
                Assert.Equal(new object[] { bib.AccessibleDescription, "Barrande", "Systeme silurien", "" }, Pub.DT_Bibliography.Rows[0].ItemArray);

                Call(bib, "FormBibliography_Activated");
                Assert.Equal("Systeme silurien", Box(bib, "textBoxTitle").Text);
                Box(bib, "textBoxAuthor").Text = "Barrande, J.";
                Box(bib, "textBoxKeywords").Text = "trilobites";
                Box(bib, "textBoxPublisher").Text = "Prague";
                Call(bib, "FormBibliography_Deactivate");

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
                Call(rock, "FormRock_Activated");
                // As FormMain's AddBibliography2Rock and AddBibliography2Site do, twice.
                List<bool> added = new List<bool>();
                for (int i = 0; i < 2; i++)
                {
                    added.Add(DB.addBiblio_Item(new TTBiblio_Item { Id_Item = DB.get_ID_From_INumber(rock.Text), Id_Bibliography = bibId, Id_Type = "Item" }));
                    rock.UpdateBibliography();
                    added.Add(DB.addBiblio_Item(new TTBiblio_Item { Id_Item = site, Id_Bibliography = bibId, Id_Type = "Site" }));
                }
                Assert.Equal(new[] { true, true, false, false }, added);

                myBibLabel label = rock.Controls.Find("flowLayoutPanelBibliography", true).Single().Controls.OfType<myBibLabel>().Single();
                Assert.Equal(("Barrande", "Bibliography:" + bibId + ":" + rockId + ":Item"), (label._bibAuthor, label._tag));
                List<TTbibliography> ofSite = new List<TTbibliography>();
                DB.ReadBibliographies_Sites(site, ofSite, "Site");
                Assert.Equal("Barrande", ofSite.Single().BAuthor);

                Call(bib, "FormBibliography_Activated");
                Assert.Equal(new object[] { "R-1" }, ((ListBox)Box(bib, "listBoxItems")).Items.Cast<object>());
                Assert.Equal(new object[] { "Jince" }, ((ListBox)Box(bib, "listBoxSites")).Items.Cast<object>());
            }
            finally
            {
                bib.Dispose();
                rock.Dispose();
            }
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
            foreach (long bib in new[] { gone, kept })
            {
                DB.addBiblio_Item(new TTBiblio_Item { Id_Item = item, Id_Bibliography = bib, Id_Type = "Item" });
                DB.addBiblio_Item(new TTBiblio_Item { Id_Item = site, Id_Bibliography = bib, Id_Type = "Site" });
            }

            // As FormMain's DeleteBibliography does for each selected row.
            DB.DeleteBibliography(gone.ToString());
            Pub.RemoveItemFromBibliographyDatatables(gone.ToString());

            Assert.Equal(0, DB.ReadBibliography(gone.ToString(), new TTbibliography()));
            Assert.Equal(new object[] { kept.ToString() }, Pub.DT_Bibliography.Rows.Cast<System.Data.DataRow>().Where(r => r.RowState != System.Data.DataRowState.Deleted).Select(r => r[0]));
            List<TTbibliography> ofItem = new List<TTbibliography>();
            DB.ReadBibliographies(item, ofItem, "Item");
            List<TTbibliography> ofSite = new List<TTbibliography>();
            DB.ReadBibliographies_Sites(site, ofSite, "Site");
            Assert.Equal(new[] { kept, kept }, ofItem.Concat(ofSite).Select(b => b.Id_Bibliography));
            Assert.Equal(0, DB.GetItemsForThisBibliography(gone, new List<string>()) + DB.GetSitesForThisBibliography(gone, new List<string>()));
        }
    }
}
