namespace BarList
{
    partial class frmImportList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportList));
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbWithoutShapes = new System.Windows.Forms.RadioButton();
            this.rbWithShapes = new System.Windows.Forms.RadioButton();
            this.lblImport = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rbWithoutShapes);
            this.groupBox2.Controls.Add(this.rbWithShapes);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rbWithoutShapes
            // 
            resources.ApplyResources(this.rbWithoutShapes, "rbWithoutShapes");
            this.rbWithoutShapes.Name = "rbWithoutShapes";
            this.rbWithoutShapes.TabStop = true;
            this.rbWithoutShapes.UseVisualStyleBackColor = true;
            // 
            // rbWithShapes
            // 
            resources.ApplyResources(this.rbWithShapes, "rbWithShapes");
            this.rbWithShapes.Name = "rbWithShapes";
            this.rbWithShapes.TabStop = true;
            this.rbWithShapes.UseVisualStyleBackColor = true;
            // 
            // lblImport
            // 
            resources.ApplyResources(this.lblImport, "lblImport");
            this.lblImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblImport.Name = "lblImport";
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // frmImportList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblImport);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmImportList";
            this.Load += new System.EventHandler(this.frmImportList_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbWithoutShapes;
        private System.Windows.Forms.RadioButton rbWithShapes;
        private System.Windows.Forms.Label lblImport;
        private System.Windows.Forms.Button btnSelect;
    }
}
