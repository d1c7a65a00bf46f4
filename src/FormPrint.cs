using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// The print queue: the item numbers the print commands put in Pub.SelectedPrintItems, each
    /// shown with its name and kind. The commands add to the queue while the window is open, so
    /// the list is read again each time the window is activated; the kind of each entry is read
    /// from its item, not from AccessibleDescription. Removing an entry takes it out of
    /// Pub.SelectedPrintItems. Print shows the pages in a preview, then prints them to the printer
    /// the user picks: one block per item with its number, name and its kind's main
    /// fields (the columns of the kind's list in the main window).
    /// </summary>
    public partial class FormPrint : Form
    {
        // The queue entry the next page starts with; BeginPrint sets it back to the first.
        private int nextItem = 0;

        public FormPrint()
        {
            InitializeComponent();
        }

        private void FormPrint_Load(object sender, EventArgs e)
        {
            buttonClose.Text = Pub.lll["generic_close"].ToString();
        }

        private void FormPrint_Activated(object sender, EventArgs e)
        {
            listViewQueue.Items.Clear();
            foreach (string number in Pub.SelectedPrintItems)
            {
                TTItem item = new TTItem();
                DB.ReadItem(DB.get_ID_From_INumber(number).ToString(), item);
                listViewQueue.Items.Add(new ListViewItem(new string[] { number, item.IName, KindName(item.IType) }));
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem entry in listViewQueue.SelectedItems)
                Pub.SelectedPrintItems.Remove(entry.Text);
            FormPrint_Activated(sender, e);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            Pub.SelectedPrintItems.Clear();
            FormPrint_Activated(sender, e);
        }

        /// <summary>
        /// The preview first, then the printer is chosen and the pages are printed; without a
        /// printer the preview is the result. Mono's preview has no working print button, and its
        /// preview and print dialog each leave their own controller on the document (the preview's
        /// draws into the preview, the dialog's wraps the one it found), so each starts from the
        /// standard controller.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                ShowPagesWithoutPrinter();
                return;
            }
            printDocument1.PrintController = new StandardPrintController();
            printPreviewDialog1.ShowDialog();
            printDocument1.PrintController = new StandardPrintController();
            if (printDialog1.ShowDialog() == DialogResult.OK) printDocument1.Print();
        }

        /// <summary>
        /// The preview classes draw nothing without a printer ("No printers are installed"): the
        /// A4 pages are drawn on bitmaps and shown in a window of their own instead.
        /// </summary>
        private void ShowPagesWithoutPrinter()
        {
            Form preview = new Form { Text = printPreviewDialog1.Text, Size = new Size(880, 900), StartPosition = FormStartPosition.CenterScreen };
            FlowLayoutPanel pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            preview.Controls.Add(pages);
            nextItem = 0;
            while (nextItem < Pub.SelectedPrintItems.Count)
            {
                Bitmap page = new Bitmap(827, 1169);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    DrawPage(g, new Rectangle(100, 100, 627, 969));
                }
                pages.Controls.Add(new PictureBox { Image = page, Size = page.Size, BorderStyle = BorderStyle.FixedSingle });
            }
            preview.Show();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            nextItem = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            DrawPage(e.Graphics, e.MarginBounds);
            e.HasMorePages = nextItem < Pub.SelectedPrintItems.Count;
        }

        /// <summary>
        /// Draws the blocks of the queued items from nextItem on, as many as fit in area (the first
        /// always), moves nextItem past them and returns the lines drawn.
        /// </summary>
        public List<string> DrawPage(Graphics g, Rectangle area)
        {
            List<string> drawn = new List<string>();
            float y = area.Top;
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            using (Font bold = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold))
            // Without NoClip, Mono's printer graphics (an empty clip) drops text laid out in a rectangle.
            using (StringFormat format = new StringFormat(StringFormatFlags.NoClip))
            {
                while (nextItem < Pub.SelectedPrintItems.Count)
                {
                    List<string> lines = ItemLines(Pub.SelectedPrintItems[nextItem]);
                    float height = 0;
                    for (int i = 0; i < lines.Count; i++)
                        height += g.MeasureString(lines[i], i == 0 ? bold : font, area.Width).Height;
                    if (drawn.Count > 0 && y + height > area.Bottom) break;
                    for (int i = 0; i < lines.Count; i++)
                    {
                        SizeF size = g.MeasureString(lines[i], i == 0 ? bold : font, area.Width);
                        g.DrawString(lines[i], i == 0 ? bold : font, Brushes.Black, new RectangleF(area.Left, y, area.Width, size.Height), format);
                        y += size.Height;
                    }
                    g.DrawLine(Pens.Gray, area.Left, y + 5, area.Right, y + 5);
                    y += 15;
                    drawn.AddRange(lines);
                    nextItem++;
                }
            }
            return drawn;
        }

        /// <summary>The block of one item: number, name and kind, then its kind's main fields.</summary>
        private static List<string> ItemLines(string number)
        {
            TTItem item = new TTItem();
            string id = DB.get_ID_From_INumber(number).ToString();
            DB.ReadItem(id, item);
            List<string> lines = new List<string>();
            lines.Add(number + "   " + item.IName + "   (" + KindName(item.IType) + ")");
            switch (item.IType)
            {
                case 'F':
                    TTFossil fossil = new TTFossil();
                    DB.ReadFossil(id, item, fossil);
                    lines.Add(Pub.lll["fos_name"].ToString() + ": " + Pub.FormatGenus(fossil.FGenus, fossil.FSpecies));
                    lines.Add(Pub.lll["fos_age"].ToString() + ": " + Pub.FormatPeriod(fossil.FPeriod, fossil.FEpoch, fossil.FAge));
                    lines.Add(Pub.lll["fos_taxo"].ToString() + ": " + Pub.FormatTaxonomy(fossil.FClass, fossil.FOrder));
                    break;
                case 'M':
                    TTMineral mineral = new TTMineral();
                    DB.ReadMineral(id, item, mineral);
                    lines.Add(Pub.lll["min_mineral"].ToString() + ": " + mineral.MName);
                    lines.Add(Pub.lll["min_formula"].ToString() + ": " + mineral.MFormula);
                    lines.Add(Pub.lll["min_crystal"].ToString() + ": " + mineral.MCrystal);
                    break;
                case 'A':
                    TTArtefact artefact = new TTArtefact();
                    DB.ReadArtefact(id, item, artefact);
                    lines.Add(Pub.lll["art_type"].ToString() + ": " + artefact.AType);
                    lines.Add(Pub.lll["art_material"].ToString() + ": " + artefact.AMaterial);
                    lines.Add(Pub.lll["art_period"].ToString() + ": " + artefact.APeriod);
                    lines.Add(Pub.lll["art_culture"].ToString() + ": " + artefact.ACulture);
                    break;
                case 'R':
                    TTRock rock = new TTRock();
                    DB.ReadRock(id, item, rock);
                    lines.Add(Pub.lll["roc_group"].ToString() + ": " + rock.RGroup.Replace("\r", "").Replace("\n", " - "));
                    lines.Add(Pub.lll["roc_properties"].ToString() + ": " + rock.RProperties);
                    break;
            }
            return lines;
        }

        private static string KindName(char type)
        {
            switch (type)
            {
                case 'F': return Pub.lll["main_fossils"].ToString();
                case 'M': return Pub.lll["main_minerals"].ToString();
                case 'A': return Pub.lll["main_artefacts"].ToString();
                case 'R': return Pub.lll["main_rocks"].ToString();
            }
            return "";
        }
    }
}
