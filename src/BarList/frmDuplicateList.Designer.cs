namespace BarList
{
    partial class frmDuplicateList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtListNo = new System.Windows.Forms.TextBox();
            this.lblListNo = new System.Windows.Forms.Label();
            this.txtListName = new System.Windows.Forms.TextBox();
            this.lblListName = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtOid = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtListNo
            // 
            this.txtListNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtListNo.Location = new System.Drawing.Point(121, 32);
            this.txtListNo.Name = "txtListNo";
            this.txtListNo.Size = new System.Drawing.Size(98, 26);
            this.txtListNo.TabIndex = 0;
            this.txtListNo.Text = "1058";
            this.txtListNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtListNo_KeyPress);
            // 
            // lblListNo
            // 
            this.lblListNo.AutoSize = true;
            this.lblListNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblListNo.Location = new System.Drawing.Point(68, 39);
            this.lblListNo.Name = "lblListNo";
            this.lblListNo.Size = new System.Drawing.Size(47, 13);
            this.lblListNo.TabIndex = 21;
            this.lblListNo.Text = "List No";
            // 
            // txtListName
            // 
            this.txtListName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtListName.Location = new System.Drawing.Point(121, 64);
            this.txtListName.Name = "txtListName";
            this.txtListName.Size = new System.Drawing.Size(183, 26);
            this.txtListName.TabIndex = 1;
            this.txtListName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtListName_KeyPress);
            // 
            // lblListName
            // 
            this.lblListName.AutoSize = true;
            this.lblListName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblListName.Location = new System.Drawing.Point(52, 71);
            this.lblListName.Name = "lblListName";
            this.lblListName.Size = new System.Drawing.Size(63, 13);
            this.lblListName.TabIndex = 27;
            this.lblListName.Text = "List Name";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnSave.Location = new System.Drawing.Point(121, 116);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 46);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Make copy";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(225, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 46);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtOid
            // 
            this.txtOid.Location = new System.Drawing.Point(285, 32);
            this.txtOid.Name = "txtOid";
            this.txtOid.Size = new System.Drawing.Size(35, 20);
            this.txtOid.TabIndex = 40;
            this.txtOid.Visible = false;
            // 
            // frmDuplicateList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 194);
            this.Controls.Add(this.txtOid);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtListName);
            this.Controls.Add(this.lblListName);
            this.Controls.Add(this.txtListNo);
            this.Controls.Add(this.lblListNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDuplicateList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Duplicate List";
            this.Load += new System.EventHandler(this.frmDuplicateList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtListNo;
        private System.Windows.Forms.Label lblListNo;
        private System.Windows.Forms.TextBox txtListName;
        private System.Windows.Forms.Label lblListName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtOid;
    }
}
