namespace BarList
{
    partial class frmDuplicateSaveAs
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDuplicateSaveAs));
            this.txtListName = new System.Windows.Forms.TextBox();
            this.lblListNameNew = new System.Windows.Forms.Label();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtOid = new System.Windows.Forms.TextBox();
            this.txtLocationFilter = new System.Windows.Forms.TextBox();
            this.lblLocationFilter = new System.Windows.Forms.Label();
            this.btnExportAsXLS = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnBarlist2Barlist = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtListName
            // 
            resources.ApplyResources(this.txtListName, "txtListName");
            this.txtListName.Name = "txtListName";
            this.toolTip.SetToolTip(this.txtListName, resources.GetString("txtListName.ToolTip"));
            this.txtListName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtListName_KeyPress);
            // 
            // lblListNameNew
            // 
            resources.ApplyResources(this.lblListNameNew, "lblListNameNew");
            this.lblListNameNew.Name = "lblListNameNew";
            this.toolTip.SetToolTip(this.lblListNameNew, resources.GetString("lblListNameNew.ToolTip"));
            // 
            // btnDuplicate
            // 
            resources.ApplyResources(this.btnDuplicate, "btnDuplicate");
            this.btnDuplicate.Name = "btnDuplicate";
            this.toolTip.SetToolTip(this.btnDuplicate, resources.GetString("btnDuplicate.ToolTip"));
            this.btnDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicate.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtOid
            // 
            resources.ApplyResources(this.txtOid, "txtOid");
            this.txtOid.Name = "txtOid";
            this.toolTip.SetToolTip(this.txtOid, resources.GetString("txtOid.ToolTip"));
            // 
            // txtLocationFilter
            // 
            resources.ApplyResources(this.txtLocationFilter, "txtLocationFilter");
            this.txtLocationFilter.Name = "txtLocationFilter";
            this.toolTip.SetToolTip(this.txtLocationFilter, resources.GetString("txtLocationFilter.ToolTip"));
            this.txtLocationFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocationFilter_KeyPress);
            // 
            // lblLocationFilter
            // 
            resources.ApplyResources(this.lblLocationFilter, "lblLocationFilter");
            this.lblLocationFilter.Name = "lblLocationFilter";
            this.toolTip.SetToolTip(this.lblLocationFilter, resources.GetString("lblLocationFilter.ToolTip"));
            this.lblLocationFilter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblLocationFilter_MouseMove);
            // 
            // btnExportAsXLS
            // 
            resources.ApplyResources(this.btnExportAsXLS, "btnExportAsXLS");
            this.btnExportAsXLS.Name = "btnExportAsXLS";
            this.toolTip.SetToolTip(this.btnExportAsXLS, resources.GetString("btnExportAsXLS.ToolTip"));
            this.btnExportAsXLS.UseVisualStyleBackColor = true;
            this.btnExportAsXLS.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExportAsXLS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnExport_MouseMove);
            // 
            // btnBarlist2Barlist
            // 
            resources.ApplyResources(this.btnBarlist2Barlist, "btnBarlist2Barlist");
            this.btnBarlist2Barlist.Name = "btnBarlist2Barlist";
            this.toolTip.SetToolTip(this.btnBarlist2Barlist, resources.GetString("btnBarlist2Barlist.ToolTip"));
            this.btnBarlist2Barlist.UseVisualStyleBackColor = true;
            this.btnBarlist2Barlist.Click += new System.EventHandler(this.btnExportAsCSV_Click);
            this.btnBarlist2Barlist.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnExportAsCSV_MouseMove);
            // 
            // frmDuplicateSaveAs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBarlist2Barlist);
            this.Controls.Add(this.btnExportAsXLS);
            this.Controls.Add(this.txtLocationFilter);
            this.Controls.Add(this.lblLocationFilter);
            this.Controls.Add(this.txtOid);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDuplicate);
            this.Controls.Add(this.txtListName);
            this.Controls.Add(this.lblListNameNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDuplicateSaveAs";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.frmDuplicateSaveAs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtListName;
        private System.Windows.Forms.Label lblListNameNew;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtOid;
        private System.Windows.Forms.TextBox txtLocationFilter;
        private System.Windows.Forms.Label lblLocationFilter;
        private System.Windows.Forms.Button btnExportAsXLS;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnBarlist2Barlist;
    }
}
