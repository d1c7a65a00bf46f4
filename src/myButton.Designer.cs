namespace DaltaBex
{
    partial class myButton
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
            this.labelText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelText.Font = new System.Drawing.Font("DejaVu Sans", 11F, System.Drawing.FontStyle.Bold);
            this.labelText.ForeColor = System.Drawing.Color.White;
            this.labelText.Name = "labelText";
            this.labelText.Text = "";
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelText.Click += new System.EventHandler(this.labelText_Click);
            // 
            // myButton
            // 
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.labelText);
            this.Name = "myButton";
            this.Size = new System.Drawing.Size(170, 40);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelText;
    }
}
