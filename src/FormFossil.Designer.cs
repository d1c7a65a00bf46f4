namespace DaltaBex
{
    partial class FormFossil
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
            this.Name = "FormFossil";
            this.Text = "FormFossil";
            this.ResumeLayout(false);
        }
    }
}
