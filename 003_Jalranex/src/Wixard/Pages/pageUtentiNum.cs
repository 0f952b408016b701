/*
 * A wizard page that asks how many user codes are needed and shows one name box per user.
 * SetParams links the page to the wizard host, caps the count by the model flags, restores the
 * saved count and builds the boxes through numUtenti_ValueChanged. Each box reads and writes its
 * name as a sub-value keyed "user_" plus its zero-based index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
	public partial class pageUtentiNum : UserControl, IWixardCtrl
	{
		#region Tr
		string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }
		#endregion
		WixardMain frmWix;
		/// <summary>
		/// Boxes at an index at or above this stay disabled and are never loaded or saved: 110
		/// normally, 494 on isXtream640.
		/// </summary>
		int maxStringEnable = 110;

		public pageUtentiNum()
		{
			InitializeComponent();
		}

		Dictionary<WixardMain.ValuesKey, string> ht_value;
		public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
		{
			this.frmWix = frmWix;
			this.ht_value = ht_value;
			
			if(frmWix.isXtream640) {
				maxStringEnable = 494;
			} else {
				maxStringEnable = 110;
			}
			if (frmWix.isXtream640) { numUtenti.Maximum=512; } 
			else if (frmWix.isXtream) { numUtenti.Maximum=64; }

			// These checks run in order, so a later match overrides an earlier maximum.
			if(frmWix.isCapture64 || frmWix.isCapture32 || frmWix.isCapture128
			  ){ numUtenti.Maximum=128;}
			else if (frmWix.isCapture || frmWix.isEsprit
				) { numUtenti.Maximum=64; }
			if(frmWix.isRaptor
				) {	numUtenti.Maximum=128;	}
			// If the stored number lies outside Minimum..Maximum, the Value setter throws and the
			// count falls back to 1.
			try { numUtenti.Value = CalvaTix.QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.UtentiNum)); }
			catch { numUtenti.Value = 1; }
			// The handler is called directly so the boxes get built even when Value did not change
			// and no event fired.
			numUtenti_ValueChanged(numUtenti, null);
			this.frmWix.SetPrevButtonStatus(true);
			this.frmWix.SetNextButtonStatus(true);
		}

		public bool OnNext()
		{
			return true;
		}
		public bool OnPrev()
		{
			return true;
		}
		private void numUtenti_ValueChanged(object sender, EventArgs e)
		{
			frmWix.SetValue(WixardMain.ValuesKey.UtentiNum, numUtenti.Value.ToString());
			// Existing boxes are kept and only the tail changes; for example, going from 3 to 5
			// appends boxes for indices 3 and 4.
			while (flowPnl.Controls.Count > numUtenti.Value)
				flowPnl.Controls.RemoveAt(flowPnl.Controls.Count - 1);
			while(flowPnl.Controls.Count<numUtenti.Value)
			{
				Control c = AddUtentiCtrl(flowPnl.Controls.Count);
				flowPnl.Controls.Add(c);
			}
		}

		Control AddUtentiCtrl(int nk)
		{
			GroupBox gb = new GroupBox();
			TextBox txt = new TextBox();
			txt.MaxLength = 16;
			gb.Controls.Add(txt);
			txt.Dock = DockStyle.Fill;
			gb.Width = 200;
			gb.Height = 80;
			gb.Text = _TL("Nome utente") + " " + (nk+1);
			// The index is stored in Tag so the shared txt_TextChanged handler knows which "user_"
			// key to write.
			txt.Tag = nk;
			if(nk < maxStringEnable) 
			{
				txt.Text = frmWix.GetSubValue(WixardMain.ValuesKey.UtentiNomi, "user_" + nk);
				txt.TextChanged += new EventHandler(txt_TextChanged);
			}
			else 
			{
				txt.Enabled = false;
			}
			return gb;
		}

		void txt_TextChanged(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			int nk = CalvaTix.QConvert.GetIntOrZero(txt.Tag);
			frmWix.SetSubValue(WixardMain.ValuesKey.UtentiNomi, "user_" + nk, txt.Text.ToString());
		}
	}
}
