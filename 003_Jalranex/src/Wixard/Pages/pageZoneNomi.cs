/*
 * Lists each enabled zone in a grid with its peripheral, logical number and terminal, and lets the
 * user name it. SetParams reads the enabled-zone map and adds one row per enabled zone. Each name
 * cell carries its storage key in Tag, which the CellValueChanged handler uses to save edits.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
	public partial class pageZoneNomi : UserControl, IWixardCtrl
	{
		WixardMain	frmWix;
		
		Dictionary< WixardMain.ValuesKey, string >	ht_value;
		
		public pageZoneNomi()
		{
			InitializeComponent();
		}
		
		public void SetParams(WixardMain frmWix, Dictionary< WixardMain.ValuesKey, string > ht_value)
		{
			this.frmWix		= frmWix;
			this.ht_value	= ht_value;
			
			int	nz_i	= 0;
			Dictionary< int, bool >	ht_zone	= frmWix.GetZoneAbilitate();
			foreach (int nz in ht_zone.Keys)
			{
				if (ht_zone[nz] == false) continue;
				
				// nz_i counts only enabled zones, so if zones 2 and 5 are enabled, zone 3 is off
				// and they are enumerated in that order, the rows read Zona 001 and Zona 002.
				nz_i ++;
				int	n_per		= QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + nz));
				int	n_morsetto	= QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + nz));
				AddZona(nz, nz_i, n_per, n_morsetto);
			}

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

		public void AddZona(int idx_zona, int zona_logica, int n_per, int n_morsetto)
		{
			int n_row	= dgZone.Rows.Add();
			
			dgZone[	dgc_idx.Index		, n_row ].Value	= idx_zona;
			dgZone[	dgc_periferica.Index, n_row ].Value	= frmWix.GetNomeEspansione(n_per);
			dgZone[	dgc_nzona.Index		, n_row ].Value	= _TL("Zona") + " " + zona_logica.ToString("000");

			dgZone[	dgc_morsetto.Index	, n_row ].Value	= frmWix.GetStringaMorsetto(n_per, n_morsetto);

			string	k	= "name_" + idx_zona;
			// Tag is set before Value because assigning Value raises CellValueChanged, whose
			// handler reads Tag.
			dgZone[	dgc_name.Index		, n_row ].Tag	= k;
			dgZone[	dgc_name.Index		, n_row ].Value	= frmWix.GetSubValue(WixardMain.ValuesKey.ZoneName, k);
		}
		
		void dgZone_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex == dgc_name.Index)
			{
				// A cleared cell holds null, which is stored as an empty name.
				string	v	= "";
				if (dgZone[e.ColumnIndex, e.RowIndex].Value != null)
				{
					v	= dgZone[e.ColumnIndex, e.RowIndex].Value.ToString();
				}
				
				string	k	= dgZone[e.ColumnIndex, e.RowIndex].Tag.ToString();
				frmWix.SetSubValue(WixardMain.ValuesKey.ZoneName, k, v);
			}
		}
	}
}
