namespace DaltaBex
{
    partial class FormAddBibliography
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
            this.textBoxAuthor = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelPublicationType = new System.Windows.Forms.Label();
            this.textBoxPublicationType = new System.Windows.Forms.TextBox();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.textBoxKeywords = new System.Windows.Forms.TextBox();
            this.labelPublisher = new System.Windows.Forms.Label();
            this.textBoxPublisher = new System.Windows.Forms.TextBox();
            this.labelISBN = new System.Windows.Forms.Label();
            this.textBoxISBN = new System.Windows.Forms.TextBox();
            this.labelUrl = new System.Windows.Forms.Label();
            this.textBoxUrl = new System.Windows.Forms.TextBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.labelAbstract = new System.Windows.Forms.Label();
            this.textBoxAbstract = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Location = new System.Drawing.Point(12, 15);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Text = "Author";
            // 
            // textBoxAuthor
            // 
            this.textBoxAuthor.Location = new System.Drawing.Point(120, 12);
            this.textBoxAuthor.Name = "textBoxAuthor";
            this.textBoxAuthor.Size = new System.Drawing.Size(388, 20);
            this.textBoxAuthor.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 42);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "Title";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(120, 39);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(388, 20);
            this.textBoxTitle.TabIndex = 1;
            // 
            // labelPublicationType
            // 
            this.labelPublicationType.AutoSize = true;
            this.labelPublicationType.Location = new System.Drawing.Point(12, 69);
            this.labelPublicationType.Name = "labelPublicationType";
            this.labelPublicationType.Text = "Publication type";
            // 
            // textBoxPublicationType
            // 
            this.textBoxPublicationType.Location = new System.Drawing.Point(120, 66);
            this.textBoxPublicationType.Name = "textBoxPublicationType";
            this.textBoxPublicationType.Size = new System.Drawing.Size(388, 20);
            this.textBoxPublicationType.TabIndex = 2;
            // 
            // labelKeywords
            // 
            this.labelKeywords.AutoSize = true;
            this.labelKeywords.Location = new System.Drawing.Point(12, 96);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.Text = "Keywords";
            // 
            // textBoxKeywords
            // 
            this.textBoxKeywords.Location = new System.Drawing.Point(120, 93);
            this.textBoxKeywords.Name = "textBoxKeywords";
            this.textBoxKeywords.Size = new System.Drawing.Size(388, 20);
            this.textBoxKeywords.TabIndex = 3;
            // 
            // labelPublisher
            // 
            this.labelPublisher.AutoSize = true;
            this.labelPublisher.Location = new System.Drawing.Point(12, 123);
            this.labelPublisher.Name = "labelPublisher";
            this.labelPublisher.Text = "Publisher";
            // 
            // textBoxPublisher
            // 
            this.textBoxPublisher.Location = new System.Drawing.Point(120, 120);
            this.textBoxPublisher.Name = "textBoxPublisher";
            this.textBoxPublisher.Size = new System.Drawing.Size(388, 20);
            this.textBoxPublisher.TabIndex = 4;
            // 
            // labelISBN
            // 
            this.labelISBN.AutoSize = true;
            this.labelISBN.Location = new System.Drawing.Point(12, 150);
            this.labelISBN.Name = "labelISBN";
            this.labelISBN.Text = "ISBN";
            // 
            // textBoxISBN
            // 
            this.textBoxISBN.Location = new System.Drawing.Point(120, 147);
            this.textBoxISBN.Name = "textBoxISBN";
            this.textBoxISBN.Size = new System.Drawing.Size(388, 20);
            this.textBoxISBN.TabIndex = 5;
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new System.Drawing.Point(12, 177);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Text = "URL";
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Location = new System.Drawing.Point(120, 174);
            this.textBoxUrl.Name = "textBoxUrl";
            this.textBoxUrl.Size = new System.Drawing.Size(388, 20);
            this.textBoxUrl.TabIndex = 6;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(12, 204);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Text = "Info";
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Location = new System.Drawing.Point(120, 201);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfo.Size = new System.Drawing.Size(388, 60);
            this.textBoxInfo.TabIndex = 7;
            // 
            // labelAbstract
            // 
            this.labelAbstract.AutoSize = true;
            this.labelAbstract.Location = new System.Drawing.Point(12, 270);
            this.labelAbstract.Name = "labelAbstract";
            this.labelAbstract.Text = "Abstract";
            // 
            // textBoxAbstract
            // 
            this.textBoxAbstract.Location = new System.Drawing.Point(120, 267);
            this.textBoxAbstract.Multiline = true;
            this.textBoxAbstract.Name = "textBoxAbstract";
            this.textBoxAbstract.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAbstract.Size = new System.Drawing.Size(388, 80);
            this.textBoxAbstract.TabIndex = 8;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(408, 358);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(100, 26);
            this.buttonAdd.TabIndex = 9;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // FormAddBibliography
            // 
            this.AcceptButton = this.buttonAdd;
            this.ClientSize = new System.Drawing.Size(520, 396);
            this.Controls.Add(this.labelAuthor);
            this.Controls.Add(this.textBoxAuthor);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelPublicationType);
            this.Controls.Add(this.textBoxPublicationType);
            this.Controls.Add(this.labelKeywords);
            this.Controls.Add(this.textBoxKeywords);
            this.Controls.Add(this.labelPublisher);
            this.Controls.Add(this.textBoxPublisher);
            this.Controls.Add(this.labelISBN);
            this.Controls.Add(this.textBoxISBN);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.textBoxUrl);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.labelAbstract);
            this.Controls.Add(this.textBoxAbstract);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormAddBibliography";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add a bibliography entry";
            this.Activated += new System.EventHandler(this.FormAddBibliography_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelAuthor;
        private System.Windows.Forms.TextBox textBoxAuthor;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelPublicationType;
        private System.Windows.Forms.TextBox textBoxPublicationType;
        private System.Windows.Forms.Label labelKeywords;
        private System.Windows.Forms.TextBox textBoxKeywords;
        private System.Windows.Forms.Label labelPublisher;
        private System.Windows.Forms.TextBox textBoxPublisher;
        private System.Windows.Forms.Label labelISBN;
        private System.Windows.Forms.TextBox textBoxISBN;
        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.TextBox textBoxUrl;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.Label labelAbstract;
        private System.Windows.Forms.TextBox textBoxAbstract;
        private System.Windows.Forms.Button buttonAdd;
    }
}
