namespace DaltaBex
{
    partial class FormKey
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
            this.labelKey = new System.Windows.Forms.Label();
            this.maskedTextBoxKey = new System.Windows.Forms.MaskedTextBox();
            this.buttonValidate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelKey
            // 
            this.labelKey.Location = new System.Drawing.Point(12, 12);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(400, 40);
            this.labelKey.Text = "Without an unlock key the collection holds up to 100 items. Enter your key:";
            // 
            // maskedTextBoxKey
            // 
            this.maskedTextBoxKey.Location = new System.Drawing.Point(12, 58);
            this.maskedTextBoxKey.Mask = "AAAAA - AAAAAAAAA - AA - AA";
            this.maskedTextBoxKey.Name = "maskedTextBoxKey";
            this.maskedTextBoxKey.Size = new System.Drawing.Size(290, 20);
            this.maskedTextBoxKey.TabIndex = 0;
            // 
            // buttonValidate
            // 
            this.buttonValidate.Location = new System.Drawing.Point(312, 56);
            this.buttonValidate.Name = "buttonValidate";
            this.buttonValidate.Size = new System.Drawing.Size(100, 24);
            this.buttonValidate.TabIndex = 1;
            this.buttonValidate.Text = "Validate";
            this.buttonValidate.Click += new System.EventHandler(this.buttonValidate_Click);
            // 
            // FormKey
            // 
            this.AcceptButton = this.buttonValidate;
            this.ClientSize = new System.Drawing.Size(424, 96);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.maskedTextBoxKey);
            this.Controls.Add(this.buttonValidate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unlock key";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKey;
        private System.Windows.Forms.Button buttonValidate;
    }
}
