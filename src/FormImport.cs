using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeOpenXml;

namespace DaltaBex
{
    /// <summary>
    /// Adds a record per row of the first sheet of an .xlsx file in the layout that FormExport
    /// writes (a header row of field names). The kind comes in AccessibleDescription, as for
    /// FormExport. Items go through TTItem.AddNew, whose DB.addItem holds the item limit; a row
    /// that is refused is named in the closing message.
    /// </summary>
    public partial class FormImport : Form
    {
        public FormImport()
        {
            InitializeComponent();
            try
            {
                buttonClose.Text = Pub.lll["generic_close"].ToString();
            }
            catch { }
        }

        private void FormImport_Activated(object sender, EventArgs e)
        {
            try
            {
                Text = Pub.lll[FormExport.Key(AccessibleDescription) + "_import"].ToString();
            }
            catch { }
            labelInfo.Text = "An .xlsx file as the export writes it";
        }

        /// <summary>
        /// Imports the file and gives the message for the user. The columns are found by the
        /// names of the header row. The ids are those of the database that wrote the file, so
        /// they are not read: the new records get their own, and items no site or storage place.
        /// </summary>
        public string Import(string path)
        {
            string kind = AccessibleDescription;
            ExcelPackage package;
            ExcelWorksheet sheet;
            try
            {
                package = new ExcelPackage(new FileInfo(path));
                sheet = package.Workbook.Worksheets[1];
            }
            catch (Exception ex)
            {
                return "This file cannot be read: " + ex.Message;
            }
            int added = 0;
            List<string> refused = new List<string>();
            using (package)
            {
                if (sheet.Dimension == null) return "0 added";
                List<FieldInfo> fields = FormExport.Fields(kind);
                FieldInfo[] columns = new FieldInfo[sheet.Dimension.End.Column + 1];
                for (int column = 1; column < columns.Length; column++)
                {
                    columns[column] = fields.Find(f => f.Name == sheet.Cells[1, column].Text && !f.Name.StartsWith("Id_"));
                }
                if (columns.All(f => f == null)) return "This file holds none of the fields of " + Text;

                for (int row = 2; row <= sheet.Dimension.End.Row; row++)
                {
                    object[] record = FormExport.Types(kind).Select(t => Activator.CreateInstance(t)).ToArray();
                    bool empty = true;
                    try
                    {
                        for (int column = 1; column < columns.Length; column++)
                        {
                            if (columns[column] == null) continue;
                            if (sheet.Cells[row, column].Text != "") empty = false;
                            Set(record.First(part => part.GetType() == columns[column].DeclaringType), columns[column], sheet.Cells[row, column]);
                        }
                    }
                    catch (Exception ex)
                    {
                        refused.Add(string.Format("row {0}: {1}", row, ex.Message));
                        continue;
                    }
                    if (empty) continue;
                    string refusal = Add(kind, record);
                    if (refusal == "") added++;
                    else refused.Add(refusal);
                }
            }
            string message = string.Format("{0} added", added);
            if (refused.Count > 0) message += string.Format("{0}{1} refused:{0}{2}", Environment.NewLine, refused.Count, string.Join(Environment.NewLine, refused));
            return message;
        }

        /// <summary>A cell into a field; an empty cell leaves the field as a new record has it, texts "".</summary>
        private static void Set(object part, FieldInfo f, ExcelRange cell)
        {
            object value = cell.Value;
            if (f.FieldType == typeof(string)) f.SetValue(part, value == null ? "" : value.ToString());
            else if (value == null || value.ToString() == "") return;
            else if (f.FieldType == typeof(char)) f.SetValue(part, value.ToString()[0]);
            else if (f.FieldType == typeof(DateTime)) f.SetValue(part, cell.GetValue<DateTime>());
            else f.SetValue(part, Convert.ChangeType(value, f.FieldType));
        }

        /// <summary>
        /// Adds the record and puts it in the main window's lists; gives "" when it is added, or
        /// the record's number or name and why it is not.
        /// </summary>
        private static string Add(string kind, object[] record)
        {
            if (kind == "S")
            {
                TTSite mySite = (TTSite)record[0];
                // DB.addSite gives the site that has the name already; get_ID_From_SiteName drops
                // the text after the last comma, where the country of "name, country" stands.
                if (DB.get_ID_From_SiteName(mySite.SName + ", " + mySite.SCountry) > 0) return mySite.SName + ": the name is in use";
                if (TTSite.AddNew(mySite, false) <= 0) return mySite.SName + ": not added";
                Pub.UpdateDTSites(mySite);
                return "";
            }
            if (kind == "B")
            {
                TTbibliography myBibliography = (TTbibliography)record[0];
                // The Firebird branch of DB.addBibliography gives 0 when the author and title exist.
                if (TTbibliography.AddNew(myBibliography, false) <= 0) return myBibliography.BAuthor + ", " + myBibliography.BTitle + ": not added";
                Pub.UpdateDTBibliography(myBibliography);
                return "";
            }

            TTItem myItem = (TTItem)record[0];
            myItem.IType = kind[0];
            if (DB.get_ID_From_INumber(myItem.INumber) > 0) return myItem.INumber + ": the number is in use";
            long id = TTItem.AddNew(myItem, false);
            // -1: refused by DB.addItem (the item limit, which also opens the key window); 0: the
            // database could not be opened or the insert failed.
            if (id <= 0) return myItem.INumber + ": not added (the item limit)";
            switch (kind)
            {
                case "F":
                    TTFossil myFossil = (TTFossil)record[1];
                    myFossil.Id_Fossil = id;
                    TTFossil.AddNew(myFossil, false);
                    Pub.UpdateDTFossils(myItem, myFossil);
                    break;
                case "M":
                    TTMineral myMineral = (TTMineral)record[1];
                    myMineral.Id_Mineral = id;
                    DB.addMineral(myMineral);
                    Pub.UpdateDTMinerals(myItem, myMineral);
                    break;
                case "A":
                    TTArtefact myArtefact = (TTArtefact)record[1];
                    myArtefact.Id_Artefact = id;
                    TTArtefact.AddNew(myArtefact, false);
                    Pub.UpdateDTArtefacts(myItem, myArtefact);
                    break;
                case "R":
                    TTRock myRock = (TTRock)record[1];
                    myRock.Id_Rock = id;
                    TTRock.AddNew(myRock, false);
                    Pub.UpdateDTRocks(myItem, myRock);
                    break;
            }
            // The main window shows the new row when it is activated ("FOS:id", ... "ROC:id").
            string key = FormExport.Key(kind).ToUpper() + ":" + id.ToString();
            if (!Pub.dict_refresh.ContainsKey(key)) Pub.dict_refresh.Add(key, id.ToString());
            return "";
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel (*.xlsx)|*.xlsx";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            MessageBox.Show(Import(dialog.FileName), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
