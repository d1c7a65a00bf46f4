using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Renames a group. AccessibleDescription is the group's current name (read again when the
    /// window is activated). DB.UpdateGroupName offers to merge into a group that already has the
    /// new name; the groups tree is then read again, since a merge moves the items.
    /// </summary>
    public partial class FormRenameGroup : Form
    {
        public FormRenameGroup()
        {
            InitializeComponent();
        }

        private void FormRenameGroup_Load(object sender, EventArgs e)
        {
            Text = Pub.lll["gro_rename"].ToString();
            buttonRename.Text = Pub.lll["generic_apply"].ToString();
            buttonClose.Text = Pub.lll["generic_close"].ToString();
        }

        private void FormRenameGroup_Activated(object sender, EventArgs e)
        {
            if (labelOldName.Text != AccessibleDescription.ToString())
            {
                labelOldName.Text = AccessibleDescription.ToString();
                textBoxName.Text = AccessibleDescription.ToString();
            }
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim() == "") return;
            long id = TTGroup.ReadGroup(AccessibleDescription.ToString(), false);
            DB.UpdateGroupName(id.ToString(), textBoxName.Text.Trim());
            DB.populateGroupList();
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
