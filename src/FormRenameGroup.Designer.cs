namespace DaltaBex
{
    partial class FormRenameGroup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelOldName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonRename = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelOldName
            //
            this.labelOldName.AutoSize = true;
            this.labelOldName.Location = new System.Drawing.Point(12, 12);
            this.labelOldName.Name = "labelOldName";
            this.labelOldName.Text = "";
            //
            // textBoxName
            //
            this.textBoxName.Location = new System.Drawing.Point(12, 36);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(376, 20);
            this.textBoxName.TabIndex = 0;
            //
            // buttonRename
            //
            this.buttonRename.Location = new System.Drawing.Point(232, 68);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(75, 23);
            this.buttonRename.TabIndex = 1;
            this.buttonRename.Text = "Apply";
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            //
            // buttonClose
            //
            this.buttonClose.Location = new System.Drawing.Point(313, 68);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // FormRenameGroup
            //
            this.AcceptButton = this.buttonRename;
            this.ClientSize = new System.Drawing.Size(400, 103);
            this.Controls.Add(this.labelOldName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonRename);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRenameGroup";
            this.Text = "Rename group";
            this.Activated += new System.EventHandler(this.FormRenameGroup_Activated);
            this.Load += new System.EventHandler(this.FormRenameGroup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelOldName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonRename;
        private System.Windows.Forms.Button buttonClose;
    }
}
