namespace DaltaBex
{
    partial class myGroupLabel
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
            this.labelGroupName = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelGroupName
            // 
            this.labelGroupName.AutoEllipsis = true;
            this.labelGroupName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Text = "";
            this.labelGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // myGroupLabel
            // 
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.labelGroupName);
            this.Controls.Add(this.buttonRemove);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "myGroupLabel";
            this.Size = new System.Drawing.Size(165, 24);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelGroupName;
        private System.Windows.Forms.Button buttonRemove;
    }
}
