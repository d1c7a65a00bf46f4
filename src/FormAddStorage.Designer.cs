namespace DaltaBex
{
    partial class FormAddStorage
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
            this.labelParent = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelParent
            //
            this.labelParent.AutoSize = true;
            this.labelParent.Location = new System.Drawing.Point(12, 12);
            this.labelParent.Name = "labelParent";
            this.labelParent.Text = "";
            //
            // textBoxName
            //
            this.textBoxName.Location = new System.Drawing.Point(12, 36);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(376, 20);
            this.textBoxName.TabIndex = 0;
            //
            // buttonAdd
            //
            this.buttonAdd.Location = new System.Drawing.Point(232, 68);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Apply";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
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
            // FormAddStorage
            //
            this.AcceptButton = this.buttonAdd;
            this.ClientSize = new System.Drawing.Size(400, 103);
            this.Controls.Add(this.labelParent);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddStorage";
            this.Text = "Add new room";
            this.Activated += new System.EventHandler(this.FormAddStorage_Activated);
            this.Load += new System.EventHandler(this.FormAddStorage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelParent;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonClose;
    }
}
