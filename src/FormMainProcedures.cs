/*
 * Handles the unlock key. buttonValidate passes the typed key to Pub.CheckKey and, on success,
 * locks the entry box and hides the button. timerShowFormKey fires once and, if Pub.UnlockKey is
 * blank, shows FormKey, reusing an open one if there is one.
 */
using BrightIdeasSoftware;
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormMain : System.Windows.Forms.Form
    {

        #region olvButtonUnlockKey
        private void buttonValidate_Click(object sender, EventArgs e)
        {
            if (Pub.CheckKey(maskedTextBoxUnlockKey.Text) == true)
            {
                maskedTextBoxUnlockKey.Enabled = false;
                buttonValidate.Visible = false;
            }
        }

        private void timerShowFormKey_Tick(object sender, EventArgs e)
        {
            // Because of Trim, a key made only of spaces counts as blank.
            if (Pub.UnlockKey.ToString().Trim() == "")
            {
                FormCollection fc = Application.OpenForms;
                bool IsOpen = false;
                foreach (Form frm in fc)
                {
                    if (frm.Tag != null && frm.Tag.ToString() == "FormKey")
                    {
                        IsOpen = true;
                        frm.Activate();
                        frm.BringToFront();
                        break;   // open only one
                    }
                }
                if (IsOpen == false)
                {
                    FormKey fk = new FormKey();
                    fk.Tag = "FormKey";
                    fk.Show();
                    fk.BringToFront();
                }
            }
            // Disabled after the first tick whatever the key state, so the check runs once each
            // time the timer is enabled.
            timerShowFormKey.Enabled = false;
        }
        #endregion olvButtonUnlockKey
    }
}
