using System;
using System.Data;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Adds a group: the main window opens it under Tag "FormAddGroup" (despite its name it adds
    /// no room). A name already in use gives back that group (DB.addGroup), which the groups tree
    /// then already shows.
    /// </summary>
    public partial class FormAddNewRoom : Form
    {
        public FormAddNewRoom()
        {
            InitializeComponent();
        }

        private void FormAddNewRoom_Load(object sender, EventArgs e)
        {
            Text = Pub.lll["gro_add"].ToString();
            buttonAdd.Text = Pub.lll["generic_apply"].ToString();
            buttonClose.Text = Pub.lll["generic_close"].ToString();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim() == "") return;
            TTGroup myGroup = new TTGroup();
            myGroup.GroupName = textBoxName.Text.Trim();
            myGroup.GroupDescription = textBoxDescription.Text;
            long id = TTGroup.AddNew(myGroup, true);
            if (id <= 0) return;

            // Rows as DB.populateGroupList makes them: a group is a root ("0") of the tree.
            bool found = false;
            foreach (DataRow r in Pub.DT_Groups.Rows)
                if (r["Id_Group"].ToString() == "Group:" + id.ToString()) found = true;
            if (found == false)
            {
                Pub.DT_Groups.Rows.Add(new object[] { "Group:" + id.ToString(), "0", myGroup.GroupName, "" });
                Pub.DT_Groups_Nbr.Rows.Add(new object[] { "Group:" + id.ToString(), "0", myGroup.GroupName, "0" });
            }
            if (!Pub.dict_refresh.ContainsKey("GRO:1")) Pub.dict_refresh.Add("GRO:1", "1");
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
