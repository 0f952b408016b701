/*
 * A dialog that builds an IConnectable from the user's choice of port, speed and modem number. The
 * constructor fills the controls from the values saved in MainXml. btnOk_Click writes them back
 * under the same keys, then sets Connection and premuto_ok, which are left for the caller once the
 * form closes. GetUsbConnection reads the saved values without showing the form.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Connections;

namespace CoreLib.Forms
{
    /// <summary>
    /// Where the user says how the panel is reached: a serial/USB port, or a modem on a port and
    /// the number it dials, and the port's speed. The choice is kept in the program's
    /// configuration (MainXml, section Connessione) and offered again.
    /// </summary>
    public class FrmChooseConnection : Form
    {
        /// <summary>
        /// The constructor, btnOk_Click and GetUsbConnection all use these four keys, so renaming
        /// one loses the saved choice.
        /// </summary>
        private const string PORTA = "Connessione.Porta", BAUD = "Connessione.Baud", MODEM = "Connessione.Modem", NUMERO = "Connessione.Numero";

        private readonly MainParameters mainP;
        private readonly RadioButton rdbSeriale = new RadioButton { Name = "rdbSeriale", Text = "Seriale / USB", Left = 12, Top = 10, Width = 130, Checked = true };
        private readonly RadioButton rdbModem = new RadioButton { Name = "rdbModem", Text = "Modem", Left = 150, Top = 10, Width = 130 };
        private readonly ComboBox cmbPorta = new ComboBox { Name = "cmbPorta", Left = 120, Top = 42, Width = 160 };
        private readonly ComboBox cmbBaud = new ComboBox { Name = "cmbBaud", Left = 120, Top = 72, Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtNumero = new TextBox { Name = "txtNumero", Left = 120, Top = 102, Width = 160 };
        /// <summary>
        /// These two boxes are neither read nor saved by this form; their state is reachable only
        /// through the public fields.
        /// </summary>
        public CheckBox chkReqRecall = new CheckBox { Name = "chkReqRecall", Text = "Richiedi richiamata", Left = 12, Top = 136, Width = 270 };
        public CheckBox chkSaltaSeg = new CheckBox { Name = "chkSaltaSeg", Text = "Salta segmenti", Left = 12, Top = 162, Width = 270 };
        public bool premuto_ok = false;
        public IConnectable Connection;

        public FrmChooseConnection(MainParameters mainP)
        {
            this.mainP = mainP;
            Text = "Gestione Connessioni";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 235);
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Left = 120, Top = 195, Width = 75 };
            Button btnAnnulla = new Button { Name = "btnAnnulla", Text = "Annulla", Left = 205, Top = 195, Width = 75 };
            btnOk.Click += btnOk_Click;
            btnAnnulla.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { rdbSeriale, rdbModem,
                new Label { Text = "Porta", Left = 12, Top = 45, Width = 100 }, cmbPorta,
                new Label { Text = "Velocità", Left = 12, Top = 75, Width = 100 }, cmbBaud,
                new Label { Text = "Numero (modem)", Left = 12, Top = 105, Width = 100 }, txtNumero,
                chkReqRecall, chkSaltaSeg, btnOk, btnAnnulla });
            AcceptButton = btnOk;
            CancelButton = btnAnnulla;

            // cmbPorta keeps the default editable style, so a saved port that is not currently
            // listed still shows as text and can be typed by hand.
            cmbPorta.Items.AddRange(SerialPort.GetPortNames());
            cmbPorta.Text = mainP.MainXml.GetXmlValue(PORTA);
            foreach (int baud in new[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 })
                cmbBaud.Items.Add(baud);
            // Baud returns an int, so it matches the boxed int items by value; a saved 19200, for
            // example, selects that entry.
            cmbBaud.SelectedItem = Baud();
            rdbModem.Checked = mainP.MainXml.GetXmlValue(MODEM) == "1";
            txtNumero.Text = mainP.MainXml.GetXmlValue(NUMERO);
            mainP.GestoreLingua.TranslateForm(this);
        }

        /// <summary>
        /// Falls back to 9600 whenever the saved text does not parse as an int.
        /// </summary>
        private int Baud()
        {
            return int.TryParse(mainP.MainXml.GetXmlValue(BAUD), out int baud) ? baud : 9600;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no port, nothing is saved, the form stays open and premuto_ok stays false.
            if (cmbPorta.Text == "")
                return;
            mainP.MainXml.SetXmlValue(PORTA, cmbPorta.Text);
            mainP.MainXml.SetXmlValue(BAUD, cmbBaud.SelectedItem.ToString());
            mainP.MainXml.SetXmlValue(MODEM, rdbModem.Checked ? "1" : "0");
            mainP.MainXml.SetXmlValue(NUMERO, txtNumero.Text);
            // Only the modem connection is given the number to dial. The casts to int hold because
            // every cmbBaud item was added as an int.
            if (rdbModem.Checked)
                Connection = new ModemConnection(cmbPorta.Text, (int)cmbBaud.SelectedItem, txtNumero.Text);
            else
                Connection = new SerialConnection(cmbPorta.Text, (int)cmbBaud.SelectedItem);
            premuto_ok = true;
            Close();
        }

        /// <summary>
        /// The panel on the serial/USB port chosen last, or null while that port is not there
        /// (e.g. the USB cable is out) or the modem was chosen.
        /// </summary>
        public IConnectable GetUsbConnection()
        {
            string porta = mainP.MainXml.GetXmlValue(PORTA);
            // File.Exists lets a port saved as a device path count as present even when
            // GetPortNames does not list it.
            if (porta == "" || mainP.MainXml.GetXmlValue(MODEM) == "1" || !(SerialPort.GetPortNames().Contains(porta) || File.Exists(porta)))
                return null;
            return new SerialConnection(porta, Baud());
        }
    }
}
