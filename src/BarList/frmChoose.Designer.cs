namespace BarList
{
    partial class frmChoose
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChoose));
            this.btnTemplate = new System.Windows.Forms.Button();
            this.btnSapakim = new System.Windows.Forms.Button();
            this.btnChooseBarlist = new System.Windows.Forms.Button();
            this.btnGoToWebsite = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnTemplate
            // 
            this.btnTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplate.Location = new System.Drawing.Point(38, 32);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(135, 102);
            this.btnTemplate.TabIndex = 88;
            this.btnTemplate.Text = "Template";
            this.btnTemplate.UseVisualStyleBackColor = true;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // btnSapakim
            // 
            this.btnSapakim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSapakim.Location = new System.Drawing.Point(216, 32);
            this.btnSapakim.Name = "btnSapakim";
            this.btnSapakim.Size = new System.Drawing.Size(135, 102);
            this.btnSapakim.TabIndex = 87;
            this.btnSapakim.Text = "Sapakim";
            this.btnSapakim.UseVisualStyleBackColor = true;
            this.btnSapakim.Click += new System.EventHandler(this.btnSapakim_Click);
            // 
            // btnChooseBarlist
            // 
            this.btnChooseBarlist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseBarlist.Location = new System.Drawing.Point(38, 140);
            this.btnChooseBarlist.Name = "btnChooseBarlist";
            this.btnChooseBarlist.Size = new System.Drawing.Size(317, 80);
            this.btnChooseBarlist.TabIndex = 86;
            this.btnChooseBarlist.Text = "Barlist";
            this.btnChooseBarlist.UseVisualStyleBackColor = true;
            this.btnChooseBarlist.Click += new System.EventHandler(this.btnChooseBarlist_Click);
            // 
            // btnGoToWebsite
            // 
            this.btnGoToWebsite.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnGoToWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnGoToWebsite.ForeColor = System.Drawing.Color.White;
            this.btnGoToWebsite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGoToWebsite.Location = new System.Drawing.Point(38, 226);
            this.btnGoToWebsite.Name = "btnGoToWebsite";
            this.btnGoToWebsite.Size = new System.Drawing.Size(313, 42);
            this.btnGoToWebsite.TabIndex = 90;
            this.btnGoToWebsite.Text = "Go to website";
            this.btnGoToWebsite.UseVisualStyleBackColor = false;
            this.btnGoToWebsite.Click += new System.EventHandler(this.btnGoToWebsite_Click);
            // 
            // frmChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 297);
            this.Controls.Add(this.btnGoToWebsite);
            this.Controls.Add(this.btnTemplate);
            this.Controls.Add(this.btnSapakim);
            this.Controls.Add(this.btnChooseBarlist);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChoose";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "v 1.2.10";
            this.Load += new System.EventHandler(this.frmChoose_Load);
            this.ResumeLayout(false);

        }

        #endregion

      
       
        private System.Windows.Forms.Button btnTemplate;

        private System.Windows.Forms.Button btnSapakim;
        private System.Windows.Forms.Button btnChooseBarlist;
        private System.Windows.Forms.Button btnGoToWebsite;
    }
}
