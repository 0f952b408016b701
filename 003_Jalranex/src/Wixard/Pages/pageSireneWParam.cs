/*
 * Wizard page that shows the parameter editor for each wireless siren counted on the earlier page.
 * SetParams first prepares the wizard's unit parameters, then reads NumeroSireneRadio and adds one
 * tab per siren, each filled with a ctrl_sirene_param built for that siren's index. Xtream, Fenice
 * and Capture units use the plain index, while other units use the index plus 128, the same offset
 * pageSireneW uses for Raptor and Esprit keys. Next and Prev step through the tabs before
 * reporting that the page is done.
 */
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
    public class pageSireneWParam : UserControl, IWixardCtrl
    {
        WixardMain frmWix;

        Dictionary<WixardMain.ValuesKey, string> ht_value;

        private IContainer components = null;
        private Label lblSireneParam;
        private TabControl tabSir;
        private TabPage tabPage1;
        private TabPage tabPage2;

        string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageSireneWParam()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // Runs before the tabs are built, so each ctrl_sirene_param is created after the
            // wizard's parameters are ready.
            frmWix.InitCentraleLibMaimParameters();

            int num_s = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSireneRadio));

            // Clears the designer placeholder tabs and any tabs from an earlier visit.
            tabSir.TabPages.Clear();

            for (int i = 0; i < num_s; i++)
            {
                string tabK = "sirenaw" + i;
                string title = _TL("Sirena radio n.") + (i + 1);
                
                this.tabSir.TabPages.Add(tabK, title);
                
                TabPage tp = this.tabSir.TabPages[tabK];

                if (frmWix.isXtream || frmWix.isFenice || frmWix.isCapture)
                {
                    LoadTabPage(tp, i);
                }
                else
                {
                    LoadTabPage(tp, i + 128);
                }
            }

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext()
        {
            // Returns false after moving to the next tab and true only on the last one.
            if (this.tabSir.SelectedIndex < this.tabSir.TabPages.Count - 1)
            {
                this.tabSir.SelectedIndex++;
                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool OnPrev()
        {
            // Steps back one tab, returning true only from the first tab.
            if (this.tabSir.SelectedIndex > 0)
            {
                this.tabSir.SelectedIndex--;
                
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// ns is the siren index as the unit numbers it, e.g. 128 for the first radio siren on
        /// units outside the Xtream, Fenice and Capture families.
        /// </summary>
        private void LoadTabPage(TabPage tp, int ns)
        {
            ctrl_sirene_param c = new ctrl_sirene_param(frmWix,ht_value,ns);
            c.Dock = DockStyle.Fill;
            c.Name = "ctrlwixard";
            c.Dock = DockStyle.Fill;
            // Translates the new editor's texts into the current language before it is shown.
            Program.gestoreLingua.TranslateForm(c);

            tp.Controls.Add(c);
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
            this.lblSireneParam = new Label();
            this.tabSir = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabSir.SuspendLayout();
            this.SuspendLayout();

            this.lblSireneParam.AutoSize = true;
            this.lblSireneParam.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSireneParam.Location = new Point(3, 0);
            this.lblSireneParam.Name = "lblSireneParam";
            this.lblSireneParam.Size = new Size(402, 25);
            this.lblSireneParam.TabIndex = 15;
            this.lblSireneParam.Text = "Configurazione parametri sirene wireless";

            this.tabSir.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabSir.Controls.Add(this.tabPage1);
            this.tabSir.Controls.Add(this.tabPage2);
            this.tabSir.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tabSir.Location = new Point(3, 83);
            this.tabSir.Name = "tabSir";
            this.tabSir.SelectedIndex = 0;
            this.tabSir.Size = new Size(681, 291);
            this.tabSir.TabIndex = 14;

            this.tabPage1.Location = new Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(673, 258);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;

            this.tabPage2.Location = new Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(744, 358);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblSireneParam);
            this.Controls.Add(this.tabSir);
            this.Name = "pageSireneWParam";
            this.Size = new Size(687, 377);
            this.tabSir.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
