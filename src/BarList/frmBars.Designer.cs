namespace BarList
{
    partial class frmBars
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
            this.lblListName = new System.Windows.Forms.Label();
            this.lblProject = new System.Windows.Forms.Label();
            this.dgvBars = new System.Windows.Forms.DataGridView();
            this.colBarId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPicture = new System.Windows.Forms.DataGridViewImageColumn();
            this.colSteelType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBars)).BeginInit();
            this.SuspendLayout();
            // 
            // lblListName
            // 
            this.lblListName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblListName.Location = new System.Drawing.Point(12, 12);
            this.lblListName.Name = "lblListName";
            this.lblListName.Size = new System.Drawing.Size(400, 20);
            this.lblListName.TabIndex = 0;
            this.lblListName.Text = "List";
            // 
            // lblProject
            // 
            this.lblProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblProject.Location = new System.Drawing.Point(420, 12);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(400, 20);
            this.lblProject.TabIndex = 1;
            this.lblProject.Text = "Project";
            // 
            // dgvBars
            // 
            this.dgvBars.AllowUserToAddRows = false;
            this.dgvBars.AllowUserToDeleteRows = false;
            this.dgvBars.AutoGenerateColumns = false;
            this.dgvBars.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvBars.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBarId,
            this.colPicture,
            this.colSteelType,
            this.colDiameter,
            this.colQuantity,
            this.colTotalLength,
            this.colTotalWeight,
            this.colLocation,
            this.colNote});
            this.dgvBars.Location = new System.Drawing.Point(12, 40);
            this.dgvBars.Name = "dgvBars";
            this.dgvBars.ReadOnly = true;
            this.dgvBars.RowTemplate.Height = 84;
            this.dgvBars.Size = new System.Drawing.Size(856, 420);
            this.dgvBars.TabIndex = 2;
            // 
            // colBarId
            // 
            this.colBarId.DataPropertyName = "barid";
            this.colBarId.HeaderText = "Bar";
            this.colBarId.Name = "colBarId";
            this.colBarId.Width = 50;
            // 
            // colPicture
            // 
            this.colPicture.DataPropertyName = "bareimage";
            this.colPicture.HeaderText = "Shape";
            this.colPicture.Name = "colPicture";
            this.colPicture.Width = 170;
            // 
            // colSteelType
            // 
            this.colSteelType.DataPropertyName = "steelType";
            this.colSteelType.HeaderText = "Steel";
            this.colSteelType.Name = "colSteelType";
            this.colSteelType.Width = 60;
            // 
            // colDiameter
            // 
            this.colDiameter.DataPropertyName = "diameter";
            this.colDiameter.HeaderText = "Diameter";
            this.colDiameter.Name = "colDiameter";
            this.colDiameter.Width = 60;
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "quantity";
            this.colQuantity.HeaderText = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Width = 60;
            // 
            // colTotalLength
            // 
            this.colTotalLength.DataPropertyName = "totallength";
            this.colTotalLength.HeaderText = "Total length";
            this.colTotalLength.Name = "colTotalLength";
            this.colTotalLength.Width = 80;
            // 
            // colTotalWeight
            // 
            this.colTotalWeight.DataPropertyName = "totalweight";
            this.colTotalWeight.HeaderText = "Total weight";
            this.colTotalWeight.Name = "colTotalWeight";
            this.colTotalWeight.Width = 80;
            // 
            // colLocation
            // 
            this.colLocation.DataPropertyName = "location";
            this.colLocation.HeaderText = "Location";
            this.colLocation.Name = "colLocation";
            this.colLocation.Width = 100;
            // 
            // colNote
            // 
            this.colNote.DataPropertyName = "note";
            this.colNote.HeaderText = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Width = 100;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.MistyRose;
            this.btnExit.Location = new System.Drawing.Point(762, 470);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(106, 40);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmBars
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 520);
            this.Controls.Add(this.lblListName);
            this.Controls.Add(this.lblProject);
            this.Controls.Add(this.dgvBars);
            this.Controls.Add(this.btnExit);
            this.Name = "frmBars";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bars";
            this.Load += new System.EventHandler(this.frmBars_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBars)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblListName;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.DataGridView dgvBars;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarId;
        private System.Windows.Forms.DataGridViewImageColumn colPicture;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSteelType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNote;
        private System.Windows.Forms.Button btnExit;
    }
}
