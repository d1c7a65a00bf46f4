namespace DaltaBex
{
    partial class FormExport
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
            this.labelSelection = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSelection
            // 
            this.labelSelection.Location = new System.Drawing.Point(12, 18);
            this.labelSelection.Name = "labelSelection";
            this.labelSelection.Size = new System.Drawing.Size(356, 20);
            this.labelSelection.Text = "";
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(212, 52);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 25);
            this.buttonExport.TabIndex = 0;
            this.buttonExport.Text = "Export...";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(293, 52);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormExport
            // 
            this.AcceptButton = this.buttonExport;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(384, 89);
            this.Controls.Add(this.labelSelection);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export";
            this.Activated += new System.EventHandler(this.FormExport_Activated);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelSelection;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonClose;
    }
}
