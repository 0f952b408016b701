/*
 * Asks how many sectors to create and keeps one name box per sector in flowPnl. SetParams caps and
 * restores the count, then runs the ValueChanged handler, which saves the count and trims or
 * appends boxes. Each box's TextChanged handler saves its name under "sett" plus the box's
 * zero-based index.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
	public partial class pageSettori : UserControl, IWixardCtrl
	{
		WixardMain			frmWix;
		Dictionary< WixardMain.ValuesKey, string >	ht_value;
		
		public pageSettori()
		{
			InitializeComponent();
		}
		
		public void SetParams(WixardMain frmWix, Dictionary< WixardMain.ValuesKey, string > ht_value)
		{
			this.frmWix		= frmWix;
			this.ht_value	= ht_value;

			if (frmWix.isXtream640)
				numSettori.Maximum = 64;
			else
				if (frmWix.isXtream6 || frmWix.isXtream32 || frmWix.isXtream64 || frmWix.isCapture32 || frmWix.isCapture64 || frmWix.isCapture128)
					numSettori.Maximum	= 8;
				else
					if (frmWix.isRaptor || frmWix.isEsprit)
						numSettori.Maximum	= 8;
					else
						numSettori.Maximum	= 4;
			
			// NumericUpDown throws when Value falls outside Minimum..Maximum, and the catch then
			// uses Maximum, so a stored 12 on a model capped at 8 shows 8.
			try
			{
				if (frmWix.GetValue(WixardMain.ValuesKey.NumeroSettori) == "")
				{
					numSettori.Value	= 1;
				}
				else
				{
					numSettori.Value	= QConvert.GetIntOrZero( frmWix.GetValue(WixardMain.ValuesKey.NumeroSettori) );
				}
			}
			catch
			{
				numSettori.Value	= numSettori.Maximum;
			}
			// This is called directly because setting an unchanged Value raises no event, and the
			// panel must still be built on first show.
			numSettori_ValueChanged(numSettori, null);
			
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
		
		void numSettori_ValueChanged(object sender, EventArgs e)
		{
			frmWix.SetValue(WixardMain.ValuesKey.NumeroSettori, numSettori.Value.ToString());
			
			while (flowPnl.Controls.Count > numSettori.Value)
			{
				flowPnl.Controls.RemoveAt(flowPnl.Controls.Count-1);
			}
			while (flowPnl.Controls.Count < numSettori.Value)
			{
				Control	g	= AddSettCtrl(flowPnl.Controls.Count);
				flowPnl.Controls.Add(g);
			}
		}
		
		private Control AddSettCtrl(int nk)
		{
			GroupBox	grp	= new GroupBox();
			TextBox		txt	= new TextBox();
			txt.MaxLength	= 16;
			
			grp.Controls.Add(txt);
			txt.Dock	= DockStyle.Fill;
			
			grp.Width	= 200;
			grp.Height	= 80;
			// nk is zero-based, so nk 2 gets a caption ending in "3" and the key "sett2".
			grp.Text	= _TL("Nome del settore") + " " + (nk+1).ToString();
			txt.Tag		= nk;

			txt.Text	= frmWix.GetSubValue(WixardMain.ValuesKey.NumeroSettoriSub, "sett"+nk);
			// The handler is hooked after Text is loaded so filling the box does not write the
			// name straight back.
			txt.TextChanged	+= new EventHandler(txt_TextChanged);
			
			return grp;
		}
		
		void txt_TextChanged(object sender, EventArgs e)
		{
			TextBox		txt	= (TextBox) sender;
			int	nk			= QConvert.GetIntOrZero(txt.Tag);
			frmWix.SetSubValue(WixardMain.ValuesKey.NumeroSettoriSub, "sett"+nk, txt.Text);
		}
	}
}
