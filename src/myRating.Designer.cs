namespace DaltaBex
{
    partial class myRating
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
            this.SuspendLayout();
            // 
            // myRating
            // 
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "myRating";
            this.Size = new System.Drawing.Size(111, 25);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.myRating_MouseClick);
            this.ResizeRedraw = true;
            this.ResumeLayout(false);
        }
    }
}
