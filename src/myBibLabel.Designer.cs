namespace DaltaBex
{
    partial class myBibLabel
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
            this.labelAuthor = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelPage = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoEllipsis = true;
            this.labelAuthor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAuthor.Location = new System.Drawing.Point(3, 2);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(520, 17);
            this.labelAuthor.Text = "";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoEllipsis = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(3, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(520, 17);
            this.labelTitle.Text = "";
            // 
            // labelPage
            // 
            this.labelPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPage.Location = new System.Drawing.Point(528, 20);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(110, 17);
            this.labelPage.Text = "";
            // 
            // buttonRemove
            // 
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemove.ForeColor = System.Drawing.Color.DarkRed;
            this.buttonRemove.Location = new System.Drawing.Point(643, 8);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(22, 22);
            this.buttonRemove.TabIndex = 0;
            this.buttonRemove.Text = "X";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // myBibLabel
            // 
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.labelAuthor);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.buttonRemove);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "myBibLabel";
            this.Size = new System.Drawing.Size(670, 40);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelAuthor;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPage;
        private System.Windows.Forms.Button buttonRemove;
    }
}
