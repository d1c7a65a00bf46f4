namespace DaltaBex
{
    partial class FormMoveStorage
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
            this.labelMoved = new System.Windows.Forms.Label();
            this.olvMoveStorage = new BrightIdeasSoftware.DataTreeListView();
            this.olvColumnStorage = new BrightIdeasSoftware.OLVColumn();
            this.buttonMove = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelMoved
            //
            this.labelMoved.AutoSize = true;
            this.labelMoved.Location = new System.Drawing.Point(12, 12);
            this.labelMoved.Name = "labelMoved";
            this.labelMoved.Text = "";
            //
            // olvMoveStorage
            //
            this.olvMoveStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvMoveStorage.FullRowSelect = true;
            this.olvMoveStorage.HideSelection = false;
            this.olvMoveStorage.MultiSelect = false;
            this.olvMoveStorage.Location = new System.Drawing.Point(12, 36);
            this.olvMoveStorage.Name = "olvMoveStorage";
            this.olvMoveStorage.Size = new System.Drawing.Size(376, 300);
            this.olvMoveStorage.TabIndex = 0;
            this.olvMoveStorage.View = System.Windows.Forms.View.Details;
            this.olvMoveStorage.KeyAspectName = "Id_Storage";
            this.olvMoveStorage.ParentKeyAspectName = "ParentId";
            this.olvMoveStorage.RootKeyValue = 0;
            this.olvMoveStorage.RootKeyValueString = "0";
            this.olvMoveStorage.ShowKeyColumns = false;
            this.olvMoveStorage.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { this.olvColumnStorage });
            this.olvMoveStorage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.olvColumnStorage });
            //
            // olvColumnStorage
            //
            this.olvColumnStorage.AspectName = "olvColumnStorage";
            this.olvColumnStorage.Text = "Storage";
            this.olvColumnStorage.Width = 350;
            //
            // buttonMove
            //
            this.buttonMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMove.Location = new System.Drawing.Point(232, 348);
            this.buttonMove.Name = "buttonMove";
            this.buttonMove.Size = new System.Drawing.Size(75, 23);
            this.buttonMove.TabIndex = 1;
            this.buttonMove.Text = "Apply";
            this.buttonMove.Click += new System.EventHandler(this.buttonMove_Click);
            //
            // buttonClose
            //
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(313, 348);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // FormMoveStorage
            //
            this.ClientSize = new System.Drawing.Size(400, 383);
            this.Controls.Add(this.labelMoved);
            this.Controls.Add(this.olvMoveStorage);
            this.Controls.Add(this.buttonMove);
            this.Controls.Add(this.buttonClose);
            this.Name = "FormMoveStorage";
            this.Text = "Move storage";
            this.Load += new System.EventHandler(this.FormMoveStorage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelMoved;
        private BrightIdeasSoftware.DataTreeListView olvMoveStorage;
        private BrightIdeasSoftware.OLVColumn olvColumnStorage;
        private System.Windows.Forms.Button buttonMove;
        private System.Windows.Forms.Button buttonClose;
    }
}
