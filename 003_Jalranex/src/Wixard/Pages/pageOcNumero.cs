/*
 * Wizard page that asks how many open-collector outputs to wire and lets the user name each one.
 * SetParams takes the wizard form, caps the count from the wizard's device flags, restores the
 * saved count and builds the name boxes. numOc_ValueChanged stores the count in the wizard and
 * grows or shrinks the panel to match. Each box writes its text back under a sub-key built from
 * its index.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Jalranex.Wixard;
using System.Collections.Generic;

namespace Jalranex.Wixard.Pages
{
	public class pageOcNumero : System.Windows.Forms.UserControl,IWixardCtrl
	{
		private WixardMain frmWix;
		private Dictionary<WixardMain.ValuesKey,string> ht_value;
		private string _TL(string s)
		{
			return Program.gestoreLingua.GetStaticTranslation(s);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel flowPnl;
		private System.Windows.Forms.NumericUpDown numOc;
		private System.Windows.Forms.Label lblOCNum;
		private System.Windows.Forms.Label lblOCInfo;

		public pageOcNumero()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// The event handlers use frmWix, so this must run before the page is used.
		/// </summary>
		public void SetParams(WixardMain frmWix,Dictionary<WixardMain.ValuesKey,string> ht_value)
		{
			this.frmWix=frmWix;
			this.ht_value=ht_value;

			if (frmWix.isRaptor)
			{
				numOc.Maximum=2;
			}
			else if (frmWix.isEsprit)
			{
				numOc.Maximum=2;
			}
			else if (frmWix.isCapture || frmWix.isCapture128)
			{
				numOc.Maximum=3;
			}
			else
			{
				int mnuEsp=CalvaTix.QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroEspansioni));
				// Eight outputs on the base unit plus eight per expansion, so 2 expansions give a
				// maximum of 24.
				numOc.Maximum=8+8*mnuEsp;
			}

			try
			{
				if (frmWix.GetValue(WixardMain.ValuesKey.OCNum)=="")
				{	
					numOc.Value=1;
				}
				else
				{
					numOc.Value=CalvaTix.QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.OCNum));
				}
			}
			catch 
			{
				// NumericUpDown throws when Value is set outside 1..Maximum, so a saved count
				// above the current cap falls back to Maximum.
				numOc.Value=numOc.Maximum;
			}
			// Called directly because assigning an unchanged Value raises no ValueChanged, and the
			// panel would then stay empty.
			numOc_ValueChanged(numOc,null);

			frmWix.SetPrevButtonStatus(true);
			frmWix.SetNextButtonStatus(true);
		}
		public bool OnNext()
		{
			return true;
		}
		public bool OnPrev()
		{
			return true;
		}
		private void numOc_ValueChanged(object sender, System.EventArgs e)
		{
			frmWix.SetValue(WixardMain.ValuesKey.OCNum,numOc.Value.ToString());
			// Removing from the end keeps each remaining box's Tag equal to its position.
			while (flowPnl.Controls.Count>numOc.Value)
			{
				flowPnl.Controls.RemoveAt(flowPnl.Controls.Count-1);
			}
			while (flowPnl.Controls.Count<numOc.Value)
			{
				Control c=AddOCCtrl(flowPnl.Controls.Count);
				flowPnl.Controls.Add(c);
			}
		}
		private Control AddOCCtrl(int nk)
		{
			GroupBox g=new GroupBox();
			TextBox txt=new TextBox();
			txt.MaxLength=16;
			g.Controls.Add(txt);
			txt.Dock=DockStyle.Fill;
			g.Width=200;
			g.Height=80;
			g.Text=_TL("Nome OC")+" "+(nk+1);
			// The zero-based index becomes the sub-key, so index 0 is stored as "oc0" while its
			// title shows 1.
			txt.Tag=nk;
			txt.Text=frmWix.GetSubValue(WixardMain.ValuesKey.OCName,"oc"+nk);
			txt.TextChanged+=new EventHandler(txt_TextChanged);
			return g;
		}
		private void txt_TextChanged(object sender, EventArgs e)
		{
			TextBox txt=(TextBox)sender;
			int nk=CalvaTix.QConvert.GetIntOrZero(txt.Tag);
			frmWix.SetSubValue(WixardMain.ValuesKey.OCName,"oc"+nk,txt.Text);
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.flowPnl = new System.Windows.Forms.FlowLayoutPanel();
			this.numOc = new System.Windows.Forms.NumericUpDown();
			this.lblOCNum = new System.Windows.Forms.Label();
			this.lblOCInfo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numOc)).BeginInit();
			this.SuspendLayout();
			// 
			// flowPnl
			// 
			this.flowPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowPnl.AutoScroll = true;
			this.flowPnl.Location = new System.Drawing.Point(8, 159);
			this.flowPnl.Name = "flowPnl";
			this.flowPnl.Size = new System.Drawing.Size(667, 222);
			this.flowPnl.TabIndex = 9;
			// 
			// numOc
			// 
			this.numOc.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.numOc.Location = new System.Drawing.Point(8, 80);
			this.numOc.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numOc.Name = "numOc";
			this.numOc.Size = new System.Drawing.Size(64, 38);
			this.numOc.TabIndex = 8;
			this.numOc.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numOc.ValueChanged += new System.EventHandler(this.numOc_ValueChanged);
			// 
			// lblOCNum
			// 
			this.lblOCNum.AutoSize = true;
			this.lblOCNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOCNum.Location = new System.Drawing.Point(3, 0);
			this.lblOCNum.Name = "lblOCNum";
			this.lblOCNum.Size = new System.Drawing.Size(431, 25);
			this.lblOCNum.TabIndex = 7;
			this.lblOCNum.Text = "Quanti uscite open collector devi collegare?";
			// 
			// lblOCInfo
			// 
			this.lblOCInfo.AutoSize = true;
			this.lblOCInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOCInfo.Location = new System.Drawing.Point(4, 136);
			this.lblOCInfo.Name = "lblOCInfo";
			this.lblOCInfo.Size = new System.Drawing.Size(163, 20);
			this.lblOCInfo.TabIndex = 10;
			this.lblOCInfo.Text = "Dai un nome all\'uscita";
			// 
			// pageOcNumero
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblOCInfo);
			this.Controls.Add(this.flowPnl);
			this.Controls.Add(this.numOc);
			this.Controls.Add(this.lblOCNum);
			this.Name = "pageOcNumero";
			this.Size = new System.Drawing.Size(678, 384);
			((System.ComponentModel.ISupportInitialize)(this.numOc)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
