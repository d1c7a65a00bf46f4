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
    /// Writes the records that the main window selected to one sheet of an .xlsx file: a header
    /// row of field names, then a row per record. The kind comes in AccessibleDescription: "F"
    /// fossils, "M" minerals, "A" artefacts, "R" rocks (Pub.Selected*: item numbers), "S" sites
    /// (Pub.SelectedSites: "Site:id"), "B" bibliography (Pub.SelectedBibliographies: ids). An open
    /// window is reused for another kind, so the kind is read again on every activation.
    /// </summary>
    public partial class FormExport : Form
    {
        public FormExport()
        {
            InitializeComponent();
            try
            {
                buttonClose.Text = Pub.lll["generic_close"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// The classes of a record of the kind, in the order of the sheet's columns.
        /// </summary>
        public static Type[] Types(string kind)
        {
            switch (kind)
            {
                case "F": return new[] { typeof(TTItem), typeof(TTFossil) };
                case "M": return new[] { typeof(TTItem), typeof(TTMineral) };
                case "A": return new[] { typeof(TTItem), typeof(TTArtefact) };
                case "R": return new[] { typeof(TTItem), typeof(TTRock) };
                case "S": return new[] { typeof(TTSite) };
                default: return new[] { typeof(TTbibliography) };
            }
        }

        /// <summary>
        /// The columns: the public fields of the kind's classes. The bool fields (IIsChanged,
        /// IFirstLoad) are no columns of the database but what the record windows use.
        /// </summary>
        public static List<FieldInfo> Fields(string kind)
        {
            List<FieldInfo> fields = new List<FieldInfo>();
            foreach (Type t in Types(kind))
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (f.FieldType != typeof(bool)) fields.Add(f);
                }
            }
            return fields;
        }

        /// <summary>The part of the language keys for the kind ("roc_export", ...).</summary>
        public static string Key(string kind)
        {
            switch (kind)
            {
                case "F": return "fos";
                case "M": return "min";
                case "A": return "art";
                case "R": return "roc";
                case "S": return "site";
                default: return "bib";
            }
        }

        private void FormExport_Activated(object sender, EventArgs e)
        {
            try
            {
                Text = Pub.lll[Key(AccessibleDescription) + "_export"].ToString();
            }
            catch { }
            labelSelection.Text = string.Format("{0} selected", Records(AccessibleDescription).Count);
        }

        /// <summary>
        /// The selected records of the kind, read from the database; each record holds one object
        /// per class of Types(kind).
        /// </summary>
        private static List<object[]> Records(string kind)
        {
            List<object[]> records = new List<object[]>();
            switch (kind)
            {
                case "F":
                    foreach (string number in Pub.SelectedFossils)
                    {
                        TTItem myItem = new TTItem();
                        TTFossil myFossil = new TTFossil();
                        if (DB.ReadFossil(DB.get_ID_From_INumber(number).ToString(), myItem, myFossil) > 0) records.Add(new object[] { myItem, myFossil });
                    }
                    break;
                case "M":
                    foreach (string number in Pub.SelectedMinerals)
                    {
                        TTItem myItem = new TTItem();
                        TTMineral myMineral = new TTMineral();
                        if (DB.ReadMineral(DB.get_ID_From_INumber(number).ToString(), myItem, myMineral) > 0) records.Add(new object[] { myItem, myMineral });
                    }
                    break;
                case "A":
                    foreach (string number in Pub.SelectedArtefacts)
                    {
                        TTItem myItem = new TTItem();
                        TTArtefact myArtefact = new TTArtefact();
                        if (DB.ReadArtefact(DB.get_ID_From_INumber(number).ToString(), myItem, myArtefact) > 0) records.Add(new object[] { myItem, myArtefact });
                    }
                    break;
                case "R":
                    foreach (string number in Pub.SelectedRocks)
                    {
                        TTItem myItem = new TTItem();
                        TTRock myRock = new TTRock();
                        if (DB.ReadRock(DB.get_ID_From_INumber(number).ToString(), myItem, myRock) > 0) records.Add(new object[] { myItem, myRock });
                    }
                    break;
                case "S":
                    foreach (string key in Pub.SelectedSites)
                    {
                        TTSite mySite = new TTSite();
                        if (DB.ReadSite(key.Replace("Site:", ""), mySite) > 0) records.Add(new object[] { mySite });
                    }
                    break;
                case "B":
                    foreach (string id in Pub.SelectedBibliographies)
                    {
                        TTbibliography myBibliography = new TTbibliography();
                        if (DB.ReadBibliography(id, myBibliography) > 0) records.Add(new object[] { myBibliography });
                    }
                    break;
            }
            return records;
        }

        /// <summary>
        /// Writes the file and gives the message for the user. Flags are written as their letter,
        /// dates as dates.
        /// </summary>
        public string Export(string path)
        {
            string kind = AccessibleDescription;
            List<FieldInfo> fields = Fields(kind);
            List<object[]> records = Records(kind);
            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add(Key(kind));
                for (int column = 1; column <= fields.Count; column++)
                {
                    sheet.Cells[1, column].Value = fields[column - 1].Name;
                }
                for (int row = 2; row <= records.Count + 1; row++)
                {
                    for (int column = 1; column <= fields.Count; column++)
                    {
                        FieldInfo f = fields[column - 1];
                        object value = f.GetValue(records[row - 2].First(part => part.GetType() == f.DeclaringType));
                        if (value is char) value = value.ToString();
                        sheet.Cells[row, column].Value = value;
                        if (value is DateTime) sheet.Cells[row, column].Style.Numberformat.Format = "yyyy-mm-dd hh:mm:ss";
                    }
                }
                package.SaveAs(new FileInfo(path));
            }
            return string.Format("{0} written to {1}", records.Count, path);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel (*.xlsx)|*.xlsx";
            dialog.DefaultExt = "xlsx";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            MessageBox.Show(Export(dialog.FileName), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
