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
            this.labelId = new System.Windows.Forms.Label();
            this.labelId_Bibliography = new System.Windows.Forms.Label();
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
            this.labelItems = new System.Windows.Forms.Label();
            this.listBoxItems = new System.Windows.Forms.ListBox();
            this.labelSites = new System.Windows.Forms.Label();
            this.listBoxSites = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Location = new System.Drawing.Point(12, 15);
            this.labelId.Name = "labelId";
            this.labelId.Text = "Id";
            // 
            // labelId_Bibliography
            // 
            this.labelId_Bibliography.AutoSize = true;
            this.labelId_Bibliography.Location = new System.Drawing.Point(120, 15);
            this.labelId_Bibliography.Name = "labelId_Bibliography";
            this.labelId_Bibliography.Text = "";
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Location = new System.Drawing.Point(12, 42);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Text = "Author";
            // 
            // textBoxAuthor
            // 
            this.textBoxAuthor.Location = new System.Drawing.Point(120, 39);
            this.textBoxAuthor.Name = "textBoxAuthor";
            this.textBoxAuthor.Size = new System.Drawing.Size(388, 20);
            this.textBoxAuthor.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxAuthor.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 69);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "Title";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(120, 66);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(388, 20);
            this.textBoxTitle.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxTitle.TabIndex = 1;
            // 
            // labelPublicationType
            // 
            this.labelPublicationType.AutoSize = true;
            this.labelPublicationType.Location = new System.Drawing.Point(12, 96);
            this.labelPublicationType.Name = "labelPublicationType";
            this.labelPublicationType.Text = "Publication type";
            // 
            // textBoxPublicationType
            // 
            this.textBoxPublicationType.Location = new System.Drawing.Point(120, 93);
            this.textBoxPublicationType.Name = "textBoxPublicationType";
            this.textBoxPublicationType.Size = new System.Drawing.Size(388, 20);
            this.textBoxPublicationType.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPublicationType.TabIndex = 2;
            // 
            // labelKeywords
            // 
            this.labelKeywords.AutoSize = true;
            this.labelKeywords.Location = new System.Drawing.Point(12, 123);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.Text = "Keywords";
            // 
            // textBoxKeywords
            // 
            this.textBoxKeywords.Location = new System.Drawing.Point(120, 120);
            this.textBoxKeywords.Name = "textBoxKeywords";
            this.textBoxKeywords.Size = new System.Drawing.Size(388, 20);
            this.textBoxKeywords.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxKeywords.TabIndex = 3;
            // 
            // labelPublisher
            // 
            this.labelPublisher.AutoSize = true;
            this.labelPublisher.Location = new System.Drawing.Point(12, 150);
            this.labelPublisher.Name = "labelPublisher";
            this.labelPublisher.Text = "Publisher";
            // 
            // textBoxPublisher
            // 
            this.textBoxPublisher.Location = new System.Drawing.Point(120, 147);
            this.textBoxPublisher.Name = "textBoxPublisher";
            this.textBoxPublisher.Size = new System.Drawing.Size(388, 20);
            this.textBoxPublisher.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPublisher.TabIndex = 4;
            // 
            // labelISBN
            // 
            this.labelISBN.AutoSize = true;
            this.labelISBN.Location = new System.Drawing.Point(12, 177);
            this.labelISBN.Name = "labelISBN";
            this.labelISBN.Text = "ISBN";
            // 
            // textBoxISBN
            // 
            this.textBoxISBN.Location = new System.Drawing.Point(120, 174);
            this.textBoxISBN.Name = "textBoxISBN";
            this.textBoxISBN.Size = new System.Drawing.Size(388, 20);
            this.textBoxISBN.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxISBN.TabIndex = 5;
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new System.Drawing.Point(12, 204);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Text = "URL";
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Location = new System.Drawing.Point(120, 201);
            this.textBoxUrl.Name = "textBoxUrl";
            this.textBoxUrl.Size = new System.Drawing.Size(388, 20);
            this.textBoxUrl.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxUrl.TabIndex = 6;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(12, 231);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Text = "Info";
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Location = new System.Drawing.Point(120, 228);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfo.Size = new System.Drawing.Size(388, 60);
            this.textBoxInfo.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxInfo.TabIndex = 7;
            // 
            // labelAbstract
            // 
            this.labelAbstract.AutoSize = true;
            this.labelAbstract.Location = new System.Drawing.Point(12, 297);
            this.labelAbstract.Name = "labelAbstract";
            this.labelAbstract.Text = "Abstract";
            // 
            // textBoxAbstract
            // 
            this.textBoxAbstract.Location = new System.Drawing.Point(120, 294);
            this.textBoxAbstract.Multiline = true;
            this.textBoxAbstract.Name = "textBoxAbstract";
            this.textBoxAbstract.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAbstract.Size = new System.Drawing.Size(388, 80);
            this.textBoxAbstract.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxAbstract.TabIndex = 8;
            // 
            // 
            // 
            // labelItems
            // 
            this.labelItems.AutoSize = true;
            this.labelItems.Location = new System.Drawing.Point(528, 15);
            this.labelItems.Name = "labelItems";
            this.labelItems.Text = "Items";
            // 
            // listBoxItems
            // 
            this.listBoxItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxItems.IntegralHeight = false;
            this.listBoxItems.Location = new System.Drawing.Point(528, 39);
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.Size = new System.Drawing.Size(250, 182);
            this.listBoxItems.TabIndex = 9;
            // 
            // labelSites
            // 
            this.labelSites.AutoSize = true;
            this.labelSites.Location = new System.Drawing.Point(528, 231);
            this.labelSites.Name = "labelSites";
            this.labelSites.Text = "Sites";
            // 
            // listBoxSites
            // 
            this.listBoxSites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxSites.IntegralHeight = false;
            this.listBoxSites.Location = new System.Drawing.Point(528, 255);
            this.listBoxSites.Name = "listBoxSites";
            this.listBoxSites.Size = new System.Drawing.Size(250, 119);
            this.listBoxSites.TabIndex = 10;
            // 
            // FormBibliography
            // 
            this.ClientSize = new System.Drawing.Size(790, 386);
            this.Controls.Add(this.labelId);
            this.Controls.Add(this.labelId_Bibliography);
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
            this.Controls.Add(this.labelItems);
            this.Controls.Add(this.listBoxItems);
            this.Controls.Add(this.labelSites);
            this.Controls.Add(this.listBoxSites);
            this.MinimumSize = new System.Drawing.Size(806, 424);
            this.Name = "FormBibliography";
            this.Text = "Bibliography";
            this.Activated += new System.EventHandler(this.FormBibliography_Activated);
            this.Deactivate += new System.EventHandler(this.FormBibliography_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBibliography_FormClosing);
            this.Load += new System.EventHandler(this.FormBibliography_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelId;
        private System.Windows.Forms.Label labelId_Bibliography;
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
        private System.Windows.Forms.Label labelItems;
        private System.Windows.Forms.ListBox listBoxItems;
        private System.Windows.Forms.Label labelSites;
        private System.Windows.Forms.ListBox listBoxSites;
    }
}
