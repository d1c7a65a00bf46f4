/*
 * Round-trips records through spreadsheet export and import for each kind F, M, A, R, S and B on
 * both engines, and checks how import refuses rows. AddSelected builds one record of the kind by
 * reflection over FormExport.Fields, stores it, and puts it into the matching selection list.
 * Window opens a form with the Tag and kind the main window would give, then activates it. Rows
 * reads the first sheet back as one dictionary per data row, keyed by header text. This lets the
 * round-trip test compare two exports column by column by name.
 */
using BrightIdeasSoftware;
using OfficeOpenXml;

namespace DaltaBex.Tests
{
    /// <summary>
    /// Issue 11: FormExport and FormImport, opened as the main window opens them (Tag and kind in
    /// AccessibleDescription, the selection in Pub.Selected*). The tests call Export and Import
    /// with a path, as the buttons do after their file dialog.
    /// </summary>
    public class ExcelTests
    {
        static string TempFile()
        {
            // A GUID in the name keeps the files of separate runs apart; each test deletes its
            // files at the end.
            return Path.Combine(Path.GetTempPath(), "daltabex_" + Guid.NewGuid().ToString("N") + ".xlsx");
        }

        /// <summary>
        /// The form's type name serves as both the Tag and the prefix of the handler, for example
        /// FormExport_Activated.
        /// </summary>
        static T Window<T>(string kind) where T : Form, new()
        {
            T f = new T { Tag = typeof(T).Name, AccessibleDescription = kind };
            Click(f, typeof(T).Name + "_Activated");
            return f;
        }

        /// <summary>The cells of the sheet, by the names of the header row.</summary>
        static List<Dictionary<string, string>> Rows(string file)
        {
            using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                // Data rows start at row 2, below the header. When the sheet ends at row 3,
                // Range(2, 2) gives rows 2 and 3. Cell Text is used, so values compare as
                // displayed strings.
                return Enumerable.Range(2, sheet.Dimension.End.Row - 1).Select(row => Enumerable.Range(1, sheet.Dimension.End.Column)
                    .ToDictionary(column => sheet.Cells[1, column].Text, column => sheet.Cells[row, column].Text)).ToList();
            }
        }

        /// <summary>A record of the kind with every field filled, added to the database and selected as the main window selects it.</summary>
        static object[] AddSelected(string kind)
        {
            // Makes one instance per type of the kind, in Types order. For items, record[0] is the
            // TTItem and record[1] the kind's own record.
            object[] record = FormExport.Types(kind).Select(t => Activator.CreateInstance(t)).ToArray();
            foreach (FieldInfo f in FormExport.Fields(kind))
            {
                // Each field is set on the instance of the type that declares it.
                object part = record.First(p => p.GetType() == f.DeclaringType);
                // A string field gets its name cut to 10 characters plus "é", so "INumber" becomes
                // "INumberé" and a non-ASCII character must survive the round trip.
                if (f.FieldType == typeof(string)) f.SetValue(part, f.Name.Substring(0, Math.Min(10, f.Name.Length)) + "é");
                if (f.FieldType == typeof(char)) f.SetValue(part, '1');
                if (f.FieldType == typeof(short)) f.SetValue(part, (short)3);
                if (f.FieldType == typeof(DateTime)) f.SetValue(part, new DateTime(2020, 1, 2, 3, 4, 5));
            }
            // A site is stored with an upper-case copy of its name and is selected as "Site:" plus
            // its new id.
            if (kind == "S")
            {
                TTSite site = (TTSite)record[0];
                site.SName_Upper = site.SName.ToUpper();
                Pub.SelectedSites = new List<string> { "Site:" + TTSite.AddNew(site, false) };
                return record;
            }
            if (kind == "B")
            {
                // The page number belongs to a link of the entry, not to the entry.
                ((TTbibliography)record[0]).BPageNumber = "";
                Pub.SelectedBibliographies = new List<string> { TTbibliography.AddNew((TTbibliography)record[0], false).ToString() };
                return record;
            }
            // The item gets its kind letter and an upper-case copy of its number before it is
            // stored. The kind's record can then use the returned id.
            TTItem item = (TTItem)record[0];
            item.IType = kind[0];
            item.INumber_Upper = item.INumber.ToUpper();
            long id = TTItem.AddNew(item, false);
            // Items are selected by number, while sites and entries are selected by id.
            switch (kind)
            {
                case "F": ((TTFossil)record[1]).Id_Fossil = id; TTFossil.AddNew((TTFossil)record[1], false); Pub.SelectedFossils = new List<string> { item.INumber }; break;
                case "M": ((TTMineral)record[1]).Id_Mineral = id; DB.addMineral((TTMineral)record[1]); Pub.SelectedMinerals = new List<string> { item.INumber }; break;
                case "A": ((TTArtefact)record[1]).Id_Artefact = id; TTArtefact.AddNew((TTArtefact)record[1], false); Pub.SelectedArtefacts = new List<string> { item.INumber }; break;
                case "R": ((TTRock)record[1]).Id_Rock = id; TTRock.AddNew((TTRock)record[1], false); Pub.SelectedRocks = new List<string> { item.INumber }; break;
            }
            return record;
        }

