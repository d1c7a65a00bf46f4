using System;
using System.Data;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Adds a storage place. AccessibleDescription is "AddNewRoom", "AddNewCabinet:Storage:&lt;room
    /// id&gt;" or "AddNewDrawer:Storage:&lt;cabinet id&gt;": the parent's path of names is read
    /// (DB.ReadStorage) and the new name put at the next level, and DB.addStorage finds or makes
    /// that path. A place that already has the name under that parent is given back, not added.
    /// </summary>
    public partial class FormAddStorage : Form
    {
        public FormAddStorage()
        {
            InitializeComponent();
        }

        private void FormAddStorage_Load(object sender, EventArgs e)
        {
            buttonAdd.Text = Pub.lll["generic_apply"].ToString();
            buttonClose.Text = Pub.lll["generic_close"].ToString();
        }

        private void FormAddStorage_Activated(object sender, EventArgs e)
        {
            string[] Parse = AccessibleDescription.ToString().Split(':');
            TTStorage parent = new TTStorage();
            if (Parse.Length > 2)
            {
                parent.Id_Storage = Convert.ToInt64(Parse[2]);
                DB.ReadStorage(parent);
            }
            if (Parse[0] == "AddNewRoom") Text = Pub.lll["sto_add_room"].ToString();
            if (Parse[0] == "AddNewCabinet") Text = Pub.lll["sto_add_cab"].ToString();
            if (Parse[0] == "AddNewDrawer") Text = Pub.lll["sto_add_drawer"].ToString();
            labelParent.Text = (parent.StorageRoom + " / " + parent.StorageCabinet).Trim(' ', '/');
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (name == "") return;
            string[] Parse = AccessibleDescription.ToString().Split(':');
            TTStorage myStorage = new TTStorage();
            string parentKey = "0";
            if (Parse.Length > 2)
            {
                myStorage.Id_Storage = Convert.ToInt64(Parse[2]);
                DB.ReadStorage(myStorage);
                parentKey = Parse[1] + ":" + Parse[2];
            }
            if (Parse[0] == "AddNewRoom") myStorage.StorageRoom = name;
            if (Parse[0] == "AddNewCabinet") myStorage.StorageCabinet = name;
            if (Parse[0] == "AddNewDrawer") myStorage.StorageDrawer = name;
            long id = TTStorage.AddNew(myStorage, true);
            if (id <= 0) return;

            // Rows as DB.populateStorageList makes them, in both tables, which stay row-aligned.
            bool found = false;
            foreach (DataRow r in Pub.DT_Storage.Rows)
                if (r["Id_Storage"].ToString() == "Storage:" + id.ToString()) found = true;
            if (found == false)
            {
                Pub.DT_Storage.Rows.Add(new object[] { "Storage:" + id.ToString(), parentKey, name, "" });
                Pub.DT_Storage_Nbr.Rows.Add(new object[] { "Storage:" + id.ToString(), parentKey, name, "0" });
            }
            if (!Pub.dict_refresh.ContainsKey("STO:1")) Pub.dict_refresh.Add("STO:1", "1");
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
