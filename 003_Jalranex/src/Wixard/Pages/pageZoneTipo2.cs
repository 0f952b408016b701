/*
 * Lists only the zones that GetZoneAbilitate flags as enabled, in dictionary key order. Each
 * item's key is the zone index. An item starts ticked when the zone's stored type equals the
 * translated "Linea 24h". Ticking and unticking write translated labels too, so the stored types
 * are text in the current language rather than codes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static CoreLib.Class.Utils;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Lists the enabled zones and marks which are 24h lines, the type pageZoneTipo recognises but
    /// does not offer. A ticked zone gets the "Linea 24h" label in ZoneType type_N; unticking it
    /// makes it instant again.
    /// </summary>
    public class pageZoneTipo2 : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        private CheckedListBox chkZone;
        private Label lblZoneTipo2;

        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageZoneTipo2()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            // n_zona counts only enabled zones, so the labels stay gap-free. With zones 0 and 2
            // enabled, the list shows "Zona 1" and "Zona 2", while the keys are type_0 and type_2.
            int n_zona = 0;
            Dictionary<int, bool> zone = frmWix.GetZoneAbilitate();
            foreach (int idx_zona in zone.Keys)
            {
                if (!zone[idx_zona])
                    continue;
                n_zona++;
                string name_zone = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneName, "name_" + idx_zona);
                // The comparison is against the translated label, so a type stored in another
                // language does not match and starts unticked.
                bool chk = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneType, "type_" + idx_zona) == _TL("Linea 24h");
                chkZone.Items.Add(new CmbItem(idx_zona, name_zone + " (" + _TL("Zona") + " " + n_zona + ")"), chk);
            }
            // The handler is attached after the list is filled.
            chkZone.ItemCheck += chkZone_ItemCheck;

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

        private void chkZone_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            string key = "type_" + ((CmbItem)chkZone.Items[e.Index]).chiave;
            // The handler reads e.NewValue because ItemCheck fires before the tick changes. The
            // key comes from the item's zone index, not from its position in the list.
            frmWix.SetSubValue(WixardMain.ValuesKey.ZoneType, key, _TL(e.NewValue == CheckState.Checked ? "Linea 24h" : "Istantanea"));
        }

        private void InitializeComponent()
        {
            this.chkZone = new CheckedListBox();
            this.lblZoneTipo2 = new Label();
            this.SuspendLayout();
            this.chkZone.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.chkZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkZone.Location = new System.Drawing.Point(3, 80);
            this.chkZone.Name = "chkZone";
            this.chkZone.Size = new System.Drawing.Size(841, 410);
            this.lblZoneTipo2.Dock = DockStyle.Top;
            this.lblZoneTipo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblZoneTipo2.Name = "lblZoneTipo2";
            this.lblZoneTipo2.Size = new System.Drawing.Size(847, 65);
            this.lblZoneTipo2.Text = "Scegli le zone da programmare come linea 24h (sempre attive, anche a impianto spento)";
            this.Controls.Add(this.chkZone);
            this.Controls.Add(this.lblZoneTipo2);
            this.Name = "pageZoneTipo2";
            this.Size = new System.Drawing.Size(847, 496);
            this.ResumeLayout(false);
        }
    }
}