        [Theory]
        [InlineData("FireBird", "F")]
        [InlineData("mySQL", "F")]
        [InlineData("FireBird", "M")]
        [InlineData("mySQL", "M")]
        [InlineData("FireBird", "A")]
        [InlineData("mySQL", "A")]
        [InlineData("FireBird", "R")]
        [InlineData("mySQL", "R")]
        [InlineData("FireBird", "S")]
        [InlineData("mySQL", "S")]
        [InlineData("FireBird", "B")]
        [InlineData("mySQL", "B")]
        public void AnExportedRecordIsImportedIntoANewDatabaseWithItsFieldsAndListed(string engine, string kind)
        {
            TestDb.Use(engine);
            // The static lists and the refresh dictionary are cleared, so rows from an earlier
            // test do not show in the main window's lists.
            Pub.olvFossils.Clear(); Pub.olvMinerals.Clear(); Pub.olvArtefacts.Clear(); Pub.olvRocks.Clear();
            Pub.dict_refresh.Clear();
            object[] record = AddSelected(kind);
            string first = TempFile(), second = TempFile();
            using (FormExport export = Window<FormExport>(kind))
            {
                // With one record selected, the export must report "1 written to" followed by the
                // path.
                Assert.Equal("1 written to " + first, export.Export(first));
            }
            // The ids are the source database's; the date of creation is the import's.
            List<string> compared = FormExport.Fields(kind).Select(f => f.Name).Where(n => !n.StartsWith("Id_") && n != "ICreatedDate").ToList();
            Dictionary<string, string> row = Rows(first).Single();
            foreach (FieldInfo f in FormExport.Fields(kind).Where(f => compared.Contains(f.Name)))
            {
                object value = f.GetValue(record.First(p => p.GetType() == f.DeclaringType));
                // Dates are compared in the "yyyy-MM-dd HH:mm:ss" text the sheet holds, and other
                // values by ToString, so the char '1' and the short 3 compare as "1" and "3".
                Assert.Equal(value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss") : value.ToString(), row[f.Name]);
            }

            // Calling TestDb.Use again gives the import the new database the test name refers to.
            TestDb.Use(engine);
            using (FormImport import = Window<FormImport>(kind))
            {
                Assert.Equal("1 added", import.Import(first));
            }
            // The import gives sites and entries new ids, so the selection is taken from the
            // single table row before the second export.
            if (kind == "S") Pub.SelectedSites = new List<string> { Pub.DT_Sites.Rows.Cast<System.Data.DataRow>().Single()[0].ToString() };
            if (kind == "B") Pub.SelectedBibliographies = new List<string> { Pub.DT_Bibliography.Rows.Cast<System.Data.DataRow>().Single()[0].ToString() };
            if (kind != "S" && kind != "B")
            {
                // The main window shows the list's new row when it is activated.
                FormMain main = NewMain();
                foreach (string name in new[] { "olvFossils2", "olvMinerals", "olvArtefacts", "olvRocks2" })
                {
                    // Each list field of the main window is replaced through reflection with a
                    // fresh DataListView.
                    typeof(FormMain).GetField(name, Any).SetValue(main, new DataListView());
                }
                Click(main, "FormMain_Activated");
                string list = new Dictionary<string, string> { { "F", "olvFossils2" }, { "M", "olvMinerals" }, { "A", "olvArtefacts" }, { "R", "olvRocks2" } }[kind];
                object shown = Field<DataListView>(main, list).Objects.Cast<object>().Single();
                // The single row shown must carry the exported item's number in DTNumber.
                Assert.Equal(((TTItem)record[0]).INumber, shown.GetType().GetField("DTNumber").GetValue(shown));
            }
            using (FormExport export = Window<FormExport>(kind))
            {
                export.Export(second);
            }
            Dictionary<string, string> again = Rows(second).Single();
            // The second export must match the first on every compared column, showing the import
            // kept every field.
            Assert.Equal(compared.Select(n => row[n]), compared.Select(n => again[n]));
            File.Delete(first);
            File.Delete(second);
        }

        [Theory]
        [InlineData("FireBird")]
        [InlineData("mySQL")]
        public void ANumberInUseAndAnItemBeyondTheLimitAreRefusedAndNamed(string engine)
        {
            TestDb.Use(engine);
            TestDb.AddItem('R', "R-1");
            // One rock and 98 fossils make 99 items, one below the limit of 100 the data-layer
            // tests reach.
            for (int i = 2; i <= 99; i++)
            {
                TestDb.AddItem('F', "F-" + i);
            }
            string file = TempFile();
            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("roc");
                sheet.Cells[1, 1].Value = "INumber";
                sheet.Cells[1, 2].Value = "IName";
                sheet.Cells[1, 3].Value = "RGroup";
                // Writes the three numbers into column 1, rows 2 to 4. ToList forces the lazy
                // Select to run.
                new[] { "R-1", "R-2", "R-3" }.Select((n, i) => sheet.Cells[i + 2, 1].Value = n).ToList();
                // Only R-2, in row 3, gets a name and a group.
                sheet.Cells[3, 2].Value = "basalt";
                sheet.Cells[3, 3].Value = "Volcanic";
                package.SaveAs(new FileInfo(file));
            }

            using (FormImport import = Window<FormImport>("R"))
            {
                // R-1 is refused because it is in use, R-2 becomes the hundredth item, and R-3 is
                // refused by the limit. The lines are joined with the platform newline.
                Assert.Equal(string.Join(Environment.NewLine, "1 added", "2 refused:", "R-1: the number is in use", "R-3: not added (the item limit)"), import.Import(file));
            }
            TTItem item = new TTItem();
            TTRock rock = new TTRock();
            DB.ReadRock(DB.get_ID_From_INumber("R-2").ToString(), item, rock);
            // The added rock keeps type 'R' and its sheet fields, and the count ends at 100.
            Assert.Equal(("basalt", 'R', "Volcanic", 100), (item.IName, item.IType, rock.RGroup, DB.GetNbrOfItems()));
            // Windows opened by the refusal are disposed; the list is copied first because
            // disposing changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            File.Delete(file);
        }

        [Fact]
        public void AFileThatIsNoSpreadsheetIsRefusedWithAMessage()
        {
            TestDb.Use("FireBird");
            string file = TempFile();
            // Plain text saved under an .xlsx name cannot be read as a spreadsheet. The import
            // must say so and add nothing.
            File.WriteAllText(file, "INumber;IName");
            using (FormImport import = Window<FormImport>("F"))
            {
                Assert.StartsWith("This file cannot be read", import.Import(file));
            }
            Assert.Equal(0, DB.GetNbrOfItems());
            File.Delete(file);
        }
    }
}
