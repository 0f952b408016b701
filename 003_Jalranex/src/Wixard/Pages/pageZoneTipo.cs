/*
 * Wizard page that lists the enabled zones that are instant or timed, lets the user switch each
 * one between those two types, and edits the shared entry and exit times. SetParams must run
 * before the page is used. It stores the WixardMain reference that every handler writes through,
 * loads saved times and types, and fills the grid through AddZona. From then on, each grid or
 * spinner edit is written straight back with SetSubValue under the ZoneType key, so OnNext and
 * OnPrev have nothing to check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
    public partial class pageZoneTipo : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }
        /// <summary>
        /// Translated labels serve both as combo items and as the stored zone-type values, so
        /// comparisons depend on the current language.
        /// </summary>
        private string valCmbIst;
        private string valCmbTemp;
        private string valCmb24;
        public pageZoneTipo()
        {
            InitializeComponent();
            valCmbIst = _TL("Istantanea");
            valCmbTemp = _TL("Temporizzata");
            valCmb24 = _TL("Linea 24h");

            // Only instant and timed are offered, so a user can never pick the 24h type here.
            dgcTipo.Items.Add(valCmbIst);
            dgcTipo.Items.Add(valCmbTemp);
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // The time group opens automatically only when a time was already saved. Setting Value
            // fires the ValueChanged handlers, which is why frmWix is assigned first.
            if (frmWix.GetSubValue(WixardMain.ValuesKey.ZoneType, "tempo_in") != "")
            {
                numTempoIn.Value = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneType, "tempo_in"));
                grpTempi.Show();
            }
            if (frmWix.GetSubValue(WixardMain.ValuesKey.ZoneType, "tempo_out") != "")
            {
                numTempoOut.Value = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneType, "tempo_out"));
                grpTempi.Show();
            }


            // Counts only enabled zones, in dictionary order, including those later skipped. For
            // example, with enabled keys 0, 2 and 5 where zone 2 is 24h, key 5 is labelled "Zona
            // 3".
            int i = 0;
            Dictionary<int, bool> ht_abilitate = frmWix.GetZoneAbilitate();
            foreach (int key in ht_abilitate.Keys)
            {
                if (ht_abilitate[key])
                {
                    i++;
                    int num_per = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + key));
                    int num_mors = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + key));
                    string tipo = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneType, "type_" + key);
                    if (tipo == "")
                    {
                        tipo = valCmbIst;
                    }
                    // An unknown stored type is reset to instant and saved back, so later pages
                    // see a valid value.
                    if (tipo != valCmbIst && tipo != valCmbTemp && tipo != valCmb24)
                    {
                        tipo = valCmbIst;
                        frmWix.SetSubValue(WixardMain.ValuesKey.ZoneType, "type_" + key, tipo);
                    }
                    // 24h zones are left out of the grid entirely.
                    if (tipo == valCmbIst || tipo == valCmbTemp)
                    {
                        AddZona(key, i, num_per, num_mors, tipo);
                    }
                }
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
        public void AddZona(int idx_zona, int zona_logica, int n_per, int n_morsetto, string tipo)
        {
            int r = dgZone.Rows.Add();

            string key = "type_" + idx_zona;
            // The tag holds the storage key and is set before the value. Setting the value below
            // can raise CellValueChanged, which reads this tag.
            dgZone[dgcTipo.Index, r].Tag = key;

            dgZone[dgc_idx.Index, r].Value = idx_zona;

            string desc_espansione = frmWix.GetNomeEspansione(n_per) + " - " + frmWix.GetStringaMorsetto(n_per, n_morsetto);
            desc_espansione += " (" + _TL("Zona") + " " + zona_logica + ")";

            dgZone[dgc_nzona.Index, r].Value = desc_espansione;
            dgZone[dgc_name.Index, r].Value = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneName, "name_" + idx_zona);
            dgZone[dgcTipo.Index, r].Value = tipo;
            // Any type other than the two combo items makes the cell read-only.
            if (tipo != valCmbIst && tipo != valCmbTemp)
            {
                dgZone[dgcTipo.Index, r].ReadOnly = true;
            }
        }

        /// <summary>
        /// Suppresses the grid's default error exception, for example when a cell value is not
        /// among the combo items.
        /// </summary>
        private void dgZone_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void dgZone_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgcTipo.Index)
            {
                string val = dgZone[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Only the two known types are saved; any other value leaves the stored type
                // unchanged.
                if (val == valCmbIst || val == valCmbTemp)
                {
                    string key = dgZone[e.ColumnIndex, e.RowIndex].Tag.ToString();
                    frmWix.SetSubValue(WixardMain.ValuesKey.ZoneType, key, val);
                }
            }
        }

        private void lblImpostaTempi_Click(object sender, EventArgs e)
        {
            grpTempi.Show();
        }

        private void numTempoIn_ValueChanged(object sender, EventArgs e)
        {
            frmWix.SetSubValue(WixardMain.ValuesKey.ZoneType, "tempo_in", numTempoIn.Value.ToString());
        }

        private void numTempoOut_ValueChanged(object sender, EventArgs e)
        {
            frmWix.SetSubValue(WixardMain.ValuesKey.ZoneType, "tempo_out", numTempoOut.Value.ToString());
        }
    }
}
