using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormFossil : Form
    {
        public FormFossil()
        {
            InitializeComponent();
        }

        public void UpdateBibliography()
        {
        }

        public void UpdateGroups()
        {
        }

        public void RefreshSite(string Id_Site)
        {
        }

        public void refreshStorage(string Id_Storage)
        {
        }
    }
}
