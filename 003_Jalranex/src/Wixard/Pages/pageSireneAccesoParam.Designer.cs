namespace Jalranex.Wixard.Pages
{
    partial class pageSireneAccesoParam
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
            this.tabSireneInfo = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblSireneAccParam = new System.Windows.Forms.Label();
            this.tabSireneInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSireneInfo
            // 
            this.tabSireneInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSireneInfo.Controls.Add(this.tabPage1);
            this.tabSireneInfo.Controls.Add(this.tabPage2);
            this.tabSireneInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabSireneInfo.Location = new System.Drawing.Point(8, 66);
            this.tabSireneInfo.Name = "tabSireneInfo";
            this.tabSireneInfo.SelectedIndex = 0;
            this.tabSireneInfo.Size = new System.Drawing.Size(616, 482);
            this.tabSireneInfo.TabIndex = 13;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(608, 449);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(608, 449);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblSireneAccParam
            // 
            this.lblSireneAccParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSireneAccParam.Location = new System.Drawing.Point(3, 0);
            this.lblSireneAccParam.Name = "lblSireneAccParam";
            this.lblSireneAccParam.Size = new System.Drawing.Size(614, 63);
            this.lblSireneAccParam.TabIndex = 12;
            this.lblSireneAccParam.Text = "Seleziona le sirene che devono dare l’informazione di stato centrale ";
            // 
            // pageSireneAccesoParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabSireneInfo);
            this.Controls.Add(this.lblSireneAccParam);
            this.Name = "pageSireneAccesoParam";
            this.Size = new System.Drawing.Size(627, 551);
            this.tabSireneInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabSireneInfo;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblSireneAccParam;
    }
}
