namespace DaltaBex
{
    partial class myCollectingSite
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
            this.labelSite = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSite
            // 
            this.labelSite.AutoEllipsis = true;
            this.labelSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSite.Name = "labelSite";
            this.labelSite.Text = "";
            this.labelSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemove.ForeColor = System.Drawing.Color.DarkRed;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(22, 22);
            this.buttonRemove.TabIndex = 0;
            this.buttonRemove.Text = "X";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // myCollectingSite
            // 
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.labelSite);
            this.Controls.Add(this.buttonRemove);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "myCollectingSite";
            this.Size = new System.Drawing.Size(400, 26);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelSite;
        private System.Windows.Forms.Button buttonRemove;
    }
}
