using System;
using System.Data;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Renames a room, cabinet or drawer. AccessibleDescription is its tree key "Storage:&lt;id&gt;"
    /// (read again when the window is activated); the name is saved with DB.UpdateStorageName and
    /// put in the rows of that key in the storage tables.
    /// </summary>
    public partial class FormRenameStorage : Form
    {
        // The key whose name the window shows.
        private string shownKey = "";

        public FormRenameStorage()
        {
            InitializeComponent();
        }

        private void FormRenameStorage_Load(object sender, EventArgs e)
        {
            Text = Pub.lll["sto_rename"].ToString();
            buttonRename.Text = Pub.lll["generic_apply"].ToString();
            buttonClose.Text = Pub.lll["generic_close"].ToString();
        }

        private void FormRenameStorage_Activated(object sender, EventArgs e)
        {
            if (shownKey != AccessibleDescription.ToString())
            {
                shownKey = AccessibleDescription.ToString();
                foreach (DataRow r in Pub.DT_Storage_Nbr.Rows)
                {
                    if (r["Id_Storage"].ToString() == shownKey)
                    {
                        labelOldName.Text = r["olvColumnStorage"].ToString();
                        textBoxName.Text = r["olvColumnStorage"].ToString();
                    }
                }
            }
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (name == "") return;
            DB.UpdateStorageName(AccessibleDescription.ToString().Split(':')[1], name);
            foreach (DataRow r in Pub.DT_Storage.Rows)
                if (r["Id_Storage"].ToString() == AccessibleDescription.ToString()) r["olvColumnStorage"] = name;
            foreach (DataRow r in Pub.DT_Storage_Nbr.Rows)
                if (r["Id_Storage"].ToString() == AccessibleDescription.ToString()) r["olvColumnStorage"] = name;
            if (!Pub.dict_refresh.ContainsKey("STO:1")) Pub.dict_refresh.Add("STO:1", "1");
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
