namespace Jalranex.Wixard.Pages
{
	partial class pageUtentiNum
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
			this.flowPnl = new System.Windows.Forms.FlowLayoutPanel();
			this.numUtenti = new System.Windows.Forms.NumericUpDown();
			this.lblUtentinum = new System.Windows.Forms.Label();
			this.lblUtentiDetails = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numUtenti)).BeginInit();
			this.SuspendLayout();
			// 
			// flowPnl
			// 
			this.flowPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.flowPnl.AutoScroll = true;
			this.flowPnl.Location = new System.Drawing.Point(0, 153);
			this.flowPnl.Name = "flowPnl";
			this.flowPnl.Size = new System.Drawing.Size(679, 290);
			this.flowPnl.TabIndex = 6;
			// 
			// numUtenti
			// 
			this.numUtenti.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numUtenti.Location = new System.Drawing.Point(8, 80);
			this.numUtenti.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numUtenti.Name = "numUtenti";
			this.numUtenti.Size = new System.Drawing.Size(64, 38);
			this.numUtenti.TabIndex = 5;
			this.numUtenti.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numUtenti.ValueChanged += new System.EventHandler(this.numUtenti_ValueChanged);
			// 
			// lblUtentinum
			// 
			this.lblUtentinum.AutoSize = true;
			this.lblUtentinum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUtentinum.Location = new System.Drawing.Point(3, 0);
			this.lblUtentinum.Name = "lblUtentinum";
			this.lblUtentinum.Size = new System.Drawing.Size(383, 25);
			this.lblUtentinum.TabIndex = 4;
			this.lblUtentinum.Text = "Quanti codici utenti diversi ti servono ?";
			// 
			// lblUtentiDetails
			// 
			this.lblUtentiDetails.AutoSize = true;
			this.lblUtentiDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUtentiDetails.Location = new System.Drawing.Point(4, 130);
			this.lblUtentiDetails.Name = "lblUtentiDetails";
			this.lblUtentiDetails.Size = new System.Drawing.Size(167, 20);
			this.lblUtentiDetails.TabIndex = 7;
			this.lblUtentiDetails.Text = "Dai un nome all'utente";
			// 
			// pageUtentiNum
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblUtentiDetails);
			this.Controls.Add(this.flowPnl);
			this.Controls.Add(this.numUtenti);
			this.Controls.Add(this.lblUtentinum);
			this.Name = "pageUtentiNum";
			this.Size = new System.Drawing.Size(682, 446);
			((System.ComponentModel.ISupportInitialize)(this.numUtenti)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel flowPnl;
		private System.Windows.Forms.NumericUpDown numUtenti;
		private System.Windows.Forms.Label lblUtentinum;
		private System.Windows.Forms.Label lblUtentiDetails;
	}
}
