namespace DaltaBex
{
    partial class FormBibliography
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
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "FormBibliography";
            this.Text = "FormBibliography";
            this.ResumeLayout(false);
        }
    }
}
