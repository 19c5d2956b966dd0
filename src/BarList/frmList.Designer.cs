namespace BarList
{
    partial class frmList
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
            this.gbNewList = new System.Windows.Forms.GroupBox();
            this.lblListName = new System.Windows.Forms.Label();
            this.txtListName = new System.Windows.Forms.TextBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblOwner = new System.Windows.Forms.Label();
            this.txtOwner = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.btnNewList = new System.Windows.Forms.Button();
            this.dgvLists = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colList = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnDuplicateList = new System.Windows.Forms.Button();
            this.btnGeneralReport = new System.Windows.Forms.Button();
            this.btnOrderReport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbNewList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLists)).BeginInit();
            this.SuspendLayout();
            // 
            // gbNewList
            // 
            this.gbNewList.Controls.Add(this.lblListName);
            this.gbNewList.Controls.Add(this.txtListName);
            this.gbNewList.Controls.Add(this.lblProjectName);
            this.gbNewList.Controls.Add(this.txtProjectName);
            this.gbNewList.Controls.Add(this.lblOwner);
            this.gbNewList.Controls.Add(this.txtOwner);
            this.gbNewList.Controls.Add(this.lblInfo);
            this.gbNewList.Controls.Add(this.txtInfo);
            this.gbNewList.Controls.Add(this.btnNewList);
            this.gbNewList.Location = new System.Drawing.Point(12, 12);
            this.gbNewList.Name = "gbNewList";
            this.gbNewList.Size = new System.Drawing.Size(736, 80);
            this.gbNewList.TabIndex = 0;
            this.gbNewList.TabStop = false;
            this.gbNewList.Text = "New list";
            // 
            // lblListName
            // 
            this.lblListName.Location = new System.Drawing.Point(10, 20);
            this.lblListName.Name = "lblListName";
            this.lblListName.Size = new System.Drawing.Size(150, 16);
            this.lblListName.TabIndex = 0;
            this.lblListName.Text = "List";
            // 
            // txtListName
            // 
            this.txtListName.Location = new System.Drawing.Point(10, 40);
            this.txtListName.Name = "txtListName";
            this.txtListName.Size = new System.Drawing.Size(150, 20);
            this.txtListName.TabIndex = 1;
            // 
            // lblProjectName
            // 
            this.lblProjectName.Location = new System.Drawing.Point(170, 20);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(150, 16);
            this.lblProjectName.TabIndex = 2;
            this.lblProjectName.Text = "Project";
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(170, 40);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(150, 20);
            this.txtProjectName.TabIndex = 3;
            // 
            // lblOwner
            // 
            this.lblOwner.Location = new System.Drawing.Point(330, 20);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(150, 16);
            this.lblOwner.TabIndex = 4;
            this.lblOwner.Text = "Owner";
            // 
            // txtOwner
            // 
            this.txtOwner.Location = new System.Drawing.Point(330, 40);
            this.txtOwner.Name = "txtOwner";
            this.txtOwner.Size = new System.Drawing.Size(150, 20);
            this.txtOwner.TabIndex = 5;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(490, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(120, 16);
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "Info";
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(490, 40);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size(120, 20);
            this.txtInfo.TabIndex = 7;
            // 
            // btnNewList
            // 
            this.btnNewList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnNewList.Location = new System.Drawing.Point(620, 17);
            this.btnNewList.Name = "btnNewList";
            this.btnNewList.Size = new System.Drawing.Size(106, 48);
            this.btnNewList.TabIndex = 8;
            this.btnNewList.Text = "New list";
            this.btnNewList.UseVisualStyleBackColor = true;
            this.btnNewList.Click += new System.EventHandler(this.btnNewList_Click);
            // 
            // dgvLists
            // 
            this.dgvLists.AllowUserToAddRows = false;
            this.dgvLists.AllowUserToDeleteRows = false;
            this.dgvLists.AutoGenerateColumns = false;
            this.dgvLists.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvLists.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colList,
            this.colProject,
            this.colOwner,
            this.colInfo,
            this.colDate});
            this.dgvLists.Location = new System.Drawing.Point(12, 100);
            this.dgvLists.MultiSelect = false;
            this.dgvLists.Name = "dgvLists";
            this.dgvLists.ReadOnly = true;
            this.dgvLists.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLists.Size = new System.Drawing.Size(736, 340);
            this.dgvLists.TabIndex = 1;
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "No.";
            this.colId.Name = "colId";
            this.colId.Width = 60;
            // 
            // colList
            // 
            this.colList.DataPropertyName = "list";
            this.colList.HeaderText = "List";
            this.colList.Name = "colList";
            this.colList.Width = 150;
            // 
            // colProject
            // 
            this.colProject.DataPropertyName = "project";
            this.colProject.HeaderText = "Project";
            this.colProject.Name = "colProject";
            this.colProject.Width = 140;
            // 
            // colOwner
            // 
            this.colOwner.DataPropertyName = "owner";
            this.colOwner.HeaderText = "Owner";
            this.colOwner.Name = "colOwner";
            this.colOwner.Width = 120;
            // 
            // colInfo
            // 
            this.colInfo.DataPropertyName = "info";
            this.colInfo.HeaderText = "Info";
            this.colInfo.Name = "colInfo";
            this.colInfo.Width = 130;
            // 
            // colDate
            // 
            this.colDate.DataPropertyName = "postdate";
            this.colDate.HeaderText = "Date";
            this.colDate.Name = "colDate";
            this.colDate.Width = 90;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(12, 452);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(140, 50);
            this.btnSaveAs.TabIndex = 2;
            this.btnSaveAs.Text = "Save list as";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnDuplicateList
            // 
            this.btnDuplicateList.Location = new System.Drawing.Point(160, 452);
            this.btnDuplicateList.Name = "btnDuplicateList";
            this.btnDuplicateList.Size = new System.Drawing.Size(140, 50);
            this.btnDuplicateList.TabIndex = 3;
            this.btnDuplicateList.Text = "Copy list by number";
            this.btnDuplicateList.UseVisualStyleBackColor = true;
            this.btnDuplicateList.Click += new System.EventHandler(this.btnDuplicateList_Click);
            // 
            // btnGeneralReport
            // 
            this.btnGeneralReport.Location = new System.Drawing.Point(308, 452);
            this.btnGeneralReport.Name = "btnGeneralReport";
            this.btnGeneralReport.Size = new System.Drawing.Size(140, 50);
            this.btnGeneralReport.TabIndex = 4;
            this.btnGeneralReport.Text = "General report";
            this.btnGeneralReport.UseVisualStyleBackColor = true;
            this.btnGeneralReport.Click += new System.EventHandler(this.btnGeneralReport_Click);
            // 
            // btnOrderReport
            // 
            this.btnOrderReport.Location = new System.Drawing.Point(456, 452);
            this.btnOrderReport.Name = "btnOrderReport";
            this.btnOrderReport.Size = new System.Drawing.Size(140, 50);
            this.btnOrderReport.TabIndex = 5;
            this.btnOrderReport.Text = "Order report";
            this.btnOrderReport.UseVisualStyleBackColor = true;
            this.btnOrderReport.Click += new System.EventHandler(this.btnOrderReport_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.MistyRose;
            this.btnExit.Location = new System.Drawing.Point(642, 452);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(106, 50);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 514);
            this.Controls.Add(this.gbNewList);
            this.Controls.Add(this.dgvLists);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnDuplicateList);
            this.Controls.Add(this.btnGeneralReport);
            this.Controls.Add(this.btnOrderReport);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bar lists";
            this.Load += new System.EventHandler(this.frmList_Load);
            this.gbNewList.ResumeLayout(false);
            this.gbNewList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLists)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbNewList;
        private System.Windows.Forms.Label lblListName;
        private System.Windows.Forms.TextBox txtListName;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.TextBox txtOwner;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.Button btnNewList;
        private System.Windows.Forms.DataGridView dgvLists;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProject;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOwner;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnDuplicateList;
        private System.Windows.Forms.Button btnGeneralReport;
        private System.Windows.Forms.Button btnOrderReport;
        private System.Windows.Forms.Button btnExit;
    }
}
