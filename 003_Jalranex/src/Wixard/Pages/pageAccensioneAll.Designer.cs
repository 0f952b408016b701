namespace Jalranex.Wixard.Pages
{
    partial class pageAccensioneAll
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageAccensioneAll));
            this.lblAccAll = new System.Windows.Forms.Label();
            this.grpYesNo = new System.Windows.Forms.GroupBox();
            this.rdbNo = new System.Windows.Forms.RadioButton();
            this.rdbSI = new System.Windows.Forms.RadioButton();
            this.lblAccAllInfo = new System.Windows.Forms.Label();
            this.pctRaptor = new System.Windows.Forms.PictureBox();
            this.grpYesNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctRaptor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccAll
            // 
            this.lblAccAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccAll.Location = new System.Drawing.Point(3, 0);
            this.lblAccAll.Name = "lblAccAll";
            this.lblAccAll.Size = new System.Drawing.Size(786, 48);
            this.lblAccAll.TabIndex = 3;
            this.lblAccAll.Text = "E’ sufficiente una sola modalità di accensione (accendi tutto / spegni tutto)?";
            // 
            // grpYesNo
            // 
            this.grpYesNo.Controls.Add(this.rdbNo);
            this.grpYesNo.Controls.Add(this.rdbSI);
            this.grpYesNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpYesNo.Location = new System.Drawing.Point(8, 80);
            this.grpYesNo.Name = "grpYesNo";
            this.grpYesNo.Size = new System.Drawing.Size(230, 137);
            this.grpYesNo.TabIndex = 4;
            this.grpYesNo.TabStop = false;
            // 
            // rdbNo
            // 
            this.rdbNo.AutoSize = true;
            this.rdbNo.Location = new System.Drawing.Point(37, 72);
            this.rdbNo.Name = "rdbNo";
            this.rdbNo.Size = new System.Drawing.Size(73, 35);
            this.rdbNo.TabIndex = 1;
            this.rdbNo.TabStop = true;
            this.rdbNo.Text = "NO";
            this.rdbNo.UseVisualStyleBackColor = true;
            this.rdbNo.CheckedChanged += new System.EventHandler(this.rdbNo_CheckedChanged);
            // 
            // rdbSI
            // 
            this.rdbSI.AutoSize = true;
            this.rdbSI.Location = new System.Drawing.Point(37, 31);
            this.rdbSI.Name = "rdbSI";
            this.rdbSI.Size = new System.Drawing.Size(58, 35);
            this.rdbSI.TabIndex = 0;
            this.rdbSI.TabStop = true;
            this.rdbSI.Text = "SI";
            this.rdbSI.UseVisualStyleBackColor = true;
            this.rdbSI.CheckedChanged += new System.EventHandler(this.rdbSI_CheckedChanged);
            // 
            // lblAccAllInfo
            // 
            this.lblAccAllInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccAllInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccAllInfo.Location = new System.Drawing.Point(4, 37);
            this.lblAccAllInfo.Name = "lblAccAllInfo";
            this.lblAccAllInfo.Size = new System.Drawing.Size(785, 53);
            this.lblAccAllInfo.TabIndex = 9;
            this.lblAccAllInfo.Text = "Ti ricordiamo che le zone sono associate al pulsante ON di accensione della taste" +
    "ria";
            // 
            // pctRaptor
            // 
            this.pctRaptor.Image = ((System.Drawing.Image)(resources.GetObject("pctRaptor.Image")));
            this.pctRaptor.Location = new System.Drawing.Point(576, 80);
            this.pctRaptor.Name = "pctRaptor";
            this.pctRaptor.Size = new System.Drawing.Size(151, 226);
            this.pctRaptor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctRaptor.TabIndex = 10;
            this.pctRaptor.TabStop = false;
            this.pctRaptor.Visible = false;
            // 
            // pageAccensioneAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pctRaptor);
            this.Controls.Add(this.lblAccAllInfo);
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblAccAll);
            this.Name = "pageAccensioneAll";
            this.Size = new System.Drawing.Size(792, 338);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctRaptor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblAccAll;
        private System.Windows.Forms.GroupBox grpYesNo;
        private System.Windows.Forms.RadioButton rdbNo;
        private System.Windows.Forms.RadioButton rdbSI;
        private System.Windows.Forms.Label lblAccAllInfo;
        private System.Windows.Forms.PictureBox pctRaptor;
    }
}
