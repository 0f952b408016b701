/*
 * Page where the user picks how many serial sirens are installed, one step of the wizard owned by
 * WixardMain. SetParams caps the spinner by the control-unit family flags on the wizard, then
 * loads the stored SireneNum value. Every change of the spinner is written straight back to the
 * wizard's value store, which the siren sound page later reads to build one tab per siren. Both
 * wizard buttons stay enabled, and the page never blocks navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalvaTix;
using static CoreLib.Class.Utils;
using CoreLib.Class;
using Raptor;
using Jalranex.Wixard.Pages;
using Xtream;

namespace Jalranex.Wixard.Pages
{
    public class pageSireneNum : UserControl, IWixardCtrl
    {
        WixardMain frmWix;

        Dictionary<WixardMain.ValuesKey, string> ht_value;

        private IContainer components = null;
        private NumericUpDown numSirene;
        private Label lblSirNum;

        /// <summary>
        /// Looks up the current-language text for a fixed source string.
        /// </summary>
        string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageSireneNum()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // The first matching flag wins, so the order of these checks decides the cap when a
            // wizard reports more than one family.
            if (frmWix.isXtream640)
            {
                numSirene.Maximum = 16;
            }
            else if (frmWix.isXtream32 || frmWix.isXtream64 || frmWix.isCapture32 || frmWix.isCapture64 || frmWix.isCapture128)
            {
                numSirene.Maximum = 8;
            }
            else if (frmWix.isCapture16)
            {
                numSirene.Maximum = 4;
            }
            else if (frmWix.isXtream6)
            {
                numSirene.Maximum = 1;
            }
            else if (frmWix.isRaptor || frmWix.isEsprit)
            {
                numSirene.Maximum = 8;
            }
            else
            {
                numSirene.Maximum = 2;
            }

            // Assigning a value outside Minimum 1 to Maximum throws; the catch then uses Maximum.
            // Example: a stored "12" with a cap of 4 gives 4, and a stored value that converts to
            // 0 also falls back to the cap.
            try
            {
                if (frmWix.GetValue(WixardMain.ValuesKey.SireneNum) == "")
                {
                    numSirene.Value = 1;
                }
                else
                {
                    numSirene.Value = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.SireneNum));
                }
            }
            catch
            {
                numSirene.Value = numSirene.Maximum;
            }

            // ValueChanged fires only when the value actually changes, so this explicit call
            // stores the value even when it stays at the designer default of 1.
            numSirene_ValueChanged(numSirene, null);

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

        private void numSirene_ValueChanged(object sender, EventArgs e)
        {
            frmWix.SetValue(WixardMain.ValuesKey.SireneNum, numSirene.Value.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.numSirene = new NumericUpDown();
            this.lblSirNum = new Label();
            this.numSirene.BeginInit();
            this.SuspendLayout();

            this.numSirene.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numSirene.Location = new Point(8, 80);
            this.numSirene.Minimum = 1;
            this.numSirene.Name = "numSirene";
            this.numSirene.Size = new Size(64, 38);
            this.numSirene.TabIndex = 10;
            this.numSirene.Value = 1;
            this.numSirene.ValueChanged += new EventHandler(this.numSirene_ValueChanged);

            this.lblSirNum.AutoSize = true;
            this.lblSirNum.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSirNum.Location = new Point(3, 0);
            this.lblSirNum.Name = "lblSirNum";
            this.lblSirNum.Size = new Size(458, 25);
            this.lblSirNum.TabIndex = 9;
            this.lblSirNum.Text = "Quanti sirene seriali modello HP hai installato?";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.numSirene);
            this.Controls.Add(this.lblSirNum);
            this.Name = "pageSireneNum";
            this.Size = new Size(484, 437);
            this.numSirene.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
