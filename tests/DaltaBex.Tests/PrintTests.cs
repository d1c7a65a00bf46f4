/*
 * Checks the print queue end to end. Items of every kind are written to a fresh database. The
 * lists' print commands and the print window's handlers then fill and trim Pub.SelectedPrintItems,
 * and DrawPage turns the queued items into lines on a page. Items seeds the data that each test
 * lists or queues. Window and Queue read back what the print window holds, and Queue runs the
 * Activated handler before reading the list.
 */
using System.Drawing;

namespace DaltaBex.Tests
{
    /// <summary>
    /// Issue 12: the print queue. The lists' print commands run through FormMain.menuItem_Click on
    /// a FormMain whose constructor is skipped, with the lists bound as its constructor binds them;
    /// the print window's handlers are called as activation and its buttons would call them, and
    /// its page is drawn on a bitmap instead of a printer.
    /// </summary>
    public class PrintTests
    {
        /// <summary>One item of each kind, with the main fields of its kind.</summary>
        static void Items()
        {
            TTFossil.AddNew(new TTFossil { Id_Fossil = TestDb.AddItem('F', "F-1", "ammonite"), FGenus = "Dactylioceras", FSpecies = "commune", FPeriod = "Jurassic", FAge = "Toarcian", FClass = "Cephalopoda", FOrder = "Ammonitida" }, false);
            DB.addMineral(new TTMineral { Id_Mineral = TestDb.AddItem('M', "M-1", "quartz"), MName = "Quartz", MFormula = "SiO2", MCrystal = "Trigonal" });
            TTArtefact.AddNew(new TTArtefact { Id_Artefact = TestDb.AddItem('A', "A-1", "axe"), AType = "Hand axe", AMaterial = "Flint", APeriod = "Palaeolithic", ACulture = "Acheulean" }, false);
            // The group holds a line break, and the page test expects it printed as "Igneous -
            // Plutonic", so each break in a rock's group becomes " - " on paper.
            TTRock.AddNew(new TTRock { Id_Rock = TestDb.AddItem('R', "R-1", "granite"), RGroup = "Igneous\r\nPlutonic", RProperties = "Coarse grained" }, false);
        }

        static FormPrint Window()
        {
            // Returns the print window that a print command left open, cast to FormPrint so the
            // tests can reach its own members.
            return (FormPrint)Open("FormPrint");
        }

