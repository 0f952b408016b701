/*
 * Asks whether to change how zone inputs are wired and, if so, to pick single (1R) or double (2R)
 * balancing. The choice is kept under one ZoneCollegamento value, where "" means NO. SetParams
 * picks the Capture or Xtream wording from the model flags and checks the radios that match the
 * stored value. The radio handlers then keep that value and the visible option group in step.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Jalranex.Wixard.Pages
{
	public partial class pageZoneCollegamento : UserControl, IWixardCtrl
	{
		WixardMain		frmWix;
		
		Dictionary< WixardMain.ValuesKey, string >	ht_value;
		
		public pageZoneCollegamento()
		{
			InitializeComponent();
		}
		
		public void SetParams(WixardMain frmWix, Dictionary< WixardMain.ValuesKey, string > ht_value)
		{
			this.frmWix		= frmWix;
			this.ht_value	= ht_value;
			
			string valore	= frmWix.GetValue(WixardMain.ValuesKey.ZoneCollegamento);
			// Checking a radio here raises its handler. rdbSI shows the option group without
			// overwriting a stored 1R or 2R, because it only sets a default when the value is
			// empty.
			if (valore == "")
			{
				rdbNo.Checked	= true;
			}
			else
			{
				rdbSI.Checked	= true;
			}
			
			if (frmWix.isCapture == true || frmWix.isRaptor == true || frmWix.isEsprit == true)
				lblZoneCollCapture.Show();
			else
				lblZoneCollXtream.Show();
			
			if (frmWix.isFenice == true)
			{
				lblZoneCollCapture.Text = "TUTTI GLI INGRESSI SONO PROGRAMMATI COME NC (NORMALMENTE CHIUSI); L'INGRESSO DI TAMPER E' SEMPRE NC. VUOI CAMBIARE IL TIPO DI COLLEGAMENTO?";
			}
			
			if (valore == "1R" && (frmWix.isCapture == true || frmWix.isRaptor == true || frmWix.isEsprit == true))
				rdbCapure1R.Checked = true;
			else if (valore == "1R" && frmWix.isXtream == true)
				rdbXtream1R.Checked = true;
			
			if (valore == "2R" && (frmWix.isCapture == true || frmWix.isRaptor == true || frmWix.isEsprit == true))
				rdbCapure2R.Checked = true;
			else if (valore == "2R" && frmWix.isXtream == true)
				rdbXtream2R.Checked = true;
		}
		
		public bool OnNext()
		{
			return true;
		}
		
		public bool OnPrev()
		{
			return true;
		}
		
		void rdbSI_CheckedChanged(object sender, EventArgs e)
		{
			// Switching to SI with nothing stored defaults to 1R and checks the 1R button in both
			// groups, so whichever group is shown has a selection.
			if (rdbSI.Checked == true && frmWix.GetValue(WixardMain.ValuesKey.ZoneCollegamento) == "")
			{
				frmWix.SetValue(WixardMain.ValuesKey.ZoneCollegamento, "1R");
				rdbXtream1R.Checked = true;
				rdbCapure1R.Checked = true;
			}
			
			if (rdbSI.Checked == true && (frmWix.isCapture == true || frmWix.isRaptor == true || frmWix.isEsprit == true))
				grpCapture.Show();
			else if (rdbSI.Checked == true && frmWix.isXtream == true)
				grpXtream.Show();
		}
		void rdbNo_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbNo.Checked == true)
			{
				grpCapture.Hide();
				grpXtream.Hide();
				
				// The empty string is the NO marker that SetParams and rdbSI_CheckedChanged test.
				frmWix.SetValue(WixardMain.ValuesKey.ZoneCollegamento, "");
			}
		}
		/// <summary>
		/// The Capture and Xtream buttons write to the same key, so either group stores the same
		/// code.
		/// </summary>
		void rdbCapure1R_CheckedChanged(object sender, EventArgs e)
		{
			frmWix.SetValue(WixardMain.ValuesKey.ZoneCollegamento, "1R");
		}
		void rdbCapure2R_CheckedChanged(object sender, EventArgs e)
		{
			frmWix.SetValue(WixardMain.ValuesKey.ZoneCollegamento, "2R");
		}
		void rdbXtream1R_CheckedChanged(object sender, EventArgs e)
		{
			frmWix.SetValue(WixardMain.ValuesKey.ZoneCollegamento, "1R");
		}
		void rdbXtream2R_CheckedChanged(object sender, EventArgs e)
		{
			frmWix.SetValue(WixardMain.ValuesKey.ZoneCollegamento, "2R");
		}
	}
}
