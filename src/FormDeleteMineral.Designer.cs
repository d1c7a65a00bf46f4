namespace DaltaBex
{
    partial class FormDeleteMineral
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
            this.labelQuestion = new System.Windows.Forms.Label();
            this.listBoxMinerals = new System.Windows.Forms.ListBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelQuestion
            // 
            this.labelQuestion.Location = new System.Drawing.Point(12, 9);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size(300, 20);
            this.labelQuestion.Text = "Delete selected mineral(s) ?";
            this.labelQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBoxMinerals
            // 
            this.listBoxMinerals.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listBoxMinerals.IntegralHeight = false;
            this.listBoxMinerals.Location = new System.Drawing.Point(12, 32);
            this.listBoxMinerals.Name = "listBoxMinerals";
            this.listBoxMinerals.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxMinerals.Size = new System.Drawing.Size(300, 180);
            this.listBoxMinerals.TabIndex = 2;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(156, 222);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonDelete.TabIndex = 0;
            this.buttonDelete.Text = "Yes";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(237, 222);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "No";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormDeleteMineral
            // 
            this.BackColor = System.Drawing.Color.Silver;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(324, 259);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.listBoxMinerals);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeleteMineral";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delete selected mineral(s)";
            this.Activated += new System.EventHandler(this.FormDeleteMineral_Activated);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.ListBox listBoxMinerals;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonClose;
    }
}
