using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace DaltaBex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Mono's Windows Forms has no Control.DeviceDpi, which FormMain_Load logs; this gives the
        /// same figure from the screen.
        /// </summary>
        private new int DeviceDpi
        {
            get
            {
                using (Graphics g = CreateGraphics())
                {
                    return (int)g.DpiX;
                }
            }
        }

        private void olvRocks2_DoubleClick(object sender, EventArgs e)
        {
            olvRock anOLVRock = (olvRock)((ObjectListView)sender).SelectedObject;
            if (anOLVRock != null)
            {
                OpenRecordWindow(anOLVRock.DTNumber.ToString(), "FormRock", () => new FormRock());
            }
        }

        private void olvArtefacts_DoubleClick(object sender, EventArgs e)
        {
            olvArtefact anOLVArtefact = (olvArtefact)((ObjectListView)sender).SelectedObject;
            if (anOLVArtefact != null)
            {
                OpenRecordWindow(anOLVArtefact.DTNumber.ToString(), "FormArtefact", () => new FormArtefact());
            }
        }

        /// <summary>
        /// As olvFossils2_DoubleClick: the one window of that Tag is pointed at the item, or a new
        /// one is opened (Pub.OpenRecordWindow).
        /// </summary>
        private void OpenRecordWindow(string number, string tag, Func<Form> newForm)
        {
            long aId = DB.get_ID_From_INumber(number);
            if (aId <= 0)
            {
                return;
            }
            Pub.OpenRecordWindow(aId, tag, newForm);
        }

        /// <summary>
        /// Pub.SelectedSites holds "Site:<id>" keys; the maps take the bare ids.
        /// </summary>
        private void GoogleMaps()
        {
            Pub.GoogleMaps(Pub.SelectedSites.Select(s => s.Replace("Site:", "")).ToList());
        }

        private void BingMaps()
        {
            Pub.BingMaps(Pub.SelectedSites.Select(s => s.Replace("Site:", "")).ToList());
        }
    }
}
