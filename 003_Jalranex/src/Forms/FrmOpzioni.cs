/*
 * Edits a fixed list of init.xml keys, one label and one control per key: drop-downs for language
 * and skin, and text boxes for everything else. Salva writes each control's text back under the
 * same key and then saves the document once. Password keys are shown blank and masked. Left blank
 * they keep the stored value; otherwise they are encrypted with the product key before being
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CalvaTix;

namespace Jalranex.Forms
{
    /// <summary>
    /// Opzioni del programma lette da init.xml, riscritte con QXml. Le password FTP si mostrano
    /// vuote; una scritta si salva cifrata come la legge FrmSincronizza.
    /// </summary>
    public class FrmOpzioni : Form
    {
        /// <summary>
        /// Dotted paths into init.xml, in both display and save order. Keys ending in ".Pass" get
        /// the password handling.
        /// </summary>
        static readonly string[] chiavi = {
            "Operatore.language", "Skin", "Application.enable_messages", "Ftp.AutoHangUp",
            "Ftp.DRAMEVAN.Host", "Ftp.DRAMEVAN.User", "Ftp.DRAMEVAN.Pass", "Ftp.DRAMEVAN.Port", "Ftp.DRAMEVAN.PassiveMode", "Ftp.DRAMEVAN.Directories.Update_dir",
            "Ftp.Customer.Host", "Ftp.Customer.User", "Ftp.Customer.Pass", "Ftp.Customer.Port", "Ftp.Customer.PassiveMode",
            "Ftp.Customer.Directories.Download_dir", "Ftp.Customer.Directories.Upload_dir",
            "QPrint.left", "QPrint.right", "QPrint.top", "QPrint.bottom",
            "USB_DRIVER.CAPTURE", "USB_DRIVER.NCU07", "USB_DRIVER.RAPTOR", "USB_DRIVER.NORLENOR", "USB_DRIVER.ICE" };

        /// <summary>
        /// Key to its control, read back by Salva.
        /// </summary>
        Dictionary<string, Control> campi = new Dictionary<string, Control>();

        static string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// The language files in .\Languages\ (not the events and names files that sit beside
        /// them), with the configured one selected.
        /// </summary>
        public static void CaricaLingue(ComboBox cmb)
        {
            // A base name that contains a dot is skipped, so a.b.lng is not listed while a.lng is,
            // shown with its extension.
            if (Directory.Exists(Program.LANGUAGE_PATH))
                foreach (string f in Directory.GetFiles(Program.LANGUAGE_PATH, "*.lng"))
                    if (!Path.GetFileNameWithoutExtension(f).Contains("."))
                        cmb.Items.Add(Path.GetFileName(f));
            // The stored value has to equal the full file name. An unknown value leaves the index
            // at -1, and the first language is then selected.
            cmb.SelectedItem = Program.mainXML.GetXmlValue("Operatore.language");
            if (cmb.SelectedIndex < 0 && cmb.Items.Count > 0)
                cmb.SelectedIndex = 0;
        }

        public FrmOpzioni()
        {
            Name = "FrmOpzioni";
            Text = "Opzioni programma";
            TableLayoutPanel tbl = new TableLayoutPanel { Name = "tblCampi", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            foreach (string chiave in chiavi)
            {
                Control c;
                if (chiave == "Operatore.language")
                {
                    ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    CaricaLingue(cmb);
                    c = cmb;
                }
                else if (chiave == "Skin")
                {
                    ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    // Each skin is a subfolder of the skin path, listed by folder name; a stored
                    // name with no matching folder leaves nothing selected.
                    if (Directory.Exists(Program.SKIN_PATH))
                        foreach (string d in Directory.GetDirectories(Program.SKIN_PATH))
                            cmb.Items.Add(Path.GetFileName(d));
                    cmb.SelectedItem = Program.mainXML.GetXmlValue(chiave);
                    c = cmb;
                }
                else
                    c = new TextBox { Text = chiave.EndsWith(".Pass") ? "" : Program.mainXML.GetXmlValue(chiave), PasswordChar = chiave.EndsWith(".Pass") ? '*' : '\0' };
                c.Name = chiave;
                c.Width = 300;
                campi.Add(chiave, c);
                // With mnemonics off, the key text shows as written.
                tbl.Controls.Add(new Label { Text = chiave, AutoSize = true, UseMnemonic = false });
                tbl.Controls.Add(c);
            }
            Button btnSalva = new Button { Name = "btnSalva", Text = "Salva", Dock = DockStyle.Bottom };
            btnSalva.Click += delegate { Salva(); };
            Controls.Add(tbl);
            Controls.Add(btnSalva);
        }

        public void Salva()
        {
            foreach (string chiave in chiavi)
            {
                // For a drop-down this is the selected item's text, i.e. the file or folder name.
                string valore = campi[chiave].Text;
                if (chiave.EndsWith(".Pass"))
                {
                    // A blank password keeps the encrypted value already stored.
                    if (valore == "")
                        continue;
                    // DRAMEVAN's password is read back with '*' for '='.
                    valore = QSecurity.Cifra(valore, Program.PRODUCT_KEY);
                    if (chiave.StartsWith("Ftp.DRAMEVAN."))
                        valore = valore.Replace("=", "*");
                }
                Program.mainXML.SetXmlValue(chiave, valore, false);
            }
            // The file is written once, after every key has been set.
            Program.mainXML.SaveXmlDocument();
            MessageBox.Show(_TL("Impostazioni salvate"), _TL("Opzioni programma"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
