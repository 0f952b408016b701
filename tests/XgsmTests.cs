/*
 * Checks that the XGSM library, started for customer 42, type 118 and EEPROM version 512, opens a
 * form titled with those values and lets it close.
 */
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Class;
using Xunit;

namespace Tests
{
    public class XgsmTests
    {
        [Fact]
        public void Xgsm_apre_il_form_della_centrale_del_cliente_e_lascia_uscire()
        {
            var libreria = new Xgsm.XgsmClass();
            libreria.Init(new MainParameters(42, 118, 512, null, new GestoreLingua(false), null, null, null, ".\\Config\\"));

            Form form = libreria.GetActiveForm();
            // The customer code is zero-padded to six digits, so 42 appears as 000042.
            Assert.Equal("Centrale XGSM 118 - versione EEPROM 512 - Codice cliente: 000042", form.Controls[0].Text);
            Assert.True(libreria.Close());
        }
    }
}
