/*
 * Tests two CoreLib.Class helpers against real files and devices: GestoreSkin turning a skin
 * folder's skin.cfg and images into form colours and pictures, and Mp3Player playing a generated
 * tone into an ALSA output redirected to a file. Each test works in its own temporary folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Class;
using Xunit;

namespace Tests
{
    public class CoreLibClassTests
    {
        static string CartellaTemp()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        [Fact]
        public void GestoreSkin_applica_colori_e_immagini_e_il_predefinito_per_una_chiave_assente()
        {
            string skins = CartellaTemp();
            Directory.CreateDirectory(Path.Combine(skins, "prova"));
            // Keys match regardless of case and spaces around '=', colours may be #RRGGBB or
            // names, and "ActionBar.Backcolor" applies only because ApplyToForm gets the
            // "ActionBar" prefix.
            File.WriteAllLines(Path.Combine(skins, "prova", "skin.cfg"), new[] { "ActionBar.Backcolor=#102030", "button.forecolor = Red", "Logo=logo.png" });
            using (var logo = new Bitmap(3, 2)) logo.Save(Path.Combine(skins, "prova", "logo.png"));
            var skin = new GestoreSkin(null, skins, "prova");

            var form = new Form();
            var bottone = new Button();
            var etichetta = new Label { ForeColor = Color.Green };
            var immagine = new PictureBox();
            form.Controls.Add(bottone);
            form.Controls.Add(etichetta);
            skin.ApplyToForm(form, "ActionBar");
            skin.SetImage(immagine, "Logo");

            Assert.Equal(Color.FromArgb(0x10, 0x20, 0x30).ToArgb(), form.BackColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bottone.ForeColor.ToArgb());
            // The label has no skin entry, so its colour stays as set.
            Assert.Equal(Color.Green, etichetta.ForeColor);
            Assert.Equal(new Size(3, 2), immagine.Image.Size);
            // Without a prefix "Backcolor" isn't a key, so the default is returned; a missing
            // image key gives null.
            Assert.Equal(Color.LightGray, skin.GetColor("Backcolor", Color.LightGray));
            Assert.Null(skin.GetSkinImage("Title.Backgroundimage"));
        }

        [Fact]
        public void Mp3Player_apre_suona_e_chiude_un_mp3()
        {
            string dir = CartellaTemp();
            string mp3 = Path.Combine(dir, "sirena.mp3");
            // sox writes 0.5 s of a 440 Hz sine at 22050 Hz mono.
            Process.Start("sox", "-n -r 22050 -c 1 \"" + mp3 + "\" synth 0.5 sine 440").WaitForExit();
            // The sound card is a device: ALSA's default output becomes a file that records what is played.
            string suonato = Path.Combine(dir, "suonato.raw");
            File.WriteAllText(Path.Combine(dir, "asound.conf"), "pcm.!default { type file slave.pcm { type null } file \"" + suonato + "\" format \"raw\" }");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(dir, "asound.conf"));
            try
            {
                var player = new Mp3Player();
                player.Open(mp3);
                player.Play(false);
                // Playback runs asynchronously, so this waits up to 100 × 100 ms = 10 s for the
                // recording to reach 20000 bytes.
                for (int i = 0; i < 100 && (!File.Exists(suonato) || new FileInfo(suonato).Length < 20000); i++) Thread.Sleep(100);
                player.Close();
            }
            finally
            {
                // Cleared in finally so that later code uses ALSA's normal configuration.
                Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", null);
            }
            // Half a second of 16-bit mono at 22050 Hz.
            Assert.True(new FileInfo(suonato).Length >= 20000);
        }
    }
}