        static string[][] Queue(FormPrint print)
        {
            // The list view is read only after activation, so it shows the queue as
            // Pub.SelectedPrintItems holds it at that moment. Each row turns into the texts of its
            // cells, for example number, name and kind.
            Click(print, "FormPrint_Activated");
            return Find<ListView>(print, "listViewQueue").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        [Fact]
        public void TheListsPrintCommandsQueueEachSelectedItemOnce()
        {
            Start("FireBird");
            Items();
            // F-2 gets an item row but no fossil details, and it still has to appear in the fossil
            // list and in the queue.
            TestDb.AddItem('F', "F-2", "trilobite");
            DB.populateFossilList();
            DB.populateMineralList();
            DB.populateArtefactList();
            DB.populateRockList();
            FormMain main = NewMain();
            foreach ((string list, System.Collections.IEnumerable items) in new (string, System.Collections.IEnumerable)[] { ("olvFossils2", Pub.olvFossils), ("olvMinerals", Pub.olvMinerals), ("olvArtefacts", Pub.olvArtefacts), ("olvRocks2", Pub.olvRocks) })
            {
                // Every row of each of the four lists is selected, so each print command has
                // something to queue.
                foreach (ListViewItem row in MainList(main, list, items, "DTNumber").Items) row.Selected = true;
            }

            // Each command runs twice, yet the queue checked below holds five entries and not ten,
            // so a second request for an item already queued adds nothing.
            foreach (string command in new[] { "PrintFossil", "PrintMineral", "PrintArtefact", "PrintRock", "PrintFossil", "PrintMineral", "PrintArtefact", "PrintRock" })
            {
                Menu(main, command);
            }

            FormPrint print = Window();
            // PrintRock was the last command, and the window's AccessibleDescription holds "R"
            // afterwards.
            Assert.Equal("R", print.AccessibleDescription);
            // Entries follow the order of the commands: fossils, then minerals, artefacts and
            // rocks, with each list's rows in list order.
            Assert.Equal(new[] { "F-1 ammonite Fossils", "F-2 trilobite Fossils", "M-1 quartz Minerals", "A-1 axe Artefacts", "R-1 granite Rocks" }, Queue(print).Select(r => string.Join(" ", r)));
            print.Dispose();
        }

        [Fact]
        public void ThePrintWindowRemovesTheChosenEntriesAndClearsTheQueue()
        {
            Start("FireBird");
            Items();
            // The queue is filled directly, so the window shows exactly these three numbers.
            Pub.SelectedPrintItems.AddRange(new[] { "F-1", "M-1", "R-1" });
            FormPrint print = new FormPrint { Tag = "FormPrint" };
            print.Show();
            ListView list = Find<ListView>(print, "listViewQueue");
            Queue(print);
            // Rows 0 and 2 are F-1 and R-1. Removing them must trim both the shared queue and the
            // view, leaving only M-1.
            list.Items[0].Selected = true;
            list.Items[2].Selected = true;
            Click(print, "buttonRemove_Click");
            Assert.Equal(new[] { "M-1" }, Pub.SelectedPrintItems);
            Assert.Equal(new[] { "M-1" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

            // Clear empties the shared list and the view together.
            Click(print, "buttonClear_Click");
            Assert.Empty(Pub.SelectedPrintItems);
            Assert.Empty(list.Items);
            print.Dispose();
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void ThePageHasOneBlockPerItemWithItsKindsMainFields(string engine)
        {
            Start(engine);
            Items();
            Pub.SelectedPrintItems.AddRange(new[] { "F-1", "M-1", "A-1", "R-1" });
            using (FormPrint print = new FormPrint())
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                // The page starts white, so the pixel scan below finds only ink that DrawPage put
                // down.
                g.Clear(Color.White);
                // DrawPage returns the lines it drew. Each block has a header of number, name and
                // kind in parentheses, then its kind's fields. Genus and species are joined by a
                // space, and period and age by " - ".
                Assert.Equal(new[]
                {
                    "F-1   ammonite   (Fossils)", "Name: Dactylioceras commune", "Age: Jurassic - Toarcian", "Taxonomy: Cephalopoda - Ammonitida",
                    "M-1   quartz   (Minerals)", "Mineral: Quartz", "Formula: SiO2", "Crystal system: Trigonal",
                    "A-1   axe   (Artefacts)", "Type: Hand axe", "Material: Flint", "Period: Palaeolithic", "Culture: Acheulean",
                    "R-1   granite   (Rocks)", "Group: Igneous - Plutonic", "Properties: Coarse grained",
                }, print.DrawPage(g, new Rectangle(50, 50, 750, 1000)));
                // The scan runs down a column 10 pixels inside the left margin, from y 55 to 154,
                // and needs one pixel with red below 128, so text was really drawn and not only
                // returned.
                Assert.Contains(Enumerable.Range(0, 100).Select(y => page.GetPixel(60, 55 + y)), p => p.R < 128);

                // A block that does not fit goes to the next page; BeginPrint starts at the first again.
                Call(print, "printDocument1_BeginPrint", print, new System.Drawing.Printing.PrintEventArgs());
                // A 100-pixel-high area holds no more than the first block, so the call returns
                // F-1's lines only.
                Assert.Equal("F-1   ammonite   (Fossils)", print.DrawPage(g, new Rectangle(50, 50, 750, 100))[0]);
                // The next call on the same area goes on with M-1. DrawPage therefore keeps its
                // position between calls until BeginPrint resets it.
                Assert.Equal("M-1   quartz   (Minerals)", print.DrawPage(g, new Rectangle(50, 50, 750, 100))[0]);
            }
        }
    }
}
