namespace BarList
{
    partial class frmTemplateXLS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTemplateXLS));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flpReportColumn = new System.Windows.Forms.FlowLayoutPanel();
            this.lblReportColumns = new System.Windows.Forms.Label();
            this.flpSiteConditions = new System.Windows.Forms.FlowLayoutPanel();
            this.flpWeather = new System.Windows.Forms.FlowLayoutPanel();
            this.flpStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGenerateTemplateXLS = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtFreeText = new System.Windows.Forms.TextBox();
            this.lblFreeTxt = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblSiteConditions = new System.Windows.Forms.Label();
            this.lbWeather = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromToDate = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblNewProjectName = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.flpReportColumn);
            this.groupBox1.Controls.Add(this.lblReportColumns);
            this.groupBox1.Controls.Add(this.flpSiteConditions);
            this.groupBox1.Controls.Add(this.flpWeather);
            this.groupBox1.Controls.Add(this.flpStatus);
            this.groupBox1.Controls.Add(this.btnGenerateTemplateXLS);
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Controls.Add(this.txtFreeText);
            this.groupBox1.Controls.Add(this.lblFreeTxt);
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Controls.Add(this.lblSiteConditions);
            this.groupBox1.Controls.Add(this.lbWeather);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.lblFromToDate);
            this.groupBox1.Controls.Add(this.dtpToDate);
            this.groupBox1.Controls.Add(this.lblToDate);
            this.groupBox1.Controls.Add(this.lblNewProjectName);
            this.groupBox1.Controls.Add(this.txtProjectName);
            this.groupBox1.ForeColor = System.Drawing.Color.Green;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // flpReportColumn
            // 
            resources.ApplyResources(this.flpReportColumn, "flpReportColumn");
            this.flpReportColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpReportColumn.Name = "flpReportColumn";
            // 
            // lblReportColumns
            // 
            resources.ApplyResources(this.lblReportColumns, "lblReportColumns");
            this.lblReportColumns.ForeColor = System.Drawing.Color.Green;
            this.lblReportColumns.Name = "lblReportColumns";
            // 
            // flpSiteConditions
            // 
            resources.ApplyResources(this.flpSiteConditions, "flpSiteConditions");
            this.flpSiteConditions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpSiteConditions.Name = "flpSiteConditions";
            // 
            // flpWeather
            // 
            resources.ApplyResources(this.flpWeather, "flpWeather");
            this.flpWeather.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpWeather.Name = "flpWeather";
            // 
            // flpStatus
            // 
            resources.ApplyResources(this.flpStatus, "flpStatus");
            this.flpStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpStatus.Name = "flpStatus";
            // 
            // btnGenerateTemplateXLS
            // 
            resources.ApplyResources(this.btnGenerateTemplateXLS, "btnGenerateTemplateXLS");
            this.btnGenerateTemplateXLS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnGenerateTemplateXLS.ForeColor = System.Drawing.Color.White;
            this.btnGenerateTemplateXLS.Name = "btnGenerateTemplateXLS";
            this.btnGenerateTemplateXLS.UseVisualStyleBackColor = false;
            this.btnGenerateTemplateXLS.Click += new System.EventHandler(this.btnRptTemplateXLS_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.BackColor = System.Drawing.Color.LightCoral;
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtFreeText
            // 
            resources.ApplyResources(this.txtFreeText, "txtFreeText");
            this.txtFreeText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFreeText.Name = "txtFreeText";
            // 
            // lblFreeTxt
            // 
            resources.ApplyResources(this.lblFreeTxt, "lblFreeTxt");
            this.lblFreeTxt.ForeColor = System.Drawing.Color.Green;
            this.lblFreeTxt.Name = "lblFreeTxt";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.ForeColor = System.Drawing.Color.Green;
            this.lblStatus.Name = "lblStatus";
            // 
            // lblSiteConditions
            // 
            resources.ApplyResources(this.lblSiteConditions, "lblSiteConditions");
            this.lblSiteConditions.ForeColor = System.Drawing.Color.Green;
            this.lblSiteConditions.Name = "lblSiteConditions";
            // 
            // lbWeather
            // 
            resources.ApplyResources(this.lbWeather, "lbWeather");
            this.lbWeather.ForeColor = System.Drawing.Color.Green;
            this.lbWeather.Name = "lbWeather";
            // 
            // dtpFromDate
            // 
            resources.ApplyResources(this.dtpFromDate, "dtpFromDate");
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Name = "dtpFromDate";
            // 
            // lblFromToDate
            // 
            resources.ApplyResources(this.lblFromToDate, "lblFromToDate");
            this.lblFromToDate.Name = "lblFromToDate";
            // 
            // dtpToDate
            // 
            resources.ApplyResources(this.dtpToDate, "dtpToDate");
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Name = "dtpToDate";
            // 
            // lblToDate
            // 
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.Name = "lblToDate";
            // 
            // lblNewProjectName
            // 
            resources.ApplyResources(this.lblNewProjectName, "lblNewProjectName");
            this.lblNewProjectName.Name = "lblNewProjectName";
            // 
            // txtProjectName
            // 
            resources.ApplyResources(this.txtProjectName, "txtProjectName");
            this.txtProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.ReadOnly = true;
            // 
            // frmTemplateXLS
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTemplateXLS";
            this.Load += new System.EventHandler(this.frmTemplateXLS_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lblNewProjectName;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label lblFromToDate;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lbWeather;
        private System.Windows.Forms.Label lblSiteConditions;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtFreeText;
        private System.Windows.Forms.Label lblFreeTxt;
        private System.Windows.Forms.Button btnGenerateTemplateXLS;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.FlowLayoutPanel flpStatus;
        private System.Windows.Forms.FlowLayoutPanel flpWeather;
        private System.Windows.Forms.FlowLayoutPanel flpSiteConditions;
        private System.Windows.Forms.FlowLayoutPanel flpReportColumn;
        private System.Windows.Forms.Label lblReportColumns;
    }
}
