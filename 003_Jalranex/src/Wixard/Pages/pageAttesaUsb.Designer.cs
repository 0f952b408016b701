namespace Jalranex.Wixard.Pages
{
   partial class pageAttesaUsb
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

      #region Component Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageAttesaUsb));
         this.lblAttesaUsb = new System.Windows.Forms.Label();
         this.tmr_chk = new System.Windows.Forms.Timer(this.components);
         this.pctWait = new System.Windows.Forms.PictureBox();
         ((System.ComponentModel.ISupportInitialize)(this.pctWait)).BeginInit();
         this.SuspendLayout();
         // 
         // lblAttesaUsb
         // 
         this.lblAttesaUsb.AutoSize = true;
         this.lblAttesaUsb.Dock = System.Windows.Forms.DockStyle.Top;
         this.lblAttesaUsb.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblAttesaUsb.Location = new System.Drawing.Point(0, 0);
         this.lblAttesaUsb.Name = "lblAttesaUsb";
         this.lblAttesaUsb.Size = new System.Drawing.Size(325, 25);
         this.lblAttesaUsb.TabIndex = 3;
         this.lblAttesaUsb.Text = "Collega il cavo USB alla centrale";
         // 
         // tmr_chk
         // 
         this.tmr_chk.Enabled = true;
         this.tmr_chk.Interval = 1000;
         this.tmr_chk.Tick += new System.EventHandler(this.tmr_chk_Tick);
         // 
         // pctWait
         // 
         this.pctWait.Image = ((System.Drawing.Image)(resources.GetObject("pctWait.Image")));
         this.pctWait.Location = new System.Drawing.Point(5, 67);
         this.pctWait.Name = "pctWait";
         this.pctWait.Size = new System.Drawing.Size(205, 201);
         this.pctWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.pctWait.TabIndex = 4;
         this.pctWait.TabStop = false;
         // 
         // pageAttesaUsb
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.pctWait);
         this.Controls.Add(this.lblAttesaUsb);
         this.Name = "pageAttesaUsb";
         this.Size = new System.Drawing.Size(726, 325);
         ((System.ComponentModel.ISupportInitialize)(this.pctWait)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Label lblAttesaUsb;
      private System.Windows.Forms.Timer tmr_chk;
      private System.Windows.Forms.PictureBox pctWait;
   }
}
