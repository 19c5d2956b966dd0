namespace BarList
{
    partial class frmReprotHeading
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReprotHeading));
            this.txtGeneralHeader = new System.Windows.Forms.TextBox();
            this.lblGeneralHeader = new System.Windows.Forms.Label();
            this.txtFooter = new System.Windows.Forms.TextBox();
            this.lblFooter = new System.Windows.Forms.Label();
            this.txtReprotName = new System.Windows.Forms.TextBox();
            this.lblReportName = new System.Windows.Forms.Label();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtOrderHeader = new System.Windows.Forms.TextBox();
            this.lblOrderHeader = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLanguageNotification = new System.Windows.Forms.Label();
            this.gbSortBy = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbSBDesc = new System.Windows.Forms.RadioButton();
            this.rbSBAsc = new System.Windows.Forms.RadioButton();
            this.cmbSortBy = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.gbThenSortBy = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbTSBDesc = new System.Windows.Forms.RadioButton();
            this.rbTSBAsc = new System.Windows.Forms.RadioButton();
            this.cmbTSB = new System.Windows.Forms.ComboBox();
            this.btnFilterSupplier = new System.Windows.Forms.Button();
            this.cbShapeColEmpty = new System.Windows.Forms.CheckBox();
            this.gbSortBy.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbThenSortBy.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtGeneralHeader
            // 
            resources.ApplyResources(this.txtGeneralHeader, "txtGeneralHeader");
            this.txtGeneralHeader.Name = "txtGeneralHeader";
            this.txtGeneralHeader.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHeader_KeyPress);
            // 
            // lblGeneralHeader
            // 
            resources.ApplyResources(this.lblGeneralHeader, "lblGeneralHeader");
            this.lblGeneralHeader.Name = "lblGeneralHeader";
            // 
            // txtFooter
            // 
            resources.ApplyResources(this.txtFooter, "txtFooter");
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFooter_KeyPress);
            // 
            // lblFooter
            // 
            resources.ApplyResources(this.lblFooter, "lblFooter");
            this.lblFooter.Name = "lblFooter";
            // 
            // txtReprotName
            // 
            resources.ApplyResources(this.txtReprotName, "txtReprotName");
            this.txtReprotName.Name = "txtReprotName";
            this.txtReprotName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReprotName_KeyPress);
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Name = "lblReportName";
            // 
            // btnContinue
            // 
            resources.ApplyResources(this.btnContinue, "btnContinue");
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtOrderHeader
            // 
            resources.ApplyResources(this.txtOrderHeader, "txtOrderHeader");
            this.txtOrderHeader.Name = "txtOrderHeader";
            // 
            // lblOrderHeader
            // 
            resources.ApplyResources(this.lblOrderHeader, "lblOrderHeader");
            this.lblOrderHeader.Name = "lblOrderHeader";
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // txtLocation
            // 
            resources.ApplyResources(this.txtLocation, "txtLocation");
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocation_KeyPress);
            // 
            // lblLanguageNotification
            // 
            resources.ApplyResources(this.lblLanguageNotification, "lblLanguageNotification");
            this.lblLanguageNotification.ForeColor = System.Drawing.Color.Blue;
            this.lblLanguageNotification.Name = "lblLanguageNotification";
            // 
            // gbSortBy
            // 
            resources.ApplyResources(this.gbSortBy, "gbSortBy");
            this.gbSortBy.Controls.Add(this.groupBox3);
            this.gbSortBy.Controls.Add(this.cmbSortBy);
            this.gbSortBy.Name = "gbSortBy";
            this.gbSortBy.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.rbSBDesc);
            this.groupBox3.Controls.Add(this.rbSBAsc);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rbSBDesc
            // 
            resources.ApplyResources(this.rbSBDesc, "rbSBDesc");
            this.rbSBDesc.Name = "rbSBDesc";
            this.rbSBDesc.TabStop = true;
            this.rbSBDesc.UseVisualStyleBackColor = true;
            // 
            // rbSBAsc
            // 
            resources.ApplyResources(this.rbSBAsc, "rbSBAsc");
            this.rbSBAsc.Name = "rbSBAsc";
            this.rbSBAsc.TabStop = true;
            this.rbSBAsc.UseVisualStyleBackColor = true;
            // 
            // cmbSortBy
            // 
            resources.ApplyResources(this.cmbSortBy, "cmbSortBy");
            this.cmbSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortBy.FormattingEnabled = true;
            this.cmbSortBy.Name = "cmbSortBy";
            // 
            // gbThenSortBy
            // 
            resources.ApplyResources(this.gbThenSortBy, "gbThenSortBy");
            this.gbThenSortBy.Controls.Add(this.groupBox4);
            this.gbThenSortBy.Controls.Add(this.cmbTSB);
            this.gbThenSortBy.Name = "gbThenSortBy";
            this.gbThenSortBy.TabStop = false;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.rbTSBDesc);
            this.groupBox4.Controls.Add(this.rbTSBAsc);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // rbTSBDesc
            // 
            resources.ApplyResources(this.rbTSBDesc, "rbTSBDesc");
            this.rbTSBDesc.Name = "rbTSBDesc";
            this.rbTSBDesc.TabStop = true;
            this.rbTSBDesc.UseVisualStyleBackColor = true;
            // 
            // rbTSBAsc
            // 
            resources.ApplyResources(this.rbTSBAsc, "rbTSBAsc");
            this.rbTSBAsc.Name = "rbTSBAsc";
            this.rbTSBAsc.TabStop = true;
            this.rbTSBAsc.UseVisualStyleBackColor = true;
            // 
            // cmbTSB
            // 
            resources.ApplyResources(this.cmbTSB, "cmbTSB");
            this.cmbTSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTSB.FormattingEnabled = true;
            this.cmbTSB.Name = "cmbTSB";
            // 
            // btnFilterSupplier
            // 
            resources.ApplyResources(this.btnFilterSupplier, "btnFilterSupplier");
            this.btnFilterSupplier.Name = "btnFilterSupplier";
            this.btnFilterSupplier.UseVisualStyleBackColor = true;
            this.btnFilterSupplier.Click += new System.EventHandler(this.btnFilterSupplier_Click);
            // 
            // cbShapeColEmpty
            // 
            resources.ApplyResources(this.cbShapeColEmpty, "cbShapeColEmpty");
            this.cbShapeColEmpty.Name = "cbShapeColEmpty";
            this.cbShapeColEmpty.UseVisualStyleBackColor = true;
            // 
            // frmReprotHeading
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbShapeColEmpty);
            this.Controls.Add(this.btnFilterSupplier);
            this.Controls.Add(this.gbThenSortBy);
            this.Controls.Add(this.gbSortBy);
            this.Controls.Add(this.lblLanguageNotification);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.txtOrderHeader);
            this.Controls.Add(this.lblOrderHeader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.txtReprotName);
            this.Controls.Add(this.lblReportName);
            this.Controls.Add(this.txtFooter);
            this.Controls.Add(this.lblFooter);
            this.Controls.Add(this.txtGeneralHeader);
            this.Controls.Add(this.lblGeneralHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmReprotHeading";
            this.Load += new System.EventHandler(this.frmReprotHeading_Load);
            this.gbSortBy.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbThenSortBy.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtGeneralHeader;
        private System.Windows.Forms.Label lblGeneralHeader;
        private System.Windows.Forms.TextBox txtFooter;
        private System.Windows.Forms.Label lblFooter;
        private System.Windows.Forms.TextBox txtReprotName;
        private System.Windows.Forms.Label lblReportName;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtOrderHeader;
        private System.Windows.Forms.Label lblOrderHeader;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblLanguageNotification;
        private System.Windows.Forms.GroupBox gbSortBy;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbSBDesc;
        private System.Windows.Forms.RadioButton rbSBAsc;
        private System.Windows.Forms.ComboBox cmbSortBy;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.GroupBox gbThenSortBy;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbTSBDesc;
        private System.Windows.Forms.RadioButton rbTSBAsc;
        private System.Windows.Forms.ComboBox cmbTSB;
        private System.Windows.Forms.Button btnFilterSupplier;
        private System.Windows.Forms.CheckBox cbShapeColEmpty;
    }
}
