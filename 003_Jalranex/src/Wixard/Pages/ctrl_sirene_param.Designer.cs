namespace Jalranex.Wixard.Pages
{
    partial class ctrl_sirene_param
    {/// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrl_sirene_param));
            this.flowLayoutSensW = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSirWAttivaAcc = new System.Windows.Forms.Panel();
            this.chkParamSirWAttivaAcc = new System.Windows.Forms.CheckBox();
            this.lblPSireneWAttivaAcc = new System.Windows.Forms.Label();
            this.pnlSirWTempo = new System.Windows.Forms.Panel();
            this.cmbPSireneWTempoSuonata = new System.Windows.Forms.ComboBox();
            this.lblPSireneWTempoSuonata = new System.Windows.Forms.Label();
            this.pnlSirWIntens = new System.Windows.Forms.Panel();
            this.lblPSireneWIntensSuono = new System.Windows.Forms.Label();
            this.cmdPSireneWIntensSuono = new System.Windows.Forms.ComboBox();
            this.pnlSirWTipoSuono = new System.Windows.Forms.Panel();
            this.btnTestSooundSR = new System.Windows.Forms.Button();
            this.cmbPSireneWTipoSuono = new System.Windows.Forms.ComboBox();
            this.lblPSireneWTipoSuono = new System.Windows.Forms.Label();
            this.pnlSirWAlim = new System.Windows.Forms.Panel();
            this.cmbPSireneWAlimentazione = new System.Windows.Forms.ComboBox();
            this.lblPSireneWAlimentazione = new System.Windows.Forms.Label();
            this.pnlSirWTamper = new System.Windows.Forms.Panel();
            this.lblPSireneWTamper = new System.Windows.Forms.Label();
            this.chkParamSirWTamper = new System.Windows.Forms.CheckBox();
            this.pnlSirWFlash = new System.Windows.Forms.Panel();
            this.lblPSireneWFlash = new System.Windows.Forms.Label();
            this.chkParamSirWFlash = new System.Windows.Forms.CheckBox();
            this.pnlSirWAttivaSensV = new System.Windows.Forms.Panel();
            this.chkParamSirWAbilitaSensVibr = new System.Windows.Forms.CheckBox();
            this.lblPSireneWAbilitaSensVibr = new System.Windows.Forms.Label();
            this.pnlSirWSensVibr = new System.Windows.Forms.Panel();
            this.lblPSireneWSensVibr = new System.Windows.Forms.Label();
            this.cmbPSireneWSensVibr = new System.Windows.Forms.ComboBox();
            this.pnlSirWNumImp = new System.Windows.Forms.Panel();
            this.lblPSireneWNumImp = new System.Windows.Forms.Label();
            this.cmbPSireneWNumImp = new System.Windows.Forms.ComboBox();
            this.pnlSirWRip = new System.Windows.Forms.Panel();
            this.lblPSireneWRip = new System.Windows.Forms.Label();
            this.cmbPSireneWRip = new System.Windows.Forms.ComboBox();
            this.cmbTipoSirenaRadio = new System.Windows.Forms.ComboBox();
            this.lblTipoSirenaW = new System.Windows.Forms.Label();
            this.errMonitor = new System.Windows.Forms.ErrorProvider(this.components);
            this.warningMonitor = new System.Windows.Forms.ErrorProvider(this.components);
            this.flowLayoutSensW.SuspendLayout();
            this.pnlSirWAttivaAcc.SuspendLayout();
            this.pnlSirWTempo.SuspendLayout();
            this.pnlSirWIntens.SuspendLayout();
            this.pnlSirWTipoSuono.SuspendLayout();
            this.pnlSirWAlim.SuspendLayout();
            this.pnlSirWTamper.SuspendLayout();
            this.pnlSirWFlash.SuspendLayout();
            this.pnlSirWAttivaSensV.SuspendLayout();
            this.pnlSirWSensVibr.SuspendLayout();
            this.pnlSirWNumImp.SuspendLayout();
            this.pnlSirWRip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningMonitor)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutSensW
            // 
            this.flowLayoutSensW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutSensW.AutoScroll = true;
            this.flowLayoutSensW.Controls.Add(this.pnlSirWAttivaAcc);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWTempo);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWIntens);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWTipoSuono);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWAlim);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWTamper);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWFlash);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWAttivaSensV);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWSensVibr);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWNumImp);
            this.flowLayoutSensW.Controls.Add(this.pnlSirWRip);
            this.flowLayoutSensW.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutSensW.Location = new System.Drawing.Point(0, 79);
            this.flowLayoutSensW.MinimumSize = new System.Drawing.Size(0, 330);
            this.flowLayoutSensW.Name = "flowLayoutSensW";
            this.flowLayoutSensW.Size = new System.Drawing.Size(425, 364);
            this.flowLayoutSensW.TabIndex = 31;
            // 
            // pnlSirWAttivaAcc
            // 
            this.pnlSirWAttivaAcc.Controls.Add(this.chkParamSirWAttivaAcc);
            this.pnlSirWAttivaAcc.Controls.Add(this.lblPSireneWAttivaAcc);
            this.pnlSirWAttivaAcc.Location = new System.Drawing.Point(3, 3);
            this.pnlSirWAttivaAcc.Name = "pnlSirWAttivaAcc";
            this.pnlSirWAttivaAcc.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWAttivaAcc.TabIndex = 39;
            // 
            // chkParamSirWAttivaAcc
            // 
            this.chkParamSirWAttivaAcc.AutoSize = true;
            this.chkParamSirWAttivaAcc.Location = new System.Drawing.Point(223, 4);
            this.chkParamSirWAttivaAcc.Name = "chkParamSirWAttivaAcc";
            this.chkParamSirWAttivaAcc.Size = new System.Drawing.Size(15, 14);
            this.chkParamSirWAttivaAcc.TabIndex = 11;
            this.chkParamSirWAttivaAcc.UseVisualStyleBackColor = true;
            this.chkParamSirWAttivaAcc.CheckedChanged += new System.EventHandler(this.chkParam_CheckedChanged);
            // 
            // lblPSireneWAttivaAcc
            // 
            this.lblPSireneWAttivaAcc.AutoSize = true;
            this.lblPSireneWAttivaAcc.Location = new System.Drawing.Point(3, 5);
            this.lblPSireneWAttivaAcc.Name = "lblPSireneWAttivaAcc";
            this.lblPSireneWAttivaAcc.Size = new System.Drawing.Size(104, 13);
            this.lblPSireneWAttivaAcc.TabIndex = 10;
            this.lblPSireneWAttivaAcc.Text = "Attiva accelerometro";
            // 
            // pnlSirWTempo
            // 
            this.pnlSirWTempo.Controls.Add(this.cmbPSireneWTempoSuonata);
            this.pnlSirWTempo.Controls.Add(this.lblPSireneWTempoSuonata);
            this.pnlSirWTempo.Location = new System.Drawing.Point(3, 35);
            this.pnlSirWTempo.Name = "pnlSirWTempo";
            this.pnlSirWTempo.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWTempo.TabIndex = 41;
            // 
            // cmbPSireneWTempoSuonata
            // 
            this.cmbPSireneWTempoSuonata.FormattingEnabled = true;
            this.cmbPSireneWTempoSuonata.Location = new System.Drawing.Point(223, 3);
            this.cmbPSireneWTempoSuonata.Name = "cmbPSireneWTempoSuonata";
            this.cmbPSireneWTempoSuonata.Size = new System.Drawing.Size(121, 21);
            this.cmbPSireneWTempoSuonata.TabIndex = 7;
            this.cmbPSireneWTempoSuonata.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // lblPSireneWTempoSuonata
            // 
            this.lblPSireneWTempoSuonata.AutoSize = true;
            this.lblPSireneWTempoSuonata.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWTempoSuonata.Name = "lblPSireneWTempoSuonata";
            this.lblPSireneWTempoSuonata.Size = new System.Drawing.Size(81, 13);
            this.lblPSireneWTempoSuonata.TabIndex = 6;
            this.lblPSireneWTempoSuonata.Text = "Tempo suonata";
            // 
            // pnlSirWIntens
            // 
            this.pnlSirWIntens.Controls.Add(this.lblPSireneWIntensSuono);
            this.pnlSirWIntens.Controls.Add(this.cmdPSireneWIntensSuono);
            this.pnlSirWIntens.Location = new System.Drawing.Point(3, 67);
            this.pnlSirWIntens.Name = "pnlSirWIntens";
            this.pnlSirWIntens.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWIntens.TabIndex = 42;
            // 
            // lblPSireneWIntensSuono
            // 
            this.lblPSireneWIntensSuono.AutoSize = true;
            this.lblPSireneWIntensSuono.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWIntensSuono.Name = "lblPSireneWIntensSuono";
            this.lblPSireneWIntensSuono.Size = new System.Drawing.Size(110, 13);
            this.lblPSireneWIntensSuono.TabIndex = 4;
            this.lblPSireneWIntensSuono.Text = "Intensità suono sirena";
            // 
            // cmdPSireneWIntensSuono
            // 
            this.cmdPSireneWIntensSuono.FormattingEnabled = true;
            this.cmdPSireneWIntensSuono.Location = new System.Drawing.Point(223, 3);
            this.cmdPSireneWIntensSuono.Name = "cmdPSireneWIntensSuono";
            this.cmdPSireneWIntensSuono.Size = new System.Drawing.Size(121, 21);
            this.cmdPSireneWIntensSuono.TabIndex = 5;
            this.cmdPSireneWIntensSuono.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // pnlSirWTipoSuono
            // 
            this.pnlSirWTipoSuono.Controls.Add(this.btnTestSooundSR);
            this.pnlSirWTipoSuono.Controls.Add(this.cmbPSireneWTipoSuono);
            this.pnlSirWTipoSuono.Controls.Add(this.lblPSireneWTipoSuono);
            this.pnlSirWTipoSuono.Location = new System.Drawing.Point(3, 99);
            this.pnlSirWTipoSuono.Name = "pnlSirWTipoSuono";
            this.pnlSirWTipoSuono.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWTipoSuono.TabIndex = 43;
            // 
            // btnTestSooundSR
            // 
            this.btnTestSooundSR.Image = ((System.Drawing.Image)(resources.GetObject("btnTestSooundSR.Image")));
            this.btnTestSooundSR.Location = new System.Drawing.Point(355, 2);
            this.btnTestSooundSR.Name = "btnTestSooundSR";
            this.btnTestSooundSR.Size = new System.Drawing.Size(23, 22);
            this.btnTestSooundSR.TabIndex = 53;
            this.btnTestSooundSR.UseVisualStyleBackColor = true;
            this.btnTestSooundSR.Click += new System.EventHandler(this.btn_play_Click);
            // 
            // cmbPSireneWTipoSuono
            // 
            this.cmbPSireneWTipoSuono.FormattingEnabled = true;
            this.cmbPSireneWTipoSuono.Location = new System.Drawing.Point(223, 3);
            this.cmbPSireneWTipoSuono.Name = "cmbPSireneWTipoSuono";
            this.cmbPSireneWTipoSuono.Size = new System.Drawing.Size(121, 21);
            this.cmbPSireneWTipoSuono.TabIndex = 3;
            this.cmbPSireneWTipoSuono.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // lblPSireneWTipoSuono
            // 
            this.lblPSireneWTipoSuono.AutoSize = true;
            this.lblPSireneWTipoSuono.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWTipoSuono.Name = "lblPSireneWTipoSuono";
            this.lblPSireneWTipoSuono.Size = new System.Drawing.Size(91, 13);
            this.lblPSireneWTipoSuono.TabIndex = 2;
            this.lblPSireneWTipoSuono.Text = "Tipo suono sirena";
            // 
            // pnlSirWAlim
            // 
            this.pnlSirWAlim.Controls.Add(this.cmbPSireneWAlimentazione);
            this.pnlSirWAlim.Controls.Add(this.lblPSireneWAlimentazione);
            this.pnlSirWAlim.Location = new System.Drawing.Point(3, 131);
            this.pnlSirWAlim.Name = "pnlSirWAlim";
            this.pnlSirWAlim.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWAlim.TabIndex = 44;
            // 
            // cmbPSireneWAlimentazione
            // 
            this.cmbPSireneWAlimentazione.FormattingEnabled = true;
            this.cmbPSireneWAlimentazione.Location = new System.Drawing.Point(223, 3);
            this.cmbPSireneWAlimentazione.Name = "cmbPSireneWAlimentazione";
            this.cmbPSireneWAlimentazione.Size = new System.Drawing.Size(121, 21);
            this.cmbPSireneWAlimentazione.TabIndex = 1;
            this.cmbPSireneWAlimentazione.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // lblPSireneWAlimentazione
            // 
            this.lblPSireneWAlimentazione.AutoSize = true;
            this.lblPSireneWAlimentazione.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWAlimentazione.Name = "lblPSireneWAlimentazione";
            this.lblPSireneWAlimentazione.Size = new System.Drawing.Size(72, 13);
            this.lblPSireneWAlimentazione.TabIndex = 0;
            this.lblPSireneWAlimentazione.Text = "Alimentazione";
            // 
            // pnlSirWTamper
            // 
            this.pnlSirWTamper.Controls.Add(this.lblPSireneWTamper);
            this.pnlSirWTamper.Controls.Add(this.chkParamSirWTamper);
            this.pnlSirWTamper.Location = new System.Drawing.Point(3, 163);
            this.pnlSirWTamper.Name = "pnlSirWTamper";
            this.pnlSirWTamper.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWTamper.TabIndex = 40;
            // 
            // lblPSireneWTamper
            // 
            this.lblPSireneWTamper.AutoSize = true;
            this.lblPSireneWTamper.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWTamper.Name = "lblPSireneWTamper";
            this.lblPSireneWTamper.Size = new System.Drawing.Size(180, 13);
            this.lblPSireneWTamper.TabIndex = 8;
            this.lblPSireneWTamper.Text = "Tamper fa suonare automaticamente";
            // 
            // chkParamSirWTamper
            // 
            this.chkParamSirWTamper.AutoSize = true;
            this.chkParamSirWTamper.Location = new System.Drawing.Point(223, 6);
            this.chkParamSirWTamper.Name = "chkParamSirWTamper";
            this.chkParamSirWTamper.Size = new System.Drawing.Size(15, 14);
            this.chkParamSirWTamper.TabIndex = 9;
            this.chkParamSirWTamper.UseVisualStyleBackColor = true;
            this.chkParamSirWTamper.CheckedChanged += new System.EventHandler(this.chkParam_CheckedChanged);
            // 
            // pnlSirWFlash
            // 
            this.pnlSirWFlash.Controls.Add(this.lblPSireneWFlash);
            this.pnlSirWFlash.Controls.Add(this.chkParamSirWFlash);
            this.pnlSirWFlash.Location = new System.Drawing.Point(3, 195);
            this.pnlSirWFlash.Name = "pnlSirWFlash";
            this.pnlSirWFlash.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWFlash.TabIndex = 45;
            // 
            // lblPSireneWFlash
            // 
            this.lblPSireneWFlash.AutoSize = true;
            this.lblPSireneWFlash.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWFlash.Name = "lblPSireneWFlash";
            this.lblPSireneWFlash.Size = new System.Drawing.Size(139, 13);
            this.lblPSireneWFlash.TabIndex = 16;
            this.lblPSireneWFlash.Text = "Flash mostra acceso spento";
            // 
            // chkParamSirWFlash
            // 
            this.chkParamSirWFlash.AutoSize = true;
            this.chkParamSirWFlash.Location = new System.Drawing.Point(223, 6);
            this.chkParamSirWFlash.Name = "chkParamSirWFlash";
            this.chkParamSirWFlash.Size = new System.Drawing.Size(15, 14);
            this.chkParamSirWFlash.TabIndex = 17;
            this.chkParamSirWFlash.UseVisualStyleBackColor = true;
            this.chkParamSirWFlash.CheckedChanged += new System.EventHandler(this.chkParam_CheckedChanged);
            // 
            // pnlSirWAttivaSensV
            // 
            this.pnlSirWAttivaSensV.Controls.Add(this.chkParamSirWAbilitaSensVibr);
            this.pnlSirWAttivaSensV.Controls.Add(this.lblPSireneWAbilitaSensVibr);
            this.pnlSirWAttivaSensV.Location = new System.Drawing.Point(3, 227);
            this.pnlSirWAttivaSensV.Name = "pnlSirWAttivaSensV";
            this.pnlSirWAttivaSensV.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWAttivaSensV.TabIndex = 47;
            // 
            // chkParamSirWAbilitaSensVibr
            // 
            this.chkParamSirWAbilitaSensVibr.AutoSize = true;
            this.chkParamSirWAbilitaSensVibr.Location = new System.Drawing.Point(223, 6);
            this.chkParamSirWAbilitaSensVibr.Name = "chkParamSirWAbilitaSensVibr";
            this.chkParamSirWAbilitaSensVibr.Size = new System.Drawing.Size(15, 14);
            this.chkParamSirWAbilitaSensVibr.TabIndex = 21;
            this.chkParamSirWAbilitaSensVibr.UseVisualStyleBackColor = true;
            this.chkParamSirWAbilitaSensVibr.CheckedChanged += new System.EventHandler(this.chkParam_CheckedChanged);
            // 
            // lblPSireneWAbilitaSensVibr
            // 
            this.lblPSireneWAbilitaSensVibr.AutoSize = true;
            this.lblPSireneWAbilitaSensVibr.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWAbilitaSensVibr.Name = "lblPSireneWAbilitaSensVibr";
            this.lblPSireneWAbilitaSensVibr.Size = new System.Drawing.Size(126, 13);
            this.lblPSireneWAbilitaSensVibr.TabIndex = 20;
            this.lblPSireneWAbilitaSensVibr.Text = "Abilita sensore vibrazione";
            // 
            // pnlSirWSensVibr
            // 
            this.pnlSirWSensVibr.Controls.Add(this.lblPSireneWSensVibr);
            this.pnlSirWSensVibr.Controls.Add(this.cmbPSireneWSensVibr);
            this.pnlSirWSensVibr.Location = new System.Drawing.Point(3, 259);
            this.pnlSirWSensVibr.Name = "pnlSirWSensVibr";
            this.pnlSirWSensVibr.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWSensVibr.TabIndex = 46;
            // 
            // lblPSireneWSensVibr
            // 
            this.lblPSireneWSensVibr.AutoSize = true;
            this.lblPSireneWSensVibr.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWSensVibr.Name = "lblPSireneWSensVibr";
            this.lblPSireneWSensVibr.Size = new System.Drawing.Size(145, 13);
            this.lblPSireneWSensVibr.TabIndex = 14;
            this.lblPSireneWSensVibr.Text = "Sensibilità sensore vibrazione";
            // 
            // cmbPSireneWSensVibr
            // 
            this.cmbPSireneWSensVibr.FormattingEnabled = true;
            this.cmbPSireneWSensVibr.Location = new System.Drawing.Point(223, 3);
            this.cmbPSireneWSensVibr.Name = "cmbPSireneWSensVibr";
            this.cmbPSireneWSensVibr.Size = new System.Drawing.Size(121, 21);
            this.cmbPSireneWSensVibr.TabIndex = 19;
            this.cmbPSireneWSensVibr.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // pnlSirWNumImp
            // 
            this.pnlSirWNumImp.Controls.Add(this.lblPSireneWNumImp);
            this.pnlSirWNumImp.Controls.Add(this.cmbPSireneWNumImp);
            this.pnlSirWNumImp.Location = new System.Drawing.Point(3, 291);
            this.pnlSirWNumImp.Name = "pnlSirWNumImp";
            this.pnlSirWNumImp.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWNumImp.TabIndex = 48;
            // 
            // lblPSireneWNumImp
            // 
            this.lblPSireneWNumImp.AutoSize = true;
            this.lblPSireneWNumImp.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWNumImp.Name = "lblPSireneWNumImp";
            this.lblPSireneWNumImp.Size = new System.Drawing.Size(117, 13);
            this.lblPSireneWNumImp.TabIndex = 12;
            this.lblPSireneWNumImp.Text = "Num. impulsi vibrazione";
            // 
            // cmbPSireneWNumImp
            // 
            this.cmbPSireneWNumImp.FormattingEnabled = true;
            this.cmbPSireneWNumImp.Location = new System.Drawing.Point(223, 3);
            this.cmbPSireneWNumImp.Name = "cmbPSireneWNumImp";
            this.cmbPSireneWNumImp.Size = new System.Drawing.Size(121, 21);
            this.cmbPSireneWNumImp.TabIndex = 18;
            this.cmbPSireneWNumImp.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // pnlSirWRip
            // 
            this.pnlSirWRip.Controls.Add(this.lblPSireneWRip);
            this.pnlSirWRip.Controls.Add(this.cmbPSireneWRip);
            this.pnlSirWRip.Location = new System.Drawing.Point(3, 323);
            this.pnlSirWRip.Name = "pnlSirWRip";
            this.pnlSirWRip.Size = new System.Drawing.Size(381, 26);
            this.pnlSirWRip.TabIndex = 49;
            // 
            // lblPSireneWRip
            // 
            this.lblPSireneWRip.AutoSize = true;
            this.lblPSireneWRip.Location = new System.Drawing.Point(3, 7);
            this.lblPSireneWRip.Name = "lblPSireneWRip";
            this.lblPSireneWRip.Size = new System.Drawing.Size(159, 13);
            this.lblPSireneWRip.TabIndex = 4;
            this.lblPSireneWRip.Text = "Abilita RPT WS4 come ripetitore";
            // 
            // cmbPSireneWRip
            // 
            this.cmbPSireneWRip.FormattingEnabled = true;
            this.cmbPSireneWRip.Location = new System.Drawing.Point(223, 3);
            this.cmbPSireneWRip.Name = "cmbPSireneWRip";
            this.cmbPSireneWRip.Size = new System.Drawing.Size(121, 21);
            this.cmbPSireneWRip.TabIndex = 5;
            this.cmbPSireneWRip.SelectedIndexChanged += new System.EventHandler(this.cmbParam_SelectedIndexChanged);
            // 
            // cmbTipoSirenaRadio
            // 
            this.cmbTipoSirenaRadio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoSirenaRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoSirenaRadio.FormattingEnabled = true;
            this.cmbTipoSirenaRadio.Location = new System.Drawing.Point(3, 45);
            this.cmbTipoSirenaRadio.Name = "cmbTipoSirenaRadio";
            this.cmbTipoSirenaRadio.Size = new System.Drawing.Size(258, 28);
            this.cmbTipoSirenaRadio.TabIndex = 30;
            // 
            // lblTipoSirenaW
            // 
            this.lblTipoSirenaW.AutoSize = true;
            this.lblTipoSirenaW.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoSirenaW.Location = new System.Drawing.Point(5, 22);
            this.lblTipoSirenaW.Name = "lblTipoSirenaW";
            this.lblTipoSirenaW.Size = new System.Drawing.Size(219, 20);
            this.lblTipoSirenaW.TabIndex = 29;
            this.lblTipoSirenaW.Text = "Indica il tipo di sirena Wireless";
            // 
            // errMonitor
            // 
            this.errMonitor.ContainerControl = this;
            this.errMonitor.Icon = ((System.Drawing.Icon)(resources.GetObject("errMonitor.Icon")));
            // 
            // warningMonitor
            // 
            this.warningMonitor.ContainerControl = this;
            this.warningMonitor.Icon = ((System.Drawing.Icon)(resources.GetObject("warningMonitor.Icon")));
            // 
            // ctrl_sirene_param
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 500);
            this.Controls.Add(this.flowLayoutSensW);
            this.Controls.Add(this.cmbTipoSirenaRadio);
            this.Controls.Add(this.lblTipoSirenaW);
            this.Name = "ctrl_sirene_param";
            this.Size = new System.Drawing.Size(441, 501);
            this.flowLayoutSensW.ResumeLayout(false);
            this.pnlSirWAttivaAcc.ResumeLayout(false);
            this.pnlSirWAttivaAcc.PerformLayout();
            this.pnlSirWTempo.ResumeLayout(false);
            this.pnlSirWTempo.PerformLayout();
            this.pnlSirWIntens.ResumeLayout(false);
            this.pnlSirWIntens.PerformLayout();
            this.pnlSirWTipoSuono.ResumeLayout(false);
            this.pnlSirWTipoSuono.PerformLayout();
            this.pnlSirWAlim.ResumeLayout(false);
            this.pnlSirWAlim.PerformLayout();
            this.pnlSirWTamper.ResumeLayout(false);
            this.pnlSirWTamper.PerformLayout();
            this.pnlSirWFlash.ResumeLayout(false);
            this.pnlSirWFlash.PerformLayout();
            this.pnlSirWAttivaSensV.ResumeLayout(false);
            this.pnlSirWAttivaSensV.PerformLayout();
            this.pnlSirWSensVibr.ResumeLayout(false);
            this.pnlSirWSensVibr.PerformLayout();
            this.pnlSirWNumImp.ResumeLayout(false);
            this.pnlSirWNumImp.PerformLayout();
            this.pnlSirWRip.ResumeLayout(false);
            this.pnlSirWRip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningMonitor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutSensW;
        private System.Windows.Forms.ComboBox cmbTipoSirenaRadio;
        private System.Windows.Forms.Label lblTipoSirenaW;
        private System.Windows.Forms.Panel pnlSirWAttivaAcc;
        private System.Windows.Forms.CheckBox chkParamSirWAttivaAcc;
        private System.Windows.Forms.Label lblPSireneWAttivaAcc;
        private System.Windows.Forms.Panel pnlSirWTamper;
        private System.Windows.Forms.Label lblPSireneWTamper;
        private System.Windows.Forms.CheckBox chkParamSirWTamper;
        private System.Windows.Forms.Panel pnlSirWFlash;
        private System.Windows.Forms.Label lblPSireneWFlash;
        private System.Windows.Forms.CheckBox chkParamSirWFlash;
        private System.Windows.Forms.Panel pnlSirWAttivaSensV;
        private System.Windows.Forms.CheckBox chkParamSirWAbilitaSensVibr;
        private System.Windows.Forms.Label lblPSireneWAbilitaSensVibr;
        private System.Windows.Forms.Panel pnlSirWTempo;
        private System.Windows.Forms.ComboBox cmbPSireneWTempoSuonata;
        private System.Windows.Forms.Label lblPSireneWTempoSuonata;
        private System.Windows.Forms.Panel pnlSirWIntens;
        private System.Windows.Forms.Label lblPSireneWIntensSuono;
        private System.Windows.Forms.ComboBox cmdPSireneWIntensSuono;
        private System.Windows.Forms.Panel pnlSirWTipoSuono;
        private System.Windows.Forms.ComboBox cmbPSireneWTipoSuono;
        private System.Windows.Forms.Label lblPSireneWTipoSuono;
        private System.Windows.Forms.Panel pnlSirWSensVibr;
        private System.Windows.Forms.Label lblPSireneWSensVibr;
        private System.Windows.Forms.ComboBox cmbPSireneWSensVibr;
        private System.Windows.Forms.Panel pnlSirWAlim;
        private System.Windows.Forms.ComboBox cmbPSireneWAlimentazione;
        private System.Windows.Forms.Label lblPSireneWAlimentazione;
        private System.Windows.Forms.Panel pnlSirWNumImp;
        private System.Windows.Forms.Label lblPSireneWNumImp;
        private System.Windows.Forms.ComboBox cmbPSireneWNumImp;
        private System.Windows.Forms.ErrorProvider errMonitor;
        private System.Windows.Forms.ErrorProvider warningMonitor;
        private System.Windows.Forms.Button btnTestSooundSR;
        private System.Windows.Forms.Panel pnlSirWRip;
        private System.Windows.Forms.Label lblPSireneWRip;
        private System.Windows.Forms.ComboBox cmbPSireneWRip;
    }
}
