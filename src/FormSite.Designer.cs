namespace DaltaBex
{
    partial class FormSite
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelTown = new System.Windows.Forms.Label();
            this.textBoxTown = new System.Windows.Forms.TextBox();
            this.labelDepartment = new System.Windows.Forms.Label();
            this.textBoxDepartment = new System.Windows.Forms.TextBox();
            this.labelCountry = new System.Windows.Forms.Label();
            this.textBoxCountry = new System.Windows.Forms.TextBox();
            this.labelNearby = new System.Windows.Forms.Label();
            this.textBoxNearby = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.textBoxType = new System.Windows.Forms.TextBox();
            this.labelGPS = new System.Windows.Forms.Label();
            this.textBoxGPS = new System.Windows.Forms.TextBox();
            this.labelOtherGPS = new System.Windows.Forms.Label();
            this.textBoxOtherGPS = new System.Windows.Forms.TextBox();
            this.checkBoxPrivate = new System.Windows.Forms.CheckBox();
            this.checkBoxPublic = new System.Windows.Forms.CheckBox();
            this.checkBoxVisited = new System.Windows.Forms.CheckBox();
            this.checkBoxReserve = new System.Windows.Forms.CheckBox();
            this.checkBoxFossils = new System.Windows.Forms.CheckBox();
            this.checkBoxMinerals = new System.Windows.Forms.CheckBox();
            this.checkBoxArtefacts = new System.Windows.Forms.CheckBox();
            this.labelContacts = new System.Windows.Forms.Label();
            this.textBoxContacts = new System.Windows.Forms.TextBox();
            this.labelGPSPolygone = new System.Windows.Forms.Label();
            this.textBoxGPSPolygone = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelComments = new System.Windows.Forms.Label();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.labelRoute = new System.Windows.Forms.Label();
            this.textBoxRoute = new System.Windows.Forms.TextBox();
            this.labelBibliography = new System.Windows.Forms.Label();
            this.groupBoxFlags = new System.Windows.Forms.GroupBox();
            this.listBoxBibliography = new System.Windows.Forms.ListBox();
            this.groupBoxFlags.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 14);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(110, 18);
            this.labelName.Text = "Name :";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxName.Location = new System.Drawing.Point(125, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(255, 21);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelTown
            // 
            this.labelTown.Location = new System.Drawing.Point(12, 42);
            this.labelTown.Name = "labelTown";
            this.labelTown.Size = new System.Drawing.Size(110, 18);
            this.labelTown.Text = "Town :";
            this.labelTown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTown
            // 
            this.textBoxTown.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxTown.Location = new System.Drawing.Point(125, 40);
            this.textBoxTown.Name = "textBoxTown";
            this.textBoxTown.Size = new System.Drawing.Size(255, 21);
            this.textBoxTown.TabIndex = 1;
            this.textBoxTown.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelDepartment
            // 
            this.labelDepartment.Location = new System.Drawing.Point(12, 70);
            this.labelDepartment.Name = "labelDepartment";
            this.labelDepartment.Size = new System.Drawing.Size(110, 18);
            this.labelDepartment.Text = "Department :";
            this.labelDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxDepartment
            // 
            this.textBoxDepartment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxDepartment.Location = new System.Drawing.Point(125, 68);
            this.textBoxDepartment.Name = "textBoxDepartment";
            this.textBoxDepartment.Size = new System.Drawing.Size(255, 21);
            this.textBoxDepartment.TabIndex = 2;
            this.textBoxDepartment.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelCountry
            // 
            this.labelCountry.Location = new System.Drawing.Point(12, 98);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Size = new System.Drawing.Size(110, 18);
            this.labelCountry.Text = "Country :";
            this.labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCountry
            // 
            this.textBoxCountry.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxCountry.Location = new System.Drawing.Point(125, 96);
            this.textBoxCountry.Name = "textBoxCountry";
            this.textBoxCountry.Size = new System.Drawing.Size(255, 21);
            this.textBoxCountry.TabIndex = 3;
            this.textBoxCountry.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelNearby
            // 
            this.labelNearby.Location = new System.Drawing.Point(12, 126);
            this.labelNearby.Name = "labelNearby";
            this.labelNearby.Size = new System.Drawing.Size(110, 18);
            this.labelNearby.Text = "Nearby :";
            this.labelNearby.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxNearby
            // 
            this.textBoxNearby.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxNearby.Location = new System.Drawing.Point(125, 124);
            this.textBoxNearby.Name = "textBoxNearby";
            this.textBoxNearby.Size = new System.Drawing.Size(255, 21);
            this.textBoxNearby.TabIndex = 4;
            this.textBoxNearby.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(12, 154);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(110, 18);
            this.labelType.Text = "Type :";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxType
            // 
            this.textBoxType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxType.Location = new System.Drawing.Point(125, 152);
            this.textBoxType.Name = "textBoxType";
            this.textBoxType.Size = new System.Drawing.Size(255, 21);
            this.textBoxType.TabIndex = 5;
            this.textBoxType.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelGPS
            // 
            this.labelGPS.Location = new System.Drawing.Point(12, 182);
            this.labelGPS.Name = "labelGPS";
            this.labelGPS.Size = new System.Drawing.Size(110, 18);
            this.labelGPS.Text = "GPS :";
            this.labelGPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxGPS
            // 
            this.textBoxGPS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxGPS.Location = new System.Drawing.Point(125, 180);
            this.textBoxGPS.Name = "textBoxGPS";
            this.textBoxGPS.Size = new System.Drawing.Size(255, 21);
            this.textBoxGPS.TabIndex = 6;
            this.textBoxGPS.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelOtherGPS
            // 
            this.labelOtherGPS.Location = new System.Drawing.Point(12, 210);
            this.labelOtherGPS.Name = "labelOtherGPS";
            this.labelOtherGPS.Size = new System.Drawing.Size(110, 18);
            this.labelOtherGPS.Text = "Other coordinates :";
            this.labelOtherGPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxOtherGPS
            // 
            this.textBoxOtherGPS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxOtherGPS.Location = new System.Drawing.Point(125, 208);
            this.textBoxOtherGPS.Name = "textBoxOtherGPS";
            this.textBoxOtherGPS.Size = new System.Drawing.Size(255, 21);
            this.textBoxOtherGPS.TabIndex = 7;
            this.textBoxOtherGPS.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // checkBoxPrivate
            // 
            this.checkBoxPrivate.Location = new System.Drawing.Point(10, 20);
            this.checkBoxPrivate.Name = "checkBoxPrivate";
            this.checkBoxPrivate.Size = new System.Drawing.Size(92, 22);
            this.checkBoxPrivate.TabIndex = 8;
            this.checkBoxPrivate.Text = "Private";
            this.checkBoxPrivate.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // checkBoxPublic
            // 
            this.checkBoxPublic.Location = new System.Drawing.Point(105, 20);
            this.checkBoxPublic.Name = "checkBoxPublic";
            this.checkBoxPublic.Size = new System.Drawing.Size(92, 22);
            this.checkBoxPublic.TabIndex = 9;
            this.checkBoxPublic.Text = "Public";
            this.checkBoxPublic.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // checkBoxVisited
            // 
            this.checkBoxVisited.Location = new System.Drawing.Point(200, 20);
            this.checkBoxVisited.Name = "checkBoxVisited";
            this.checkBoxVisited.Size = new System.Drawing.Size(92, 22);
            this.checkBoxVisited.TabIndex = 10;
            this.checkBoxVisited.Text = "Visited";
            this.checkBoxVisited.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // checkBoxReserve
            // 
            this.checkBoxReserve.Location = new System.Drawing.Point(295, 20);
            this.checkBoxReserve.Name = "checkBoxReserve";
            this.checkBoxReserve.Size = new System.Drawing.Size(92, 22);
            this.checkBoxReserve.TabIndex = 11;
            this.checkBoxReserve.Text = "Reserve";
            this.checkBoxReserve.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // checkBoxFossils
            // 
            this.checkBoxFossils.Location = new System.Drawing.Point(10, 46);
            this.checkBoxFossils.Name = "checkBoxFossils";
            this.checkBoxFossils.Size = new System.Drawing.Size(92, 22);
            this.checkBoxFossils.TabIndex = 12;
            this.checkBoxFossils.Text = "Fossils";
            this.checkBoxFossils.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // checkBoxMinerals
            // 
            this.checkBoxMinerals.Location = new System.Drawing.Point(105, 46);
            this.checkBoxMinerals.Name = "checkBoxMinerals";
            this.checkBoxMinerals.Size = new System.Drawing.Size(92, 22);
            this.checkBoxMinerals.TabIndex = 13;
            this.checkBoxMinerals.Text = "Minerals";
            this.checkBoxMinerals.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // checkBoxArtefacts
            // 
            this.checkBoxArtefacts.Location = new System.Drawing.Point(200, 46);
            this.checkBoxArtefacts.Name = "checkBoxArtefacts";
            this.checkBoxArtefacts.Size = new System.Drawing.Size(92, 22);
            this.checkBoxArtefacts.TabIndex = 14;
            this.checkBoxArtefacts.Text = "Artefacts";
            this.checkBoxArtefacts.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelContacts
            // 
            this.labelContacts.Location = new System.Drawing.Point(395, 90);
            this.labelContacts.Name = "labelContacts";
            this.labelContacts.Size = new System.Drawing.Size(250, 18);
            this.labelContacts.Text = "Contact";
            // 
            // textBoxContacts
            // 
            this.textBoxContacts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxContacts.Location = new System.Drawing.Point(395, 108);
            this.textBoxContacts.Multiline = true;
            this.textBoxContacts.Name = "textBoxContacts";
            this.textBoxContacts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxContacts.Size = new System.Drawing.Size(393, 55);
            this.textBoxContacts.TabIndex = 15;
            this.textBoxContacts.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelGPSPolygone
            // 
            this.labelGPSPolygone.Location = new System.Drawing.Point(395, 168);
            this.labelGPSPolygone.Name = "labelGPSPolygone";
            this.labelGPSPolygone.Size = new System.Drawing.Size(250, 18);
            this.labelGPSPolygone.Text = "GPS polygon (one \"lat, long\" a line)";
            // 
            // textBoxGPSPolygone
            // 
            this.textBoxGPSPolygone.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxGPSPolygone.Location = new System.Drawing.Point(395, 186);
            this.textBoxGPSPolygone.Multiline = true;
            this.textBoxGPSPolygone.Name = "textBoxGPSPolygone";
            this.textBoxGPSPolygone.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxGPSPolygone.Size = new System.Drawing.Size(393, 43);
            this.textBoxGPSPolygone.TabIndex = 16;
            this.textBoxGPSPolygone.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(12, 240);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(250, 18);
            this.labelDescription.Text = "Description";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxDescription.Location = new System.Drawing.Point(12, 258);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(253, 200);
            this.textBoxDescription.TabIndex = 17;
            this.textBoxDescription.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelComments
            // 
            this.labelComments.Location = new System.Drawing.Point(271, 240);
            this.labelComments.Name = "labelComments";
            this.labelComments.Size = new System.Drawing.Size(250, 18);
            this.labelComments.Text = "Comments";
            // 
            // textBoxComments
            // 
            this.textBoxComments.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxComments.Location = new System.Drawing.Point(271, 258);
            this.textBoxComments.Multiline = true;
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxComments.Size = new System.Drawing.Size(253, 200);
            this.textBoxComments.TabIndex = 18;
            this.textBoxComments.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelRoute
            // 
            this.labelRoute.Location = new System.Drawing.Point(530, 240);
            this.labelRoute.Name = "labelRoute";
            this.labelRoute.Size = new System.Drawing.Size(250, 18);
            this.labelRoute.Text = "Route";
            // 
            // textBoxRoute
            // 
            this.textBoxRoute.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxRoute.Location = new System.Drawing.Point(530, 258);
            this.textBoxRoute.Multiline = true;
            this.textBoxRoute.Name = "textBoxRoute";
            this.textBoxRoute.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRoute.Size = new System.Drawing.Size(253, 200);
            this.textBoxRoute.TabIndex = 19;
            this.textBoxRoute.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // labelBibliography
            // 
            this.labelBibliography.Location = new System.Drawing.Point(12, 468);
            this.labelBibliography.Name = "labelBibliography";
            this.labelBibliography.Size = new System.Drawing.Size(250, 18);
            this.labelBibliography.Text = "Bibliography";
            // 
            // groupBoxFlags
            // 
            this.groupBoxFlags.Controls.Add(this.checkBoxPrivate);
            this.groupBoxFlags.Controls.Add(this.checkBoxPublic);
            this.groupBoxFlags.Controls.Add(this.checkBoxVisited);
            this.groupBoxFlags.Controls.Add(this.checkBoxReserve);
            this.groupBoxFlags.Controls.Add(this.checkBoxFossils);
            this.groupBoxFlags.Controls.Add(this.checkBoxMinerals);
            this.groupBoxFlags.Controls.Add(this.checkBoxArtefacts);
            this.groupBoxFlags.Location = new System.Drawing.Point(395, 8);
            this.groupBoxFlags.Name = "groupBoxFlags";
            this.groupBoxFlags.Size = new System.Drawing.Size(393, 75);
            this.groupBoxFlags.TabStop = false;
            // 
            // listBoxBibliography
            // 
            this.listBoxBibliography.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listBoxBibliography.Location = new System.Drawing.Point(12, 486);
            this.listBoxBibliography.Name = "listBoxBibliography";
            this.listBoxBibliography.Size = new System.Drawing.Size(776, 160);
            this.listBoxBibliography.TabIndex = 20;
            // 
            // FormSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(800, 660);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelTown);
            this.Controls.Add(this.textBoxTown);
            this.Controls.Add(this.labelDepartment);
            this.Controls.Add(this.textBoxDepartment);
            this.Controls.Add(this.labelCountry);
            this.Controls.Add(this.textBoxCountry);
            this.Controls.Add(this.labelNearby);
            this.Controls.Add(this.textBoxNearby);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.textBoxType);
            this.Controls.Add(this.labelGPS);
            this.Controls.Add(this.textBoxGPS);
            this.Controls.Add(this.labelOtherGPS);
            this.Controls.Add(this.textBoxOtherGPS);
            this.Controls.Add(this.labelContacts);
            this.Controls.Add(this.textBoxContacts);
            this.Controls.Add(this.labelGPSPolygone);
            this.Controls.Add(this.textBoxGPSPolygone);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelComments);
            this.Controls.Add(this.textBoxComments);
            this.Controls.Add(this.labelRoute);
            this.Controls.Add(this.textBoxRoute);
            this.Controls.Add(this.labelBibliography);
            this.Controls.Add(this.groupBoxFlags);
            this.Controls.Add(this.listBoxBibliography);
            this.Name = "FormSite";
            this.Text = "Site";
            this.Activated += new System.EventHandler(this.FormSite_Activated);
            this.Deactivate += new System.EventHandler(this.FormSite_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSite_FormClosing);
            this.Load += new System.EventHandler(this.FormSite_Load);
            this.groupBoxFlags.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelTown;
        private System.Windows.Forms.TextBox textBoxTown;
        private System.Windows.Forms.Label labelDepartment;
        private System.Windows.Forms.TextBox textBoxDepartment;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.TextBox textBoxCountry;
        private System.Windows.Forms.Label labelNearby;
        private System.Windows.Forms.TextBox textBoxNearby;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.TextBox textBoxType;
        private System.Windows.Forms.Label labelGPS;
        private System.Windows.Forms.TextBox textBoxGPS;
        private System.Windows.Forms.Label labelOtherGPS;
        private System.Windows.Forms.TextBox textBoxOtherGPS;
        private System.Windows.Forms.CheckBox checkBoxPrivate;
        private System.Windows.Forms.CheckBox checkBoxPublic;
        private System.Windows.Forms.CheckBox checkBoxVisited;
        private System.Windows.Forms.CheckBox checkBoxReserve;
        private System.Windows.Forms.CheckBox checkBoxFossils;
        private System.Windows.Forms.CheckBox checkBoxMinerals;
        private System.Windows.Forms.CheckBox checkBoxArtefacts;
        private System.Windows.Forms.Label labelContacts;
        private System.Windows.Forms.TextBox textBoxContacts;
        private System.Windows.Forms.Label labelGPSPolygone;
        private System.Windows.Forms.TextBox textBoxGPSPolygone;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelComments;
        private System.Windows.Forms.TextBox textBoxComments;
        private System.Windows.Forms.Label labelRoute;
        private System.Windows.Forms.TextBox textBoxRoute;
        private System.Windows.Forms.Label labelBibliography;
        private System.Windows.Forms.GroupBox groupBoxFlags;
        private System.Windows.Forms.ListBox listBoxBibliography;
    }
}
