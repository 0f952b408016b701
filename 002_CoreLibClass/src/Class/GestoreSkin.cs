using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CalvaTix;

namespace CoreLib.Class
{
    /// <summary>
    /// The program's look, read from "&lt;skinPath&gt;&lt;skinName&gt;\skin.cfg": UTF-8 lines "key=value"
    /// (split at the first '='; keys ignore case). A colour is a name, #RRGGBB or "R, G, B"; an image
    /// is a file name in the skin's folder. A key the skin lacks gives the default, or leaves the
    /// control as it is. ApplyToForm(form, section) reads "&lt;section&gt;.Backcolor", ".Forecolor" and
    /// ".Backgroundimage" for the form (section "Form" when none is given), and the same keys under
    /// each control's type name (Button, Label, ...) for the controls inside it.
    /// </summary>
    public class GestoreSkin
    {
        private readonly QLog log;
        private readonly string cartella;
        private readonly Dictionary<string, string> valori = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public GestoreSkin(QLog log, string skinPath, string skinName)
        {
            this.log = log;
            cartella = Path.Combine(skinPath, skinName);
            string file = Path.Combine(cartella, "skin.cfg");
            if (!File.Exists(file))
            {
                log?.WriteLine("Skin non trovata: " + file);
                return;
            }
            foreach (string riga in File.ReadAllLines(file))
            {
                int uguale = riga.IndexOf('=');
                if (uguale > 0) valori[riga.Substring(0, uguale).Trim()] = riga.Substring(uguale + 1).Trim();
            }
        }

        public Color GetColor(string key, Color predefinito)
        {
            string valore;
            if (!valori.TryGetValue(key, out valore)) return predefinito;
            return (Color)new ColorConverter().ConvertFromInvariantString(valore);
        }

        public Image GetSkinImage(string key)
        {
            string valore;
            if (!valori.TryGetValue(key, out valore)) return null;
            // GDI+ opens the file itself, so under Mono the path needs the system's separators.
            string file = Path.Combine(cartella, valore).Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(file)) return Image.FromFile(file);
            log?.WriteLine("Immagine della skin non trovata: " + file);
            return null;
        }

        public void ApplyToForm(Form form, string section = "Form")
        {
            Applica(form, section);
        }

        public void ApplyToControl(Control control)
        {
            Applica(control, control.GetType().Name);
        }

        private void Applica(Control control, string sezione)
        {
            if (valori.ContainsKey(sezione + ".Backcolor")) control.BackColor = GetColor(sezione + ".Backcolor", control.BackColor);
            SetForeColor(control, sezione + ".Forecolor");
            SetBackgroundImage(control, sezione + ".Backgroundimage");
            foreach (Control figlio in control.Controls) ApplyToControl(figlio);
        }

        public void SetImage(PictureBox pictureBox, string key)
        {
            Image immagine = GetSkinImage(key);
            if (immagine != null) pictureBox.Image = immagine;
        }

        public void SetBackgroundImage(Control control, string key)
        {
            Image immagine = GetSkinImage(key);
            if (immagine != null) control.BackgroundImage = immagine;
        }

        public void SetForeColor(Control control, string key)
        {
            if (valori.ContainsKey(key)) control.ForeColor = GetColor(key, control.ForeColor);
        }
    }
}
