namespace DaltaBex
{
    partial class myImage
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
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonBefore = new System.Windows.Forms.Button();
            this.buttonAfter = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.BackColor = System.Drawing.Color.DimGray;
            this.pictureBoxImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImage.TabStop = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonRemove);
            this.panelButtons.Controls.Add(this.buttonAfter);
            this.panelButtons.Controls.Add(this.buttonBefore);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Height = 22;
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonBefore
            // 
            this.buttonBefore.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonBefore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBefore.Name = "buttonBefore";
            this.buttonBefore.Size = new System.Drawing.Size(30, 22);
            this.buttonBefore.TabIndex = 0;
            this.buttonBefore.Text = "<";
            this.buttonBefore.Click += new System.EventHandler(this.buttonBefore_Click);
            // 
            // buttonAfter
            // 
            this.buttonAfter.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonAfter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAfter.Name = "buttonAfter";
            this.buttonAfter.Size = new System.Drawing.Size(30, 22);
            this.buttonAfter.TabIndex = 1;
            this.buttonAfter.Text = ">";
            this.buttonAfter.Click += new System.EventHandler(this.buttonAfter_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemove.ForeColor = System.Drawing.Color.DarkRed;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(30, 22);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "X";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // myImage
            // 
            this.Controls.Add(this.pictureBoxImage);
            this.Controls.Add(this.panelButtons);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "myImage";
            this.Size = new System.Drawing.Size(150, 130);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonBefore;
        private System.Windows.Forms.Button buttonAfter;
        private System.Windows.Forms.Button buttonRemove;
    }
}
