namespace DaltaBex
{
    partial class FormInfo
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
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelNumberValue = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelNameValue = new System.Windows.Forms.Label();
            this.labelCreated = new System.Windows.Forms.Label();
            this.labelCreatedValue = new System.Windows.Forms.Label();
            this.labelModified = new System.Windows.Forms.Label();
            this.labelModifiedValue = new System.Windows.Forms.Label();
            this.labelEnterer = new System.Windows.Forms.Label();
            this.labelEntererValue = new System.Windows.Forms.Label();
            this.labelImages = new System.Windows.Forms.Label();
            this.labelImagesValue = new System.Windows.Forms.Label();
            this.labelGroups = new System.Windows.Forms.Label();
            this.labelGroupsValue = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNumber
            // 
            this.labelNumber.Location = new System.Drawing.Point(12, 15);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(110, 20);
            this.labelNumber.Text = "Number :";
            this.labelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNumberValue
            // 
            this.labelNumberValue.AutoEllipsis = true;
            this.labelNumberValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelNumberValue.Location = new System.Drawing.Point(128, 15);
            this.labelNumberValue.Name = "labelNumberValue";
            this.labelNumberValue.Size = new System.Drawing.Size(250, 20);
            this.labelNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 41);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(110, 20);
            this.labelName.Text = "Name :";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNameValue
            // 
            this.labelNameValue.AutoEllipsis = true;
            this.labelNameValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelNameValue.Location = new System.Drawing.Point(128, 41);
            this.labelNameValue.Name = "labelNameValue";
            this.labelNameValue.Size = new System.Drawing.Size(250, 20);
            this.labelNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCreated
            // 
            this.labelCreated.Location = new System.Drawing.Point(12, 67);
            this.labelCreated.Name = "labelCreated";
            this.labelCreated.Size = new System.Drawing.Size(110, 20);
            this.labelCreated.Text = "Created :";
            this.labelCreated.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCreatedValue
            // 
            this.labelCreatedValue.AutoEllipsis = true;
            this.labelCreatedValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelCreatedValue.Location = new System.Drawing.Point(128, 67);
            this.labelCreatedValue.Name = "labelCreatedValue";
            this.labelCreatedValue.Size = new System.Drawing.Size(250, 20);
            this.labelCreatedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelModified
            // 
            this.labelModified.Location = new System.Drawing.Point(12, 93);
            this.labelModified.Name = "labelModified";
            this.labelModified.Size = new System.Drawing.Size(110, 20);
            this.labelModified.Text = "Modified :";
            this.labelModified.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelModifiedValue
            // 
            this.labelModifiedValue.AutoEllipsis = true;
            this.labelModifiedValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelModifiedValue.Location = new System.Drawing.Point(128, 93);
            this.labelModifiedValue.Name = "labelModifiedValue";
            this.labelModifiedValue.Size = new System.Drawing.Size(250, 20);
            this.labelModifiedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEnterer
            // 
            this.labelEnterer.Location = new System.Drawing.Point(12, 119);
            this.labelEnterer.Name = "labelEnterer";
            this.labelEnterer.Size = new System.Drawing.Size(110, 20);
            this.labelEnterer.Text = "Entered by :";
            this.labelEnterer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEntererValue
            // 
            this.labelEntererValue.AutoEllipsis = true;
            this.labelEntererValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelEntererValue.Location = new System.Drawing.Point(128, 119);
            this.labelEntererValue.Name = "labelEntererValue";
            this.labelEntererValue.Size = new System.Drawing.Size(250, 20);
            this.labelEntererValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelImages
            // 
            this.labelImages.Location = new System.Drawing.Point(12, 145);
            this.labelImages.Name = "labelImages";
            this.labelImages.Size = new System.Drawing.Size(110, 20);
            this.labelImages.Text = "Images :";
            this.labelImages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImagesValue
            // 
            this.labelImagesValue.AutoEllipsis = true;
            this.labelImagesValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelImagesValue.Location = new System.Drawing.Point(128, 145);
            this.labelImagesValue.Name = "labelImagesValue";
            this.labelImagesValue.Size = new System.Drawing.Size(250, 20);
            this.labelImagesValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGroups
            // 
            this.labelGroups.Location = new System.Drawing.Point(12, 171);
            this.labelGroups.Name = "labelGroups";
            this.labelGroups.Size = new System.Drawing.Size(110, 20);
            this.labelGroups.Text = "Groups :";
            this.labelGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGroupsValue
            // 
            this.labelGroupsValue.AutoEllipsis = true;
            this.labelGroupsValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelGroupsValue.Location = new System.Drawing.Point(128, 171);
            this.labelGroupsValue.Name = "labelGroupsValue";
            this.labelGroupsValue.Size = new System.Drawing.Size(250, 20);
            this.labelGroupsValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(303, 200);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormInfo
            // 
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(394, 236);
            this.Controls.Add(this.labelNumber);
            this.Controls.Add(this.labelNumberValue);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelNameValue);
            this.Controls.Add(this.labelCreated);
            this.Controls.Add(this.labelCreatedValue);
            this.Controls.Add(this.labelModified);
            this.Controls.Add(this.labelModifiedValue);
            this.Controls.Add(this.labelEnterer);
            this.Controls.Add(this.labelEntererValue);
            this.Controls.Add(this.labelImages);
            this.Controls.Add(this.labelImagesValue);
            this.Controls.Add(this.labelGroups);
            this.Controls.Add(this.labelGroupsValue);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfo";
            this.Text = "Info";
            this.Activated += new System.EventHandler(this.FormInfo_Activated);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.Label labelNumberValue;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelNameValue;
        private System.Windows.Forms.Label labelCreated;
        private System.Windows.Forms.Label labelCreatedValue;
        private System.Windows.Forms.Label labelModified;
        private System.Windows.Forms.Label labelModifiedValue;
        private System.Windows.Forms.Label labelEnterer;
        private System.Windows.Forms.Label labelEntererValue;
        private System.Windows.Forms.Label labelImages;
        private System.Windows.Forms.Label labelImagesValue;
        private System.Windows.Forms.Label labelGroups;
        private System.Windows.Forms.Label labelGroupsValue;
        private System.Windows.Forms.Button buttonClose;
    }
}
