/*
 * Shows which of up to 16 phone numbers a memory event was reported to. The window is a resizable
 * tool window filled by a single list, and AggiornaStato rewrites that list from the event's bit
 * mask, so one instance can be refilled for each row.
 */
using System.Windows.Forms;
using CoreLib.Class;

namespace CoreLib.Connections
{
    public partial class ProtocolloA4
    {
        /// <summary>
        /// Lists the phone numbers an event of the memory was reported to (EventoMemoria.tel, bit
        /// i = number i+1). One window serves every row: AggiornaStato refills it.
        /// </summary>
        public class FrmMostraEventiTelefono : Form
        {
            private readonly GestoreLingua gestoreLingua;
            private ListBox lstTelefoni;

            public FrmMostraEventiTelefono() : this(null)
            {
            }

            public FrmMostraEventiTelefono(GestoreLingua gestoreLingua)
            {
                this.gestoreLingua = gestoreLingua;
                this.lstTelefoni = new ListBox();
                this.lstTelefoni.Dock = DockStyle.Fill;
                this.lstTelefoni.Name = "lstTelefoni";
                this.Controls.Add(this.lstTelefoni);
                this.ClientSize = new System.Drawing.Size(220, 200);
                this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                this.Name = "FrmMostraEventiTelefono";
                this.Text = _TL("Numeri telefonici chiamati");
            }

            /// <summary>
            /// Texts go through gestoreLingua when one was given and are otherwise shown as
            /// written, so the parameterless constructor still works.
            /// </summary>
            private string _TL(string s)
            {
                return gestoreLingua == null ? s : gestoreLingua.GetStaticTranslation(s);
            }

            public void AggiornaStato(ushort tel)
            {
                this.lstTelefoni.Items.Clear();
                // Bits 0..15 of the ushort map to numbers 1..16; for example, tel = 0x0005 lists
                // numbers 1 and 3.
                for (int i = 0; i < 16; i++)
                    if ((tel & (1 << i)) != 0)
                        this.lstTelefoni.Items.Add(_TL("Telefono") + " " + (i + 1));
                // An empty mask still leaves one explanatory line instead of an empty list.
                if (tel == 0)
                    this.lstTelefoni.Items.Add(_TL("Nessun numero chiamato"));
            }
        }
    }
}
