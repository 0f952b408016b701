namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE
    {
        /// <summary>
        /// Creates the editor's controls: the tab pages in their tab controls and every control on the
        /// page whose Init/Load code fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPageInstall = new Dotnetrix.Controls.TabPageEX();
            this.tabPageTastiera = new Dotnetrix.Controls.TabPageEX();
            this.tabPageZone = new Dotnetrix.Controls.TabPageEX();
            this.tabPageSettori = new Dotnetrix.Controls.TabPageEX();
            this.tabPageUscite = new Dotnetrix.Controls.TabPageEX();
            this.tabPageTemporizzazioni = new Dotnetrix.Controls.TabPageEX();
            this.tabPageCodici = new Dotnetrix.Controls.TabPageEX();
            this.tabPageTelefonico = new Dotnetrix.Controls.TabPageEX();
            this.tabPageProgOrario = new Dotnetrix.Controls.TabPageEX();
            this.tabPageParUtenti = new Dotnetrix.Controls.TabPageEX();
            this.tbcInstallazione = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX13 = new Dotnetrix.Controls.TabPageEX();
            this.tabPageEX14 = new Dotnetrix.Controls.TabPageEX();
            this.tabPageEX15 = new Dotnetrix.Controls.TabPageEX();
            this.txtStrCentrale = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbNazione = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLingua = new System.Windows.Forms.ComboBox();
            this.lblLingua = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.qtrbarAssFumo = new Bik3.MyUserControls.QTrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.qtrbaIntervalloAutoTest = new Bik3.MyUserControls.QTrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numInstallAutotesMin = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numInstallAutotesOra = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdbInstCambioOraDiabilita = new System.Windows.Forms.RadioButton();
            this.pnlInstCambioOraMan = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dateInstallazioneSolLeg = new System.Windows.Forms.DateTimePicker();
            this.dateInstallazioneLegSol = new System.Windows.Forms.DateTimePicker();
            this.rdbInstCambioOraManuale = new System.Windows.Forms.RadioButton();
            this.tbcZone = new Dotnetrix.Controls.TabControlEX();
            this.errMonitor = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControlMain = new Dotnetrix.Controls.TabControlEX();
            this.tabPageSatelliti = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPaneltASTIERA = new System.Windows.Forms.TableLayoutPanel();
            this.tbcTastiera = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX17 = new Dotnetrix.Controls.TabPageEX();
            this.tabPageEX18 = new Dotnetrix.Controls.TabPageEX();
            this.tabPageEX1 = new Dotnetrix.Controls.TabPageEX();
            this.label_buzz = new System.Windows.Forms.Label();
            this.tabPageEX20 = new Dotnetrix.Controls.TabPageEX();
            this.tabPageEX21 = new Dotnetrix.Controls.TabPageEX();
            this.dgZoneAnd = new System.Windows.Forms.DataGridView();
            this.lstZoneLogiche = new System.Windows.Forms.ListBox();
            this.tabControlUscite = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX2 = new Dotnetrix.Controls.TabPageEX();
            this.tblUscite = new System.Windows.Forms.TableLayoutPanel();
            this.label30 = new System.Windows.Forms.Label();
            this.lstUsciteOC = new System.Windows.Forms.ListBox();
            this.txtUsciteStr = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tabPageEX3 = new Dotnetrix.Controls.TabPageEX();
            this.tblLayoutUsciteRele = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chkUsciteReleCentraleFire = new System.Windows.Forms.CheckBox();
            this.chkUsciteReleCentraleTamper = new System.Windows.Forms.CheckBox();
            this.qTime1UsciteReleCentrale = new Bik3.MyUserControls.QTime();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.qTime1UsciteReleSat = new Bik3.MyUserControls.QTime();
            this.chkUsciteReleSatFire = new System.Windows.Forms.CheckBox();
            this.chkUsciteReleSatTamper = new System.Windows.Forms.CheckBox();
            this.cmbUsciteReleSatt = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tabCtrlProgOrario = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX4 = new Dotnetrix.Controls.TabPageEX();
            this.tabPageEX5 = new Dotnetrix.Controls.TabPageEX();
            this.tabProgOrario = new System.Windows.Forms.TableLayoutPanel();
            this.lstProgOrarioGiorni = new System.Windows.Forms.ListBox();
            this.dgvProgOrario = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCopiaLunVen = new System.Windows.Forms.Button();
            this.btnCopyLunDo = new System.Windows.Forms.Button();
            this.tabLayFestivita = new System.Windows.Forms.TableLayoutPanel();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.grpFestivita = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.tabControlEX1 = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX6 = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageEX11 = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageEX8 = new Dotnetrix.Controls.TabPageEX();
            this.lstNumCodiceCliente = new System.Windows.Forms.ListBox();
            this.tabPageEX12 = new Dotnetrix.Controls.TabPageEX();
            this.panel6 = new System.Windows.Forms.Panel();
            this.numProfiloCodiceUtente = new System.Windows.Forms.NumericUpDown();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.txtStringaCodiceUtente = new System.Windows.Forms.TextBox();
            this.lstProfiloUtente = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.chkProgSeAccesa = new System.Windows.Forms.CheckBox();
            this.txtCodiceInstallatore = new System.Windows.Forms.TextBox();
            this.LblCodInst1 = new System.Windows.Forms.Label();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.txtCodiceAccesso = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtCodiceComunicazione = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.tabControlEX2 = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX7 = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.dgZoneRele = new System.Windows.Forms.DataGridView();
            this.tabSubTelefonico = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX9 = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label69 = new System.Windows.Forms.Label();
            this.lstNTel = new System.Windows.Forms.ListBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label78 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtNumTelNTel = new System.Windows.Forms.TextBox();
            this.numNTelTentativi = new System.Windows.Forms.NumericUpDown();
            this.label71 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.cmbNtelInter = new System.Windows.Forms.ComboBox();
            this.cmbNetlProto = new System.Windows.Forms.ComboBox();
            this.tabPageEX10 = new Dotnetrix.Controls.TabPageEX();
            this.tabPageEX24 = new Dotnetrix.Controls.TabPageEX();
            this.tabPageEX25 = new Dotnetrix.Controls.TabPageEX();
            this.tabPageEX26 = new Dotnetrix.Controls.TabPageEX();
            this.grpOpzGeneraliCom = new System.Windows.Forms.GroupBox();
            this.numTelOptSquilli = new System.Windows.Forms.NumericUpDown();
            this.label81 = new System.Windows.Forms.Label();
            this.numTelOptRip = new System.Windows.Forms.NumericUpDown();
            this.label80 = new System.Windows.Forms.Label();
            this.numTelOptPausa = new System.Windows.Forms.NumericUpDown();
            this.label79 = new System.Windows.Forms.Label();
            this.grpOpzTelGsm = new System.Windows.Forms.GroupBox();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.numTelFastAcc = new System.Windows.Forms.NumericUpDown();
            this.label89 = new System.Windows.Forms.Label();
            this.numTelFastAc = new System.Windows.Forms.NumericUpDown();
            this.label88 = new System.Windows.Forms.Label();
            this.numTelFastWD = new System.Windows.Forms.NumericUpDown();
            this.label87 = new System.Windows.Forms.Label();
            this.numTelFastTamper = new System.Windows.Forms.NumericUpDown();
            this.label86 = new System.Windows.Forms.Label();
            this.numTelFastFire = new System.Windows.Forms.NumericUpDown();
            this.label85 = new System.Windows.Forms.Label();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.label90 = new System.Windows.Forms.Label();
            this.lstTelZone = new System.Windows.Forms.ListBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.cmbTelZoneCodice = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.lstTelParole = new System.Windows.Forms.ListView();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.lblShowWord = new System.Windows.Forms.Label();
            this.lblShowWordGroup = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.txtTelGestioneAccount = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.txtTelGestioneNumero = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.numZoneOc4 = new System.Windows.Forms.NumericUpDown();
            this.numZoneOc3 = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.numZoneOc2 = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.numZoneOc1 = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblZonaNumImp = new System.Windows.Forms.Label();
            this.numZonanumImp = new System.Windows.Forms.NumericUpDown();
            this.chkZoneTest = new System.Windows.Forms.CheckBox();
            this.cmbZoneTipo = new System.Windows.Forms.ComboBox();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.cmbMorsettoZona = new System.Windows.Forms.ComboBox();
            this.cmbNumeroSat = new System.Windows.Forms.ComboBox();
            this.cmbPosizioneZona = new System.Windows.Forms.ComboBox();
            this.mnuChek = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selezionaTuttoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selezionaNessunoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertiSelezioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel16 = new System.Windows.Forms.Panel();
            this.btnShowZone = new System.Windows.Forms.Button();
            this.label76 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.chkAbilCredito = new System.Windows.Forms.CheckBox();
            this.numTelFast = new System.Windows.Forms.NumericUpDown();
            this.label101 = new System.Windows.Forms.Label();
            this.cmbTelParola4 = new System.Windows.Forms.ComboBox();
            this.cmbTelParola3 = new System.Windows.Forms.ComboBox();
            this.cmbTelParola2 = new System.Windows.Forms.ComboBox();
            this.cmbTelParola1 = new System.Windows.Forms.ComboBox();
            this.label103 = new System.Windows.Forms.Label();
            this.txtTelefonicoStringaCentrale = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.lstParTastiere = new System.Windows.Forms.ListBox();
            this.chkParUteRegolazione4 = new System.Windows.Forms.CheckBox();
            this.chkParUteRegolazione3 = new System.Windows.Forms.CheckBox();
            this.chkParUteRegolazione2 = new System.Windows.Forms.CheckBox();
            this.chkParUteRegolazione1 = new System.Windows.Forms.CheckBox();
            this.qtParUtTastiere = new Bik3.MyUserControls.QTrackBar();
            this.chkParUteRegolazione5 = new System.Windows.Forms.CheckBox();
            this.label104 = new System.Windows.Forms.Label();
            this.qtParUtTastiereIllum = new Bik3.MyUserControls.QTrackBar();
            this.label47 = new System.Windows.Forms.Label();
            this.tabPageAccessi = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label105 = new System.Windows.Forms.Label();
            this.pnlAccessi = new System.Windows.Forms.Panel();
            this.numAccessoUtente = new System.Windows.Forms.NumericUpDown();
            this.label106 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.chkTouchEmergenza = new System.Windows.Forms.CheckBox();
            this.chkInstallSistema = new Bik3.MyUserControls.QCheckedListBox();
            this.chkListParamFire = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstParamTamper = new Bik3.MyUserControls.QCheckedListBox();
            this.chkListTastiere = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstTastiereSett = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstFestivita = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstAttributiCodiceCliente = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstProfiliUtenteOpzioni2 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstProfiliUtenteOpzioni1 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstProfiliUtenteOpzioni4 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstProfiliUtenteOpzioni3 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkListTastieraParam = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstTelZone = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstTelVocPar = new Bik3.MyUserControls.QCheckedListBox();
            this.dgOpzioniZona = new System.Windows.Forms.DataGridView();
            this.label109 = new System.Windows.Forms.Label();
            this.txtStringaUtente = new System.Windows.Forms.TextBox();
            this.selezionePersonalizzataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxDa = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTextBoxA = new System.Windows.Forms.ToolStripTextBox();
            this.selezionaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselezionaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageEX19 = new Dotnetrix.Controls.TabPageEX();
            this.groupBox45 = new System.Windows.Forms.GroupBox();
            this.cmbTcmF4 = new System.Windows.Forms.ComboBox();
            this.chkTcmE4 = new System.Windows.Forms.CheckBox();
            this.label124 = new System.Windows.Forms.Label();
            this.numTcmF4 = new System.Windows.Forms.NumericUpDown();
            this.label125 = new System.Windows.Forms.Label();
            this.groupBox44 = new System.Windows.Forms.GroupBox();
            this.cmbTcmF2 = new System.Windows.Forms.ComboBox();
            this.chkTcmE2 = new System.Windows.Forms.CheckBox();
            this.label122 = new System.Windows.Forms.Label();
            this.numTcmF2 = new System.Windows.Forms.NumericUpDown();
            this.label123 = new System.Windows.Forms.Label();
            this.groupBox43 = new System.Windows.Forms.GroupBox();
            this.cmbTcmF52 = new System.Windows.Forms.ComboBox();
            this.chkTcmE52 = new System.Windows.Forms.CheckBox();
            this.label120 = new System.Windows.Forms.Label();
            this.numTcmF52 = new System.Windows.Forms.NumericUpDown();
            this.label121 = new System.Windows.Forms.Label();
            this.groupBox42 = new System.Windows.Forms.GroupBox();
            this.cmbTcmF54 = new System.Windows.Forms.ComboBox();
            this.chkTcmE54 = new System.Windows.Forms.CheckBox();
            this.label118 = new System.Windows.Forms.Label();
            this.numTcmF54 = new System.Windows.Forms.NumericUpDown();
            this.label119 = new System.Windows.Forms.Label();
            this.groupBox41 = new System.Windows.Forms.GroupBox();
            this.cmbTcmF53 = new System.Windows.Forms.ComboBox();
            this.chkTcmE53 = new System.Windows.Forms.CheckBox();
            this.label116 = new System.Windows.Forms.Label();
            this.numTcmF53 = new System.Windows.Forms.NumericUpDown();
            this.label117 = new System.Windows.Forms.Label();
            this.groupBox40 = new System.Windows.Forms.GroupBox();
            this.cmbTcmF3 = new System.Windows.Forms.ComboBox();
            this.chkTcmE3 = new System.Windows.Forms.CheckBox();
            this.label114 = new System.Windows.Forms.Label();
            this.numTcmF3 = new System.Windows.Forms.NumericUpDown();
            this.label115 = new System.Windows.Forms.Label();
            this.groupBox39 = new System.Windows.Forms.GroupBox();
            this.cmbTcmF1 = new System.Windows.Forms.ComboBox();
            this.chkTcmE1 = new System.Windows.Forms.CheckBox();
            this.label112 = new System.Windows.Forms.Label();
            this.numTcmF1 = new System.Windows.Forms.NumericUpDown();
            this.label113 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.cmbTcmF51 = new System.Windows.Forms.ComboBox();
            this.chkTcmE51 = new System.Windows.Forms.CheckBox();
            this.label110 = new System.Windows.Forms.Label();
            this.numTcmF51 = new System.Windows.Forms.NumericUpDown();
            this.label111 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lstProfiloTcm = new System.Windows.Forms.ListBox();
            this.groupBox46 = new System.Windows.Forms.GroupBox();
            this.chkAccPeP1 = new System.Windows.Forms.CheckBox();
            this.label129 = new System.Windows.Forms.Label();
            this.chkAccArP1 = new System.Windows.Forms.CheckBox();
            this.label128 = new System.Windows.Forms.Label();
            this.chkAccHoP1 = new System.Windows.Forms.CheckBox();
            this.label127 = new System.Windows.Forms.Label();
            this.chkAccOnP1 = new System.Windows.Forms.CheckBox();
            this.label126 = new System.Windows.Forms.Label();
            this.chkLstTelOpzioni = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstTouch = new Bik3.MyUserControls.QCheckedListBox();
            this.btnSetCodeCliente = new System.Windows.Forms.Button();
            this.btnSetCodeInstallatore = new System.Windows.Forms.Button();
            this.btnSetCodeAccesso = new System.Windows.Forms.Button();
            this.btnSetCodeComunicazione = new System.Windows.Forms.Button();
            this.dt_fine_fest = new System.Windows.Forms.DateTimePicker();
            this.label135 = new System.Windows.Forms.Label();
            this.dt_inizio_fest = new System.Windows.Forms.DateTimePicker();
            this.label134 = new System.Windows.Forms.Label();
            this.mnuFastFormZone = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mostraInModalitàGRIGLIAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageA600 = new Dotnetrix.Controls.TabPageEX();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.chkLstSettA600 = new Bik3.MyUserControls.QCheckedListBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.chkLstA600Opz4 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstA600Opz3 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstA600Opz2 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstA600Opz1 = new Bik3.MyUserControls.QCheckedListBox();
            this.label42 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.btnFastCodici = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.numOcLed4 = new System.Windows.Forms.NumericUpDown();
            this.numOcLed3 = new System.Windows.Forms.NumericUpDown();
            this.numOcLed2 = new System.Windows.Forms.NumericUpDown();
            this.numOcLed1 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbTeastLed1 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbTeastLed2 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbTeastLed3 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbTeastLed4 = new System.Windows.Forms.ComboBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.numOcTasto4 = new System.Windows.Forms.NumericUpDown();
            this.numOcTasto3 = new System.Windows.Forms.NumericUpDown();
            this.numOcTasto2 = new System.Windows.Forms.NumericUpDown();
            this.numOcTasto1 = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbTeastPuls1 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbTeastPuls4 = new System.Windows.Forms.ComboBox();
            this.cmbTeastPuls2 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbTeastPuls3 = new System.Windows.Forms.ComboBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.chkTastiereQ_PE = new System.Windows.Forms.CheckBox();
            this.chkTastiereQ_HO = new System.Windows.Forms.CheckBox();
            this.chkTastiereQ_AR = new System.Windows.Forms.CheckBox();
            this.chkTastiereQ_ON = new System.Windows.Forms.CheckBox();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.groupBoxEX3 = new Dotnetrix.Controls.GroupBoxEX();
            this.qTimeUscita1 = new Bik3.MyUserControls.QTime();
            this.groupBoxEX2 = new Dotnetrix.Controls.GroupBoxEX();
            this.qTimeIngresso1 = new Bik3.MyUserControls.QTime();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnFastGuiOC = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.chkZoneADisabSpv = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label136 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.txtZonaStringaCentrale = new System.Windows.Forms.TextBox();
            this.numTelOpzLimitatoreSms = new System.Windows.Forms.NumericUpDown();
            this.labelLimitSms = new System.Windows.Forms.Label();
            this.lbl_esporta_nomi = new System.Windows.Forms.Label();
            this.rdbInstCambioOraAuto = new System.Windows.Forms.RadioButton();
            this.tabSubSettori = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX27 = new Dotnetrix.Controls.TabPageEX();
            this.tblSettori = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPageEX29 = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label138 = new System.Windows.Forms.Label();
            this.lstTelOC = new System.Windows.Forms.ListBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label141 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.cmbTelParolaOC1 = new System.Windows.Forms.ComboBox();
            this.lstTelParoleOC = new System.Windows.Forms.ListView();
            this.chkTelOcNumero = new System.Windows.Forms.CheckBox();
            this.chkTelOcUscita = new System.Windows.Forms.CheckBox();
            this.lblDebugEEprom = new System.Windows.Forms.Label();
            this.chkParUteRegolazione6 = new System.Windows.Forms.CheckBox();
            this.btnCopyZona = new System.Windows.Forms.Button();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label144 = new System.Windows.Forms.Label();
            this.cmbParUScadSim = new System.Windows.Forms.ComboBox();
            this.btnCopyOc = new System.Windows.Forms.Button();
            this.panel21 = new System.Windows.Forms.Panel();
            this.btnCopyParU = new System.Windows.Forms.Button();
            this.btnCopyTel = new System.Windows.Forms.Button();
            this.chkInstallTelGsm = new System.Windows.Forms.CheckBox();
            this.chkInstallTelPstn = new System.Windows.Forms.CheckBox();
            this.label148 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.chkTelAbilitaRtcGsm = new System.Windows.Forms.CheckBox();
            this.tabControlEX3 = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX33 = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanelSatellite = new System.Windows.Forms.TableLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.grpSatMorsetti = new System.Windows.Forms.GroupBox();
            this.lblMorsetti = new System.Windows.Forms.Label();
            this.grpAssTelecomando = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbAssTel = new System.Windows.Forms.ComboBox();
            this.cmbTipoSatellite = new System.Windows.Forms.ComboBox();
            this.chkSatellitiABilitati = new Bik3.MyUserControls.QCheckedListBox();
            this.grpSensVirt = new System.Windows.Forms.GroupBox();
            this.chklstSatVirtualSens = new Bik3.MyUserControls.QCheckedListBox();
            this.chkInstallXWeb = new System.Windows.Forms.CheckBox();
            this.labelXwb = new System.Windows.Forms.Label();
            this.tabPageXWeb = new Dotnetrix.Controls.TabPageEX();
            this.lblEN50131 = new System.Windows.Forms.Label();
            this.chkInstallEN50131 = new System.Windows.Forms.CheckBox();
            this.labelAbbSat = new System.Windows.Forms.Label();
            this.chkInstallAbbSat = new Bik3.MyUserControls.QCheckedListBox();
            this.chkBloccoChiamate = new System.Windows.Forms.CheckBox();
            this.lblStopCall = new System.Windows.Forms.Label();
            this.groupBoxParamAntimask = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.chkLstParamAntimask = new Bik3.MyUserControls.QCheckedListBox();
            this.chkParamAntimask24h = new System.Windows.Forms.CheckBox();
            this.chkUsciteReleCentraleAntimask = new System.Windows.Forms.CheckBox();
            this.chkUsciteReleSatAntimask = new System.Windows.Forms.CheckBox();
            this.cmbCodiceFascia2 = new System.Windows.Forms.ComboBox();
            this.cmbCodiceFascia1 = new System.Windows.Forms.ComboBox();
            this.lblFascia2 = new System.Windows.Forms.Label();
            this.lblFascia1 = new System.Windows.Forms.Label();
            this.txtNumTelEmail = new System.Windows.Forms.TextBox();
            this.lbldestMail = new System.Windows.Forms.Label();
            this.pnlBodySett = new System.Windows.Forms.Panel();
            this.chkLstSettZone = new Bik3.MyUserControls.QCheckedListBox();
            this.txtSettNomeSett = new System.Windows.Forms.TextBox();
            this.lblNomeSett = new System.Windows.Forms.Label();
            this.tabPageGprs = new Dotnetrix.Controls.TabPageEX();
            this.grpGprsEmail = new System.Windows.Forms.GroupBox();
            this.grpIpApnXgsm = new System.Windows.Forms.GroupBox();
            this.txtOpzIpPassw = new System.Windows.Forms.TextBox();
            this.txtOpzIpApn = new System.Windows.Forms.TextBox();
            this.lblGprsIpPass = new System.Windows.Forms.Label();
            this.lblAPN = new System.Windows.Forms.Label();
            this.txtOpzIpUser = new System.Windows.Forms.TextBox();
            this.lblGprsIpUser = new System.Windows.Forms.Label();
            this.grpGprsWebIpSia = new System.Windows.Forms.GroupBox();
            this.txtOpzPwIP = new System.Windows.Forms.TextBox();
            this.lblOpzPassw = new System.Windows.Forms.Label();
            this.numOpzPortB = new System.Windows.Forms.NumericUpDown();
            this.lblOpzPortB = new System.Windows.Forms.Label();
            this.txtOpzIPB = new System.Windows.Forms.TextBox();
            this.lblOpzIPB = new System.Windows.Forms.Label();
            this.numOpzPortA = new System.Windows.Forms.NumericUpDown();
            this.lblOpzPortA = new System.Windows.Forms.Label();
            this.txtOpzIPA = new System.Windows.Forms.TextBox();
            this.lblOpzIPA = new System.Windows.Forms.Label();
            this.grpGprsAppManager = new System.Windows.Forms.GroupBox();
            this.txtGprsEmailSmtp = new System.Windows.Forms.TextBox();
            this.lblGprsEmailSmtp = new System.Windows.Forms.Label();
            this.numGprsEmailPort = new System.Windows.Forms.NumericUpDown();
            this.lblGprsEmailPorta = new System.Windows.Forms.Label();
            this.txtGprsEmailMittente = new System.Windows.Forms.TextBox();
            this.lblGprsEmailMittente = new System.Windows.Forms.Label();
            this.txtGprsEmailPassw = new System.Windows.Forms.TextBox();
            this.lblGprsEmailPassword = new System.Windows.Forms.Label();
            this.txtGprsEmailUser = new System.Windows.Forms.TextBox();
            this.lblGprsEmailUsername = new System.Windows.Forms.Label();
            this.txtGprsAppMPid = new System.Windows.Forms.TextBox();
            this.lblGprsAppMPid = new System.Windows.Forms.Label();
            this.numGprsAppMPortB = new System.Windows.Forms.NumericUpDown();
            this.lblGprsAppMPortB = new System.Windows.Forms.Label();
            this.txtGprsAppMIPB = new System.Windows.Forms.TextBox();
            this.lblGprsAppMIPB = new System.Windows.Forms.Label();
            this.numGprsAppMPortA = new System.Windows.Forms.NumericUpDown();
            this.lblGprsAppMPortA = new System.Windows.Forms.Label();
            this.txtGprsAppMIPA = new System.Windows.Forms.TextBox();
            this.lblGprsAppMIPA = new System.Windows.Forms.Label();
            this.lblEN50131Digit = new System.Windows.Forms.Label();
            this.chkInstallEN50131Digit = new System.Windows.Forms.CheckBox();
            this.chkGprsEmailAuth = new System.Windows.Forms.CheckBox();
            this.chkGprsEmailCrypt = new System.Windows.Forms.CheckBox();
            this.txtGprsEmailNomeVis = new System.Windows.Forms.TextBox();
            this.lblEmailNomeVis = new System.Windows.Forms.Label();
            this.lblXGSM485 = new System.Windows.Forms.Label();
            this.chkXGSM485 = new System.Windows.Forms.CheckBox();
            this.grpParUtentiXgsm = new System.Windows.Forms.GroupBox();
            this.grpParUtentiXgsm485 = new System.Windows.Forms.GroupBox();
            this.cmbParUScadSimB = new System.Windows.Forms.ComboBox();
            this.lblscadSimb = new System.Windows.Forms.Label();
            this.cmbParUScadSimA = new System.Windows.Forms.ComboBox();
            this.lblscadSima = new System.Windows.Forms.Label();
            this.flowPanelTelefonicoGprsIp = new System.Windows.Forms.FlowLayoutPanel();
            this.grpIpApnXgsmSimA = new System.Windows.Forms.GroupBox();
            this.txtOpzIpPassw_A = new System.Windows.Forms.TextBox();
            this.txtOpzIpApn_A = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.lblApnA = new System.Windows.Forms.Label();
            this.txtOpzIpUser_A = new System.Windows.Forms.TextBox();
            this.label151 = new System.Windows.Forms.Label();
            this.grpIpApnXgsmSimB = new System.Windows.Forms.GroupBox();
            this.txtOpzIpPassw_B = new System.Windows.Forms.TextBox();
            this.txtOpzIpApn_B = new System.Windows.Forms.TextBox();
            this.label152 = new System.Windows.Forms.Label();
            this.lblApnB = new System.Windows.Forms.Label();
            this.txtOpzIpUser_B = new System.Windows.Forms.TextBox();
            this.label154 = new System.Windows.Forms.Label();
            this.grpOpzGeneraliComTel = new System.Windows.Forms.GroupBox();
            this.lblAscoltaRisp = new System.Windows.Forms.Label();
            this.chkTelefonicoAscoltaRisp = new System.Windows.Forms.CheckBox();
            this.grpOpzTelXgsm = new System.Windows.Forms.GroupBox();
            this.grpOpzTelXgsm485 = new System.Windows.Forms.GroupBox();
            this.chkAbilCreditoB = new System.Windows.Forms.CheckBox();
            this.lblAbilitaControlloCreditoA = new System.Windows.Forms.Label();
            this.lblAbilitaControlloCreditoB = new System.Windows.Forms.Label();
            this.chkAbilCreditoA = new System.Windows.Forms.CheckBox();
            this.chkPstnSuXgsm485 = new System.Windows.Forms.CheckBox();
            this.lblPstnSuXgsm485 = new System.Windows.Forms.Label();
            this.numTelOptSquilli485 = new System.Windows.Forms.NumericUpDown();
            this.lblNumSquilliRIsp485 = new System.Windows.Forms.Label();
            this.txtTelMesgControlloCreditoB = new System.Windows.Forms.TextBox();
            this.label159 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.txtTelNumControlloCreditoB = new System.Windows.Forms.TextBox();
            this.chkTelUsaSmsControlloCreditoB = new System.Windows.Forms.CheckBox();
            this.label155 = new System.Windows.Forms.Label();
            this.txtTelMesgControlloCreditoA = new System.Windows.Forms.TextBox();
            this.label156 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.label158 = new System.Windows.Forms.Label();
            this.txtTelNumControlloCreditoA = new System.Windows.Forms.TextBox();
            this.chkTelUsaSmsControlloCreditoA = new System.Windows.Forms.CheckBox();
            this.lblWarningOptTel = new System.Windows.Forms.Label();
            this.txtTelMesgControlloCredito = new System.Windows.Forms.TextBox();
            this.lblNUmTelcreditoSim = new System.Windows.Forms.Label();
            this.lblMessagioCreditoSMS = new System.Windows.Forms.Label();
            this.lblChkcreditosms = new System.Windows.Forms.Label();
            this.txtTelNumControlloCredito = new System.Windows.Forms.TextBox();
            this.chkTelUsaSmsControlloCredito = new System.Windows.Forms.CheckBox();
            this.btnResetPid = new System.Windows.Forms.Button();
            this.chkEnableAppManager = new System.Windows.Forms.CheckBox();
            this.lblEnableAppManager = new System.Windows.Forms.Label();
            this.lblDialtoneCOntinuo = new System.Windows.Forms.Label();
            this.chkTelDialtoneContinuo = new System.Windows.Forms.CheckBox();
            this.lblSimBDispo = new System.Windows.Forms.Label();
            this.chkTelSimBDispo = new System.Windows.Forms.CheckBox();
            this.lblComunicaRipristinoTamper = new System.Windows.Forms.Label();
            this.chkTelComunicaRiprTamper = new System.Windows.Forms.CheckBox();
            this.lblCOmunicaTamper = new System.Windows.Forms.Label();
            this.chkTelComunicaTamper = new System.Windows.Forms.CheckBox();
            this.cmbNtelUtente = new System.Windows.Forms.ComboBox();
            this.lblTelPinA = new System.Windows.Forms.Label();
            this.txtTelPinX = new System.Windows.Forms.TextBox();
            this.txtTelPinB = new System.Windows.Forms.TextBox();
            this.lblTelPinB = new System.Windows.Forms.Label();
            this.txtTelPinA = new System.Windows.Forms.TextBox();
            this.lblTelPinX = new System.Windows.Forms.Label();
            this.pnlOcCtrl = new System.Windows.Forms.Panel();
            this.chkOcTipologia_0 = new Xgsm.MyUserControls.QCheckedListBox();
            this.chkOcTipologia_3 = new Xgsm.MyUserControls.QCheckedListBox();
            this.chkOcTipologia_2 = new Xgsm.MyUserControls.QCheckedListBox();
            this.chkOcTipologia_1 = new Xgsm.MyUserControls.QCheckedListBox();
            this.chkOcLampeggia = new System.Windows.Forms.CheckBox();
            this.chkOcNormAttivo = new System.Windows.Forms.CheckBox();
            this.qTimeOc = new Bik3.MyUserControls.QTime();
            this.chkLstOcAssSett = new Xgsm.MyUserControls.QCheckedListBox();
            this.lblOcAssociaSett = new System.Windows.Forms.Label();
            this.lblCodiciUtenteMacroA = new System.Windows.Forms.Label();
            this.numUtenteScenarioB = new System.Windows.Forms.NumericUpDown();
            this.lblCodiciUtenteMacroB = new System.Windows.Forms.Label();
            this.numUtenteScenarioA = new System.Windows.Forms.NumericUpDown();
            this.chkLstNtelEvent1 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstNtelEvent4 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstNtelEvent3 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstNtelEvent2 = new Bik3.MyUserControls.QCheckedListBox();
            this.lstSettori = new System.Windows.Forms.ListBox();
            this.cmbPosizioneOc = new System.Windows.Forms.ComboBox();
            this.cmbNumeroSatOc = new System.Windows.Forms.ComboBox();
            this.cmbMorsettoOc = new System.Windows.Forms.ComboBox();
            this.lblOcParam = new System.Windows.Forms.Label();
            this.lblOcFisico = new System.Windows.Forms.Label();
            this.grpOcAssFisico = new System.Windows.Forms.GroupBox();
            this.dgCodiciUtenteSett = new System.Windows.Forms.DataGridView();
            this.dgc_usLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_usAttivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgc_usON = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgc_usOFF = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmbCodeTipoVis = new System.Windows.Forms.ComboBox();
            this.lblVisCodice = new System.Windows.Forms.Label();
            this.btnSetCodeInstallatore2 = new System.Windows.Forms.Button();
            this.txtCodiceInstallatore2 = new System.Windows.Forms.TextBox();
            this.LblCodInst2 = new System.Windows.Forms.Label();
            this.lblCodInstStr2 = new System.Windows.Forms.Label();
            this.txtStrInstallatore2 = new System.Windows.Forms.TextBox();
            this.lblCodInstStr1 = new System.Windows.Forms.Label();
            this.txtStrInstallatore1 = new System.Windows.Forms.TextBox();
            this.tbCodeScenari = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.lblScenarioN = new System.Windows.Forms.Label();
            this.lstScenari = new System.Windows.Forms.ListBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.lblStrScenario = new System.Windows.Forms.Label();
            this.txtStrScenario = new System.Windows.Forms.TextBox();
            this.tabPageEX35 = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel22 = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.qCheckedListBox1 = new Bik3.MyUserControls.QCheckedListBox();
            this.qCheckedListBox2 = new Bik3.MyUserControls.QCheckedListBox();
            this.qCheckedListBox3 = new Bik3.MyUserControls.QCheckedListBox();
            this.qCheckedListBox4 = new Bik3.MyUserControls.QCheckedListBox();
            this.label49 = new System.Windows.Forms.Label();
            this.grpScenarioSeq = new System.Windows.Forms.GroupBox();
            this.lblScenarioNum = new System.Windows.Forms.Label();
            this.lblScenarioTipoOp = new System.Windows.Forms.Label();
            this.cmbScenarioOp1 = new System.Windows.Forms.ComboBox();
            this.lblScenarioOp1 = new System.Windows.Forms.Label();
            this.numScenarioOp1 = new System.Windows.Forms.NumericUpDown();
            this.lblScenarioOp6 = new System.Windows.Forms.Label();
            this.lblScenarioOp5 = new System.Windows.Forms.Label();
            this.lblScenarioOp4 = new System.Windows.Forms.Label();
            this.lblScenarioOp3 = new System.Windows.Forms.Label();
            this.lblScenarioOp2 = new System.Windows.Forms.Label();
            this.numScenarioOp8 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioOp7 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioOp6 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioOp5 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioOp4 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioOp3 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioOp2 = new System.Windows.Forms.NumericUpDown();
            this.cmbScenarioOp8 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioOp7 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioOp6 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioOp5 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioOp4 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioOp3 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioOp2 = new System.Windows.Forms.ComboBox();
            this.lblScenarioOp8 = new System.Windows.Forms.Label();
            this.lblScenarioOp7 = new System.Windows.Forms.Label();
            this.groupBoxEX1 = new Dotnetrix.Controls.GroupBoxEX();
            this.numTempiPreavvisoPO = new System.Windows.Forms.NumericUpDown();
            this.label66 = new System.Windows.Forms.Label();
            this.numTempiAnd = new System.Windows.Forms.NumericUpDown();
            this.lblTempSettAnd = new System.Windows.Forms.Label();
            this.numTempiRonda = new System.Windows.Forms.NumericUpDown();
            this.lblTempRond = new System.Windows.Forms.Label();
            this.LblTempSett = new System.Windows.Forms.Label();
            this.lstTempSett = new System.Windows.Forms.ListBox();
            this.lblZoneTipo = new System.Windows.Forms.Label();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblZonaCodifica = new System.Windows.Forms.Label();
            this.numZonaCod = new System.Windows.Forms.NumericUpDown();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.chkZoneDisabDsq = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.numZoneCodifica = new System.Windows.Forms.NumericUpDown();
            this.tabPageEX16 = new Dotnetrix.Controls.TabPageEX();
            this.groupBoxEX4 = new Dotnetrix.Controls.GroupBoxEX();
            this.numTempMancRete = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numTempLatenza = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numTempImpulsi = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numTempSopravv = new System.Windows.Forms.NumericUpDown();
            this.label57 = new System.Windows.Forms.Label();
            this.numTempManutenzione = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numTempAndZone = new System.Windows.Forms.NumericUpDown();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBoxEX5 = new Dotnetrix.Controls.GroupBoxEX();
            this.qTimeBuzzer = new Bik3.MyUserControls.QTime();
            this.numTempDoor = new System.Windows.Forms.NumericUpDown();
            this.label62 = new System.Windows.Forms.Label();
            this.txtNomeTastiera = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtNomeProfiloUtente = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtNomeNumeroTel = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.lblZonaColl = new System.Windows.Forms.Label();
            this.cmbZoneColl = new System.Windows.Forms.ComboBox();
            this.numKeybScenA = new System.Windows.Forms.NumericUpDown();
            this.lblKeybScenA = new System.Windows.Forms.Label();
            this.numKeybScenB = new System.Windows.Forms.NumericUpDown();
            this.lblKeybScenB = new System.Windows.Forms.Label();
            this.chkZoneEsclusioneTamper = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.dgZoneSirene = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPageSirene = new Dotnetrix.Controls.TabPageEX();
            this.chkSireneAbil = new Bik3.MyUserControls.QCheckedListBox();
            this.grpSireneProp = new System.Windows.Forms.GroupBox();
            this.lblTastA600 = new System.Windows.Forms.GroupBox();
            this.chkLstTastParA600 = new Bik3.MyUserControls.QCheckedListBox();
            this.cmbKeyFascia2 = new System.Windows.Forms.ComboBox();
            this.cmbKeyFascia1 = new System.Windows.Forms.ComboBox();
            this.lblKeybFascia1 = new System.Windows.Forms.Label();
            this.lblKeybFascia2 = new System.Windows.Forms.Label();
            this.groupBoxTmpSirena = new Dotnetrix.Controls.GroupBoxEX();
            this.qTimeTempoSirena = new Bik3.MyUserControls.QTime();
            this.grpSireneLed = new System.Windows.Forms.GroupBox();
            this.btnSirCfgLedG = new System.Windows.Forms.Button();
            this.lblSirLedGreen = new System.Windows.Forms.Label();
            this.pctSirLedGreen = new System.Windows.Forms.PictureBox();
            this.btnSirCfgLedR = new System.Windows.Forms.Button();
            this.lblSirLedRed = new System.Windows.Forms.Label();
            this.pctSirLedRed = new System.Windows.Forms.PictureBox();
            this.lblSirenePar1 = new System.Windows.Forms.Label();
            this.cmbSirPar1 = new System.Windows.Forms.ComboBox();
            this.lblSirenePar2 = new System.Windows.Forms.Label();
            this.numSirParTon2 = new System.Windows.Forms.NumericUpDown();
            this.lblSirenePar3 = new System.Windows.Forms.Label();
            this.lblSirenePar4 = new System.Windows.Forms.Label();
            this.cmbSirParFlash = new System.Windows.Forms.ComboBox();
            this.lblSirenePar5 = new System.Windows.Forms.Label();
            this.cmbSirParStc = new System.Windows.Forms.ComboBox();
            this.chkSirPar3 = new System.Windows.Forms.CheckBox();
            this.chkSirPar2 = new System.Windows.Forms.CheckBox();
            this.chkSirPar1 = new System.Windows.Forms.CheckBox();
            this.lblSirenePar6 = new System.Windows.Forms.Label();
            this.cmbSirParLed = new System.Windows.Forms.ComboBox();
            this.lblSirenePar7 = new System.Windows.Forms.Label();
            this.numSirParDurata = new System.Windows.Forms.NumericUpDown();
            this.lblSirenePar11 = new System.Windows.Forms.Label();
            this.lblSirenePar12 = new System.Windows.Forms.Label();
            this.cmbSirParCadenza = new System.Windows.Forms.ComboBox();
            this.grpSireneTamp = new System.Windows.Forms.GroupBox();
            this.chkSirFire = new System.Windows.Forms.CheckBox();
            this.chkSirTamper = new System.Windows.Forms.CheckBox();
            this.chkSirAntimask = new System.Windows.Forms.CheckBox();
            this.tabPageInseritori = new Dotnetrix.Controls.TabPageEX();
            this.tabSubAttivatori = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX31 = new Dotnetrix.Controls.TabPageEX();
            this.chkAttZoneAccPO = new System.Windows.Forms.CheckBox();
            this.label139 = new System.Windows.Forms.Label();
            this.cmbAttivatoriZoneAcc = new System.Windows.Forms.ComboBox();
            this.tabPageEX32 = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.lstAttA600 = new System.Windows.Forms.ListBox();
            this.label140 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.numA600Em = new System.Windows.Forms.NumericUpDown();
            this.numA600Codice = new System.Windows.Forms.NumericUpDown();
            this.lbl_a600_cod = new System.Windows.Forms.Label();
            this.lbl_a600_em = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.chkAttA600Dis = new System.Windows.Forms.CheckBox();
            this.chkAttA600PE = new System.Windows.Forms.CheckBox();
            this.chkAttA600HO = new System.Windows.Forms.CheckBox();
            this.chkAttA600AR = new System.Windows.Forms.CheckBox();
            this.chkAttA600ON = new System.Windows.Forms.CheckBox();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.chkAttA600Opz = new Bik3.MyUserControls.QCheckedListBox();
            this.cmbAttA600Modo = new System.Windows.Forms.ComboBox();
            this.tabTelTipoAccount = new System.Windows.Forms.TabControl();
            this.tabProto1 = new System.Windows.Forms.TabPage();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.txtNtelAccS8 = new System.Windows.Forms.TextBox();
            this.txtNtelAccS7 = new System.Windows.Forms.TextBox();
            this.txtNtelAccS6 = new System.Windows.Forms.TextBox();
            this.txtNtelAccS5 = new System.Windows.Forms.TextBox();
            this.txtNtelAccS4 = new System.Windows.Forms.TextBox();
            this.txtNtelAccS3 = new System.Windows.Forms.TextBox();
            this.txtNtelAccS2 = new System.Windows.Forms.TextBox();
            this.txtNtelAccS1 = new System.Windows.Forms.TextBox();
            this.lblTelNumSett8 = new System.Windows.Forms.Label();
            this.lblTelNumSett7 = new System.Windows.Forms.Label();
            this.lblTelNumSett6 = new System.Windows.Forms.Label();
            this.lblTelNumSett5 = new System.Windows.Forms.Label();
            this.lblTelNumSett4 = new System.Windows.Forms.Label();
            this.lblTelNumSett3 = new System.Windows.Forms.Label();
            this.lblTelNumSett2 = new System.Windows.Forms.Label();
            this.lblTelNumSett1 = new System.Windows.Forms.Label();
            this.tabProtoVoc = new System.Windows.Forms.TabPage();
            this.chkTelVocSett1 = new System.Windows.Forms.CheckBox();
            this.chkTelVocSett8 = new System.Windows.Forms.CheckBox();
            this.chkTelVocSett7 = new System.Windows.Forms.CheckBox();
            this.chkTelVocSett6 = new System.Windows.Forms.CheckBox();
            this.chkTelVocSett5 = new System.Windows.Forms.CheckBox();
            this.chkTelVocSett4 = new System.Windows.Forms.CheckBox();
            this.chkTelVocSett3 = new System.Windows.Forms.CheckBox();
            this.chkTelVocSett2 = new System.Windows.Forms.CheckBox();
            this.chkTelVovNumS8 = new System.Windows.Forms.CheckBox();
            this.chkTelVovNumS7 = new System.Windows.Forms.CheckBox();
            this.chkTelVovNumS6 = new System.Windows.Forms.CheckBox();
            this.chkTelVovNumS5 = new System.Windows.Forms.CheckBox();
            this.chkTelVovNumS4 = new System.Windows.Forms.CheckBox();
            this.chkTelVovNumS3 = new System.Windows.Forms.CheckBox();
            this.chkTelVovNumS2 = new System.Windows.Forms.CheckBox();
            this.chkTelVovNumS1 = new System.Windows.Forms.CheckBox();
            this.cmbTelVocFS8 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocFS7 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocFS6 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocFS5 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocFS4 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocFS3 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocFS2 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocFS1 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocF8 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocF7 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocF6 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocF5 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocF4 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocF3 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocF2 = new System.Windows.Forms.ComboBox();
            this.cmbTelVocF1 = new System.Windows.Forms.ComboBox();
            this.lblNumSettFonia = new System.Windows.Forms.Label();
            this.lblfoniasett = new System.Windows.Forms.Label();
            this.lblFoniaPres = new System.Windows.Forms.Label();
            this.grpXWebWifi = new System.Windows.Forms.GroupBox();
            this.lblXWifiAut = new System.Windows.Forms.Label();
            this.cmbXWifiOpt = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtXWifiSsid = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtXWifiKey = new System.Windows.Forms.TextBox();
            this.grpXwebServer = new System.Windows.Forms.GroupBox();
            this.numPortHttps = new System.Windows.Forms.NumericUpDown();
            this.labelporthttps = new System.Windows.Forms.Label();
            this.lblPwdUser = new System.Windows.Forms.Label();
            this.txtPwUser = new System.Windows.Forms.TextBox();
            this.lblPwdInst = new System.Windows.Forms.Label();
            this.txtPwInst = new System.Windows.Forms.TextBox();
            this.numPortWeb = new System.Windows.Forms.NumericUpDown();
            this.numPortSock = new System.Windows.Forms.NumericUpDown();
            this.label149 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.chkDhcp = new System.Windows.Forms.CheckBox();
            this.grpTcp = new System.Windows.Forms.GroupBox();
            this.lblDns2 = new System.Windows.Forms.Label();
            this.lblDns1 = new System.Windows.Forms.Label();
            this.txtDns2 = new System.Windows.Forms.TextBox();
            this.lblIp = new System.Windows.Forms.Label();
            this.txtDns1 = new System.Windows.Forms.TextBox();
            this.txtGW = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblGw = new System.Windows.Forms.Label();
            this.lblSubnet = new System.Windows.Forms.Label();
            this.txtSubNet = new System.Windows.Forms.TextBox();
            this.grpDns = new System.Windows.Forms.GroupBox();
            this.lblProvider = new System.Windows.Forms.Label();
            this.cmbDsnProvider = new System.Windows.Forms.ComboBox();
            this.lblXwebPw = new System.Windows.Forms.Label();
            this.txtDnsPass = new System.Windows.Forms.TextBox();
            this.lblXwebUser = new System.Windows.Forms.Label();
            this.txtDnsUser = new System.Windows.Forms.TextBox();
            this.lblXwebHost = new System.Windows.Forms.Label();
            this.txtDnsHost = new System.Windows.Forms.TextBox();
            this.lblTampConn = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.cmbTamperConn = new System.Windows.Forms.ComboBox();
            this.cmbSirParTon1 = new System.Windows.Forms.ComboBox();
            this.cmbSirParLivSon = new System.Windows.Forms.ComboBox();
            this.grpZoneA500Plus = new System.Windows.Forms.GroupBox();
            this.chkZonaA500ComStato = new System.Windows.Forms.CheckBox();
            this.chkZonaA500ComZona = new System.Windows.Forms.CheckBox();
            this.chkCodeAbilitUtente = new System.Windows.Forms.CheckBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnlOrologioTz = new System.Windows.Forms.Panel();
            this.label74lblOrologioTz = new System.Windows.Forms.Label();
            this.CmbCfgOrologioTz = new System.Windows.Forms.ComboBox();
            this.lblOrologio = new System.Windows.Forms.Label();
            this.cmbCfgOrologio = new System.Windows.Forms.ComboBox();
            this.btnTestSoundSirena = new System.Windows.Forms.Button();
            this.btnEraseCodes = new System.Windows.Forms.Button();
            this.chkTempBuzerIn = new System.Windows.Forms.CheckBox();
            this.chkTempBuzerOut = new System.Windows.Forms.CheckBox();
            this.chkOcComunicaStato = new System.Windows.Forms.CheckBox();
            this.btnZoneSettori = new System.Windows.Forms.Button();
            this.btnDeleteCode = new System.Windows.Forms.Button();
            this.tabPgInsSeriali = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label48 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.pnlInseritori = new System.Windows.Forms.Panel();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.numAccInsOC2 = new System.Windows.Forms.NumericUpDown();
            this.numAccInsOC1 = new System.Windows.Forms.NumericUpDown();
            this.label108 = new System.Windows.Forms.Label();
            this.lblOcApriporta = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.chkAccInsSPEGN = new System.Windows.Forms.CheckBox();
            this.chkAccInsPE = new System.Windows.Forms.CheckBox();
            this.chkAccInsHO = new System.Windows.Forms.CheckBox();
            this.chkAccInsAR = new System.Windows.Forms.CheckBox();
            this.chkAccInsON = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chkLstOpzIns = new Bik3.MyUserControls.QCheckedListBox();
            this.cmbOpzIns = new System.Windows.Forms.ComboBox();
            this.chkLstSettIns = new Bik3.MyUserControls.QCheckedListBox();
            this.chkLstInseritori = new Bik3.MyUserControls.QCheckedListBox();
            this.tpZoneSensRadio = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPZW = new System.Windows.Forms.TableLayoutPanel();
            this.lstZoneLogicheW = new System.Windows.Forms.ListBox();
            this.pnlZoneW = new System.Windows.Forms.Panel();
            this.flowLayoutSensW = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSensWAcc = new System.Windows.Forms.Panel();
            this.chkZoneWAcc = new System.Windows.Forms.CheckBox();
            this.lblZoneWAcc = new System.Windows.Forms.Label();
            this.pnlSensWBassoC = new System.Windows.Forms.Panel();
            this.lblZoneWRispBatt = new System.Windows.Forms.Label();
            this.chkZoneWRIspBatt = new System.Windows.Forms.CheckBox();
            this.pnlSensWAntiMaskSens = new System.Windows.Forms.Panel();
            this.cmbZoneWSensAnt = new System.Windows.Forms.ComboBox();
            this.lblZoneWSensAnt = new System.Windows.Forms.Label();
            this.pnlSensWIrSens = new System.Windows.Forms.Panel();
            this.lblZoneWAllInfSens = new System.Windows.Forms.Label();
            this.cmbZoneWAllInfSens = new System.Windows.Forms.ComboBox();
            this.pnlSensWIrSemionda = new System.Windows.Forms.Panel();
            this.cmbZoneWAllInfr = new System.Windows.Forms.ComboBox();
            this.lblZoneWAllaInfr = new System.Windows.Forms.Label();
            this.pnlSensWMicroSens = new System.Windows.Forms.Panel();
            this.cmbZoneWSensMicro = new System.Windows.Forms.ComboBox();
            this.lblZoneWRidSensMicro = new System.Windows.Forms.Label();
            this.pnlSensWAbilMors = new System.Windows.Forms.Panel();
            this.lblZoneWMorsm1 = new System.Windows.Forms.Label();
            this.chkZoneWMorsm1 = new System.Windows.Forms.CheckBox();
            this.pnlSensWImpulsInerz = new System.Windows.Forms.Panel();
            this.lblZoneWImpulsi = new System.Windows.Forms.Label();
            this.chkZoneWImpulsi = new System.Windows.Forms.ComboBox();
            this.pnlSensWAbilSensVibr = new System.Windows.Forms.Panel();
            this.chkZoneWAbSensVib = new System.Windows.Forms.CheckBox();
            this.lblZoneWAbSensVib = new System.Windows.Forms.Label();
            this.pnlSensWSensVibr = new System.Windows.Forms.Panel();
            this.lblZoneWSensVib = new System.Windows.Forms.Label();
            this.chkZoneWSensVibr = new System.Windows.Forms.ComboBox();
            this.pnlSensWNumImpVib = new System.Windows.Forms.Panel();
            this.lblZoneWNumImpVib = new System.Windows.Forms.Label();
            this.chkZoneWNumImpulsiVib = new System.Windows.Forms.ComboBox();
            this.lblTipoSensoreRadio = new System.Windows.Forms.Label();
            this.cmbTipoSensoreRadio = new System.Windows.Forms.ComboBox();
            this.tabPageSireneRadio = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lstSireneRadio = new System.Windows.Forms.ListBox();
            this.tabCtrlSireneW = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX22 = new Dotnetrix.Controls.TabPageEX();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblInfoTempoSirenaRadio = new System.Windows.Forms.Label();
            this.chkSirenaRadioAttivaAntim = new System.Windows.Forms.CheckBox();
            this.chkSirenaRadioAttivaFire = new System.Windows.Forms.CheckBox();
            this.chkSirenaRadioAttivatamper = new System.Windows.Forms.CheckBox();
            this.grpTempoSirenaRadio = new Dotnetrix.Controls.GroupBoxEX();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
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
            this.lblTipoParamSirW = new System.Windows.Forms.Label();
            this.cmbTipoSirenaRadio = new System.Windows.Forms.ComboBox();
            this.warningMonitor = new System.Windows.Forms.ErrorProvider(this.components);
            this.qTimeSirenaEadio = new Bik3.MyUserControls.QTime();
            this.lblInstAccCond = new System.Windows.Forms.Label();
            this.chkInstAccSoprav = new System.Windows.Forms.CheckBox();
            this.tabPageTelecamere = new Dotnetrix.Controls.TabPageEX();
            this.tabCtrlTelecamere = new Dotnetrix.Controls.TabControlEX();
            this.tabPageTelecamereInfo = new Dotnetrix.Controls.TabPageEX();
            this.tblLytTelInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lstTelecamere = new System.Windows.Forms.ListBox();
            this.pnlTelecamereInfo = new System.Windows.Forms.Panel();
            this.grpTelecamereZone = new System.Windows.Forms.GroupBox();
            this.qChkTelecamereZone = new Bik3.MyUserControls.QCheckedListBox();
            this.grpTelecamereEvt = new System.Windows.Forms.GroupBox();
            this.tabPageTelecamereIstituto = new Dotnetrix.Controls.TabPageEX();
            this.pnlTelecamereIstituto = new System.Windows.Forms.Panel();
            this.lblTelecameraNumeroTel = new System.Windows.Forms.Label();
            this.lblTelecameraModoInvio = new System.Windows.Forms.Label();
            this.lblTelecameraServer = new System.Windows.Forms.Label();
            this.txtTelecameraServer = new System.Windows.Forms.TextBox();
            this.lblXWifiType = new System.Windows.Forms.Label();
            this.cmbXWifiReteType = new System.Windows.Forms.ComboBox();
            this.lblXwbSysHost = new System.Windows.Forms.Label();
            this.txtXwebSysHost = new System.Windows.Forms.TextBox();
            this.numTelecameraAccountTel = new System.Windows.Forms.NumericUpDown();
            this.lblTelecameraPort = new System.Windows.Forms.Label();
            this.chkEvtCamTamper = new System.Windows.Forms.CheckBox();
            this.grpEvtCamNoPush = new System.Windows.Forms.GroupBox();
            this.chkEvtCamDispFuoco = new System.Windows.Forms.CheckBox();
            this.chkEvtCamDispMedico = new System.Windows.Forms.CheckBox();
            this.chkEvtCamDispPanico = new System.Windows.Forms.CheckBox();
            this.chkEvtCamCodFalso = new System.Windows.Forms.CheckBox();
            this.chkEvtCamCodEmergenza = new System.Windows.Forms.CheckBox();
            this.chkEvtCamCodUtente = new System.Windows.Forms.CheckBox();
            this.chkEvtCamSpentoPE = new System.Windows.Forms.CheckBox();
            this.chkEvtCamSpentoAR = new System.Windows.Forms.CheckBox();
            this.chkEvtCamSpentoHO = new System.Windows.Forms.CheckBox();
            this.chkEvtCamSpentoON = new System.Windows.Forms.CheckBox();
            this.chkEvtCamAccPE = new System.Windows.Forms.CheckBox();
            this.chkEvtCamAccAR = new System.Windows.Forms.CheckBox();
            this.chkEvtCamAccHO = new System.Windows.Forms.CheckBox();
            this.chkEvtCamAccON = new System.Windows.Forms.CheckBox();
            this.numIntervalloLinkTestIp = new System.Windows.Forms.NumericUpDown();
            this.lblIntervalloLinkTestIp = new System.Windows.Forms.Label();
            this.lblCamWarning = new System.Windows.Forms.Label();
            this.grpGprsWebIpSia2 = new System.Windows.Forms.GroupBox();
            this.numIntervalloLinkTestIp2 = new System.Windows.Forms.NumericUpDown();
            this.lblIntervalloLinkTestIp__2 = new System.Windows.Forms.Label();
            this.txtOpzPwIP2 = new System.Windows.Forms.TextBox();
            this.lblOpzPassw__2 = new System.Windows.Forms.Label();
            this.numOpzPortB2 = new System.Windows.Forms.NumericUpDown();
            this.lblOpzPortB__2 = new System.Windows.Forms.Label();
            this.txtOpzIPB2 = new System.Windows.Forms.TextBox();
            this.lblOpzIPB__2 = new System.Windows.Forms.Label();
            this.numOpzPortA2 = new System.Windows.Forms.NumericUpDown();
            this.lblOpzPortA__2 = new System.Windows.Forms.Label();
            this.txtOpzIPA2 = new System.Windows.Forms.TextBox();
            this.lblOpzIPA__2 = new System.Windows.Forms.Label();
            this.grpGprsWebIpSia3 = new System.Windows.Forms.GroupBox();
            this.numIntervalloLinkTestIp3 = new System.Windows.Forms.NumericUpDown();
            this.lblIntervalloLinkTestIp__3 = new System.Windows.Forms.Label();
            this.txtOpzPwIP3 = new System.Windows.Forms.TextBox();
            this.lblOpzPassw__3 = new System.Windows.Forms.Label();
            this.numOpzPortB3 = new System.Windows.Forms.NumericUpDown();
            this.lblOpzPortB__3 = new System.Windows.Forms.Label();
            this.txtOpzIPB3 = new System.Windows.Forms.TextBox();
            this.lblOpzIPB__3 = new System.Windows.Forms.Label();
            this.numOpzPortA3 = new System.Windows.Forms.NumericUpDown();
            this.lblOpzPortA__3 = new System.Windows.Forms.Label();
            this.txtOpzIPA3 = new System.Windows.Forms.TextBox();
            this.lblOpzIPA__3 = new System.Windows.Forms.Label();
            this.grpGprsWebIpSia4 = new System.Windows.Forms.GroupBox();
            this.numIntervalloLinkTestIp4 = new System.Windows.Forms.NumericUpDown();
            this.lblIntervalloLinkTestIp__4 = new System.Windows.Forms.Label();
            this.txtOpzPwIP4 = new System.Windows.Forms.TextBox();
            this.lblOpzPassw__4 = new System.Windows.Forms.Label();
            this.numOpzPortB4 = new System.Windows.Forms.NumericUpDown();
            this.lblOpzPortB__4 = new System.Windows.Forms.Label();
            this.txtOpzIPB4 = new System.Windows.Forms.TextBox();
            this.lblOpzIPB__4 = new System.Windows.Forms.Label();
            this.numOpzPortA4 = new System.Windows.Forms.NumericUpDown();
            this.lblOpzPortA__4 = new System.Windows.Forms.Label();
            this.txtOpzIPA4 = new System.Windows.Forms.TextBox();
            this.lblOpzIPA__4 = new System.Windows.Forms.Label();
            this.txtTelecameraServer2 = new System.Windows.Forms.TextBox();
            this.txtTelecameraArcID = new System.Windows.Forms.TextBox();
            this.lblCostiGestore = new System.Windows.Forms.Label();
            this.pnlSensWAbilitaImmagini = new System.Windows.Forms.Panel();
            this.chkZoneWAbilitaImmagini = new System.Windows.Forms.CheckBox();
            this.lblZoneWAbilitaImmagini = new System.Windows.Forms.Label();
            this.pnlSensWAbilitaAudio = new System.Windows.Forms.Panel();
            this.chkZoneWAbilitaAudio = new System.Windows.Forms.CheckBox();
            this.lblZoneWAbilitaAudio = new System.Windows.Forms.Label();
            this.showtxtPwUser = new System.Windows.Forms.PictureBox();
            this.showtxtPwInst = new System.Windows.Forms.PictureBox();
            this.showtxtXWifiKey = new System.Windows.Forms.PictureBox();
            this.showTxtDnsPass = new System.Windows.Forms.PictureBox();
            this.showtxtGprsEmailPassw = new System.Windows.Forms.PictureBox();
            this.lblOcScenario = new System.Windows.Forms.Label();
            this.chkZoneOcScenario = new System.Windows.Forms.CheckBox();
            this.chkOpzTelBit6 = new System.Windows.Forms.CheckBox();
            this.lblOpzTelBit6 = new System.Windows.Forms.Label();
            this.lblAppManagerBkGprs = new System.Windows.Forms.Label();
            this.chkAppManagerBkGprs = new System.Windows.Forms.CheckBox();
            this.grpAssDom = new System.Windows.Forms.GroupBox();
            this.lblAssDomotica = new System.Windows.Forms.Label();
            this.cmbAssDomotica = new System.Windows.Forms.ComboBox();
            this.tabPageDomotica = new Dotnetrix.Controls.TabPageEX();
            this.tabCtrlDomotica = new Dotnetrix.Controls.TabControlEX();
            this.tabPageSubDomotica = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.lstUsciteDom = new System.Windows.Forms.ListBox();
            this.panel25 = new System.Windows.Forms.Panel();
            this.lblDomIco = new System.Windows.Forms.Label();
            this.lblDomTypeDom = new System.Windows.Forms.Label();
            this.cmbDomTypeDom = new System.Windows.Forms.ComboBox();
            this.panel26 = new System.Windows.Forms.Panel();
            this.lblNumModulo = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.qTimeDom = new Bik3.MyUserControls.QTime();
            this.chkLstDomAssStanze = new Bik3.MyUserControls.QCheckedListBox();
            this.grpDomInfoIN = new System.Windows.Forms.GroupBox();
            this.pctDom = new System.Windows.Forms.PictureBox();
            this.cmDomI2Num = new System.Windows.Forms.ComboBox();
            this.lblDomIN3Num = new System.Windows.Forms.Label();
            this.cmbDomIN2Type = new System.Windows.Forms.ComboBox();
            this.cmDomI3Num = new System.Windows.Forms.ComboBox();
            this.lblDomIN2 = new System.Windows.Forms.Label();
            this.lblDomIN3 = new System.Windows.Forms.Label();
            this.lblDomIN2Num = new System.Windows.Forms.Label();
            this.cmbDomIN3Type = new System.Windows.Forms.ComboBox();
            this.grpDomAppComando = new System.Windows.Forms.GroupBox();
            this.cmbDomAppComando3 = new System.Windows.Forms.ComboBox();
            this.cmbDomAppComando2 = new System.Windows.Forms.ComboBox();
            this.cmbDomAppComando1 = new System.Windows.Forms.ComboBox();
            this.lblDomAppComandoI3 = new System.Windows.Forms.Label();
            this.lblDomAppComandoI2 = new System.Windows.Forms.Label();
            this.lblDomAppComandoI1 = new System.Windows.Forms.Label();
            this.txtStringaDom = new System.Windows.Forms.TextBox();
            this.lblStringaDom = new System.Windows.Forms.Label();
            this.lblDomAssStanze = new System.Windows.Forms.Label();
            this.chkDomComunicaStato = new System.Windows.Forms.CheckBox();
            this.tabPageSubStanze = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.lstDomStanze = new System.Windows.Forms.ListBox();
            this.panel28 = new System.Windows.Forms.Panel();
            this.lblNomeStanza = new System.Windows.Forms.Label();
            this.txtDomStringaStanza = new System.Windows.Forms.TextBox();
            this.panel29 = new System.Windows.Forms.Panel();
            this.panel30 = new System.Windows.Forms.Panel();
            this.chkLstDomStanzeOc = new Bik3.MyUserControls.QCheckedListBox();
            this.tabPageSubImpostazioni = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.lstDomParam = new System.Windows.Forms.ListBox();
            this.panel31 = new System.Windows.Forms.Panel();
            this.lblDomType = new System.Windows.Forms.Label();
            this.cmbModuloDomType = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanelDOM = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDomParamModoI1 = new System.Windows.Forms.Panel();
            this.cmbParamDomModI1 = new System.Windows.Forms.ComboBox();
            this.lblParamDomModI1 = new System.Windows.Forms.Label();
            this.pnlDomParamModoI2 = new System.Windows.Forms.Panel();
            this.lblParamDomModI2 = new System.Windows.Forms.Label();
            this.cmbParamDomModI2 = new System.Windows.Forms.ComboBox();
            this.pnlDomParamModoI3 = new System.Windows.Forms.Panel();
            this.cmbParamDomModI3 = new System.Windows.Forms.ComboBox();
            this.lblParamDomModI3 = new System.Windows.Forms.Label();
            this.pnlDomParamIngressoI1 = new System.Windows.Forms.Panel();
            this.cmbParamDomIn1 = new System.Windows.Forms.ComboBox();
            this.lblParamDomIngressoI1 = new System.Windows.Forms.Label();
            this.pnlDomParamIngressoI2 = new System.Windows.Forms.Panel();
            this.cmbParamDomIn2 = new System.Windows.Forms.ComboBox();
            this.lblParamDomIngressoI2 = new System.Windows.Forms.Label();
            this.pnlDomParamIngressoI3 = new System.Windows.Forms.Panel();
            this.cmbParamDomIn3 = new System.Windows.Forms.ComboBox();
            this.lblParamDomIngressoI3 = new System.Windows.Forms.Label();
            this.pnlDomParamUscita1 = new System.Windows.Forms.Panel();
            this.cmbParamDomOut1 = new System.Windows.Forms.ComboBox();
            this.lblParamDomUscita1 = new System.Windows.Forms.Label();
            this.pnlDomParamI1forzastatoU1 = new System.Windows.Forms.Panel();
            this.lblParamDomI1forzaU1 = new System.Windows.Forms.Label();
            this.chkParamDomI1forzaU1 = new System.Windows.Forms.CheckBox();
            this.pnlDomParamStatoRipristino = new System.Windows.Forms.Panel();
            this.lblParamDomStatoRipristino = new System.Windows.Forms.Label();
            this.chkParamDomStatoRipristino = new System.Windows.Forms.CheckBox();
            this.pnlDomParamRipetitore = new System.Windows.Forms.Panel();
            this.lblParamDomRipetitore = new System.Windows.Forms.Label();
            this.chkParamDomRipetitore = new System.Windows.Forms.CheckBox();
            this.pnlDomParamOffsetTemp = new System.Windows.Forms.Panel();
            this.cmbParamDomOffsetTemp = new System.Windows.Forms.ComboBox();
            this.lblParamDomOffsetTemp = new System.Windows.Forms.Label();
            this.pnlDomParamSogliaConsumo = new System.Windows.Forms.Panel();
            this.cmbParamDomSogliaConsumo = new System.Windows.Forms.ComboBox();
            this.lblParamDomSogliaPotenza = new System.Windows.Forms.Label();
            this.pnlDomParamCorrenteContinua = new System.Windows.Forms.Panel();
            this.lblParamCorrenteContinua = new System.Windows.Forms.Label();
            this.chkParamDomCorrenteContinua = new System.Windows.Forms.CheckBox();
            this.pnlDomParam5060Hz = new System.Windows.Forms.Panel();
            this.lblParam5060Hz = new System.Windows.Forms.Label();
            this.chkParamDom5060Hz = new System.Windows.Forms.CheckBox();
            this.pnlDomParamU1segueStatoI1 = new System.Windows.Forms.Panel();
            this.lblParamDomU1SegueI1 = new System.Windows.Forms.Label();
            this.chkParamDomU1segueI1 = new System.Windows.Forms.CheckBox();
            this.pnlDomParamU2segueStatoI2 = new System.Windows.Forms.Panel();
            this.lblParamDomU2SegueI2 = new System.Windows.Forms.Label();
            this.chkParamDomU2segueI2 = new System.Windows.Forms.CheckBox();
            this.pnlDomParamUscita2 = new System.Windows.Forms.Panel();
            this.cmbParamDomOut2 = new System.Windows.Forms.ComboBox();
            this.lblParamDomUscita2 = new System.Windows.Forms.Label();
            this.pnlDomParamModoTap = new System.Windows.Forms.Panel();
            this.cmbParamDomModoTap = new System.Windows.Forms.ComboBox();
            this.lblParamDomModoTap = new System.Windows.Forms.Label();
            this.pnlDomParamTempoMov = new System.Windows.Forms.Panel();
            this.cmbParamDomTempoMov = new System.Windows.Forms.ComboBox();
            this.lblParamDomTempoMov = new System.Windows.Forms.Label();
            this.pnlDomParamAngoloVen = new System.Windows.Forms.Panel();
            this.cmbParamDomAngoloVen = new System.Windows.Forms.ComboBox();
            this.lblParamDomAngoloVen = new System.Windows.Forms.Label();
            this.pnlDomParamLivelloAlzata = new System.Windows.Forms.Panel();
            this.cmbParamDomLivelloAlzata = new System.Windows.Forms.ComboBox();
            this.lblParamDomLivelloAlzata = new System.Windows.Forms.Label();
            this.pnlDomParamModoI = new System.Windows.Forms.Panel();
            this.cmbParamDomModI = new System.Windows.Forms.ComboBox();
            this.lblParamDomModI = new System.Windows.Forms.Label();
            this.pnlDomParamLivDimmer = new System.Windows.Forms.Panel();
            this.cmbParamDomLivDimmer = new System.Windows.Forms.ComboBox();
            this.lblParamDomLivDimmer = new System.Windows.Forms.Label();
            this.tabPageSubScenari = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.lstDomNumScenario = new System.Windows.Forms.ListBox();
            this.panel32 = new System.Windows.Forms.Panel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.lblDomNumScenario = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.grpDomScen = new System.Windows.Forms.GroupBox();
            this.lblScenarioDomOp8 = new System.Windows.Forms.Label();
            this.lblScenarioDomOp7 = new System.Windows.Forms.Label();
            this.lblScenarioDomOp6 = new System.Windows.Forms.Label();
            this.lblScenarioDomOp5 = new System.Windows.Forms.Label();
            this.lblScenarioDomOp4 = new System.Windows.Forms.Label();
            this.lblScenarioDomOp3 = new System.Windows.Forms.Label();
            this.lblScenarioDomOp2 = new System.Windows.Forms.Label();
            this.numScenarioDomOp8 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioDomOp7 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioDomOp6 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioDomOp5 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioDomOp4 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioDomOp3 = new System.Windows.Forms.NumericUpDown();
            this.numScenarioDomOp2 = new System.Windows.Forms.NumericUpDown();
            this.cmbScenarioDomOp8 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioDomOp7 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioDomOp6 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioDomOp5 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioDomOp4 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioDomOp3 = new System.Windows.Forms.ComboBox();
            this.cmbScenarioDomOp2 = new System.Windows.Forms.ComboBox();
            this.numScenarioDomOp1 = new System.Windows.Forms.NumericUpDown();
            this.lblNumDomScen = new System.Windows.Forms.Label();
            this.lblDomScen = new System.Windows.Forms.Label();
            this.cmbScenarioDomOp1 = new System.Windows.Forms.ComboBox();
            this.lblScenarioDomOp1 = new System.Windows.Forms.Label();
            this.tabPageSubRegole = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.lstDomBlocchiRegole = new System.Windows.Forms.ListBox();
            this.panel38 = new System.Windows.Forms.Panel();
            this.panel39 = new System.Windows.Forms.Panel();
            this.panel40 = new System.Windows.Forms.Panel();
            this.dgDomRegole = new System.Windows.Forms.DataGridView();
            this.btnDomRulesSave = new System.Windows.Forms.Button();
            this.tabPageSubTermo = new Dotnetrix.Controls.TabPageEX();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            this.lstDomTermoZona = new System.Windows.Forms.ListBox();
            this.panel41 = new System.Windows.Forms.Panel();
            this.panel42 = new System.Windows.Forms.Panel();
            this.lblDomZonaTermostato = new System.Windows.Forms.Label();
            this.panel43 = new System.Windows.Forms.Panel();
            this.btnDomTermoCopyLunDom = new System.Windows.Forms.Button();
            this.btnDomTermoCopyLunVen = new System.Windows.Forms.Button();
            this.dgDomTemp = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpDomTempRif = new System.Windows.Forms.GroupBox();
            this.cmbDomTempComfort = new System.Windows.Forms.ComboBox();
            this.label31lblDomTempComfort = new System.Windows.Forms.Label();
            this.cmbDomTempNormal = new System.Windows.Forms.ComboBox();
            this.lblDomTempNormal = new System.Windows.Forms.Label();
            this.cmbDomTempEco = new System.Windows.Forms.ComboBox();
            this.lblDomTempEco = new System.Windows.Forms.Label();
            this.grpDomTermo = new System.Windows.Forms.GroupBox();
            this.pnlDomTermoOffsetT = new System.Windows.Forms.Panel();
            this.cmbDomTempOffsetT = new System.Windows.Forms.ComboBox();
            this.lblDomTempOffsetT = new System.Windows.Forms.Label();
            this.chkDomTermoEstate = new System.Windows.Forms.CheckBox();
            this.cmbDomModuloAttivaTemp = new System.Windows.Forms.ComboBox();
            this.lblDomTermoModuloAttiva = new System.Windows.Forms.Label();
            this.cmbDomModuloLetturaTemp = new System.Windows.Forms.ComboBox();
            this.lblDomTermoModuloLettura = new System.Windows.Forms.Label();
            this.tabPageSubParam = new Dotnetrix.Controls.TabPageEX();
            this.pnlDomParam = new System.Windows.Forms.Panel();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.lstDomModuloParam = new System.Windows.Forms.ListBox();
            this.panel35 = new System.Windows.Forms.Panel();
            this.panel36 = new System.Windows.Forms.Panel();
            this.lblDomParam = new System.Windows.Forms.Label();
            this.panel37 = new System.Windows.Forms.Panel();
            this.chkDomTipologia_3 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkDomTipologia_2 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkDomTipologia_1 = new Bik3.MyUserControls.QCheckedListBox();
            this.chkDomTipologia_0 = new Bik3.MyUserControls.QCheckedListBox();
            this.lblDomParamAttiv = new System.Windows.Forms.Label();
            this.tabOageSubCtrlCarichi = new Dotnetrix.Controls.TabPageEX();
            this.dgDomCarico = new System.Windows.Forms.DataGridView();
            this.dgcCaricoNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCaricoOc = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgcCaricoTemp = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.grpDomCarichi = new System.Windows.Forms.GroupBox();
            this.numDomCarico = new System.Windows.Forms.NumericUpDown();
            this.lblDomCaricoInfo = new System.Windows.Forms.Label();
            this.lblDomCarichiImp = new System.Windows.Forms.Label();
            this.qcmbDomIco = new Bik3.MyUserControls.QComboBoxImage();
            this.imgListOcType = new System.Windows.Forms.ImageList(this.components);
            this.qcmbOcIco = new Bik3.MyUserControls.QComboBoxImage();
            this.lblDomIco_0 = new System.Windows.Forms.Label();
            this.pnlSensWAbilitaAllarmeTemp = new System.Windows.Forms.Panel();
            this.chkZoneWAbilitaAllarmeTemp = new System.Windows.Forms.CheckBox();
            this.lblZoneWAbilitaAllarmeTemp = new System.Windows.Forms.Label();
            this.pnlSensWAllarmeBassaTemp = new System.Windows.Forms.Panel();
            this.chkZoneWAllarmeBassaTemp = new System.Windows.Forms.CheckBox();
            this.lblZoneWAllarmeBassaTemp = new System.Windows.Forms.Label();
            this.pnlSensWOffsetTemp = new System.Windows.Forms.Panel();
            this.cmbZoneWOffsetTemp = new System.Windows.Forms.ComboBox();
            this.lblZoneWOffsetTemp = new System.Windows.Forms.Label();
            this.pnlSensWSogliaAllarmeTemp = new System.Windows.Forms.Panel();
            this.cmbZoneWSogliaAllarmeTemp = new System.Windows.Forms.ComboBox();
            this.lblZoneWSogliaAllarmeTemp = new System.Windows.Forms.Label();
            this.chkZoneInMD = new System.Windows.Forms.CheckBox();
            this.lblScenarioDomStr = new System.Windows.Forms.Label();
            this.txtScenarioDomStr = new System.Windows.Forms.TextBox();
            this.cmbDomModuloAssociaStanza = new System.Windows.Forms.ComboBox();
            this.lblDomTermoAssociaStanza = new System.Windows.Forms.Label();
            this.rdbTermoPdc7 = new System.Windows.Forms.RadioButton();
            this.rdbTermoPdc6 = new System.Windows.Forms.RadioButton();
            this.rdbTermoPdc5 = new System.Windows.Forms.RadioButton();
            this.rdbTermoPdc4 = new System.Windows.Forms.RadioButton();
            this.rdbTermoPdc3 = new System.Windows.Forms.RadioButton();
            this.rdbTermoPdc2 = new System.Windows.Forms.RadioButton();
            this.rdbTermoPdc1 = new System.Windows.Forms.RadioButton();
            this.chkDomTermoZonaTWS4 = new System.Windows.Forms.CheckBox();
            this.cmbProfUtenteResetMem = new System.Windows.Forms.ComboBox();
            this.lblProfUtenteResetmem = new System.Windows.Forms.Label();
            this.pnlInstallBlg = new System.Windows.Forms.Panel();
            this.pnlKeybBelgio = new System.Windows.Forms.Panel();
            this.pnlZoneBelgio = new System.Windows.Forms.Panel();
            this.grpZoneSett = new System.Windows.Forms.GroupBox();
            this.chkZoneSett = new Bik3.MyUserControls.QCheckedListBox();
            this.chkTastieraAudioBelgio = new System.Windows.Forms.CheckBox();
            this.lblZoneSettBelgio = new System.Windows.Forms.Label();
            this.chkCodiciBelgioMasterUser = new System.Windows.Forms.CheckBox();
            this.grpViewMode = new System.Windows.Forms.GroupBox();
            this.rdbViewModeExpert = new System.Windows.Forms.RadioButton();
            this.rdbViewModeSimply = new System.Windows.Forms.RadioButton();
            this.lblWizDom = new System.Windows.Forms.Label();
            this.dgDomWiz = new System.Windows.Forms.DataGridView();
            this.dgdomNumMod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgdomwModulo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgdomwOc = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgcDomRegDel = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgcDomRegOpLogic = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgcDomRegSel = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgcDomRegObj = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SuspendLayout();
            // 
            // tabPageInstall
            // 
            this.tabPageInstall.Controls.Add(this.tbcInstallazione);
            this.tabPageInstall.Name = "tabPageInstall";
            this.tabPageInstall.Text = "Installazione";
            // 
            // tabPageTastiera
            // 
            this.tabPageTastiera.Controls.Add(this.tbcTastiera);
            this.tabPageTastiera.Controls.Add(this.chkListTastiere);
            this.tabPageTastiera.Name = "tabPageTastiera";
            this.tabPageTastiera.Text = "Tastiere";
            // 
            // tabPageZone
            // 
            this.tabPageZone.Controls.Add(this.tbcZone);
            this.tabPageZone.Name = "tabPageZone";
            this.tabPageZone.Text = "Zone";
            // 
            // tabPageSettori
            // 
            this.tabPageSettori.Controls.Add(this.pnlBodySett);
            this.tabPageSettori.Controls.Add(this.lstSettori);
            this.tabPageSettori.Controls.Add(this.btnZoneSettori);
            this.tabPageSettori.Name = "tabPageSettori";
            this.tabPageSettori.Text = "Settori";
            // 
            // tabPageUscite
            // 
            this.tabPageUscite.Controls.Add(this.tabControlUscite);
            this.tabPageUscite.Name = "tabPageUscite";
            this.tabPageUscite.Text = "Uscite";
            // 
            // tabPageTemporizzazioni
            // 
            this.tabPageTemporizzazioni.Controls.Add(this.tabSubSettori);
            this.tabPageTemporizzazioni.Name = "tabPageTemporizzazioni";
            this.tabPageTemporizzazioni.Text = "Tempi";
            // 
            // tabPageCodici
            // 
            this.tabPageCodici.Controls.Add(this.tabControlEX1);
            this.tabPageCodici.Name = "tabPageCodici";
            this.tabPageCodici.Text = "Codici";
            // 
            // tabPageTelefonico
            // 
            this.tabPageTelefonico.Controls.Add(this.tabSubTelefonico);
            this.tabPageTelefonico.Name = "tabPageTelefonico";
            this.tabPageTelefonico.Text = "Telefonico";
            // 
            // tabPageProgOrario
            // 
            this.tabPageProgOrario.Controls.Add(this.tabCtrlProgOrario);
            this.tabPageProgOrario.Name = "tabPageProgOrario";
            this.tabPageProgOrario.Text = "Programmi orari";
            // 
            // tabPageParUtenti
            // 
            this.tabPageParUtenti.Controls.Add(this.label46);
            this.tabPageParUtenti.Controls.Add(this.lstParTastiere);
            this.tabPageParUtenti.Controls.Add(this.chkParUteRegolazione4);
            this.tabPageParUtenti.Controls.Add(this.chkParUteRegolazione3);
            this.tabPageParUtenti.Controls.Add(this.chkParUteRegolazione2);
            this.tabPageParUtenti.Controls.Add(this.chkParUteRegolazione1);
            this.tabPageParUtenti.Controls.Add(this.qtParUtTastiere);
            this.tabPageParUtenti.Controls.Add(this.chkParUteRegolazione5);
            this.tabPageParUtenti.Controls.Add(this.label104);
            this.tabPageParUtenti.Controls.Add(this.qtParUtTastiereIllum);
            this.tabPageParUtenti.Controls.Add(this.label47);
            this.tabPageParUtenti.Controls.Add(this.lblDebugEEprom);
            this.tabPageParUtenti.Controls.Add(this.chkParUteRegolazione6);
            this.tabPageParUtenti.Controls.Add(this.panel20);
            this.tabPageParUtenti.Controls.Add(this.grpParUtentiXgsm);
            this.tabPageParUtenti.Controls.Add(this.grpParUtentiXgsm485);
            this.tabPageParUtenti.Name = "tabPageParUtenti";
            this.tabPageParUtenti.Text = "Parametri utente";
            // 
            // tbcInstallazione
            // 
            this.tbcInstallazione.Controls.Add(this.tabPageEX13);
            this.tbcInstallazione.Controls.Add(this.tabPageEX14);
            this.tbcInstallazione.Controls.Add(this.tabPageEX15);
            this.tbcInstallazione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcInstallazione.Name = "tbcInstallazione";
            // 
            // tabPageEX13
            // 
            this.tabPageEX13.Controls.Add(this.label2);
            this.tabPageEX13.Controls.Add(this.txtStrCentrale);
            this.tabPageEX13.Controls.Add(this.label1);
            this.tabPageEX13.Controls.Add(this.cmbNazione);
            this.tabPageEX13.Controls.Add(this.lblLingua);
            this.tabPageEX13.Controls.Add(this.cmbLingua);
            this.tabPageEX13.Controls.Add(this.label3);
            this.tabPageEX13.Controls.Add(this.chkInstallSistema);
            this.tabPageEX13.Controls.Add(this.chkInstallTelGsm);
            this.tabPageEX13.Controls.Add(this.chkInstallTelPstn);
            this.tabPageEX13.Controls.Add(this.label148);
            this.tabPageEX13.Controls.Add(this.chkInstallXWeb);
            this.tabPageEX13.Controls.Add(this.labelXwb);
            this.tabPageEX13.Controls.Add(this.chkInstallEN50131);
            this.tabPageEX13.Controls.Add(this.labelAbbSat);
            this.tabPageEX13.Controls.Add(this.chkInstallAbbSat);
            this.tabPageEX13.Controls.Add(this.lblEN50131Digit);
            this.tabPageEX13.Controls.Add(this.chkInstallEN50131Digit);
            this.tabPageEX13.Controls.Add(this.lblXGSM485);
            this.tabPageEX13.Controls.Add(this.chkXGSM485);
            this.tabPageEX13.Controls.Add(this.groupBox10);
            this.tabPageEX13.Controls.Add(this.lblInstAccCond);
            this.tabPageEX13.Controls.Add(this.pnlInstallBlg);
            this.tabPageEX13.Controls.Add(this.grpViewMode);
            this.tabPageEX13.Name = "tabPageEX13";
            this.tabPageEX13.Text = "Generale";
            // 
            // tabPageEX14
            // 
            this.tabPageEX14.Controls.Add(this.flowLayoutPanel1);
            this.tabPageEX14.Controls.Add(this.groupBox1);
            this.tabPageEX14.Controls.Add(this.groupBox3);
            this.tabPageEX14.Controls.Add(this.chkListParamFire);
            this.tabPageEX14.Controls.Add(this.chkLstParamTamper);
            this.tabPageEX14.Controls.Add(this.groupBoxParamAntimask);
            this.tabPageEX14.Controls.Add(this.comboBox1);
            this.tabPageEX14.Controls.Add(this.cmbTamperConn);
            this.tabPageEX14.Controls.Add(this.chkInstAccSoprav);
            this.tabPageEX14.Name = "tabPageEX14";
            this.tabPageEX14.Text = "Parametri";
            // 
            // tabPageEX15
            // 
            this.tabPageEX15.Controls.Add(this.groupBox4);
            this.tabPageEX15.Controls.Add(this.pnlInstCambioOraMan);
            this.tabPageEX15.Controls.Add(this.lbl_esporta_nomi);
            this.tabPageEX15.Controls.Add(this.panel11);
            this.tabPageEX15.Controls.Add(this.lblOrologio);
            this.tabPageEX15.Controls.Add(this.cmbCfgOrologio);
            this.tabPageEX15.Controls.Add(this.lblCostiGestore);
            this.tabPageEX15.Name = "tabPageEX15";
            this.tabPageEX15.Text = "Orologio";
            // 
            // txtStrCentrale
            // 
            this.txtStrCentrale.Location = new System.Drawing.Point(6, 27);
            this.txtStrCentrale.Name = "txtStrCentrale";
            this.txtStrCentrale.Size = new System.Drawing.Size(150, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Str centrale";
            // 
            // cmbNazione
            // 
            this.cmbNazione.Location = new System.Drawing.Point(6, 74);
            this.cmbNazione.Name = "cmbNazione";
            this.cmbNazione.Size = new System.Drawing.Size(160, 21);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 53);
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Nazione";
            // 
            // cmbLingua
            // 
            this.cmbLingua.Location = new System.Drawing.Point(6, 122);
            this.cmbLingua.Name = "cmbLingua";
            this.cmbLingua.Size = new System.Drawing.Size(160, 21);
            // 
            // lblLingua
            // 
            this.lblLingua.Location = new System.Drawing.Point(6, 101);
            this.lblLingua.AutoSize = true;
            this.lblLingua.Name = "lblLingua";
            this.lblLingua.Text = "Lingua";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 149);
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Text = "Install sistema";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBox2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.qtrbarAssFumo);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(212, 134);
            // 
            // qtrbarAssFumo
            // 
            this.qtrbarAssFumo.Location = new System.Drawing.Point(6, 41);
            this.qtrbarAssFumo.Name = "qtrbarAssFumo";
            this.qtrbarAssFumo.Size = new System.Drawing.Size(200, 45);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 20);
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Text = "Ass fumo";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(6, 92);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(6, 158);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(60, 62);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.qtrbaIntervalloAutoTest);
            this.groupBox3.Controls.Add(this.pictureBox3);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.numInstallAutotesMin);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.numInstallAutotesOra);
            this.groupBox3.Location = new System.Drawing.Point(6, 226);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(212, 249);
            // 
            // qtrbaIntervalloAutoTest
            // 
            this.qtrbaIntervalloAutoTest.Location = new System.Drawing.Point(6, 41);
            this.qtrbaIntervalloAutoTest.Name = "qtrbaIntervalloAutoTest";
            this.qtrbaIntervalloAutoTest.Size = new System.Drawing.Size(200, 45);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 20);
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Text = "Intervallo auto test";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(6, 92);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 130);
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "Install autotes min";
            // 
            // numInstallAutotesMin
            // 
            this.numInstallAutotesMin.Location = new System.Drawing.Point(6, 151);
            this.numInstallAutotesMin.Name = "numInstallAutotesMin";
            this.numInstallAutotesMin.Size = new System.Drawing.Size(70, 20);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 198);
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Text = "Install autotes ora";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 177);
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            // 
            // numInstallAutotesOra
            // 
            this.numInstallAutotesOra.Location = new System.Drawing.Point(6, 219);
            this.numInstallAutotesOra.Name = "numInstallAutotesOra";
            this.numInstallAutotesOra.Size = new System.Drawing.Size(70, 20);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdbInstCambioOraDiabilita);
            this.groupBox4.Controls.Add(this.rdbInstCambioOraManuale);
            this.groupBox4.Controls.Add(this.rdbInstCambioOraAuto);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(172, 93);
            // 
            // rdbInstCambioOraDiabilita
            // 
            this.rdbInstCambioOraDiabilita.Location = new System.Drawing.Point(6, 20);
            this.rdbInstCambioOraDiabilita.AutoSize = true;
            this.rdbInstCambioOraDiabilita.Name = "rdbInstCambioOraDiabilita";
            this.rdbInstCambioOraDiabilita.Text = "Inst cambio ora diabilita";
            this.rdbInstCambioOraDiabilita.CheckedChanged += new System.EventHandler(this.rdbInstCambioOraDiabilita_CheckedChanged);
            // 
            // pnlInstCambioOraMan
            // 
            this.pnlInstCambioOraMan.Controls.Add(this.label10);
            this.pnlInstCambioOraMan.Controls.Add(this.dateInstallazioneSolLeg);
            this.pnlInstCambioOraMan.Controls.Add(this.label9);
            this.pnlInstCambioOraMan.Controls.Add(this.dateInstallazioneLegSol);
            this.pnlInstCambioOraMan.Location = new System.Drawing.Point(6, 105);
            this.pnlInstCambioOraMan.Name = "pnlInstCambioOraMan";
            this.pnlInstCambioOraMan.Size = new System.Drawing.Size(162, 104);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 6);
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Text = "Date installazione sol leg";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 53);
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Text = "Date installazione leg sol";
            // 
            // dateInstallazioneSolLeg
            // 
            this.dateInstallazioneSolLeg.Location = new System.Drawing.Point(6, 27);
            this.dateInstallazioneSolLeg.Name = "dateInstallazioneSolLeg";
            this.dateInstallazioneSolLeg.Size = new System.Drawing.Size(150, 20);
            this.dateInstallazioneSolLeg.ValueChanged += new System.EventHandler(this.dateInstallazioneSolLeg_ValueChanged);
            // 
            // dateInstallazioneLegSol
            // 
            this.dateInstallazioneLegSol.Location = new System.Drawing.Point(6, 74);
            this.dateInstallazioneLegSol.Name = "dateInstallazioneLegSol";
            this.dateInstallazioneLegSol.Size = new System.Drawing.Size(150, 20);
            // 
            // rdbInstCambioOraManuale
            // 
            this.rdbInstCambioOraManuale.Location = new System.Drawing.Point(6, 43);
            this.rdbInstCambioOraManuale.AutoSize = true;
            this.rdbInstCambioOraManuale.Name = "rdbInstCambioOraManuale";
            this.rdbInstCambioOraManuale.Text = "Inst cambio ora manuale";
            // 
            // tbcZone
            // 
            this.tbcZone.Controls.Add(this.tabPageEX20);
            this.tbcZone.Controls.Add(this.tabPageEX21);
            this.tbcZone.Controls.Add(this.tpZoneSensRadio);
            this.tbcZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcZone.Name = "tbcZone";
            this.tbcZone.SelectedIndexChanging += new System.EventHandler<Dotnetrix.Controls.TabPageChangeEventArgs>(this.tbcZone_SelectedIndexChanging);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageInstall);
            this.tabControlMain.Controls.Add(this.tabPageTastiera);
            this.tabControlMain.Controls.Add(this.tabPageA600);
            this.tabControlMain.Controls.Add(this.tabPageSatelliti);
            this.tabControlMain.Controls.Add(this.tabPageInseritori);
            this.tabControlMain.Controls.Add(this.tabPageZone);
            this.tabControlMain.Controls.Add(this.tabPageSettori);
            this.tabControlMain.Controls.Add(this.tabPageUscite);
            this.tabControlMain.Controls.Add(this.tabPageSirene);
            this.tabControlMain.Controls.Add(this.tabPageSireneRadio);
            this.tabControlMain.Controls.Add(this.tabPageTemporizzazioni);
            this.tabControlMain.Controls.Add(this.tabPageCodici);
            this.tabControlMain.Controls.Add(this.tabPageTelefonico);
            this.tabControlMain.Controls.Add(this.tabPageProgOrario);
            this.tabControlMain.Controls.Add(this.tabPageParUtenti);
            this.tabControlMain.Controls.Add(this.tabPageAccessi);
            this.tabControlMain.Controls.Add(this.tabPageXWeb);
            this.tabControlMain.Controls.Add(this.tabPageTelecamere);
            this.tabControlMain.Controls.Add(this.tabPageDomotica);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndexChanging += new System.EventHandler<Dotnetrix.Controls.TabPageChangeEventArgs>(this.tabControlMain_SelectedIndexChanging);
            // 
            // tabPageSatelliti
            // 
            this.tabPageSatelliti.Controls.Add(this.tabControlEX3);
            this.tabPageSatelliti.Name = "tabPageSatelliti";
            this.tabPageSatelliti.Text = "Satelliti";
            // 
            // tableLayoutPaneltASTIERA
            // 
            this.tableLayoutPaneltASTIERA.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPaneltASTIERA.AutoSize = true;
            this.tableLayoutPaneltASTIERA.ColumnCount = 1;
            this.tableLayoutPaneltASTIERA.Name = "tableLayoutPaneltASTIERA";
            // 
            // tbcTastiera
            // 
            this.tbcTastiera.Controls.Add(this.tabPageEX1);
            this.tbcTastiera.Controls.Add(this.tabPageEX17);
            this.tbcTastiera.Controls.Add(this.tabPageEX18);
            this.tbcTastiera.Location = new System.Drawing.Point(6, 6);
            this.tbcTastiera.Name = "tbcTastiera";
            this.tbcTastiera.Size = new System.Drawing.Size(436, 531);
            // 
            // tabPageEX17
            // 
            this.tabPageEX17.Controls.Add(this.panel9);
            this.tabPageEX17.Controls.Add(this.groupBox12);
            this.tabPageEX17.Name = "tabPageEX17";
            this.tabPageEX17.Text = "LED e tasti";
            // 
            // tabPageEX18
            // 
            this.tabPageEX18.Controls.Add(this.lblTastA600);
            this.tabPageEX18.Name = "tabPageEX18";
            this.tabPageEX18.Text = "A600 e fasce";
            // 
            // tabPageEX1
            // 
            this.tabPageEX1.Controls.Add(this.chkLstTastiereSett);
            this.tabPageEX1.Controls.Add(this.label_buzz);
            this.tabPageEX1.Controls.Add(this.chkListTastieraParam);
            this.tabPageEX1.Controls.Add(this.groupBox13);
            this.tabPageEX1.Controls.Add(this.groupBox36);
            this.tabPageEX1.Controls.Add(this.groupBoxEX5);
            this.tabPageEX1.Controls.Add(this.pnlKeybBelgio);
            this.tabPageEX1.Controls.Add(this.chkTastieraAudioBelgio);
            this.tabPageEX1.Name = "tabPageEX1";
            this.tabPageEX1.Text = "Tastiera";
            // 
            // label_buzz
            // 
            this.label_buzz.Location = new System.Drawing.Point(6, 162);
            this.label_buzz.AutoSize = true;
            this.label_buzz.Name = "label_buzz";
            this.label_buzz.Text = "List tastiera param";
            // 
            // tabPageEX20
            // 
            this.tabPageEX20.Controls.Add(this.lstZoneLogiche);
            this.tabPageEX20.Controls.Add(this.tabControlEX2);
            this.tabPageEX20.Controls.Add(this.groupBox14);
            this.tabPageEX20.Controls.Add(this.groupBox6);
            this.tabPageEX20.Controls.Add(this.groupBox37);
            this.tabPageEX20.Controls.Add(this.dgOpzioniZona);
            this.tabPageEX20.Controls.Add(this.groupBox46);
            this.tabPageEX20.Controls.Add(this.panel8);
            this.tabPageEX20.Controls.Add(this.btnCopyZona);
            this.tabPageEX20.Controls.Add(this.lblZonaCodifica);
            this.tabPageEX20.Controls.Add(this.numZonaCod);
            this.tabPageEX20.Controls.Add(this.chkZoneDisabDsq);
            this.tabPageEX20.Controls.Add(this.lblZonaColl);
            this.tabPageEX20.Controls.Add(this.cmbZoneColl);
            this.tabPageEX20.Controls.Add(this.lblKeybScenB);
            this.tabPageEX20.Controls.Add(this.chkZoneEsclusioneTamper);
            this.tabPageEX20.Controls.Add(this.chkZonaA500ComStato);
            this.tabPageEX20.Controls.Add(this.chkZonaA500ComZona);
            this.tabPageEX20.Controls.Add(this.lblOcScenario);
            this.tabPageEX20.Controls.Add(this.chkZoneOcScenario);
            this.tabPageEX20.Controls.Add(this.chkZoneInMD);
            this.tabPageEX20.Controls.Add(this.pnlZoneBelgio);
            this.tabPageEX20.Controls.Add(this.chkZoneSett);
            this.tabPageEX20.Name = "tabPageEX20";
            this.tabPageEX20.Text = "Zone";
            // 
            // tabPageEX21
            // 
            this.tabPageEX21.Controls.Add(this.dgZoneAnd);
            this.tabPageEX21.Name = "tabPageEX21";
            this.tabPageEX21.Text = "Zone AND";
            // 
            // dgZoneAnd
            // 
            this.dgZoneAnd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column4, this.Column14 });
            this.dgZoneAnd.Location = new System.Drawing.Point(6, 6);
            this.dgZoneAnd.Name = "dgZoneAnd";
            this.dgZoneAnd.Size = new System.Drawing.Size(420, 220);
            // 
            // lstZoneLogiche
            // 
            this.lstZoneLogiche.Location = new System.Drawing.Point(6, 6);
            this.lstZoneLogiche.Name = "lstZoneLogiche";
            this.lstZoneLogiche.Size = new System.Drawing.Size(180, 300);
            this.lstZoneLogiche.ContextMenuStrip = this.mnuFastFormZone;
            // 
            // tabControlUscite
            // 
            this.tabControlUscite.Controls.Add(this.tabPageEX2);
            this.tabControlUscite.Controls.Add(this.tabPageEX3);
            this.tabControlUscite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlUscite.Name = "tabControlUscite";
            // 
            // tabPageEX2
            // 
            this.tabPageEX2.Controls.Add(this.tblUscite);
            this.tabPageEX2.Controls.Add(this.btnCopyOc);
            this.tabPageEX2.Controls.Add(this.pnlOcCtrl);
            this.tabPageEX2.Controls.Add(this.lblOcParam);
            this.tabPageEX2.Controls.Add(this.lblOcFisico);
            this.tabPageEX2.Controls.Add(this.grpOcAssFisico);
            this.tabPageEX2.Controls.Add(this.chkOcComunicaStato);
            this.tabPageEX2.Controls.Add(this.lblDomIco_0);
            this.tabPageEX2.Controls.Add(this.qcmbOcIco);
            this.tabPageEX2.Name = "tabPageEX2";
            this.tabPageEX2.Text = "Uscite";
            // 
            // tblUscite
            // 
            this.tblUscite.Controls.Add(this.label30);
            this.tblUscite.Controls.Add(this.lstUsciteOC);
            this.tblUscite.Controls.Add(this.label32);
            this.tblUscite.Controls.Add(this.txtUsciteStr);
            this.tblUscite.Location = new System.Drawing.Point(6, 6);
            this.tblUscite.AutoSize = true;
            this.tblUscite.ColumnCount = 3;
            this.tblUscite.Name = "tblUscite";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Name = "label30";
            this.label30.Text = "Uscite oc";
            // 
            // lstUsciteOC
            // 
            this.lstUsciteOC.Name = "lstUsciteOC";
            this.lstUsciteOC.Size = new System.Drawing.Size(180, 300);
            // 
            // txtUsciteStr
            // 
            this.txtUsciteStr.Name = "txtUsciteStr";
            this.txtUsciteStr.Size = new System.Drawing.Size(150, 20);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Name = "label32";
            this.label32.Text = "Uscite str";
            // 
            // tabPageEX3
            // 
            this.tabPageEX3.Controls.Add(this.tblLayoutUsciteRele);
            this.tabPageEX3.Controls.Add(this.groupBox8);
            this.tabPageEX3.Controls.Add(this.groupBox18);
            this.tabPageEX3.Controls.Add(this.chkUsciteReleCentraleAntimask);
            this.tabPageEX3.Controls.Add(this.chkUsciteReleSatAntimask);
            this.tabPageEX3.Name = "tabPageEX3";
            this.tabPageEX3.Text = "Rele";
            // 
            // tblLayoutUsciteRele
            // 
            this.tblLayoutUsciteRele.Controls.Add(this.panel2);
            this.tblLayoutUsciteRele.Location = new System.Drawing.Point(6, 6);
            this.tblLayoutUsciteRele.AutoSize = true;
            this.tblLayoutUsciteRele.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblLayoutUsciteRele.ColumnCount = 1;
            this.tblLayoutUsciteRele.Name = "tblLayoutUsciteRele";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(174, 47);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label33);
            this.panel3.Location = new System.Drawing.Point(6, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(162, 31);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(6, 6);
            this.label33.AutoSize = true;
            this.label33.Name = "label33";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chkUsciteReleCentraleFire);
            this.groupBox8.Controls.Add(this.chkUsciteReleCentraleTamper);
            this.groupBox8.Controls.Add(this.qTime1UsciteReleCentrale);
            this.groupBox8.Location = new System.Drawing.Point(6, 65);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(192, 97);
            // 
            // chkUsciteReleCentraleFire
            // 
            this.chkUsciteReleCentraleFire.Location = new System.Drawing.Point(6, 20);
            this.chkUsciteReleCentraleFire.AutoSize = true;
            this.chkUsciteReleCentraleFire.Name = "chkUsciteReleCentraleFire";
            this.chkUsciteReleCentraleFire.Text = "Uscite rele centrale fire";
            // 
            // chkUsciteReleCentraleTamper
            // 
            this.chkUsciteReleCentraleTamper.Location = new System.Drawing.Point(6, 43);
            this.chkUsciteReleCentraleTamper.AutoSize = true;
            this.chkUsciteReleCentraleTamper.Name = "chkUsciteReleCentraleTamper";
            this.chkUsciteReleCentraleTamper.Text = "Uscite rele centrale tamper";
            // 
            // qTime1UsciteReleCentrale
            // 
            this.qTime1UsciteReleCentrale.Location = new System.Drawing.Point(6, 66);
            this.qTime1UsciteReleCentrale.Name = "qTime1UsciteReleCentrale";
            this.qTime1UsciteReleCentrale.Size = new System.Drawing.Size(150, 21);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.qTime1UsciteReleSat);
            this.groupBox18.Controls.Add(this.chkUsciteReleSatFire);
            this.groupBox18.Controls.Add(this.chkUsciteReleSatTamper);
            this.groupBox18.Controls.Add(this.label38);
            this.groupBox18.Controls.Add(this.cmbUsciteReleSatt);
            this.groupBox18.Location = new System.Drawing.Point(6, 168);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(192, 145);
            // 
            // qTime1UsciteReleSat
            // 
            this.qTime1UsciteReleSat.Location = new System.Drawing.Point(6, 20);
            this.qTime1UsciteReleSat.Name = "qTime1UsciteReleSat";
            this.qTime1UsciteReleSat.Size = new System.Drawing.Size(150, 21);
            // 
            // chkUsciteReleSatFire
            // 
            this.chkUsciteReleSatFire.Location = new System.Drawing.Point(6, 47);
            this.chkUsciteReleSatFire.AutoSize = true;
            this.chkUsciteReleSatFire.Name = "chkUsciteReleSatFire";
            this.chkUsciteReleSatFire.Text = "Uscite rele sat fire";
            // 
            // chkUsciteReleSatTamper
            // 
            this.chkUsciteReleSatTamper.Location = new System.Drawing.Point(6, 70);
            this.chkUsciteReleSatTamper.AutoSize = true;
            this.chkUsciteReleSatTamper.Name = "chkUsciteReleSatTamper";
            this.chkUsciteReleSatTamper.Text = "Uscite rele sat tamper";
            // 
            // cmbUsciteReleSatt
            // 
            this.cmbUsciteReleSatt.Location = new System.Drawing.Point(6, 114);
            this.cmbUsciteReleSatt.Name = "cmbUsciteReleSatt";
            this.cmbUsciteReleSatt.Size = new System.Drawing.Size(160, 21);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(6, 93);
            this.label38.AutoSize = true;
            this.label38.Name = "label38";
            this.label38.Text = "Uscite rele satt";
            // 
            // tabCtrlProgOrario
            // 
            this.tabCtrlProgOrario.Controls.Add(this.tabPageEX4);
            this.tabCtrlProgOrario.Controls.Add(this.tabPageEX5);
            this.tabCtrlProgOrario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlProgOrario.Name = "tabCtrlProgOrario";
            // 
            // tabPageEX4
            // 
            this.tabPageEX4.Controls.Add(this.lstProgOrarioGiorni);
            this.tabPageEX4.Controls.Add(this.dgvProgOrario);
            this.tabPageEX4.Controls.Add(this.panel4);
            this.tabPageEX4.Name = "tabPageEX4";
            this.tabPageEX4.Text = "Programma";
            // 
            // tabPageEX5
            // 
            this.tabPageEX5.Controls.Add(this.tabLayFestivita);
            this.tabPageEX5.Controls.Add(this.grpFestivita);
            this.tabPageEX5.Controls.Add(this.tableLayoutPanel1);
            this.tabPageEX5.Controls.Add(this.panel5);
            this.tabPageEX5.Controls.Add(this.chkLstFestivita);
            this.tabPageEX5.Controls.Add(this.dt_fine_fest);
            this.tabPageEX5.Controls.Add(this.label135);
            this.tabPageEX5.Controls.Add(this.dt_inizio_fest);
            this.tabPageEX5.Controls.Add(this.label134);
            this.tabPageEX5.Name = "tabPageEX5";
            this.tabPageEX5.Text = "Festivita";
            // 
            // tabProgOrario
            // 
            this.tabProgOrario.Location = new System.Drawing.Point(6, 6);
            this.tabProgOrario.AutoSize = true;
            this.tabProgOrario.ColumnCount = 1;
            this.tabProgOrario.Name = "tabProgOrario";
            // 
            // lstProgOrarioGiorni
            // 
            this.lstProgOrarioGiorni.Location = new System.Drawing.Point(6, 6);
            this.lstProgOrarioGiorni.Name = "lstProgOrarioGiorni";
            this.lstProgOrarioGiorni.Size = new System.Drawing.Size(180, 300);
            // 
            // dgvProgOrario
            // 
            this.dgvProgOrario.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column3, this.Column5, this.Column9, this.Column10, this.Column11 });
            this.dgvProgOrario.Location = new System.Drawing.Point(6, 312);
            this.dgvProgOrario.Name = "dgvProgOrario";
            this.dgvProgOrario.Size = new System.Drawing.Size(420, 220);
            // 
            // Column3
            // 
            this.Column3.Name = "Column3";
            this.Column3.HeaderText = "Orario";
            // 
            // Column5
            // 
            this.Column5.Name = "Column5";
            this.Column5.HeaderText = "Valore";
            // 
            // Column9
            // 
            this.Column9.Name = "Column9";
            this.Column9.HeaderText = "Valore";
            // 
            // Column10
            // 
            this.Column10.Name = "Column10";
            this.Column10.HeaderText = "Valore";
            // 
            // Column11
            // 
            this.Column11.Name = "Column11";
            this.Column11.HeaderText = "Valore";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnCopiaLunVen);
            this.panel4.Controls.Add(this.btnCopyLunDo);
            this.panel4.Location = new System.Drawing.Point(438, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(122, 68);
            // 
            // btnCopiaLunVen
            // 
            this.btnCopiaLunVen.Location = new System.Drawing.Point(6, 6);
            this.btnCopiaLunVen.Name = "btnCopiaLunVen";
            this.btnCopiaLunVen.Size = new System.Drawing.Size(110, 23);
            this.btnCopiaLunVen.Text = "Copia lun ven";
            this.btnCopiaLunVen.Click += new System.EventHandler(this.btnCopiaLunVen_Click);
            // 
            // btnCopyLunDo
            // 
            this.btnCopyLunDo.Location = new System.Drawing.Point(6, 35);
            this.btnCopyLunDo.Name = "btnCopyLunDo";
            this.btnCopyLunDo.Size = new System.Drawing.Size(110, 23);
            this.btnCopyLunDo.Text = "Copy lun do";
            this.btnCopyLunDo.Click += new System.EventHandler(this.btnCopyLunDo_Click);
            // 
            // tabLayFestivita
            // 
            this.tabLayFestivita.Controls.Add(this.label39);
            this.tabLayFestivita.Controls.Add(this.label40);
            this.tabLayFestivita.Location = new System.Drawing.Point(6, 32);
            this.tabLayFestivita.AutoSize = true;
            this.tabLayFestivita.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tabLayFestivita.ColumnCount = 2;
            this.tabLayFestivita.Name = "tabLayFestivita";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Name = "label39";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Name = "label40";
            // 
            // grpFestivita
            // 
            this.grpFestivita.Location = new System.Drawing.Point(6, 59);
            this.grpFestivita.Name = "grpFestivita";
            this.grpFestivita.Size = new System.Drawing.Size(60, 30);
            this.grpFestivita.Text = "Festivita";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.groupBox25);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 95);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox25
            // 
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(60, 30);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox26);
            this.panel5.Location = new System.Drawing.Point(6, 137);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(72, 46);
            // 
            // groupBox26
            // 
            this.groupBox26.Location = new System.Drawing.Point(6, 6);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(60, 30);
            // 
            // tabControlEX1
            // 
            this.tabControlEX1.Controls.Add(this.tabPageEX6);
            this.tabControlEX1.Controls.Add(this.tabPageEX11);
            this.tabControlEX1.Controls.Add(this.tabPageEX8);
            this.tabControlEX1.Controls.Add(this.tabPageEX12);
            this.tabControlEX1.Controls.Add(this.tabPageEX19);
            this.tabControlEX1.Controls.Add(this.tbCodeScenari);
            this.tabControlEX1.Controls.Add(this.tabPageEX35);
            this.tabControlEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEX1.Name = "tabControlEX1";
            // 
            // tabPageEX6
            // 
            this.tabPageEX6.Controls.Add(this.lstNumCodiceCliente);
            this.tabPageEX6.Controls.Add(this.numProfiloCodiceUtente);
            this.tabPageEX6.Controls.Add(this.txtStringaCodiceUtente);
            this.tabPageEX6.Controls.Add(this.label58);
            this.tabPageEX6.Controls.Add(this.label51);
            this.tabPageEX6.Controls.Add(this.chkLstAttributiCodiceCliente);
            this.tabPageEX6.Controls.Add(this.label109);
            this.tabPageEX6.Controls.Add(this.txtStringaUtente);
            this.tabPageEX6.Controls.Add(this.btnSetCodeCliente);
            this.tabPageEX6.Controls.Add(this.btnCopyParU);
            this.tabPageEX6.Controls.Add(this.lblFascia2);
            this.tabPageEX6.Controls.Add(this.cmbCodiceFascia2);
            this.tabPageEX6.Controls.Add(this.cmbCodiceFascia1);
            this.tabPageEX6.Controls.Add(this.lblCodiciUtenteMacroA);
            this.tabPageEX6.Controls.Add(this.numUtenteScenarioB);
            this.tabPageEX6.Controls.Add(this.lblCodiciUtenteMacroB);
            this.tabPageEX6.Controls.Add(this.numUtenteScenarioA);
            this.tabPageEX6.Controls.Add(this.dgCodiciUtenteSett);
            this.tabPageEX6.Controls.Add(this.lblVisCodice);
            this.tabPageEX6.Controls.Add(this.cmbCodeTipoVis);
            this.tabPageEX6.Controls.Add(this.grpZoneA500Plus);
            this.tabPageEX6.Controls.Add(this.btnDeleteCode);
            this.tabPageEX6.Controls.Add(this.chkCodiciBelgioMasterUser);
            this.tabPageEX6.Name = "tabPageEX6";
            this.tabPageEX6.Text = "Codici utente";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tabPageEX11
            // 
            this.tabPageEX11.Controls.Add(this.lstProfiloUtente);
            this.tabPageEX11.Controls.Add(this.tableLayoutPanel4);
            this.tabPageEX11.Controls.Add(this.groupBox24);
            this.tabPageEX11.Controls.Add(this.label63);
            this.tabPageEX11.Controls.Add(this.txtNomeProfiloUtente);
            this.tabPageEX11.Controls.Add(this.lblProfUtenteResetmem);
            this.tabPageEX11.Controls.Add(this.cmbProfUtenteResetMem);
            this.tabPageEX11.Name = "tabPageEX11";
            this.tabPageEX11.Text = "Profili utente";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tabPageEX8
            // 
            this.tabPageEX8.Controls.Add(this.groupBox28);
            this.tabPageEX8.Controls.Add(this.groupBox30);
            this.tabPageEX8.Controls.Add(this.txtCodiceComunicazione);
            this.tabPageEX8.Controls.Add(this.btnSetCodeInstallatore);
            this.tabPageEX8.Controls.Add(this.btnSetCodeComunicazione);
            this.tabPageEX8.Controls.Add(this.btnSetCodeInstallatore2);
            this.tabPageEX8.Controls.Add(this.LblCodInst2);
            this.tabPageEX8.Controls.Add(this.txtCodiceInstallatore2);
            this.tabPageEX8.Controls.Add(this.lblCodInstStr2);
            this.tabPageEX8.Controls.Add(this.txtStrInstallatore2);
            this.tabPageEX8.Controls.Add(this.lblCodInstStr1);
            this.tabPageEX8.Controls.Add(this.txtStrInstallatore1);
            this.tabPageEX8.Name = "tabPageEX8";
            this.tabPageEX8.Text = "Attributi";
            // 
            // lstNumCodiceCliente
            // 
            this.lstNumCodiceCliente.Location = new System.Drawing.Point(6, 32);
            this.lstNumCodiceCliente.Name = "lstNumCodiceCliente";
            this.lstNumCodiceCliente.Size = new System.Drawing.Size(180, 300);
            // 
            // tabPageEX12
            // 
            this.tabPageEX12.Controls.Add(this.panel6);
            this.tabPageEX12.Controls.Add(this.groupBox32);
            this.tabPageEX12.Controls.Add(this.btnSetCodeAccesso);
            this.tabPageEX12.Name = "tabPageEX12";
            this.tabPageEX12.Text = "Codici di servizio";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label50);
            this.panel6.Controls.Add(this.label52);
            this.panel6.Location = new System.Drawing.Point(6, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(162, 52);
            // 
            // numProfiloCodiceUtente
            // 
            this.numProfiloCodiceUtente.Location = new System.Drawing.Point(6, 338);
            this.numProfiloCodiceUtente.Name = "numProfiloCodiceUtente";
            this.numProfiloCodiceUtente.Size = new System.Drawing.Size(70, 20);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(6, 6);
            this.label50.AutoSize = true;
            this.label50.Name = "label50";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(6, 411);
            this.label51.AutoSize = true;
            this.label51.Name = "label51";
            this.label51.Text = "Lst attributi codice cliente";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(6, 27);
            this.label52.AutoSize = true;
            this.label52.Name = "label52";
            // 
            // txtStringaCodiceUtente
            // 
            this.txtStringaCodiceUtente.Location = new System.Drawing.Point(6, 364);
            this.txtStringaCodiceUtente.Name = "txtStringaCodiceUtente";
            this.txtStringaCodiceUtente.Size = new System.Drawing.Size(150, 20);
            // 
            // lstProfiloUtente
            // 
            this.lstProfiloUtente.Location = new System.Drawing.Point(6, 32);
            this.lstProfiloUtente.Name = "lstProfiloUtente";
            this.lstProfiloUtente.Size = new System.Drawing.Size(180, 300);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(6, 338);
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Controls.Add(this.panel7);
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel7
            // 
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(60, 30);
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.label53);
            this.groupBox28.Controls.Add(this.label54);
            this.groupBox28.Location = new System.Drawing.Point(6, 6);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(162, 66);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(6, 20);
            this.label53.AutoSize = true;
            this.label53.Name = "label53";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(6, 41);
            this.label54.AutoSize = true;
            this.label54.Name = "label54";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.chkProgSeAccesa);
            this.groupBox30.Controls.Add(this.LblCodInst1);
            this.groupBox30.Controls.Add(this.txtCodiceInstallatore);
            this.groupBox30.Location = new System.Drawing.Point(6, 78);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(192, 94);
            // 
            // chkProgSeAccesa
            // 
            this.chkProgSeAccesa.Location = new System.Drawing.Point(6, 20);
            this.chkProgSeAccesa.AutoSize = true;
            this.chkProgSeAccesa.Name = "chkProgSeAccesa";
            this.chkProgSeAccesa.Text = "Prog se accesa";
            // 
            // txtCodiceInstallatore
            // 
            this.txtCodiceInstallatore.Location = new System.Drawing.Point(6, 64);
            this.txtCodiceInstallatore.Name = "txtCodiceInstallatore";
            this.txtCodiceInstallatore.Size = new System.Drawing.Size(150, 20);
            // 
            // LblCodInst1
            // 
            this.LblCodInst1.Location = new System.Drawing.Point(6, 43);
            this.LblCodInst1.AutoSize = true;
            this.LblCodInst1.Name = "LblCodInst1";
            this.LblCodInst1.Text = "Lbl cod inst1";
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.txtCodiceAccesso);
            this.groupBox32.Controls.Add(this.label59);
            this.groupBox32.Location = new System.Drawing.Point(6, 64);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(162, 71);
            // 
            // txtCodiceAccesso
            // 
            this.txtCodiceAccesso.Location = new System.Drawing.Point(6, 20);
            this.txtCodiceAccesso.Name = "txtCodiceAccesso";
            this.txtCodiceAccesso.Size = new System.Drawing.Size(150, 20);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(6, 390);
            this.label58.AutoSize = true;
            this.label58.Name = "label58";
            // 
            // txtCodiceComunicazione
            // 
            this.txtCodiceComunicazione.Location = new System.Drawing.Point(6, 178);
            this.txtCodiceComunicazione.Name = "txtCodiceComunicazione";
            this.txtCodiceComunicazione.Size = new System.Drawing.Size(150, 20);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(6, 46);
            this.label59.AutoSize = true;
            this.label59.Name = "label59";
            // 
            // tabControlEX2
            // 
            this.tabControlEX2.Controls.Add(this.tabPageEX7);
            this.tabControlEX2.Location = new System.Drawing.Point(198, 6);
            this.tabControlEX2.Name = "tabControlEX2";
            this.tabControlEX2.Size = new System.Drawing.Size(462, 544);
            // 
            // tabPageEX7
            // 
            this.tabPageEX7.Controls.Add(this.tableLayoutPanel12);
            this.tabPageEX7.Controls.Add(this.groupBox7);
            this.tabPageEX7.Name = "tabPageEX7";
            this.tabPageEX7.Text = "Rele e sirene";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.Controls.Add(this.panel14);
            this.tableLayoutPanel12.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.ColumnCount = 1;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.dgZoneRele);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(432, 236);
            // 
            // dgZoneRele
            // 
            this.dgZoneRele.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column6, this.Column7 });
            this.dgZoneRele.Location = new System.Drawing.Point(6, 6);
            this.dgZoneRele.Name = "dgZoneRele";
            this.dgZoneRele.Size = new System.Drawing.Size(420, 220);
            this.dgZoneRele.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgZoneRele_CellMouseDown);
            // 
            // tabSubTelefonico
            // 
            this.tabSubTelefonico.Controls.Add(this.tabPageEX9);
            this.tabSubTelefonico.Controls.Add(this.tabPageEX10);
            this.tabSubTelefonico.Controls.Add(this.tabPageEX24);
            this.tabSubTelefonico.Controls.Add(this.tabPageEX25);
            this.tabSubTelefonico.Controls.Add(this.tabPageEX26);
            this.tabSubTelefonico.Controls.Add(this.tabPageGprs);
            this.tabSubTelefonico.Controls.Add(this.tabPageEX29);
            this.tabSubTelefonico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSubTelefonico.Name = "tabSubTelefonico";
            // 
            // tabPageEX9
            // 
            this.tabPageEX9.Controls.Add(this.tableLayoutPanel11);
            this.tabPageEX9.Controls.Add(this.panel13);
            this.tabPageEX9.Controls.Add(this.groupBox20);
            this.tabPageEX9.Controls.Add(this.chkLstTelZone);
            this.tabPageEX9.Controls.Add(this.panel21);
            this.tabPageEX9.Controls.Add(this.txtNumTelEmail);
            this.tabPageEX9.Controls.Add(this.cmbNtelUtente);
            this.tabPageEX9.Controls.Add(this.chkLstNtelEvent1);
            this.tabPageEX9.Controls.Add(this.chkLstNtelEvent4);
            this.tabPageEX9.Controls.Add(this.chkLstNtelEvent3);
            this.tabPageEX9.Controls.Add(this.chkLstNtelEvent2);
            this.tabPageEX9.Controls.Add(this.label64);
            this.tabPageEX9.Controls.Add(this.txtNomeNumeroTel);
            this.tabPageEX9.Controls.Add(this.label67);
            this.tabPageEX9.Controls.Add(this.tabTelTipoAccount);
            this.tabPageEX9.Name = "tabPageEX9";
            this.tabPageEX9.Text = "Numeri";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.Controls.Add(this.label69);
            this.tableLayoutPanel11.Controls.Add(this.lstNTel);
            this.tableLayoutPanel11.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel11.AutoSize = true;
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Name = "label69";
            this.label69.Text = "N tel";
            // 
            // lstNTel
            // 
            this.lstNTel.Name = "lstNTel";
            this.lstNTel.Size = new System.Drawing.Size(180, 300);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label78);
            this.panel13.Location = new System.Drawing.Point(6, 318);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(162, 31);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(6, 6);
            this.label78.AutoSize = true;
            this.label78.Name = "label78";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.label70);
            this.groupBox20.Controls.Add(this.txtNumTelNTel);
            this.groupBox20.Controls.Add(this.label71);
            this.groupBox20.Controls.Add(this.numNTelTentativi);
            this.groupBox20.Controls.Add(this.label73);
            this.groupBox20.Controls.Add(this.cmbNtelInter);
            this.groupBox20.Controls.Add(this.label72);
            this.groupBox20.Controls.Add(this.cmbNetlProto);
            this.groupBox20.Location = new System.Drawing.Point(360, 6);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(172, 214);
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(6, 20);
            this.label70.AutoSize = true;
            this.label70.Name = "label70";
            this.label70.Text = "Num tel n tel";
            // 
            // txtNumTelNTel
            // 
            this.txtNumTelNTel.Location = new System.Drawing.Point(6, 41);
            this.txtNumTelNTel.Name = "txtNumTelNTel";
            this.txtNumTelNTel.Size = new System.Drawing.Size(150, 20);
            // 
            // numNTelTentativi
            // 
            this.numNTelTentativi.Location = new System.Drawing.Point(6, 88);
            this.numNTelTentativi.Name = "numNTelTentativi";
            this.numNTelTentativi.Size = new System.Drawing.Size(70, 20);
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(6, 67);
            this.label71.AutoSize = true;
            this.label71.Name = "label71";
            this.label71.Text = "N tel tentativi";
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(6, 114);
            this.label73.AutoSize = true;
            this.label73.Name = "label73";
            this.label73.Text = "Ntel inter";
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(6, 162);
            this.label72.AutoSize = true;
            this.label72.Name = "label72";
            this.label72.Text = "Netl proto";
            // 
            // cmbNtelInter
            // 
            this.cmbNtelInter.Location = new System.Drawing.Point(6, 135);
            this.cmbNtelInter.Name = "cmbNtelInter";
            this.cmbNtelInter.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbNetlProto
            // 
            this.cmbNetlProto.Location = new System.Drawing.Point(6, 183);
            this.cmbNetlProto.Name = "cmbNetlProto";
            this.cmbNetlProto.Size = new System.Drawing.Size(160, 21);
            // 
            // tabPageEX10
            // 
            this.tabPageEX10.Controls.Add(this.numTelOptSquilli);
            this.tabPageEX10.Controls.Add(this.numTelOptRip);
            this.tabPageEX10.Controls.Add(this.numTelOptPausa);
            this.tabPageEX10.Controls.Add(this.grpOpzTelGsm);
            this.tabPageEX10.Controls.Add(this.chkAbilCredito);
            this.tabPageEX10.Controls.Add(this.label126);
            this.tabPageEX10.Controls.Add(this.chkLstTelOpzioni);
            this.tabPageEX10.Controls.Add(this.labelLimitSms);
            this.tabPageEX10.Controls.Add(this.numTelOpzLimitatoreSms);
            this.tabPageEX10.Controls.Add(this.chkTelAbilitaRtcGsm);
            this.tabPageEX10.Controls.Add(this.chkBloccoChiamate);
            this.tabPageEX10.Controls.Add(this.lblStopCall);
            this.tabPageEX10.Controls.Add(this.grpOpzGeneraliComTel);
            this.tabPageEX10.Controls.Add(this.grpOpzTelXgsm);
            this.tabPageEX10.Controls.Add(this.grpOpzTelXgsm485);
            this.tabPageEX10.Controls.Add(this.label156);
            this.tabPageEX10.Controls.Add(this.txtTelMesgControlloCreditoA);
            this.tabPageEX10.Controls.Add(this.label158);
            this.tabPageEX10.Controls.Add(this.label157);
            this.tabPageEX10.Controls.Add(this.txtTelNumControlloCreditoA);
            this.tabPageEX10.Controls.Add(this.chkTelUsaSmsControlloCreditoA);
            this.tabPageEX10.Controls.Add(this.lblWarningOptTel);
            this.tabPageEX10.Controls.Add(this.txtTelMesgControlloCredito);
            this.tabPageEX10.Controls.Add(this.lblNUmTelcreditoSim);
            this.tabPageEX10.Controls.Add(this.lblChkcreditosms);
            this.tabPageEX10.Controls.Add(this.lblMessagioCreditoSMS);
            this.tabPageEX10.Controls.Add(this.txtTelNumControlloCredito);
            this.tabPageEX10.Controls.Add(this.chkTelUsaSmsControlloCredito);
            this.tabPageEX10.Controls.Add(this.lblDialtoneCOntinuo);
            this.tabPageEX10.Controls.Add(this.chkTelDialtoneContinuo);
            this.tabPageEX10.Controls.Add(this.lblSimBDispo);
            this.tabPageEX10.Controls.Add(this.chkTelSimBDispo);
            this.tabPageEX10.Controls.Add(this.lblComunicaRipristinoTamper);
            this.tabPageEX10.Controls.Add(this.chkTelComunicaRiprTamper);
            this.tabPageEX10.Controls.Add(this.lblCOmunicaTamper);
            this.tabPageEX10.Controls.Add(this.chkTelComunicaTamper);
            this.tabPageEX10.Controls.Add(this.lblTelPinA);
            this.tabPageEX10.Controls.Add(this.txtTelPinX);
            this.tabPageEX10.Controls.Add(this.txtTelPinB);
            this.tabPageEX10.Controls.Add(this.lblTelPinB);
            this.tabPageEX10.Controls.Add(this.txtTelPinA);
            this.tabPageEX10.Controls.Add(this.lblTelPinX);
            this.tabPageEX10.Controls.Add(this.chkOpzTelBit6);
            this.tabPageEX10.Name = "tabPageEX10";
            this.tabPageEX10.Text = "Opzioni";
            // 
            // tabPageEX24
            // 
            this.tabPageEX24.Controls.Add(this.groupBox35);
            this.tabPageEX24.Controls.Add(this.numTelFast);
            this.tabPageEX24.Name = "tabPageEX24";
            this.tabPageEX24.Text = "Fast / SIA";
            // 
            // tabPageEX25
            // 
            this.tabPageEX25.Controls.Add(this.tableLayoutPanel14);
            this.tabPageEX25.Controls.Add(this.panel15);
            this.tabPageEX25.Controls.Add(this.panel16);
            this.tabPageEX25.Controls.Add(this.chkLstTelVocPar);
            this.tabPageEX25.Name = "tabPageEX25";
            this.tabPageEX25.Text = "Vocale zone";
            // 
            // tabPageEX26
            // 
            this.tabPageEX26.Controls.Add(this.grpOpzGeneraliCom);
            this.tabPageEX26.Controls.Add(this.txtTelGestioneAccount);
            this.tabPageEX26.Controls.Add(this.txtTelGestioneNumero);
            this.tabPageEX26.Name = "tabPageEX26";
            this.tabPageEX26.Text = "Gestione remota";
            // 
            // grpOpzGeneraliCom
            // 
            this.grpOpzGeneraliCom.Controls.Add(this.label81);
            this.grpOpzGeneraliCom.Controls.Add(this.label80);
            this.grpOpzGeneraliCom.Controls.Add(this.label79);
            this.grpOpzGeneraliCom.Location = new System.Drawing.Point(6, 6);
            this.grpOpzGeneraliCom.Name = "grpOpzGeneraliCom";
            this.grpOpzGeneraliCom.Size = new System.Drawing.Size(162, 87);
            this.grpOpzGeneraliCom.Text = "Opz generali com";
            // 
            // numTelOptSquilli
            // 
            this.numTelOptSquilli.Location = new System.Drawing.Point(6, 6);
            this.numTelOptSquilli.Name = "numTelOptSquilli";
            this.numTelOptSquilli.Size = new System.Drawing.Size(70, 20);
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(6, 20);
            this.label81.AutoSize = true;
            this.label81.Name = "label81";
            // 
            // numTelOptRip
            // 
            this.numTelOptRip.Location = new System.Drawing.Point(6, 32);
            this.numTelOptRip.Name = "numTelOptRip";
            this.numTelOptRip.Size = new System.Drawing.Size(70, 20);
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(6, 41);
            this.label80.AutoSize = true;
            this.label80.Name = "label80";
            // 
            // numTelOptPausa
            // 
            this.numTelOptPausa.Location = new System.Drawing.Point(6, 58);
            this.numTelOptPausa.Name = "numTelOptPausa";
            this.numTelOptPausa.Size = new System.Drawing.Size(70, 20);
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(6, 62);
            this.label79.AutoSize = true;
            this.label79.Name = "label79";
            // 
            // grpOpzTelGsm
            // 
            this.grpOpzTelGsm.Location = new System.Drawing.Point(6, 84);
            this.grpOpzTelGsm.Name = "grpOpzTelGsm";
            this.grpOpzTelGsm.Size = new System.Drawing.Size(60, 30);
            this.grpOpzTelGsm.Text = "Opz tel gsm";
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.numTelFastAcc);
            this.groupBox35.Controls.Add(this.label89);
            this.groupBox35.Controls.Add(this.numTelFastAc);
            this.groupBox35.Controls.Add(this.label88);
            this.groupBox35.Controls.Add(this.numTelFastWD);
            this.groupBox35.Controls.Add(this.label87);
            this.groupBox35.Controls.Add(this.numTelFastTamper);
            this.groupBox35.Controls.Add(this.label86);
            this.groupBox35.Controls.Add(this.numTelFastFire);
            this.groupBox35.Controls.Add(this.label85);
            this.groupBox35.Location = new System.Drawing.Point(6, 6);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(162, 259);
            // 
            // numTelFastAcc
            // 
            this.numTelFastAcc.Location = new System.Drawing.Point(6, 20);
            this.numTelFastAcc.Name = "numTelFastAcc";
            this.numTelFastAcc.Size = new System.Drawing.Size(70, 20);
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(6, 46);
            this.label89.AutoSize = true;
            this.label89.Name = "label89";
            this.label89.Text = "Tel fast ac";
            // 
            // numTelFastAc
            // 
            this.numTelFastAc.Location = new System.Drawing.Point(6, 67);
            this.numTelFastAc.Name = "numTelFastAc";
            this.numTelFastAc.Size = new System.Drawing.Size(70, 20);
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(6, 93);
            this.label88.AutoSize = true;
            this.label88.Name = "label88";
            this.label88.Text = "Tel fast wd";
            // 
            // numTelFastWD
            // 
            this.numTelFastWD.Location = new System.Drawing.Point(6, 114);
            this.numTelFastWD.Name = "numTelFastWD";
            this.numTelFastWD.Size = new System.Drawing.Size(70, 20);
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(6, 140);
            this.label87.AutoSize = true;
            this.label87.Name = "label87";
            this.label87.Text = "Tel fast tamper";
            // 
            // numTelFastTamper
            // 
            this.numTelFastTamper.Location = new System.Drawing.Point(6, 161);
            this.numTelFastTamper.Name = "numTelFastTamper";
            this.numTelFastTamper.Size = new System.Drawing.Size(70, 20);
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(6, 187);
            this.label86.AutoSize = true;
            this.label86.Name = "label86";
            this.label86.Text = "Tel fast fire";
            // 
            // numTelFastFire
            // 
            this.numTelFastFire.Location = new System.Drawing.Point(6, 208);
            this.numTelFastFire.Name = "numTelFastFire";
            this.numTelFastFire.Size = new System.Drawing.Size(70, 20);
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(6, 234);
            this.label85.AutoSize = true;
            this.label85.Name = "label85";
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.Controls.Add(this.label90);
            this.tableLayoutPanel14.Controls.Add(this.lstTelZone);
            this.tableLayoutPanel14.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel14.AutoSize = true;
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Name = "label90";
            this.label90.Text = "Tel zone";
            // 
            // lstTelZone
            // 
            this.lstTelZone.Name = "lstTelZone";
            this.lstTelZone.Size = new System.Drawing.Size(180, 300);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.label91);
            this.panel15.Controls.Add(this.cmbTelZoneCodice);
            this.panel15.Controls.Add(this.label92);
            this.panel15.Controls.Add(this.lstTelParole);
            this.panel15.Controls.Add(this.label95);
            this.panel15.Controls.Add(this.label96);
            this.panel15.Controls.Add(this.label94);
            this.panel15.Controls.Add(this.label93);
            this.panel15.Controls.Add(this.lblShowWord);
            this.panel15.Controls.Add(this.lblShowWordGroup);
            this.panel15.Controls.Add(this.label97);
            this.panel15.Controls.Add(this.label99);
            this.panel15.Location = new System.Drawing.Point(360, 6);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(232, 403);
            // 
            // cmbTelZoneCodice
            // 
            this.cmbTelZoneCodice.Location = new System.Drawing.Point(6, 27);
            this.cmbTelZoneCodice.Name = "cmbTelZoneCodice";
            this.cmbTelZoneCodice.Size = new System.Drawing.Size(160, 21);
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(6, 6);
            this.label91.AutoSize = true;
            this.label91.Name = "label91";
            this.label91.Text = "Tel zone codice";
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(6, 54);
            this.label92.AutoSize = true;
            this.label92.Name = "label92";
            this.label92.Text = "Tel parole";
            // 
            // lstTelParole
            // 
            this.lstTelParole.Location = new System.Drawing.Point(6, 75);
            this.lstTelParole.Name = "lstTelParole";
            this.lstTelParole.Size = new System.Drawing.Size(220, 150);
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(6, 231);
            this.label95.AutoSize = true;
            this.label95.Name = "label95";
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(6, 252);
            this.label96.AutoSize = true;
            this.label96.Name = "label96";
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(6, 273);
            this.label94.AutoSize = true;
            this.label94.Name = "label94";
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(6, 294);
            this.label93.AutoSize = true;
            this.label93.Name = "label93";
            // 
            // lblShowWord
            // 
            this.lblShowWord.Location = new System.Drawing.Point(6, 315);
            this.lblShowWord.AutoSize = true;
            this.lblShowWord.Name = "lblShowWord";
            this.lblShowWord.Text = "Show word";
            // 
            // lblShowWordGroup
            // 
            this.lblShowWordGroup.Location = new System.Drawing.Point(6, 336);
            this.lblShowWordGroup.AutoSize = true;
            this.lblShowWordGroup.Name = "lblShowWordGroup";
            this.lblShowWordGroup.Text = "Show word group";
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(6, 357);
            this.label97.AutoSize = true;
            this.label97.Name = "label97";
            // 
            // txtTelGestioneAccount
            // 
            this.txtTelGestioneAccount.Location = new System.Drawing.Point(6, 99);
            this.txtTelGestioneAccount.Name = "txtTelGestioneAccount";
            this.txtTelGestioneAccount.Size = new System.Drawing.Size(150, 20);
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(6, 378);
            this.label99.AutoSize = true;
            this.label99.Name = "label99";
            // 
            // txtTelGestioneNumero
            // 
            this.txtTelGestioneNumero.Location = new System.Drawing.Point(6, 125);
            this.txtTelGestioneNumero.Name = "txtTelGestioneNumero";
            this.txtTelGestioneNumero.Size = new System.Drawing.Size(150, 20);
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(6, 6);
            this.label98.AutoSize = true;
            this.label98.Name = "label98";
            this.label98.Text = "Tel gestione numero";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.numZoneOc4);
            this.groupBox14.Controls.Add(this.numZoneOc3);
            this.groupBox14.Controls.Add(this.label36);
            this.groupBox14.Controls.Add(this.numZoneOc2);
            this.groupBox14.Controls.Add(this.label35);
            this.groupBox14.Controls.Add(this.numZoneOc1);
            this.groupBox14.Controls.Add(this.label34);
            this.groupBox14.Location = new System.Drawing.Point(672, 6);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(162, 191);
            // 
            // numZoneOc4
            // 
            this.numZoneOc4.Location = new System.Drawing.Point(6, 20);
            this.numZoneOc4.Name = "numZoneOc4";
            this.numZoneOc4.Size = new System.Drawing.Size(70, 20);
            this.numZoneOc4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numZoneOc4_MouseDown);
            // 
            // numZoneOc3
            // 
            this.numZoneOc3.Location = new System.Drawing.Point(6, 46);
            this.numZoneOc3.Name = "numZoneOc3";
            this.numZoneOc3.Size = new System.Drawing.Size(70, 20);
            this.numZoneOc3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numZoneOc3_MouseDown);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(6, 72);
            this.label36.AutoSize = true;
            this.label36.Name = "label36";
            this.label36.Text = "Zone oc2";
            // 
            // numZoneOc2
            // 
            this.numZoneOc2.Location = new System.Drawing.Point(6, 93);
            this.numZoneOc2.Name = "numZoneOc2";
            this.numZoneOc2.Size = new System.Drawing.Size(70, 20);
            this.numZoneOc2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numZoneOc2_MouseDown);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(6, 119);
            this.label35.AutoSize = true;
            this.label35.Name = "label35";
            this.label35.Text = "Zone oc1";
            // 
            // numZoneOc1
            // 
            this.numZoneOc1.Location = new System.Drawing.Point(6, 140);
            this.numZoneOc1.Name = "numZoneOc1";
            this.numZoneOc1.Size = new System.Drawing.Size(70, 20);
            this.numZoneOc1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numZoneOc1_MouseDown);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(6, 166);
            this.label34.AutoSize = true;
            this.label34.Name = "label34";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblZonaNumImp);
            this.groupBox6.Controls.Add(this.numZonanumImp);
            this.groupBox6.Controls.Add(this.chkZoneTest);
            this.groupBox6.Controls.Add(this.cmbZoneTipo);
            this.groupBox6.Controls.Add(this.lblZoneTipo);
            this.groupBox6.Location = new System.Drawing.Point(672, 203);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(192, 142);
            // 
            // lblZonaNumImp
            // 
            this.lblZonaNumImp.Location = new System.Drawing.Point(6, 20);
            this.lblZonaNumImp.AutoSize = true;
            this.lblZonaNumImp.Name = "lblZonaNumImp";
            this.lblZonaNumImp.Text = "Zona num imp";
            // 
            // numZonanumImp
            // 
            this.numZonanumImp.Location = new System.Drawing.Point(6, 41);
            this.numZonanumImp.Name = "numZonanumImp";
            this.numZonanumImp.Size = new System.Drawing.Size(70, 20);
            // 
            // chkZoneTest
            // 
            this.chkZoneTest.Location = new System.Drawing.Point(6, 67);
            this.chkZoneTest.AutoSize = true;
            this.chkZoneTest.Name = "chkZoneTest";
            this.chkZoneTest.Text = "Zone test";
            // 
            // cmbZoneTipo
            // 
            this.cmbZoneTipo.Location = new System.Drawing.Point(6, 90);
            this.cmbZoneTipo.Name = "cmbZoneTipo";
            this.cmbZoneTipo.Size = new System.Drawing.Size(160, 21);
            this.cmbZoneTipo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbZoneTipo_MouseDown);
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.cmbMorsettoZona);
            this.groupBox37.Controls.Add(this.cmbNumeroSat);
            this.groupBox37.Controls.Add(this.cmbPosizioneZona);
            this.groupBox37.Location = new System.Drawing.Point(672, 351);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(172, 105);
            // 
            // cmbMorsettoZona
            // 
            this.cmbMorsettoZona.Location = new System.Drawing.Point(6, 20);
            this.cmbMorsettoZona.Name = "cmbMorsettoZona";
            this.cmbMorsettoZona.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbNumeroSat
            // 
            this.cmbNumeroSat.Location = new System.Drawing.Point(6, 47);
            this.cmbNumeroSat.Name = "cmbNumeroSat";
            this.cmbNumeroSat.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbPosizioneZona
            // 
            this.cmbPosizioneZona.Location = new System.Drawing.Point(6, 74);
            this.cmbPosizioneZona.Name = "cmbPosizioneZona";
            this.cmbPosizioneZona.Size = new System.Drawing.Size(160, 21);
            // 
            // mnuChek
            // 
            this.mnuChek.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.selezionaTuttoToolStripMenuItem, this.selezionaNessunoToolStripMenuItem, this.invertiSelezioneToolStripMenuItem, this.selezionePersonalizzataToolStripMenuItem });
            // 
            // selezionaTuttoToolStripMenuItem
            // 
            this.selezionaTuttoToolStripMenuItem.Name = "selezionaTuttoToolStripMenuItem";
            this.selezionaTuttoToolStripMenuItem.Text = "Seleziona tutto";
            this.selezionaTuttoToolStripMenuItem.Click += new System.EventHandler(this.selezionaTuttoToolStripMenuItem_Click);
            // 
            // selezionaNessunoToolStripMenuItem
            // 
            this.selezionaNessunoToolStripMenuItem.Name = "selezionaNessunoToolStripMenuItem";
            this.selezionaNessunoToolStripMenuItem.Text = "Seleziona nessuno";
            this.selezionaNessunoToolStripMenuItem.Click += new System.EventHandler(this.selezionaNessunoToolStripMenuItem_Click);
            // 
            // invertiSelezioneToolStripMenuItem
            // 
            this.invertiSelezioneToolStripMenuItem.Name = "invertiSelezioneToolStripMenuItem";
            this.invertiSelezioneToolStripMenuItem.Text = "Inverti selezione";
            this.invertiSelezioneToolStripMenuItem.Click += new System.EventHandler(this.invertiSelezioneToolStripMenuItem_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.btnShowZone);
            this.panel16.Controls.Add(this.label76);
            this.panel16.Controls.Add(this.label100);
            this.panel16.Controls.Add(this.label101);
            this.panel16.Controls.Add(this.cmbTelParola4);
            this.panel16.Controls.Add(this.cmbTelParola3);
            this.panel16.Controls.Add(this.cmbTelParola2);
            this.panel16.Controls.Add(this.cmbTelParola1);
            this.panel16.Controls.Add(this.label103);
            this.panel16.Controls.Add(this.txtTelefonicoStringaCentrale);
            this.panel16.Location = new System.Drawing.Point(604, 6);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(172, 257);
            // 
            // btnShowZone
            // 
            this.btnShowZone.Location = new System.Drawing.Point(6, 6);
            this.btnShowZone.Name = "btnShowZone";
            this.btnShowZone.Size = new System.Drawing.Size(110, 23);
            this.btnShowZone.Text = "Griglia zone";
            this.btnShowZone.Click += new System.EventHandler(this.btnShowZone_Click);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(6, 35);
            this.label76.AutoSize = true;
            this.label76.Name = "label76";
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(6, 56);
            this.label100.AutoSize = true;
            this.label100.Name = "label100";
            // 
            // chkAbilCredito
            // 
            this.chkAbilCredito.Location = new System.Drawing.Point(6, 120);
            this.chkAbilCredito.AutoSize = true;
            this.chkAbilCredito.Name = "chkAbilCredito";
            this.chkAbilCredito.Text = "Abil credito";
            // 
            // numTelFast
            // 
            this.numTelFast.Location = new System.Drawing.Point(6, 271);
            this.numTelFast.Name = "numTelFast";
            this.numTelFast.Size = new System.Drawing.Size(70, 20);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(6, 77);
            this.label101.AutoSize = true;
            this.label101.Name = "label101";
            this.label101.Text = "Tel parola4";
            // 
            // cmbTelParola4
            // 
            this.cmbTelParola4.Location = new System.Drawing.Point(6, 98);
            this.cmbTelParola4.Name = "cmbTelParola4";
            this.cmbTelParola4.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelParola3
            // 
            this.cmbTelParola3.Location = new System.Drawing.Point(6, 125);
            this.cmbTelParola3.Name = "cmbTelParola3";
            this.cmbTelParola3.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelParola2
            // 
            this.cmbTelParola2.Location = new System.Drawing.Point(6, 152);
            this.cmbTelParola2.Name = "cmbTelParola2";
            this.cmbTelParola2.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelParola1
            // 
            this.cmbTelParola1.Location = new System.Drawing.Point(6, 179);
            this.cmbTelParola1.Name = "cmbTelParola1";
            this.cmbTelParola1.Size = new System.Drawing.Size(160, 21);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(6, 206);
            this.label103.AutoSize = true;
            this.label103.Name = "label103";
            this.label103.Text = "Telefonico stringa centrale";
            // 
            // txtTelefonicoStringaCentrale
            // 
            this.txtTelefonicoStringaCentrale.Location = new System.Drawing.Point(6, 227);
            this.txtTelefonicoStringaCentrale.Name = "txtTelefonicoStringaCentrale";
            this.txtTelefonicoStringaCentrale.Size = new System.Drawing.Size(150, 20);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(6, 6);
            this.label46.AutoSize = true;
            this.label46.Name = "label46";
            this.label46.Text = "Par tastiere";
            // 
            // lstParTastiere
            // 
            this.lstParTastiere.Location = new System.Drawing.Point(6, 27);
            this.lstParTastiere.Name = "lstParTastiere";
            this.lstParTastiere.Size = new System.Drawing.Size(180, 300);
            // 
            // chkParUteRegolazione4
            // 
            this.chkParUteRegolazione4.Location = new System.Drawing.Point(6, 333);
            this.chkParUteRegolazione4.AutoSize = true;
            this.chkParUteRegolazione4.Name = "chkParUteRegolazione4";
            this.chkParUteRegolazione4.Text = "Par ute regolazione4";
            // 
            // chkParUteRegolazione3
            // 
            this.chkParUteRegolazione3.Location = new System.Drawing.Point(6, 356);
            this.chkParUteRegolazione3.AutoSize = true;
            this.chkParUteRegolazione3.Name = "chkParUteRegolazione3";
            this.chkParUteRegolazione3.Text = "Par ute regolazione3";
            // 
            // chkParUteRegolazione2
            // 
            this.chkParUteRegolazione2.Location = new System.Drawing.Point(6, 379);
            this.chkParUteRegolazione2.AutoSize = true;
            this.chkParUteRegolazione2.Name = "chkParUteRegolazione2";
            this.chkParUteRegolazione2.Text = "Par ute regolazione2";
            // 
            // chkParUteRegolazione1
            // 
            this.chkParUteRegolazione1.Location = new System.Drawing.Point(6, 402);
            this.chkParUteRegolazione1.AutoSize = true;
            this.chkParUteRegolazione1.Name = "chkParUteRegolazione1";
            this.chkParUteRegolazione1.Text = "Par ute regolazione1";
            // 
            // qtParUtTastiere
            // 
            this.qtParUtTastiere.Location = new System.Drawing.Point(6, 425);
            this.qtParUtTastiere.Name = "qtParUtTastiere";
            this.qtParUtTastiere.Size = new System.Drawing.Size(200, 45);
            // 
            // chkParUteRegolazione5
            // 
            this.chkParUteRegolazione5.Location = new System.Drawing.Point(6, 476);
            this.chkParUteRegolazione5.AutoSize = true;
            this.chkParUteRegolazione5.Name = "chkParUteRegolazione5";
            this.chkParUteRegolazione5.Text = "Par ute regolazione5";
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(6, 499);
            this.label104.AutoSize = true;
            this.label104.Name = "label104";
            this.label104.Text = "Par ut tastiere illum";
            // 
            // qtParUtTastiereIllum
            // 
            this.qtParUtTastiereIllum.Location = new System.Drawing.Point(218, 6);
            this.qtParUtTastiereIllum.Name = "qtParUtTastiereIllum";
            this.qtParUtTastiereIllum.Size = new System.Drawing.Size(200, 45);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(218, 57);
            this.label47.AutoSize = true;
            this.label47.Name = "label47";
            // 
            // tabPageAccessi
            // 
            this.tabPageAccessi.Controls.Add(this.tableLayoutPanel15);
            this.tabPageAccessi.Controls.Add(this.pnlAccessi);
            this.tabPageAccessi.Controls.Add(this.chkTouchEmergenza);
            this.tabPageAccessi.Controls.Add(this.chkLstTouch);
            this.tabPageAccessi.Name = "tabPageAccessi";
            this.tabPageAccessi.Text = "Accessi";
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.Controls.Add(this.label105);
            this.tableLayoutPanel15.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel15.AutoSize = true;
            this.tableLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Name = "label105";
            // 
            // pnlAccessi
            // 
            this.pnlAccessi.Controls.Add(this.label106);
            this.pnlAccessi.Controls.Add(this.numAccessoUtente);
            this.pnlAccessi.Location = new System.Drawing.Point(6, 33);
            this.pnlAccessi.Name = "pnlAccessi";
            this.pnlAccessi.Size = new System.Drawing.Size(162, 57);
            // 
            // numAccessoUtente
            // 
            this.numAccessoUtente.Location = new System.Drawing.Point(6, 27);
            this.numAccessoUtente.Name = "numAccessoUtente";
            this.numAccessoUtente.Size = new System.Drawing.Size(70, 20);
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(6, 6);
            this.label106.AutoSize = true;
            this.label106.Name = "label106";
            this.label106.Text = "Accesso utente";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.chkLstProfiliUtenteOpzioni2);
            this.groupBox24.Controls.Add(this.chkLstProfiliUtenteOpzioni1);
            this.groupBox24.Controls.Add(this.chkLstProfiliUtenteOpzioni4);
            this.groupBox24.Controls.Add(this.chkLstProfiliUtenteOpzioni3);
            this.groupBox24.Location = new System.Drawing.Point(198, 6);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(464, 336);
            // 
            // chkTouchEmergenza
            // 
            this.chkTouchEmergenza.Location = new System.Drawing.Point(6, 96);
            this.chkTouchEmergenza.AutoSize = true;
            this.chkTouchEmergenza.Name = "chkTouchEmergenza";
            this.chkTouchEmergenza.Text = "Touch emergenza";
            // 
            // chkInstallSistema
            // 
            this.chkInstallSistema.Location = new System.Drawing.Point(6, 170);
            this.chkInstallSistema.Name = "chkInstallSistema";
            this.chkInstallSistema.Size = new System.Drawing.Size(220, 150);
            // 
            // chkListParamFire
            // 
            this.chkListParamFire.Location = new System.Drawing.Point(236, 6);
            this.chkListParamFire.Name = "chkListParamFire";
            this.chkListParamFire.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstParamTamper
            // 
            this.chkLstParamTamper.Location = new System.Drawing.Point(236, 162);
            this.chkLstParamTamper.Name = "chkLstParamTamper";
            this.chkLstParamTamper.Size = new System.Drawing.Size(220, 150);
            // 
            // chkListTastiere
            // 
            this.chkListTastiere.Location = new System.Drawing.Point(454, 6);
            this.chkListTastiere.Name = "chkListTastiere";
            this.chkListTastiere.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstTastiereSett
            // 
            this.chkLstTastiereSett.Location = new System.Drawing.Point(6, 6);
            this.chkLstTastiereSett.Name = "chkLstTastiereSett";
            this.chkLstTastiereSett.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstFestivita
            // 
            this.chkLstFestivita.Location = new System.Drawing.Point(6, 189);
            this.chkLstFestivita.Name = "chkLstFestivita";
            this.chkLstFestivita.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstAttributiCodiceCliente
            // 
            this.chkLstAttributiCodiceCliente.Location = new System.Drawing.Point(198, 6);
            this.chkLstAttributiCodiceCliente.Name = "chkLstAttributiCodiceCliente";
            this.chkLstAttributiCodiceCliente.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstProfiliUtenteOpzioni2
            // 
            this.chkLstProfiliUtenteOpzioni2.Location = new System.Drawing.Point(6, 20);
            this.chkLstProfiliUtenteOpzioni2.Name = "chkLstProfiliUtenteOpzioni2";
            this.chkLstProfiliUtenteOpzioni2.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstProfiliUtenteOpzioni1
            // 
            this.chkLstProfiliUtenteOpzioni1.Location = new System.Drawing.Point(6, 176);
            this.chkLstProfiliUtenteOpzioni1.Name = "chkLstProfiliUtenteOpzioni1";
            this.chkLstProfiliUtenteOpzioni1.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstProfiliUtenteOpzioni4
            // 
            this.chkLstProfiliUtenteOpzioni4.Location = new System.Drawing.Point(238, 20);
            this.chkLstProfiliUtenteOpzioni4.Name = "chkLstProfiliUtenteOpzioni4";
            this.chkLstProfiliUtenteOpzioni4.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstProfiliUtenteOpzioni3
            // 
            this.chkLstProfiliUtenteOpzioni3.Location = new System.Drawing.Point(238, 176);
            this.chkLstProfiliUtenteOpzioni3.Name = "chkLstProfiliUtenteOpzioni3";
            this.chkLstProfiliUtenteOpzioni3.Size = new System.Drawing.Size(220, 150);
            // 
            // chkListTastieraParam
            // 
            this.chkListTastieraParam.Location = new System.Drawing.Point(6, 183);
            this.chkListTastieraParam.Name = "chkListTastieraParam";
            this.chkListTastieraParam.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstTelZone
            // 
            this.chkLstTelZone.Location = new System.Drawing.Point(360, 226);
            this.chkLstTelZone.Name = "chkLstTelZone";
            this.chkLstTelZone.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstTelVocPar
            // 
            this.chkLstTelVocPar.Location = new System.Drawing.Point(604, 269);
            this.chkLstTelVocPar.Name = "chkLstTelVocPar";
            this.chkLstTelVocPar.Size = new System.Drawing.Size(220, 150);
            // 
            // dgOpzioniZona
            // 
            this.dgOpzioniZona.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewCheckBoxColumn1 });
            this.dgOpzioniZona.Location = new System.Drawing.Point(876, 6);
            this.dgOpzioniZona.Name = "dgOpzioniZona";
            this.dgOpzioniZona.Size = new System.Drawing.Size(420, 220);
            this.dgOpzioniZona.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgOpzioniZona_CellMouseDown);
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(198, 162);
            this.label109.AutoSize = true;
            this.label109.Name = "label109";
            this.label109.Text = "Stringa utente";
            // 
            // txtStringaUtente
            // 
            this.txtStringaUtente.Location = new System.Drawing.Point(198, 183);
            this.txtStringaUtente.Name = "txtStringaUtente";
            this.txtStringaUtente.Size = new System.Drawing.Size(150, 20);
            // 
            // selezionePersonalizzataToolStripMenuItem
            // 
            this.selezionePersonalizzataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripTextBoxDa, this.toolStripTextBoxA, this.selezionaToolStripMenuItem, this.deselezionaToolStripMenuItem });
            this.selezionePersonalizzataToolStripMenuItem.Name = "selezionePersonalizzataToolStripMenuItem";
            this.selezionePersonalizzataToolStripMenuItem.Text = "Selezione personalizzata";
            // 
            // toolStripTextBoxDa
            // 
            this.toolStripTextBoxDa.Name = "toolStripTextBoxDa";
            // 
            // toolStripTextBoxA
            // 
            this.toolStripTextBoxA.Name = "toolStripTextBoxA";
            // 
            // selezionaToolStripMenuItem
            // 
            this.selezionaToolStripMenuItem.Name = "selezionaToolStripMenuItem";
            this.selezionaToolStripMenuItem.Text = "Seleziona";
            this.selezionaToolStripMenuItem.Click += new System.EventHandler(this.selezionaToolStripMenuItem_Click);
            // 
            // deselezionaToolStripMenuItem
            // 
            this.deselezionaToolStripMenuItem.Name = "deselezionaToolStripMenuItem";
            this.deselezionaToolStripMenuItem.Text = "Deseleziona";
            this.deselezionaToolStripMenuItem.Click += new System.EventHandler(this.deselezionaToolStripMenuItem_Click);
            // 
            // tabPageEX19
            // 
            this.tabPageEX19.Controls.Add(this.groupBox45);
            this.tabPageEX19.Controls.Add(this.groupBox44);
            this.tabPageEX19.Controls.Add(this.groupBox43);
            this.tabPageEX19.Controls.Add(this.groupBox42);
            this.tabPageEX19.Controls.Add(this.groupBox41);
            this.tabPageEX19.Controls.Add(this.groupBox40);
            this.tabPageEX19.Controls.Add(this.groupBox39);
            this.tabPageEX19.Controls.Add(this.groupBox21);
            this.tabPageEX19.Name = "tabPageEX19";
            this.tabPageEX19.Text = "Profili TCM";
            // 
            // groupBox45
            // 
            this.groupBox45.Controls.Add(this.cmbTcmF4);
            this.groupBox45.Controls.Add(this.chkTcmE4);
            this.groupBox45.Controls.Add(this.label124);
            this.groupBox45.Controls.Add(this.numTcmF4);
            this.groupBox45.Controls.Add(this.label125);
            this.groupBox45.Location = new System.Drawing.Point(6, 6);
            this.groupBox45.Name = "groupBox45";
            this.groupBox45.Size = new System.Drawing.Size(192, 142);
            // 
            // cmbTcmF4
            // 
            this.cmbTcmF4.Location = new System.Drawing.Point(6, 20);
            this.cmbTcmF4.Name = "cmbTcmF4";
            this.cmbTcmF4.Size = new System.Drawing.Size(160, 21);
            // 
            // chkTcmE4
            // 
            this.chkTcmE4.Location = new System.Drawing.Point(6, 47);
            this.chkTcmE4.AutoSize = true;
            this.chkTcmE4.Name = "chkTcmE4";
            this.chkTcmE4.Text = "Tcm e4";
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(6, 70);
            this.label124.AutoSize = true;
            this.label124.Name = "label124";
            this.label124.Text = "Tcm f4";
            // 
            // numTcmF4
            // 
            this.numTcmF4.Location = new System.Drawing.Point(6, 91);
            this.numTcmF4.Name = "numTcmF4";
            this.numTcmF4.Size = new System.Drawing.Size(70, 20);
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(6, 117);
            this.label125.AutoSize = true;
            this.label125.Name = "label125";
            // 
            // groupBox44
            // 
            this.groupBox44.Controls.Add(this.cmbTcmF2);
            this.groupBox44.Controls.Add(this.chkTcmE2);
            this.groupBox44.Controls.Add(this.label122);
            this.groupBox44.Controls.Add(this.numTcmF2);
            this.groupBox44.Controls.Add(this.label123);
            this.groupBox44.Location = new System.Drawing.Point(6, 154);
            this.groupBox44.Name = "groupBox44";
            this.groupBox44.Size = new System.Drawing.Size(192, 142);
            // 
            // cmbTcmF2
            // 
            this.cmbTcmF2.Location = new System.Drawing.Point(6, 20);
            this.cmbTcmF2.Name = "cmbTcmF2";
            this.cmbTcmF2.Size = new System.Drawing.Size(160, 21);
            // 
            // chkTcmE2
            // 
            this.chkTcmE2.Location = new System.Drawing.Point(6, 47);
            this.chkTcmE2.AutoSize = true;
            this.chkTcmE2.Name = "chkTcmE2";
            this.chkTcmE2.Text = "Tcm e2";
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(6, 70);
            this.label122.AutoSize = true;
            this.label122.Name = "label122";
            this.label122.Text = "Tcm f2";
            // 
            // numTcmF2
            // 
            this.numTcmF2.Location = new System.Drawing.Point(6, 91);
            this.numTcmF2.Name = "numTcmF2";
            this.numTcmF2.Size = new System.Drawing.Size(70, 20);
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(6, 117);
            this.label123.AutoSize = true;
            this.label123.Name = "label123";
            // 
            // groupBox43
            // 
            this.groupBox43.Controls.Add(this.cmbTcmF52);
            this.groupBox43.Controls.Add(this.chkTcmE52);
            this.groupBox43.Controls.Add(this.label120);
            this.groupBox43.Controls.Add(this.numTcmF52);
            this.groupBox43.Controls.Add(this.label121);
            this.groupBox43.Location = new System.Drawing.Point(6, 302);
            this.groupBox43.Name = "groupBox43";
            this.groupBox43.Size = new System.Drawing.Size(192, 142);
            // 
            // cmbTcmF52
            // 
            this.cmbTcmF52.Location = new System.Drawing.Point(6, 20);
            this.cmbTcmF52.Name = "cmbTcmF52";
            this.cmbTcmF52.Size = new System.Drawing.Size(160, 21);
            // 
            // chkTcmE52
            // 
            this.chkTcmE52.Location = new System.Drawing.Point(6, 47);
            this.chkTcmE52.AutoSize = true;
            this.chkTcmE52.Name = "chkTcmE52";
            this.chkTcmE52.Text = "Tcm e52";
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(6, 70);
            this.label120.AutoSize = true;
            this.label120.Name = "label120";
            this.label120.Text = "Tcm f52";
            // 
            // numTcmF52
            // 
            this.numTcmF52.Location = new System.Drawing.Point(6, 91);
            this.numTcmF52.Name = "numTcmF52";
            this.numTcmF52.Size = new System.Drawing.Size(70, 20);
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(6, 117);
            this.label121.AutoSize = true;
            this.label121.Name = "label121";
            // 
            // groupBox42
            // 
            this.groupBox42.Controls.Add(this.cmbTcmF54);
            this.groupBox42.Controls.Add(this.chkTcmE54);
            this.groupBox42.Controls.Add(this.label118);
            this.groupBox42.Controls.Add(this.numTcmF54);
            this.groupBox42.Controls.Add(this.label119);
            this.groupBox42.Location = new System.Drawing.Point(210, 6);
            this.groupBox42.Name = "groupBox42";
            this.groupBox42.Size = new System.Drawing.Size(192, 142);
            // 
            // cmbTcmF54
            // 
            this.cmbTcmF54.Location = new System.Drawing.Point(6, 20);
            this.cmbTcmF54.Name = "cmbTcmF54";
            this.cmbTcmF54.Size = new System.Drawing.Size(160, 21);
            // 
            // chkTcmE54
            // 
            this.chkTcmE54.Location = new System.Drawing.Point(6, 47);
            this.chkTcmE54.AutoSize = true;
            this.chkTcmE54.Name = "chkTcmE54";
            this.chkTcmE54.Text = "Tcm e54";
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(6, 70);
            this.label118.AutoSize = true;
            this.label118.Name = "label118";
            this.label118.Text = "Tcm f54";
            // 
            // numTcmF54
            // 
            this.numTcmF54.Location = new System.Drawing.Point(6, 91);
            this.numTcmF54.Name = "numTcmF54";
            this.numTcmF54.Size = new System.Drawing.Size(70, 20);
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(6, 117);
            this.label119.AutoSize = true;
            this.label119.Name = "label119";
            // 
            // groupBox41
            // 
            this.groupBox41.Controls.Add(this.cmbTcmF53);
            this.groupBox41.Controls.Add(this.chkTcmE53);
            this.groupBox41.Controls.Add(this.label116);
            this.groupBox41.Controls.Add(this.numTcmF53);
            this.groupBox41.Controls.Add(this.label117);
            this.groupBox41.Location = new System.Drawing.Point(210, 154);
            this.groupBox41.Name = "groupBox41";
            this.groupBox41.Size = new System.Drawing.Size(192, 142);
            // 
            // cmbTcmF53
            // 
            this.cmbTcmF53.Location = new System.Drawing.Point(6, 20);
            this.cmbTcmF53.Name = "cmbTcmF53";
            this.cmbTcmF53.Size = new System.Drawing.Size(160, 21);
            // 
            // chkTcmE53
            // 
            this.chkTcmE53.Location = new System.Drawing.Point(6, 47);
            this.chkTcmE53.AutoSize = true;
            this.chkTcmE53.Name = "chkTcmE53";
            this.chkTcmE53.Text = "Tcm e53";
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(6, 70);
            this.label116.AutoSize = true;
            this.label116.Name = "label116";
            this.label116.Text = "Tcm f53";
            // 
            // numTcmF53
            // 
            this.numTcmF53.Location = new System.Drawing.Point(6, 91);
            this.numTcmF53.Name = "numTcmF53";
            this.numTcmF53.Size = new System.Drawing.Size(70, 20);
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(6, 117);
            this.label117.AutoSize = true;
            this.label117.Name = "label117";
            // 
            // groupBox40
            // 
            this.groupBox40.Controls.Add(this.cmbTcmF3);
            this.groupBox40.Controls.Add(this.chkTcmE3);
            this.groupBox40.Controls.Add(this.label114);
            this.groupBox40.Controls.Add(this.numTcmF3);
            this.groupBox40.Controls.Add(this.label115);
            this.groupBox40.Location = new System.Drawing.Point(210, 302);
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.Size = new System.Drawing.Size(192, 142);
            // 
            // cmbTcmF3
            // 
            this.cmbTcmF3.Location = new System.Drawing.Point(6, 20);
            this.cmbTcmF3.Name = "cmbTcmF3";
            this.cmbTcmF3.Size = new System.Drawing.Size(160, 21);
            // 
            // chkTcmE3
            // 
            this.chkTcmE3.Location = new System.Drawing.Point(6, 47);
            this.chkTcmE3.AutoSize = true;
            this.chkTcmE3.Name = "chkTcmE3";
            this.chkTcmE3.Text = "Tcm e3";
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(6, 70);
            this.label114.AutoSize = true;
            this.label114.Name = "label114";
            this.label114.Text = "Tcm f3";
            // 
            // numTcmF3
            // 
            this.numTcmF3.Location = new System.Drawing.Point(6, 91);
            this.numTcmF3.Name = "numTcmF3";
            this.numTcmF3.Size = new System.Drawing.Size(70, 20);
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(6, 117);
            this.label115.AutoSize = true;
            this.label115.Name = "label115";
            // 
            // groupBox39
            // 
            this.groupBox39.Controls.Add(this.cmbTcmF1);
            this.groupBox39.Controls.Add(this.chkTcmE1);
            this.groupBox39.Controls.Add(this.label112);
            this.groupBox39.Controls.Add(this.numTcmF1);
            this.groupBox39.Controls.Add(this.label113);
            this.groupBox39.Location = new System.Drawing.Point(414, 6);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(192, 142);
            // 
            // cmbTcmF1
            // 
            this.cmbTcmF1.Location = new System.Drawing.Point(6, 20);
            this.cmbTcmF1.Name = "cmbTcmF1";
            this.cmbTcmF1.Size = new System.Drawing.Size(160, 21);
            // 
            // chkTcmE1
            // 
            this.chkTcmE1.Location = new System.Drawing.Point(6, 47);
            this.chkTcmE1.AutoSize = true;
            this.chkTcmE1.Name = "chkTcmE1";
            this.chkTcmE1.Text = "Tcm e1";
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(6, 70);
            this.label112.AutoSize = true;
            this.label112.Name = "label112";
            this.label112.Text = "Tcm f1";
            // 
            // numTcmF1
            // 
            this.numTcmF1.Location = new System.Drawing.Point(6, 91);
            this.numTcmF1.Name = "numTcmF1";
            this.numTcmF1.Size = new System.Drawing.Size(70, 20);
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(6, 117);
            this.label113.AutoSize = true;
            this.label113.Name = "label113";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.cmbTcmF51);
            this.groupBox21.Controls.Add(this.chkTcmE51);
            this.groupBox21.Controls.Add(this.label110);
            this.groupBox21.Controls.Add(this.numTcmF51);
            this.groupBox21.Controls.Add(this.pictureBox4);
            this.groupBox21.Controls.Add(this.label111);
            this.groupBox21.Controls.Add(this.lstProfiloTcm);
            this.groupBox21.Location = new System.Drawing.Point(414, 154);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(384, 330);
            // 
            // cmbTcmF51
            // 
            this.cmbTcmF51.Location = new System.Drawing.Point(6, 20);
            this.cmbTcmF51.Name = "cmbTcmF51";
            this.cmbTcmF51.Size = new System.Drawing.Size(160, 21);
            // 
            // chkTcmE51
            // 
            this.chkTcmE51.Location = new System.Drawing.Point(6, 47);
            this.chkTcmE51.AutoSize = true;
            this.chkTcmE51.Name = "chkTcmE51";
            this.chkTcmE51.Text = "Tcm e51";
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(6, 70);
            this.label110.AutoSize = true;
            this.label110.Name = "label110";
            this.label110.Text = "Tcm f51";
            // 
            // numTcmF51
            // 
            this.numTcmF51.Location = new System.Drawing.Point(6, 91);
            this.numTcmF51.Name = "numTcmF51";
            this.numTcmF51.Size = new System.Drawing.Size(70, 20);
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(6, 155);
            this.label111.AutoSize = true;
            this.label111.Name = "label111";
            this.label111.Text = "Profilo tcm";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(6, 117);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(32, 32);
            // 
            // lstProfiloTcm
            // 
            this.lstProfiloTcm.Location = new System.Drawing.Point(198, 20);
            this.lstProfiloTcm.Name = "lstProfiloTcm";
            this.lstProfiloTcm.Size = new System.Drawing.Size(180, 300);
            // 
            // groupBox46
            // 
            this.groupBox46.Controls.Add(this.chkAccPeP1);
            this.groupBox46.Controls.Add(this.label129);
            this.groupBox46.Controls.Add(this.chkAccArP1);
            this.groupBox46.Controls.Add(this.label128);
            this.groupBox46.Controls.Add(this.chkAccHoP1);
            this.groupBox46.Controls.Add(this.label127);
            this.groupBox46.Controls.Add(this.chkAccOnP1);
            this.groupBox46.Location = new System.Drawing.Point(876, 232);
            this.groupBox46.Name = "groupBox46";
            this.groupBox46.Size = new System.Drawing.Size(192, 179);
            // 
            // chkAccPeP1
            // 
            this.chkAccPeP1.Location = new System.Drawing.Point(6, 20);
            this.chkAccPeP1.AutoSize = true;
            this.chkAccPeP1.Name = "chkAccPeP1";
            this.chkAccPeP1.Text = "Acc pe p1";
            this.chkAccPeP1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkAccPeP1_MouseDown);
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(6, 43);
            this.label129.AutoSize = true;
            this.label129.Name = "label129";
            // 
            // chkAccArP1
            // 
            this.chkAccArP1.Location = new System.Drawing.Point(6, 64);
            this.chkAccArP1.AutoSize = true;
            this.chkAccArP1.Name = "chkAccArP1";
            this.chkAccArP1.Text = "Acc ar p1";
            this.chkAccArP1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkAccArP1_MouseDown);
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(6, 87);
            this.label128.AutoSize = true;
            this.label128.Name = "label128";
            // 
            // chkAccHoP1
            // 
            this.chkAccHoP1.Location = new System.Drawing.Point(6, 108);
            this.chkAccHoP1.AutoSize = true;
            this.chkAccHoP1.Name = "chkAccHoP1";
            this.chkAccHoP1.Text = "Acc ho p1";
            this.chkAccHoP1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkAccHoP1_MouseDown);
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(6, 131);
            this.label127.AutoSize = true;
            this.label127.Name = "label127";
            // 
            // chkAccOnP1
            // 
            this.chkAccOnP1.Location = new System.Drawing.Point(6, 152);
            this.chkAccOnP1.AutoSize = true;
            this.chkAccOnP1.Name = "chkAccOnP1";
            this.chkAccOnP1.Text = "Acc on p1";
            this.chkAccOnP1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkAccOnP1_MouseDown);
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(6, 143);
            this.label126.AutoSize = true;
            this.label126.Name = "label126";
            this.label126.Text = "Lst tel opzioni";
            // 
            // chkLstTelOpzioni
            // 
            this.chkLstTelOpzioni.Location = new System.Drawing.Point(6, 164);
            this.chkLstTelOpzioni.Name = "chkLstTelOpzioni";
            this.chkLstTelOpzioni.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstTouch
            // 
            this.chkLstTouch.Location = new System.Drawing.Point(6, 119);
            this.chkLstTouch.Name = "chkLstTouch";
            this.chkLstTouch.Size = new System.Drawing.Size(220, 150);
            // 
            // btnSetCodeCliente
            // 
            this.btnSetCodeCliente.Location = new System.Drawing.Point(198, 209);
            this.btnSetCodeCliente.Name = "btnSetCodeCliente";
            this.btnSetCodeCliente.Size = new System.Drawing.Size(110, 23);
            this.btnSetCodeCliente.Text = "Imposta codice";
            this.btnSetCodeCliente.Click += new System.EventHandler(this.btnSetCodeCliente_Click);
            // 
            // btnSetCodeInstallatore
            // 
            this.btnSetCodeInstallatore.Location = new System.Drawing.Point(6, 204);
            this.btnSetCodeInstallatore.Name = "btnSetCodeInstallatore";
            this.btnSetCodeInstallatore.Size = new System.Drawing.Size(110, 23);
            this.btnSetCodeInstallatore.Text = "Imposta codice";
            this.btnSetCodeInstallatore.Click += new System.EventHandler(this.btnSetCodeInstallatore_Click);
            // 
            // btnSetCodeAccesso
            // 
            this.btnSetCodeAccesso.Location = new System.Drawing.Point(6, 141);
            this.btnSetCodeAccesso.Name = "btnSetCodeAccesso";
            this.btnSetCodeAccesso.Size = new System.Drawing.Size(110, 23);
            this.btnSetCodeAccesso.Text = "Imposta codice";
            this.btnSetCodeAccesso.Click += new System.EventHandler(this.btnSetCodeAccesso_Click);
            // 
            // btnSetCodeComunicazione
            // 
            this.btnSetCodeComunicazione.Location = new System.Drawing.Point(6, 233);
            this.btnSetCodeComunicazione.Name = "btnSetCodeComunicazione";
            this.btnSetCodeComunicazione.Size = new System.Drawing.Size(110, 23);
            this.btnSetCodeComunicazione.Text = "Imposta codice";
            this.btnSetCodeComunicazione.Click += new System.EventHandler(this.btnSetCodeComunicazione_Click);
            // 
            // dt_fine_fest
            // 
            this.dt_fine_fest.Location = new System.Drawing.Point(6, 345);
            this.dt_fine_fest.Name = "dt_fine_fest";
            this.dt_fine_fest.Size = new System.Drawing.Size(150, 20);
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(6, 371);
            this.label135.AutoSize = true;
            this.label135.Name = "label135";
            this.label135.Text = "Inizio fest";
            // 
            // dt_inizio_fest
            // 
            this.dt_inizio_fest.Location = new System.Drawing.Point(6, 392);
            this.dt_inizio_fest.Name = "dt_inizio_fest";
            this.dt_inizio_fest.Size = new System.Drawing.Size(150, 20);
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(6, 418);
            this.label134.AutoSize = true;
            this.label134.Name = "label134";
            // 
            // mnuFastFormZone
            // 
            this.mnuFastFormZone.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mostraInModalitàGRIGLIAToolStripMenuItem });
            // 
            // mostraInModalitàGRIGLIAToolStripMenuItem
            // 
            this.mostraInModalitàGRIGLIAToolStripMenuItem.Name = "mostraInModalitàGRIGLIAToolStripMenuItem";
            this.mostraInModalitàGRIGLIAToolStripMenuItem.Text = "Mostra in modalità GRIGLIA";
            this.mostraInModalitàGRIGLIAToolStripMenuItem.Click += new System.EventHandler(this.mostraInModalitàGRIGLIAToolStripMenuItem_Click);
            // 
            // tabPageA600
            // 
            this.tabPageA600.Controls.Add(this.groupBox17);
            this.tabPageA600.Controls.Add(this.groupBox19);
            this.tabPageA600.Controls.Add(this.panel1);
            this.tabPageA600.Controls.Add(this.numOcLed4);
            this.tabPageA600.Controls.Add(this.numOcLed3);
            this.tabPageA600.Controls.Add(this.numOcLed2);
            this.tabPageA600.Controls.Add(this.label12);
            this.tabPageA600.Controls.Add(this.numOcLed1);
            this.tabPageA600.Name = "tabPageA600";
            this.tabPageA600.Text = "A600";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.chkLstSettA600);
            this.groupBox17.Location = new System.Drawing.Point(6, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(232, 180);
            // 
            // chkLstSettA600
            // 
            this.chkLstSettA600.Location = new System.Drawing.Point(6, 20);
            this.chkLstSettA600.Name = "chkLstSettA600";
            this.chkLstSettA600.Size = new System.Drawing.Size(220, 150);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.chkLstA600Opz4);
            this.groupBox19.Controls.Add(this.chkLstA600Opz3);
            this.groupBox19.Controls.Add(this.chkLstA600Opz2);
            this.groupBox19.Controls.Add(this.label42);
            this.groupBox19.Controls.Add(this.chkLstA600Opz1);
            this.groupBox19.Location = new System.Drawing.Point(250, 6);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(464, 357);
            // 
            // chkLstA600Opz4
            // 
            this.chkLstA600Opz4.Location = new System.Drawing.Point(6, 20);
            this.chkLstA600Opz4.Name = "chkLstA600Opz4";
            this.chkLstA600Opz4.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstA600Opz3
            // 
            this.chkLstA600Opz3.Location = new System.Drawing.Point(6, 176);
            this.chkLstA600Opz3.Name = "chkLstA600Opz3";
            this.chkLstA600Opz3.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstA600Opz2
            // 
            this.chkLstA600Opz2.Location = new System.Drawing.Point(238, 20);
            this.chkLstA600Opz2.Name = "chkLstA600Opz2";
            this.chkLstA600Opz2.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstA600Opz1
            // 
            this.chkLstA600Opz1.Location = new System.Drawing.Point(238, 197);
            this.chkLstA600Opz1.Name = "chkLstA600Opz1";
            this.chkLstA600Opz1.Size = new System.Drawing.Size(220, 150);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(238, 176);
            this.label42.AutoSize = true;
            this.label42.Name = "label42";
            this.label42.Text = "Lst a600 opz1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label45);
            this.panel1.Controls.Add(this.btnFastCodici);
            this.panel1.Location = new System.Drawing.Point(250, 369);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(162, 60);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(6, 6);
            this.label45.AutoSize = true;
            this.label45.Name = "label45";
            // 
            // btnFastCodici
            // 
            this.btnFastCodici.Location = new System.Drawing.Point(6, 27);
            this.btnFastCodici.Name = "btnFastCodici";
            this.btnFastCodici.Size = new System.Drawing.Size(110, 23);
            this.btnFastCodici.Text = "Griglia codici";
            this.btnFastCodici.Click += new System.EventHandler(this.btnFastCodici_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.groupBox11);
            this.panel9.Location = new System.Drawing.Point(6, 6);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(184, 232);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label19);
            this.groupBox11.Controls.Add(this.cmbTeastLed1);
            this.groupBox11.Controls.Add(this.label20);
            this.groupBox11.Controls.Add(this.cmbTeastLed2);
            this.groupBox11.Controls.Add(this.label21);
            this.groupBox11.Controls.Add(this.cmbTeastLed3);
            this.groupBox11.Controls.Add(this.label22);
            this.groupBox11.Controls.Add(this.cmbTeastLed4);
            this.groupBox11.Location = new System.Drawing.Point(6, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(172, 216);
            // 
            // numOcLed4
            // 
            this.numOcLed4.Location = new System.Drawing.Point(250, 435);
            this.numOcLed4.Name = "numOcLed4";
            this.numOcLed4.Size = new System.Drawing.Size(70, 20);
            // 
            // numOcLed3
            // 
            this.numOcLed3.Location = new System.Drawing.Point(250, 461);
            this.numOcLed3.Name = "numOcLed3";
            this.numOcLed3.Size = new System.Drawing.Size(70, 20);
            // 
            // numOcLed2
            // 
            this.numOcLed2.Location = new System.Drawing.Point(250, 487);
            this.numOcLed2.Name = "numOcLed2";
            this.numOcLed2.Size = new System.Drawing.Size(70, 20);
            // 
            // numOcLed1
            // 
            this.numOcLed1.Location = new System.Drawing.Point(726, 6);
            this.numOcLed1.Name = "numOcLed1";
            this.numOcLed1.Size = new System.Drawing.Size(70, 20);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(250, 513);
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.Text = "Oc led1";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(6, 20);
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.Text = "Teast led1";
            // 
            // cmbTeastLed1
            // 
            this.cmbTeastLed1.Location = new System.Drawing.Point(6, 41);
            this.cmbTeastLed1.Name = "cmbTeastLed1";
            this.cmbTeastLed1.Size = new System.Drawing.Size(160, 21);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 68);
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.Text = "Teast led2";
            // 
            // cmbTeastLed2
            // 
            this.cmbTeastLed2.Location = new System.Drawing.Point(6, 89);
            this.cmbTeastLed2.Name = "cmbTeastLed2";
            this.cmbTeastLed2.Size = new System.Drawing.Size(160, 21);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(6, 116);
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.Text = "Teast led3";
            // 
            // cmbTeastLed3
            // 
            this.cmbTeastLed3.Location = new System.Drawing.Point(6, 137);
            this.cmbTeastLed3.Name = "cmbTeastLed3";
            this.cmbTeastLed3.Size = new System.Drawing.Size(160, 21);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 164);
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.Text = "Teast led4";
            // 
            // cmbTeastLed4
            // 
            this.cmbTeastLed4.Location = new System.Drawing.Point(6, 185);
            this.cmbTeastLed4.Name = "cmbTeastLed4";
            this.cmbTeastLed4.Size = new System.Drawing.Size(160, 21);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.numOcTasto4);
            this.groupBox12.Controls.Add(this.numOcTasto3);
            this.groupBox12.Controls.Add(this.numOcTasto2);
            this.groupBox12.Controls.Add(this.label29);
            this.groupBox12.Controls.Add(this.numOcTasto1);
            this.groupBox12.Controls.Add(this.label28);
            this.groupBox12.Controls.Add(this.cmbTeastPuls1);
            this.groupBox12.Controls.Add(this.label27);
            this.groupBox12.Controls.Add(this.cmbTeastPuls4);
            this.groupBox12.Controls.Add(this.label25);
            this.groupBox12.Controls.Add(this.cmbTeastPuls2);
            this.groupBox12.Controls.Add(this.label26);
            this.groupBox12.Controls.Add(this.cmbTeastPuls3);
            this.groupBox12.Location = new System.Drawing.Point(202, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(172, 341);
            // 
            // numOcTasto4
            // 
            this.numOcTasto4.Location = new System.Drawing.Point(6, 20);
            this.numOcTasto4.Name = "numOcTasto4";
            this.numOcTasto4.Size = new System.Drawing.Size(70, 20);
            // 
            // numOcTasto3
            // 
            this.numOcTasto3.Location = new System.Drawing.Point(6, 46);
            this.numOcTasto3.Name = "numOcTasto3";
            this.numOcTasto3.Size = new System.Drawing.Size(70, 20);
            // 
            // numOcTasto2
            // 
            this.numOcTasto2.Location = new System.Drawing.Point(6, 72);
            this.numOcTasto2.Name = "numOcTasto2";
            this.numOcTasto2.Size = new System.Drawing.Size(70, 20);
            // 
            // numOcTasto1
            // 
            this.numOcTasto1.Location = new System.Drawing.Point(6, 119);
            this.numOcTasto1.Name = "numOcTasto1";
            this.numOcTasto1.Size = new System.Drawing.Size(70, 20);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(6, 98);
            this.label29.AutoSize = true;
            this.label29.Name = "label29";
            this.label29.Text = "Oc tasto1";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(6, 145);
            this.label28.AutoSize = true;
            this.label28.Name = "label28";
            this.label28.Text = "Teast puls1";
            // 
            // cmbTeastPuls1
            // 
            this.cmbTeastPuls1.Location = new System.Drawing.Point(6, 166);
            this.cmbTeastPuls1.Name = "cmbTeastPuls1";
            this.cmbTeastPuls1.Size = new System.Drawing.Size(160, 21);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(6, 193);
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.Text = "Teast puls4";
            // 
            // cmbTeastPuls4
            // 
            this.cmbTeastPuls4.Location = new System.Drawing.Point(6, 214);
            this.cmbTeastPuls4.Name = "cmbTeastPuls4";
            this.cmbTeastPuls4.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTeastPuls2
            // 
            this.cmbTeastPuls2.Location = new System.Drawing.Point(6, 262);
            this.cmbTeastPuls2.Name = "cmbTeastPuls2";
            this.cmbTeastPuls2.Size = new System.Drawing.Size(160, 21);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(6, 241);
            this.label25.AutoSize = true;
            this.label25.Name = "label25";
            this.label25.Text = "Teast puls2";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(6, 289);
            this.label26.AutoSize = true;
            this.label26.Name = "label26";
            this.label26.Text = "Teast puls3";
            // 
            // cmbTeastPuls3
            // 
            this.cmbTeastPuls3.Location = new System.Drawing.Point(6, 310);
            this.cmbTeastPuls3.Name = "cmbTeastPuls3";
            this.cmbTeastPuls3.Size = new System.Drawing.Size(160, 21);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.chkTastiereQ_PE);
            this.groupBox13.Controls.Add(this.chkTastiereQ_HO);
            this.groupBox13.Controls.Add(this.chkTastiereQ_AR);
            this.groupBox13.Controls.Add(this.chkTastiereQ_ON);
            this.groupBox13.Location = new System.Drawing.Point(6, 339);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(192, 116);
            // 
            // chkTastiereQ_PE
            // 
            this.chkTastiereQ_PE.Location = new System.Drawing.Point(6, 20);
            this.chkTastiereQ_PE.AutoSize = true;
            this.chkTastiereQ_PE.Name = "chkTastiereQ_PE";
            this.chkTastiereQ_PE.Text = "Tastiere q pe";
            // 
            // chkTastiereQ_HO
            // 
            this.chkTastiereQ_HO.Location = new System.Drawing.Point(6, 43);
            this.chkTastiereQ_HO.AutoSize = true;
            this.chkTastiereQ_HO.Name = "chkTastiereQ_HO";
            this.chkTastiereQ_HO.Text = "Tastiere q ho";
            // 
            // chkTastiereQ_AR
            // 
            this.chkTastiereQ_AR.Location = new System.Drawing.Point(6, 66);
            this.chkTastiereQ_AR.AutoSize = true;
            this.chkTastiereQ_AR.Name = "chkTastiereQ_AR";
            this.chkTastiereQ_AR.Text = "Tastiere q ar";
            // 
            // chkTastiereQ_ON
            // 
            this.chkTastiereQ_ON.Location = new System.Drawing.Point(6, 89);
            this.chkTastiereQ_ON.AutoSize = true;
            this.chkTastiereQ_ON.Name = "chkTastiereQ_ON";
            this.chkTastiereQ_ON.Text = "Tastiere q on";
            // 
            // groupBox36
            // 
            this.groupBox36.Location = new System.Drawing.Point(6, 461);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(60, 30);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.groupBoxEX3);
            this.panel10.Location = new System.Drawing.Point(6, 6);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(174, 67);
            // 
            // groupBoxEX3
            // 
            this.groupBoxEX3.Controls.Add(this.qTimeUscita1);
            this.groupBoxEX3.Location = new System.Drawing.Point(6, 6);
            this.groupBoxEX3.Name = "groupBoxEX3";
            this.groupBoxEX3.Size = new System.Drawing.Size(162, 51);
            this.groupBoxEX3.Text = "EX3";
            // 
            // qTimeUscita1
            // 
            this.qTimeUscita1.Location = new System.Drawing.Point(6, 20);
            this.qTimeUscita1.Name = "qTimeUscita1";
            this.qTimeUscita1.Size = new System.Drawing.Size(150, 21);
            // 
            // groupBoxEX2
            // 
            this.groupBoxEX2.Controls.Add(this.qTimeIngresso1);
            this.groupBoxEX2.Location = new System.Drawing.Point(6, 79);
            this.groupBoxEX2.Name = "groupBoxEX2";
            this.groupBoxEX2.Size = new System.Drawing.Size(162, 51);
            this.groupBoxEX2.Text = "EX2";
            // 
            // qTimeIngresso1
            // 
            this.qTimeIngresso1.Location = new System.Drawing.Point(6, 20);
            this.qTimeIngresso1.Name = "qTimeIngresso1";
            this.qTimeIngresso1.Size = new System.Drawing.Size(150, 21);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.chkZoneADisabSpv);
            this.panel8.Controls.Add(this.label102);
            this.panel8.Controls.Add(this.label136);
            this.panel8.Controls.Add(this.txtZonaStringaCentrale);
            this.panel8.Location = new System.Drawing.Point(876, 417);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(192, 101);
            // 
            // btnFastGuiOC
            // 
            this.btnFastGuiOC.Location = new System.Drawing.Point(6, 136);
            this.btnFastGuiOC.Name = "btnFastGuiOC";
            this.btnFastGuiOC.Size = new System.Drawing.Size(110, 23);
            this.btnFastGuiOC.Text = "Griglia uscite";
            this.btnFastGuiOC.Click += new System.EventHandler(this.btnFastGuiOC_Click);
            // 
            // Column1
            // 
            this.Column1.Name = "Column1";
            this.Column1.HeaderText = "Descrizione";
            // 
            // Column2
            // 
            this.Column2.Name = "Column2";
            this.Column2.HeaderText = "Valore";
            // 
            // Column4
            // 
            this.Column4.Name = "Column4";
            this.Column4.HeaderText = "Valore";
            // 
            // Column14
            // 
            this.Column14.Name = "Column14";
            this.Column14.HeaderText = "Abilitato";
            // 
            // chkZoneADisabSpv
            // 
            this.chkZoneADisabSpv.Location = new System.Drawing.Point(6, 6);
            this.chkZoneADisabSpv.AutoSize = true;
            this.chkZoneADisabSpv.Name = "chkZoneADisabSpv";
            this.chkZoneADisabSpv.Text = "Zone a disab spv";
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(6, 50);
            this.label136.AutoSize = true;
            this.label136.Name = "label136";
            this.label136.Text = "Zona stringa centrale";
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(6, 29);
            this.label102.AutoSize = true;
            this.label102.Name = "label102";
            // 
            // txtZonaStringaCentrale
            // 
            this.txtZonaStringaCentrale.Location = new System.Drawing.Point(6, 71);
            this.txtZonaStringaCentrale.Name = "txtZonaStringaCentrale";
            this.txtZonaStringaCentrale.Size = new System.Drawing.Size(150, 20);
            // 
            // numTelOpzLimitatoreSms
            // 
            this.numTelOpzLimitatoreSms.Location = new System.Drawing.Point(6, 341);
            this.numTelOpzLimitatoreSms.Name = "numTelOpzLimitatoreSms";
            this.numTelOpzLimitatoreSms.Size = new System.Drawing.Size(70, 20);
            // 
            // labelLimitSms
            // 
            this.labelLimitSms.Location = new System.Drawing.Point(6, 320);
            this.labelLimitSms.AutoSize = true;
            this.labelLimitSms.Name = "labelLimitSms";
            this.labelLimitSms.Text = "Tel opz limitatore sms";
            // 
            // lbl_esporta_nomi
            // 
            this.lbl_esporta_nomi.Location = new System.Drawing.Point(6, 215);
            this.lbl_esporta_nomi.AutoSize = true;
            this.lbl_esporta_nomi.Name = "lbl_esporta_nomi";
            this.lbl_esporta_nomi.Text = "Esporta nomi";
            // 
            // rdbInstCambioOraAuto
            // 
            this.rdbInstCambioOraAuto.Location = new System.Drawing.Point(6, 66);
            this.rdbInstCambioOraAuto.AutoSize = true;
            this.rdbInstCambioOraAuto.Name = "rdbInstCambioOraAuto";
            this.rdbInstCambioOraAuto.Text = "Inst cambio ora auto";
            // 
            // tabSubSettori
            // 
            this.tabSubSettori.Controls.Add(this.tabPageEX27);
            this.tabSubSettori.Controls.Add(this.tabPageEX16);
            this.tabSubSettori.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSubSettori.Name = "tabSubSettori";
            // 
            // tabPageEX27
            // 
            this.tabPageEX27.Controls.Add(this.panel10);
            this.tabPageEX27.Controls.Add(this.groupBoxEX2);
            this.tabPageEX27.Controls.Add(this.btnFastGuiOC);
            this.tabPageEX27.Controls.Add(this.tblSettori);
            this.tabPageEX27.Controls.Add(this.groupBoxEX1);
            this.tabPageEX27.Controls.Add(this.LblTempSett);
            this.tabPageEX27.Controls.Add(this.lstTempSett);
            this.tabPageEX27.Controls.Add(this.btnEraseCodes);
            this.tabPageEX27.Controls.Add(this.chkTempBuzerIn);
            this.tabPageEX27.Controls.Add(this.chkTempBuzerOut);
            this.tabPageEX27.Name = "tabPageEX27";
            this.tabPageEX27.Text = "Settori";
            // 
            // tblSettori
            // 
            this.tblSettori.Controls.Add(this.label18);
            this.tblSettori.Location = new System.Drawing.Point(6, 165);
            this.tblSettori.AutoSize = true;
            this.tblSettori.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSettori.ColumnCount = 1;
            this.tblSettori.Name = "tblSettori";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            // 
            // tabPageEX29
            // 
            this.tabPageEX29.Controls.Add(this.tableLayoutPanel8);
            this.tabPageEX29.Controls.Add(this.panel18);
            this.tabPageEX29.Name = "tabPageEX29";
            this.tabPageEX29.Text = "Vocale uscite";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Controls.Add(this.label138);
            this.tableLayoutPanel8.Controls.Add(this.lstTelOC);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Name = "label138";
            this.label138.Text = "Tel oc";
            // 
            // lstTelOC
            // 
            this.lstTelOC.Name = "lstTelOC";
            this.lstTelOC.Size = new System.Drawing.Size(180, 300);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.label141);
            this.panel18.Controls.Add(this.label142);
            this.panel18.Controls.Add(this.label143);
            this.panel18.Controls.Add(this.cmbTelParolaOC1);
            this.panel18.Controls.Add(this.label147);
            this.panel18.Controls.Add(this.lstTelParoleOC);
            this.panel18.Controls.Add(this.chkTelOcNumero);
            this.panel18.Controls.Add(this.chkTelOcUscita);
            this.panel18.Location = new System.Drawing.Point(360, 6);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(232, 323);
            // 
            // label141
            // 
            this.label141.Location = new System.Drawing.Point(6, 6);
            this.label141.AutoSize = true;
            this.label141.Name = "label141";
            // 
            // label142
            // 
            this.label142.Location = new System.Drawing.Point(6, 27);
            this.label142.AutoSize = true;
            this.label142.Name = "label142";
            // 
            // label143
            // 
            this.label143.Location = new System.Drawing.Point(6, 48);
            this.label143.AutoSize = true;
            this.label143.Name = "label143";
            this.label143.Text = "Tel parola oc1";
            // 
            // label147
            // 
            this.label147.Location = new System.Drawing.Point(6, 96);
            this.label147.AutoSize = true;
            this.label147.Name = "label147";
            this.label147.Text = "Tel parole oc";
            // 
            // cmbTelParolaOC1
            // 
            this.cmbTelParolaOC1.Location = new System.Drawing.Point(6, 69);
            this.cmbTelParolaOC1.Name = "cmbTelParolaOC1";
            this.cmbTelParolaOC1.Size = new System.Drawing.Size(160, 21);
            // 
            // lstTelParoleOC
            // 
            this.lstTelParoleOC.Location = new System.Drawing.Point(6, 117);
            this.lstTelParoleOC.Name = "lstTelParoleOC";
            this.lstTelParoleOC.Size = new System.Drawing.Size(220, 150);
            // 
            // chkTelOcNumero
            // 
            this.chkTelOcNumero.Location = new System.Drawing.Point(6, 273);
            this.chkTelOcNumero.AutoSize = true;
            this.chkTelOcNumero.Name = "chkTelOcNumero";
            this.chkTelOcNumero.Text = "Tel oc numero";
            // 
            // chkTelOcUscita
            // 
            this.chkTelOcUscita.Location = new System.Drawing.Point(6, 296);
            this.chkTelOcUscita.AutoSize = true;
            this.chkTelOcUscita.Name = "chkTelOcUscita";
            this.chkTelOcUscita.Text = "Tel oc uscita";
            // 
            // lblDebugEEprom
            // 
            this.lblDebugEEprom.Location = new System.Drawing.Point(218, 78);
            this.lblDebugEEprom.AutoSize = true;
            this.lblDebugEEprom.Name = "lblDebugEEprom";
            this.lblDebugEEprom.Text = "Debug EEPROM";
            this.lblDebugEEprom.Click += new System.EventHandler(this.lblDebugEEprom_Click);
            // 
            // chkParUteRegolazione6
            // 
            this.chkParUteRegolazione6.Location = new System.Drawing.Point(218, 99);
            this.chkParUteRegolazione6.AutoSize = true;
            this.chkParUteRegolazione6.Name = "chkParUteRegolazione6";
            this.chkParUteRegolazione6.Text = "Par ute regolazione6";
            // 
            // btnCopyZona
            // 
            this.btnCopyZona.Location = new System.Drawing.Point(1308, 6);
            this.btnCopyZona.Name = "btnCopyZona";
            this.btnCopyZona.Size = new System.Drawing.Size(110, 23);
            this.btnCopyZona.Text = "Copia...";
            this.btnCopyZona.Click += new System.EventHandler(this.btnCopyZona_Click);
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.label144);
            this.panel20.Controls.Add(this.cmbParUScadSim);
            this.panel20.Location = new System.Drawing.Point(218, 122);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(172, 58);
            // 
            // label144
            // 
            this.label144.Location = new System.Drawing.Point(6, 6);
            this.label144.AutoSize = true;
            this.label144.Name = "label144";
            this.label144.Text = "Par u scad sim";
            // 
            // cmbParUScadSim
            // 
            this.cmbParUScadSim.Location = new System.Drawing.Point(6, 27);
            this.cmbParUScadSim.Name = "cmbParUScadSim";
            this.cmbParUScadSim.Size = new System.Drawing.Size(160, 21);
            // 
            // btnCopyOc
            // 
            this.btnCopyOc.Location = new System.Drawing.Point(6, 344);
            this.btnCopyOc.Name = "btnCopyOc";
            this.btnCopyOc.Size = new System.Drawing.Size(110, 23);
            this.btnCopyOc.Text = "Copia...";
            this.btnCopyOc.Click += new System.EventHandler(this.btnCopyOc_Click);
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.btnCopyTel);
            this.panel21.Controls.Add(this.label146);
            this.panel21.Location = new System.Drawing.Point(360, 382);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(162, 60);
            // 
            // btnCopyParU
            // 
            this.btnCopyParU.Location = new System.Drawing.Point(198, 238);
            this.btnCopyParU.Name = "btnCopyParU";
            this.btnCopyParU.Size = new System.Drawing.Size(110, 23);
            this.btnCopyParU.Text = "Copia...";
            this.btnCopyParU.Click += new System.EventHandler(this.btnCopyParU_Click);
            // 
            // btnCopyTel
            // 
            this.btnCopyTel.Location = new System.Drawing.Point(6, 6);
            this.btnCopyTel.Name = "btnCopyTel";
            this.btnCopyTel.Size = new System.Drawing.Size(110, 23);
            this.btnCopyTel.Text = "Copia...";
            this.btnCopyTel.Click += new System.EventHandler(this.btnCopyTel_Click);
            // 
            // chkInstallTelGsm
            // 
            this.chkInstallTelGsm.Location = new System.Drawing.Point(6, 326);
            this.chkInstallTelGsm.AutoSize = true;
            this.chkInstallTelGsm.Name = "chkInstallTelGsm";
            this.chkInstallTelGsm.Text = "Tel. GSM";
            // 
            // chkInstallTelPstn
            // 
            this.chkInstallTelPstn.Location = new System.Drawing.Point(6, 349);
            this.chkInstallTelPstn.AutoSize = true;
            this.chkInstallTelPstn.Name = "chkInstallTelPstn";
            this.chkInstallTelPstn.Text = "Tel. NPSTN B";
            // 
            // label148
            // 
            this.label148.Location = new System.Drawing.Point(6, 372);
            this.label148.AutoSize = true;
            this.label148.Name = "label148";
            // 
            // label146
            // 
            this.label146.Location = new System.Drawing.Point(6, 35);
            this.label146.AutoSize = true;
            this.label146.Name = "label146";
            // 
            // chkTelAbilitaRtcGsm
            // 
            this.chkTelAbilitaRtcGsm.Location = new System.Drawing.Point(6, 367);
            this.chkTelAbilitaRtcGsm.AutoSize = true;
            this.chkTelAbilitaRtcGsm.Name = "chkTelAbilitaRtcGsm";
            this.chkTelAbilitaRtcGsm.Text = "Tel abilita rtc gsm";
            // 
            // tabControlEX3
            // 
            this.tabControlEX3.Controls.Add(this.tabPageEX33);
            this.tabControlEX3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEX3.Name = "tabControlEX3";
            // 
            // tabPageEX33
            // 
            this.tabPageEX33.Controls.Add(this.tableLayoutPanelSatellite);
            this.tabPageEX33.Controls.Add(this.panel17);
            this.tabPageEX33.Controls.Add(this.grpAssTelecomando);
            this.tabPageEX33.Controls.Add(this.cmbTipoSatellite);
            this.tabPageEX33.Controls.Add(this.chkSatellitiABilitati);
            this.tabPageEX33.Controls.Add(this.grpSensVirt);
            this.tabPageEX33.Controls.Add(this.grpAssDom);
            this.tabPageEX33.Controls.Add(this.lblWizDom);
            this.tabPageEX33.Controls.Add(this.dgDomWiz);
            this.tabPageEX33.Name = "tabPageEX33";
            this.tabPageEX33.Text = "Satelliti";
            // 
            // tableLayoutPanelSatellite
            // 
            this.tableLayoutPanelSatellite.Controls.Add(this.label24);
            this.tableLayoutPanelSatellite.Controls.Add(this.label23);
            this.tableLayoutPanelSatellite.Location = new System.Drawing.Point(6, 32);
            this.tableLayoutPanelSatellite.AutoSize = true;
            this.tableLayoutPanelSatellite.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSatellite.ColumnCount = 2;
            this.tableLayoutPanelSatellite.Name = "tableLayoutPanelSatellite";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.grpSatMorsetti);
            this.panel17.Location = new System.Drawing.Point(6, 59);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(174, 61);
            // 
            // grpSatMorsetti
            // 
            this.grpSatMorsetti.Controls.Add(this.lblMorsetti);
            this.grpSatMorsetti.Location = new System.Drawing.Point(6, 6);
            this.grpSatMorsetti.Name = "grpSatMorsetti";
            this.grpSatMorsetti.Size = new System.Drawing.Size(162, 45);
            this.grpSatMorsetti.Text = "Sat morsetti";
            // 
            // lblMorsetti
            // 
            this.lblMorsetti.Location = new System.Drawing.Point(6, 20);
            this.lblMorsetti.AutoSize = true;
            this.lblMorsetti.Name = "lblMorsetti";
            this.lblMorsetti.Text = "Morsetti";
            // 
            // grpAssTelecomando
            // 
            this.grpAssTelecomando.Controls.Add(this.label13);
            this.grpAssTelecomando.Controls.Add(this.cmbAssTel);
            this.grpAssTelecomando.Location = new System.Drawing.Point(6, 126);
            this.grpAssTelecomando.Name = "grpAssTelecomando";
            this.grpAssTelecomando.Size = new System.Drawing.Size(172, 72);
            this.grpAssTelecomando.Text = "Ass telecomando";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 20);
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Text = "Ass tel";
            // 
            // cmbAssTel
            // 
            this.cmbAssTel.Location = new System.Drawing.Point(6, 41);
            this.cmbAssTel.Name = "cmbAssTel";
            this.cmbAssTel.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTipoSatellite
            // 
            this.cmbTipoSatellite.Location = new System.Drawing.Point(6, 204);
            this.cmbTipoSatellite.Name = "cmbTipoSatellite";
            this.cmbTipoSatellite.Size = new System.Drawing.Size(160, 21);
            // 
            // chkSatellitiABilitati
            // 
            this.chkSatellitiABilitati.Location = new System.Drawing.Point(6, 231);
            this.chkSatellitiABilitati.Name = "chkSatellitiABilitati";
            this.chkSatellitiABilitati.Size = new System.Drawing.Size(220, 150);
            // 
            // grpSensVirt
            // 
            this.grpSensVirt.Controls.Add(this.chklstSatVirtualSens);
            this.grpSensVirt.Location = new System.Drawing.Point(330, 6);
            this.grpSensVirt.Name = "grpSensVirt";
            this.grpSensVirt.Size = new System.Drawing.Size(232, 180);
            this.grpSensVirt.Text = "Sens virt";
            // 
            // chklstSatVirtualSens
            // 
            this.chklstSatVirtualSens.Location = new System.Drawing.Point(6, 20);
            this.chklstSatVirtualSens.Name = "chklstSatVirtualSens";
            this.chklstSatVirtualSens.Size = new System.Drawing.Size(220, 150);
            // 
            // chkInstallXWeb
            // 
            this.chkInstallXWeb.Location = new System.Drawing.Point(6, 393);
            this.chkInstallXWeb.AutoSize = true;
            this.chkInstallXWeb.Name = "chkInstallXWeb";
            this.chkInstallXWeb.Text = "APP B";
            // 
            // labelXwb
            // 
            this.labelXwb.Location = new System.Drawing.Point(6, 416);
            this.labelXwb.AutoSize = true;
            this.labelXwb.Name = "labelXwb";
            this.labelXwb.Text = "Xwb";
            // 
            // tabPageXWeb
            // 
            this.tabPageXWeb.Controls.Add(this.lblEN50131);
            this.tabPageXWeb.Controls.Add(this.grpXWebWifi);
            this.tabPageXWeb.Controls.Add(this.grpXwebServer);
            this.tabPageXWeb.Controls.Add(this.grpTcp);
            this.tabPageXWeb.Controls.Add(this.grpDns);
            this.tabPageXWeb.Controls.Add(this.lblXWifiType);
            this.tabPageXWeb.Controls.Add(this.cmbXWifiReteType);
            this.tabPageXWeb.Controls.Add(this.lblXwbSysHost);
            this.tabPageXWeb.Controls.Add(this.txtXwebSysHost);
            this.tabPageXWeb.Controls.Add(this.chkZoneWAbilitaAudio);
            this.tabPageXWeb.Controls.Add(this.lblZoneWAbilitaAudio);
            this.tabPageXWeb.Name = "tabPageXWeb";
            this.tabPageXWeb.Text = "APP B";
            // 
            // lblEN50131
            // 
            this.lblEN50131.Location = new System.Drawing.Point(6, 6);
            this.lblEN50131.AutoSize = true;
            this.lblEN50131.Name = "lblEN50131";
            this.lblEN50131.Text = "EN50131";
            // 
            // chkInstallEN50131
            // 
            this.chkInstallEN50131.Location = new System.Drawing.Point(6, 437);
            this.chkInstallEN50131.AutoSize = true;
            this.chkInstallEN50131.Name = "chkInstallEN50131";
            this.chkInstallEN50131.Text = "Install en50131";
            // 
            // labelAbbSat
            // 
            this.labelAbbSat.Location = new System.Drawing.Point(6, 460);
            this.labelAbbSat.AutoSize = true;
            this.labelAbbSat.Name = "labelAbbSat";
            this.labelAbbSat.Text = "Install abb sat";
            // 
            // chkInstallAbbSat
            // 
            this.chkInstallAbbSat.Location = new System.Drawing.Point(238, 6);
            this.chkInstallAbbSat.Name = "chkInstallAbbSat";
            this.chkInstallAbbSat.Size = new System.Drawing.Size(220, 150);
            this.chkInstallAbbSat.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkInstallAbbSat_MouseClick);
            // 
            // chkBloccoChiamate
            // 
            this.chkBloccoChiamate.Location = new System.Drawing.Point(6, 390);
            this.chkBloccoChiamate.AutoSize = true;
            this.chkBloccoChiamate.Name = "chkBloccoChiamate";
            this.chkBloccoChiamate.Text = "Blocco chiamate";
            // 
            // lblStopCall
            // 
            this.lblStopCall.Location = new System.Drawing.Point(6, 413);
            this.lblStopCall.AutoSize = true;
            this.lblStopCall.Name = "lblStopCall";
            this.lblStopCall.Text = "Stop call";
            // 
            // groupBoxParamAntimask
            // 
            this.groupBoxParamAntimask.Controls.Add(this.pictureBox5);
            this.groupBoxParamAntimask.Controls.Add(this.chkLstParamAntimask);
            this.groupBoxParamAntimask.Controls.Add(this.chkParamAntimask24h);
            this.groupBoxParamAntimask.Location = new System.Drawing.Point(468, 6);
            this.groupBoxParamAntimask.Name = "groupBoxParamAntimask";
            this.groupBoxParamAntimask.Size = new System.Drawing.Size(232, 241);
            this.groupBoxParamAntimask.Text = "Param antimask";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(6, 20);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(32, 32);
            // 
            // chkLstParamAntimask
            // 
            this.chkLstParamAntimask.Location = new System.Drawing.Point(6, 58);
            this.chkLstParamAntimask.Name = "chkLstParamAntimask";
            this.chkLstParamAntimask.Size = new System.Drawing.Size(220, 150);
            // 
            // chkParamAntimask24h
            // 
            this.chkParamAntimask24h.Location = new System.Drawing.Point(6, 214);
            this.chkParamAntimask24h.AutoSize = true;
            this.chkParamAntimask24h.Name = "chkParamAntimask24h";
            this.chkParamAntimask24h.Text = "Param antimask24h";
            // 
            // chkUsciteReleCentraleAntimask
            // 
            this.chkUsciteReleCentraleAntimask.Location = new System.Drawing.Point(6, 319);
            this.chkUsciteReleCentraleAntimask.AutoSize = true;
            this.chkUsciteReleCentraleAntimask.Name = "chkUsciteReleCentraleAntimask";
            this.chkUsciteReleCentraleAntimask.Text = "Uscite rele centrale antimask";
            // 
            // chkUsciteReleSatAntimask
            // 
            this.chkUsciteReleSatAntimask.Location = new System.Drawing.Point(6, 342);
            this.chkUsciteReleSatAntimask.AutoSize = true;
            this.chkUsciteReleSatAntimask.Name = "chkUsciteReleSatAntimask";
            this.chkUsciteReleSatAntimask.Text = "Uscite rele sat antimask";
            // 
            // cmbCodiceFascia2
            // 
            this.cmbCodiceFascia2.Location = new System.Drawing.Point(198, 288);
            this.cmbCodiceFascia2.Name = "cmbCodiceFascia2";
            this.cmbCodiceFascia2.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbCodiceFascia1
            // 
            this.cmbCodiceFascia1.Location = new System.Drawing.Point(198, 315);
            this.cmbCodiceFascia1.Name = "cmbCodiceFascia1";
            this.cmbCodiceFascia1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblFascia2
            // 
            this.lblFascia2.Location = new System.Drawing.Point(198, 267);
            this.lblFascia2.AutoSize = true;
            this.lblFascia2.Name = "lblFascia2";
            this.lblFascia2.Text = "Fascia2";
            // 
            // lblFascia1
            // 
            this.lblFascia1.Location = new System.Drawing.Point(6, 27);
            this.lblFascia1.AutoSize = true;
            this.lblFascia1.Name = "lblFascia1";
            this.lblFascia1.Text = "Fascia1";
            // 
            // txtNumTelEmail
            // 
            this.txtNumTelEmail.Location = new System.Drawing.Point(360, 448);
            this.txtNumTelEmail.Name = "txtNumTelEmail";
            this.txtNumTelEmail.Size = new System.Drawing.Size(150, 20);
            // 
            // lbldestMail
            // 
            this.lbldestMail.Location = new System.Drawing.Point(6, 48);
            this.lbldestMail.AutoSize = true;
            this.lbldestMail.Name = "lbldestMail";
            this.lbldestMail.Text = "Lbldest mail";
            // 
            // pnlBodySett
            // 
            this.pnlBodySett.Controls.Add(this.chkLstSettZone);
            this.pnlBodySett.Controls.Add(this.lblNomeSett);
            this.pnlBodySett.Controls.Add(this.txtSettNomeSett);
            this.pnlBodySett.Location = new System.Drawing.Point(6, 6);
            this.pnlBodySett.Name = "pnlBodySett";
            this.pnlBodySett.Size = new System.Drawing.Size(232, 213);
            // 
            // chkLstSettZone
            // 
            this.chkLstSettZone.Location = new System.Drawing.Point(6, 6);
            this.chkLstSettZone.Name = "chkLstSettZone";
            this.chkLstSettZone.Size = new System.Drawing.Size(220, 150);
            // 
            // txtSettNomeSett
            // 
            this.txtSettNomeSett.Location = new System.Drawing.Point(6, 183);
            this.txtSettNomeSett.Name = "txtSettNomeSett";
            this.txtSettNomeSett.Size = new System.Drawing.Size(150, 20);
            // 
            // lblNomeSett
            // 
            this.lblNomeSett.Location = new System.Drawing.Point(6, 162);
            this.lblNomeSett.AutoSize = true;
            this.lblNomeSett.Name = "lblNomeSett";
            this.lblNomeSett.Text = "Nome sett";
            // 
            // tabPageGprs
            // 
            this.tabPageGprs.Controls.Add(this.label98);
            this.tabPageGprs.Controls.Add(this.lblFascia1);
            this.tabPageGprs.Controls.Add(this.lbldestMail);
            this.tabPageGprs.Controls.Add(this.grpGprsEmail);
            this.tabPageGprs.Controls.Add(this.grpIpApnXgsm);
            this.tabPageGprs.Controls.Add(this.grpGprsWebIpSia);
            this.tabPageGprs.Controls.Add(this.grpGprsAppManager);
            this.tabPageGprs.Controls.Add(this.lblGprsAppMIPB);
            this.tabPageGprs.Controls.Add(this.numGprsAppMPortA);
            this.tabPageGprs.Controls.Add(this.lblGprsAppMPortA);
            this.tabPageGprs.Controls.Add(this.txtGprsAppMIPA);
            this.tabPageGprs.Controls.Add(this.lblGprsAppMIPA);
            this.tabPageGprs.Controls.Add(this.chkGprsEmailAuth);
            this.tabPageGprs.Controls.Add(this.chkGprsEmailCrypt);
            this.tabPageGprs.Controls.Add(this.lblEmailNomeVis);
            this.tabPageGprs.Controls.Add(this.txtGprsEmailNomeVis);
            this.tabPageGprs.Controls.Add(this.flowPanelTelefonicoGprsIp);
            this.tabPageGprs.Controls.Add(this.grpIpApnXgsmSimB);
            this.tabPageGprs.Controls.Add(this.btnResetPid);
            this.tabPageGprs.Controls.Add(this.chkEnableAppManager);
            this.tabPageGprs.Controls.Add(this.lblEnableAppManager);
            this.tabPageGprs.Controls.Add(this.lblIntervalloLinkTestIp);
            this.tabPageGprs.Controls.Add(this.numIntervalloLinkTestIp);
            this.tabPageGprs.Controls.Add(this.lblCamWarning);
            this.tabPageGprs.Controls.Add(this.grpGprsWebIpSia2);
            this.tabPageGprs.Controls.Add(this.grpGprsWebIpSia3);
            this.tabPageGprs.Controls.Add(this.grpGprsWebIpSia4);
            this.tabPageGprs.Controls.Add(this.showtxtGprsEmailPassw);
            this.tabPageGprs.Controls.Add(this.lblOpzTelBit6);
            this.tabPageGprs.Controls.Add(this.lblAppManagerBkGprs);
            this.tabPageGprs.Controls.Add(this.chkAppManagerBkGprs);
            this.tabPageGprs.Name = "tabPageGprs";
            this.tabPageGprs.Text = "GPRS / IP";
            // 
            // grpGprsEmail
            // 
            this.grpGprsEmail.Location = new System.Drawing.Point(6, 69);
            this.grpGprsEmail.Name = "grpGprsEmail";
            this.grpGprsEmail.Size = new System.Drawing.Size(60, 30);
            this.grpGprsEmail.Text = "Gprs email";
            // 
            // grpIpApnXgsm
            // 
            this.grpIpApnXgsm.Controls.Add(this.txtOpzIpPassw);
            this.grpIpApnXgsm.Controls.Add(this.lblGprsIpPass);
            this.grpIpApnXgsm.Controls.Add(this.txtOpzIpApn);
            this.grpIpApnXgsm.Controls.Add(this.lblAPN);
            this.grpIpApnXgsm.Controls.Add(this.txtOpzIpUser);
            this.grpIpApnXgsm.Controls.Add(this.lblGprsIpUser);
            this.grpIpApnXgsm.Location = new System.Drawing.Point(6, 105);
            this.grpIpApnXgsm.Name = "grpIpApnXgsm";
            this.grpIpApnXgsm.Size = new System.Drawing.Size(162, 165);
            this.grpIpApnXgsm.Text = "Ip apn xgsm";
            // 
            // txtOpzIpPassw
            // 
            this.txtOpzIpPassw.Location = new System.Drawing.Point(6, 20);
            this.txtOpzIpPassw.Name = "txtOpzIpPassw";
            this.txtOpzIpPassw.Size = new System.Drawing.Size(150, 20);
            // 
            // txtOpzIpApn
            // 
            this.txtOpzIpApn.Location = new System.Drawing.Point(6, 67);
            this.txtOpzIpApn.Name = "txtOpzIpApn";
            this.txtOpzIpApn.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGprsIpPass
            // 
            this.lblGprsIpPass.Location = new System.Drawing.Point(6, 46);
            this.lblGprsIpPass.AutoSize = true;
            this.lblGprsIpPass.Name = "lblGprsIpPass";
            this.lblGprsIpPass.Text = "Gprs ip pass";
            // 
            // lblAPN
            // 
            this.lblAPN.Location = new System.Drawing.Point(6, 93);
            this.lblAPN.AutoSize = true;
            this.lblAPN.Name = "lblAPN";
            this.lblAPN.Text = "APN";
            // 
            // txtOpzIpUser
            // 
            this.txtOpzIpUser.Location = new System.Drawing.Point(6, 114);
            this.txtOpzIpUser.Name = "txtOpzIpUser";
            this.txtOpzIpUser.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGprsIpUser
            // 
            this.lblGprsIpUser.Location = new System.Drawing.Point(6, 140);
            this.lblGprsIpUser.AutoSize = true;
            this.lblGprsIpUser.Name = "lblGprsIpUser";
            this.lblGprsIpUser.Text = "Gprs ip user";
            // 
            // grpGprsWebIpSia
            // 
            this.grpGprsWebIpSia.Controls.Add(this.txtOpzPwIP);
            this.grpGprsWebIpSia.Controls.Add(this.lblOpzPassw);
            this.grpGprsWebIpSia.Controls.Add(this.numOpzPortB);
            this.grpGprsWebIpSia.Controls.Add(this.lblOpzPortB);
            this.grpGprsWebIpSia.Controls.Add(this.txtOpzIPB);
            this.grpGprsWebIpSia.Controls.Add(this.lblOpzIPB);
            this.grpGprsWebIpSia.Controls.Add(this.numOpzPortA);
            this.grpGprsWebIpSia.Controls.Add(this.lblOpzPortA);
            this.grpGprsWebIpSia.Controls.Add(this.txtOpzIPA);
            this.grpGprsWebIpSia.Controls.Add(this.lblOpzIPA);
            this.grpGprsWebIpSia.Location = new System.Drawing.Point(6, 276);
            this.grpGprsWebIpSia.Name = "grpGprsWebIpSia";
            this.grpGprsWebIpSia.Size = new System.Drawing.Size(162, 259);
            this.grpGprsWebIpSia.Text = "Gprs web ip sia";
            // 
            // txtOpzPwIP
            // 
            this.txtOpzPwIP.Location = new System.Drawing.Point(6, 20);
            this.txtOpzPwIP.Name = "txtOpzPwIP";
            this.txtOpzPwIP.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzPassw
            // 
            this.lblOpzPassw.Location = new System.Drawing.Point(6, 46);
            this.lblOpzPassw.AutoSize = true;
            this.lblOpzPassw.Name = "lblOpzPassw";
            this.lblOpzPassw.Text = "Opz passw";
            // 
            // numOpzPortB
            // 
            this.numOpzPortB.Location = new System.Drawing.Point(6, 67);
            this.numOpzPortB.Name = "numOpzPortB";
            this.numOpzPortB.Size = new System.Drawing.Size(70, 20);
            // 
            // lblOpzPortB
            // 
            this.lblOpzPortB.Location = new System.Drawing.Point(6, 93);
            this.lblOpzPortB.AutoSize = true;
            this.lblOpzPortB.Name = "lblOpzPortB";
            this.lblOpzPortB.Text = "Opz port b";
            // 
            // txtOpzIPB
            // 
            this.txtOpzIPB.Location = new System.Drawing.Point(6, 114);
            this.txtOpzIPB.Name = "txtOpzIPB";
            this.txtOpzIPB.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzIPB
            // 
            this.lblOpzIPB.Location = new System.Drawing.Point(6, 140);
            this.lblOpzIPB.AutoSize = true;
            this.lblOpzIPB.Name = "lblOpzIPB";
            this.lblOpzIPB.Text = "Opz ipb";
            // 
            // numOpzPortA
            // 
            this.numOpzPortA.Location = new System.Drawing.Point(6, 161);
            this.numOpzPortA.Name = "numOpzPortA";
            this.numOpzPortA.Size = new System.Drawing.Size(70, 20);
            // 
            // lblOpzPortA
            // 
            this.lblOpzPortA.Location = new System.Drawing.Point(6, 187);
            this.lblOpzPortA.AutoSize = true;
            this.lblOpzPortA.Name = "lblOpzPortA";
            this.lblOpzPortA.Text = "Opz port a";
            // 
            // txtOpzIPA
            // 
            this.txtOpzIPA.Location = new System.Drawing.Point(6, 208);
            this.txtOpzIPA.Name = "txtOpzIPA";
            this.txtOpzIPA.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzIPA
            // 
            this.lblOpzIPA.Location = new System.Drawing.Point(6, 234);
            this.lblOpzIPA.AutoSize = true;
            this.lblOpzIPA.Name = "lblOpzIPA";
            this.lblOpzIPA.Text = "Opz ipa";
            // 
            // grpGprsAppManager
            // 
            this.grpGprsAppManager.Controls.Add(this.txtGprsEmailSmtp);
            this.grpGprsAppManager.Controls.Add(this.lblGprsEmailSmtp);
            this.grpGprsAppManager.Controls.Add(this.numGprsEmailPort);
            this.grpGprsAppManager.Controls.Add(this.lblGprsEmailPorta);
            this.grpGprsAppManager.Controls.Add(this.txtGprsEmailMittente);
            this.grpGprsAppManager.Controls.Add(this.lblGprsEmailMittente);
            this.grpGprsAppManager.Controls.Add(this.txtGprsEmailPassw);
            this.grpGprsAppManager.Controls.Add(this.lblGprsEmailPassword);
            this.grpGprsAppManager.Controls.Add(this.txtGprsEmailUser);
            this.grpGprsAppManager.Controls.Add(this.lblGprsEmailUsername);
            this.grpGprsAppManager.Controls.Add(this.txtGprsAppMPid);
            this.grpGprsAppManager.Controls.Add(this.lblGprsAppMPid);
            this.grpGprsAppManager.Controls.Add(this.numGprsAppMPortB);
            this.grpGprsAppManager.Controls.Add(this.lblGprsAppMPortB);
            this.grpGprsAppManager.Controls.Add(this.txtGprsAppMIPB);
            this.grpGprsAppManager.Location = new System.Drawing.Point(180, 6);
            this.grpGprsAppManager.Name = "grpGprsAppManager";
            this.grpGprsAppManager.Size = new System.Drawing.Size(162, 379);
            this.grpGprsAppManager.Text = "Gprs app manager";
            // 
            // txtGprsEmailSmtp
            // 
            this.txtGprsEmailSmtp.Location = new System.Drawing.Point(6, 20);
            this.txtGprsEmailSmtp.Name = "txtGprsEmailSmtp";
            this.txtGprsEmailSmtp.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGprsEmailSmtp
            // 
            this.lblGprsEmailSmtp.Location = new System.Drawing.Point(6, 46);
            this.lblGprsEmailSmtp.AutoSize = true;
            this.lblGprsEmailSmtp.Name = "lblGprsEmailSmtp";
            this.lblGprsEmailSmtp.Text = "Gprs email smtp";
            // 
            // numGprsEmailPort
            // 
            this.numGprsEmailPort.Location = new System.Drawing.Point(6, 67);
            this.numGprsEmailPort.Name = "numGprsEmailPort";
            this.numGprsEmailPort.Size = new System.Drawing.Size(70, 20);
            // 
            // lblGprsEmailPorta
            // 
            this.lblGprsEmailPorta.Location = new System.Drawing.Point(6, 93);
            this.lblGprsEmailPorta.AutoSize = true;
            this.lblGprsEmailPorta.Name = "lblGprsEmailPorta";
            this.lblGprsEmailPorta.Text = "Gprs email porta";
            // 
            // txtGprsEmailMittente
            // 
            this.txtGprsEmailMittente.Location = new System.Drawing.Point(6, 114);
            this.txtGprsEmailMittente.Name = "txtGprsEmailMittente";
            this.txtGprsEmailMittente.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGprsEmailMittente
            // 
            this.lblGprsEmailMittente.Location = new System.Drawing.Point(6, 140);
            this.lblGprsEmailMittente.AutoSize = true;
            this.lblGprsEmailMittente.Name = "lblGprsEmailMittente";
            this.lblGprsEmailMittente.Text = "Gprs email mittente";
            // 
            // txtGprsEmailPassw
            // 
            this.txtGprsEmailPassw.Location = new System.Drawing.Point(6, 161);
            this.txtGprsEmailPassw.Name = "txtGprsEmailPassw";
            this.txtGprsEmailPassw.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGprsEmailPassword
            // 
            this.lblGprsEmailPassword.Location = new System.Drawing.Point(6, 187);
            this.lblGprsEmailPassword.AutoSize = true;
            this.lblGprsEmailPassword.Name = "lblGprsEmailPassword";
            this.lblGprsEmailPassword.Text = "Gprs email password";
            // 
            // txtGprsEmailUser
            // 
            this.txtGprsEmailUser.Location = new System.Drawing.Point(6, 208);
            this.txtGprsEmailUser.Name = "txtGprsEmailUser";
            this.txtGprsEmailUser.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGprsEmailUsername
            // 
            this.lblGprsEmailUsername.Location = new System.Drawing.Point(6, 234);
            this.lblGprsEmailUsername.AutoSize = true;
            this.lblGprsEmailUsername.Name = "lblGprsEmailUsername";
            this.lblGprsEmailUsername.Text = "Gprs email username";
            // 
            // txtGprsAppMPid
            // 
            this.txtGprsAppMPid.Location = new System.Drawing.Point(6, 255);
            this.txtGprsAppMPid.Name = "txtGprsAppMPid";
            this.txtGprsAppMPid.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGprsAppMPid
            // 
            this.lblGprsAppMPid.Location = new System.Drawing.Point(6, 281);
            this.lblGprsAppMPid.AutoSize = true;
            this.lblGprsAppMPid.Name = "lblGprsAppMPid";
            this.lblGprsAppMPid.Text = "Gprs app m pid";
            // 
            // numGprsAppMPortB
            // 
            this.numGprsAppMPortB.Location = new System.Drawing.Point(6, 302);
            this.numGprsAppMPortB.Name = "numGprsAppMPortB";
            this.numGprsAppMPortB.Size = new System.Drawing.Size(70, 20);
            // 
            // lblGprsAppMPortB
            // 
            this.lblGprsAppMPortB.Location = new System.Drawing.Point(6, 328);
            this.lblGprsAppMPortB.AutoSize = true;
            this.lblGprsAppMPortB.Name = "lblGprsAppMPortB";
            this.lblGprsAppMPortB.Text = "Gprs app m port b";
            // 
            // txtGprsAppMIPB
            // 
            this.txtGprsAppMIPB.Location = new System.Drawing.Point(6, 349);
            this.txtGprsAppMIPB.Name = "txtGprsAppMIPB";
            this.txtGprsAppMIPB.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGprsAppMIPB
            // 
            this.lblGprsAppMIPB.Location = new System.Drawing.Point(180, 391);
            this.lblGprsAppMIPB.AutoSize = true;
            this.lblGprsAppMIPB.Name = "lblGprsAppMIPB";
            this.lblGprsAppMIPB.Text = "Gprs app mipb";
            // 
            // numGprsAppMPortA
            // 
            this.numGprsAppMPortA.Location = new System.Drawing.Point(180, 412);
            this.numGprsAppMPortA.Name = "numGprsAppMPortA";
            this.numGprsAppMPortA.Size = new System.Drawing.Size(70, 20);
            // 
            // lblGprsAppMPortA
            // 
            this.lblGprsAppMPortA.Location = new System.Drawing.Point(180, 438);
            this.lblGprsAppMPortA.AutoSize = true;
            this.lblGprsAppMPortA.Name = "lblGprsAppMPortA";
            this.lblGprsAppMPortA.Text = "Gprs app m port a";
            // 
            // txtGprsAppMIPA
            // 
            this.txtGprsAppMIPA.Location = new System.Drawing.Point(180, 459);
            this.txtGprsAppMIPA.Name = "txtGprsAppMIPA";
            this.txtGprsAppMIPA.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGprsAppMIPA
            // 
            this.lblGprsAppMIPA.Location = new System.Drawing.Point(180, 485);
            this.lblGprsAppMIPA.AutoSize = true;
            this.lblGprsAppMIPA.Name = "lblGprsAppMIPA";
            this.lblGprsAppMIPA.Text = "Gprs app mipa";
            // 
            // lblEN50131Digit
            // 
            this.lblEN50131Digit.Location = new System.Drawing.Point(238, 162);
            this.lblEN50131Digit.AutoSize = true;
            this.lblEN50131Digit.Name = "lblEN50131Digit";
            this.lblEN50131Digit.Text = "En50131 digit";
            // 
            // chkInstallEN50131Digit
            // 
            this.chkInstallEN50131Digit.Location = new System.Drawing.Point(238, 183);
            this.chkInstallEN50131Digit.AutoSize = true;
            this.chkInstallEN50131Digit.Name = "chkInstallEN50131Digit";
            this.chkInstallEN50131Digit.Text = "Install en50131 digit";
            // 
            // chkGprsEmailAuth
            // 
            this.chkGprsEmailAuth.Location = new System.Drawing.Point(180, 506);
            this.chkGprsEmailAuth.AutoSize = true;
            this.chkGprsEmailAuth.Name = "chkGprsEmailAuth";
            this.chkGprsEmailAuth.Text = "Gprs email auth";
            // 
            // chkGprsEmailCrypt
            // 
            this.chkGprsEmailCrypt.Location = new System.Drawing.Point(372, 6);
            this.chkGprsEmailCrypt.AutoSize = true;
            this.chkGprsEmailCrypt.Name = "chkGprsEmailCrypt";
            this.chkGprsEmailCrypt.Text = "Gprs email crypt";
            // 
            // txtGprsEmailNomeVis
            // 
            this.txtGprsEmailNomeVis.Location = new System.Drawing.Point(372, 50);
            this.txtGprsEmailNomeVis.Name = "txtGprsEmailNomeVis";
            this.txtGprsEmailNomeVis.Size = new System.Drawing.Size(150, 20);
            // 
            // lblEmailNomeVis
            // 
            this.lblEmailNomeVis.Location = new System.Drawing.Point(372, 29);
            this.lblEmailNomeVis.AutoSize = true;
            this.lblEmailNomeVis.Name = "lblEmailNomeVis";
            this.lblEmailNomeVis.Text = "Email nome vis";
            // 
            // lblXGSM485
            // 
            this.lblXGSM485.Location = new System.Drawing.Point(238, 206);
            this.lblXGSM485.AutoSize = true;
            this.lblXGSM485.Name = "lblXGSM485";
            this.lblXGSM485.Text = "XGSM485";
            // 
            // chkXGSM485
            // 
            this.chkXGSM485.Location = new System.Drawing.Point(238, 227);
            this.chkXGSM485.AutoSize = true;
            this.chkXGSM485.Name = "chkXGSM485";
            this.chkXGSM485.Text = "XGSM485";
            // 
            // grpParUtentiXgsm
            // 
            this.grpParUtentiXgsm.Location = new System.Drawing.Point(218, 186);
            this.grpParUtentiXgsm.Name = "grpParUtentiXgsm";
            this.grpParUtentiXgsm.Size = new System.Drawing.Size(60, 30);
            this.grpParUtentiXgsm.Text = "Par utenti xgsm";
            // 
            // grpParUtentiXgsm485
            // 
            this.grpParUtentiXgsm485.Controls.Add(this.cmbParUScadSimB);
            this.grpParUtentiXgsm485.Controls.Add(this.lblscadSimb);
            this.grpParUtentiXgsm485.Controls.Add(this.cmbParUScadSimA);
            this.grpParUtentiXgsm485.Controls.Add(this.lblscadSima);
            this.grpParUtentiXgsm485.Location = new System.Drawing.Point(218, 222);
            this.grpParUtentiXgsm485.Name = "grpParUtentiXgsm485";
            this.grpParUtentiXgsm485.Size = new System.Drawing.Size(172, 120);
            this.grpParUtentiXgsm485.Text = "Par utenti xgsm485";
            // 
            // cmbParUScadSimB
            // 
            this.cmbParUScadSimB.Location = new System.Drawing.Point(6, 20);
            this.cmbParUScadSimB.Name = "cmbParUScadSimB";
            this.cmbParUScadSimB.Size = new System.Drawing.Size(160, 21);
            // 
            // lblscadSimb
            // 
            this.lblscadSimb.Location = new System.Drawing.Point(6, 47);
            this.lblscadSimb.AutoSize = true;
            this.lblscadSimb.Name = "lblscadSimb";
            this.lblscadSimb.Text = "Lblscad simb";
            // 
            // cmbParUScadSimA
            // 
            this.cmbParUScadSimA.Location = new System.Drawing.Point(6, 68);
            this.cmbParUScadSimA.Name = "cmbParUScadSimA";
            this.cmbParUScadSimA.Size = new System.Drawing.Size(160, 21);
            // 
            // lblscadSima
            // 
            this.lblscadSima.Location = new System.Drawing.Point(6, 95);
            this.lblscadSima.AutoSize = true;
            this.lblscadSima.Name = "lblscadSima";
            this.lblscadSima.Text = "Lblscad sima";
            // 
            // flowPanelTelefonicoGprsIp
            // 
            this.flowPanelTelefonicoGprsIp.Controls.Add(this.grpIpApnXgsmSimA);
            this.flowPanelTelefonicoGprsIp.Location = new System.Drawing.Point(372, 76);
            this.flowPanelTelefonicoGprsIp.AutoSize = true;
            this.flowPanelTelefonicoGprsIp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowPanelTelefonicoGprsIp.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanelTelefonicoGprsIp.Name = "flowPanelTelefonicoGprsIp";
            // 
            // grpIpApnXgsmSimA
            // 
            this.grpIpApnXgsmSimA.Controls.Add(this.txtOpzIpPassw_A);
            this.grpIpApnXgsmSimA.Controls.Add(this.label44);
            this.grpIpApnXgsmSimA.Controls.Add(this.txtOpzIpApn_A);
            this.grpIpApnXgsmSimA.Controls.Add(this.lblApnA);
            this.grpIpApnXgsmSimA.Controls.Add(this.txtOpzIpUser_A);
            this.grpIpApnXgsmSimA.Controls.Add(this.label151);
            this.grpIpApnXgsmSimA.Name = "grpIpApnXgsmSimA";
            this.grpIpApnXgsmSimA.Size = new System.Drawing.Size(162, 165);
            this.grpIpApnXgsmSimA.Text = "Ip apn xgsm sim a";
            // 
            // txtOpzIpPassw_A
            // 
            this.txtOpzIpPassw_A.Location = new System.Drawing.Point(6, 20);
            this.txtOpzIpPassw_A.Name = "txtOpzIpPassw_A";
            this.txtOpzIpPassw_A.Size = new System.Drawing.Size(150, 20);
            // 
            // txtOpzIpApn_A
            // 
            this.txtOpzIpApn_A.Location = new System.Drawing.Point(6, 67);
            this.txtOpzIpApn_A.Name = "txtOpzIpApn_A";
            this.txtOpzIpApn_A.Size = new System.Drawing.Size(150, 20);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(6, 46);
            this.label44.AutoSize = true;
            this.label44.Name = "label44";
            this.label44.Text = "Opz ip apn a";
            // 
            // lblApnA
            // 
            this.lblApnA.Location = new System.Drawing.Point(6, 93);
            this.lblApnA.AutoSize = true;
            this.lblApnA.Name = "lblApnA";
            this.lblApnA.Text = "Apn a";
            // 
            // txtOpzIpUser_A
            // 
            this.txtOpzIpUser_A.Location = new System.Drawing.Point(6, 114);
            this.txtOpzIpUser_A.Name = "txtOpzIpUser_A";
            this.txtOpzIpUser_A.Size = new System.Drawing.Size(150, 20);
            // 
            // label151
            // 
            this.label151.Location = new System.Drawing.Point(6, 140);
            this.label151.AutoSize = true;
            this.label151.Name = "label151";
            // 
            // grpIpApnXgsmSimB
            // 
            this.grpIpApnXgsmSimB.Controls.Add(this.txtOpzIpPassw_B);
            this.grpIpApnXgsmSimB.Controls.Add(this.label152);
            this.grpIpApnXgsmSimB.Controls.Add(this.txtOpzIpApn_B);
            this.grpIpApnXgsmSimB.Controls.Add(this.lblApnB);
            this.grpIpApnXgsmSimB.Controls.Add(this.txtOpzIpUser_B);
            this.grpIpApnXgsmSimB.Controls.Add(this.label154);
            this.grpIpApnXgsmSimB.Location = new System.Drawing.Point(372, 259);
            this.grpIpApnXgsmSimB.Name = "grpIpApnXgsmSimB";
            this.grpIpApnXgsmSimB.Size = new System.Drawing.Size(162, 165);
            this.grpIpApnXgsmSimB.Text = "Ip apn xgsm sim b";
            // 
            // txtOpzIpPassw_B
            // 
            this.txtOpzIpPassw_B.Location = new System.Drawing.Point(6, 20);
            this.txtOpzIpPassw_B.Name = "txtOpzIpPassw_B";
            this.txtOpzIpPassw_B.Size = new System.Drawing.Size(150, 20);
            // 
            // txtOpzIpApn_B
            // 
            this.txtOpzIpApn_B.Location = new System.Drawing.Point(6, 67);
            this.txtOpzIpApn_B.Name = "txtOpzIpApn_B";
            this.txtOpzIpApn_B.Size = new System.Drawing.Size(150, 20);
            // 
            // label152
            // 
            this.label152.Location = new System.Drawing.Point(6, 46);
            this.label152.AutoSize = true;
            this.label152.Name = "label152";
            this.label152.Text = "Opz ip apn b";
            // 
            // lblApnB
            // 
            this.lblApnB.Location = new System.Drawing.Point(6, 93);
            this.lblApnB.AutoSize = true;
            this.lblApnB.Name = "lblApnB";
            this.lblApnB.Text = "Apn b";
            // 
            // txtOpzIpUser_B
            // 
            this.txtOpzIpUser_B.Location = new System.Drawing.Point(6, 114);
            this.txtOpzIpUser_B.Name = "txtOpzIpUser_B";
            this.txtOpzIpUser_B.Size = new System.Drawing.Size(150, 20);
            // 
            // label154
            // 
            this.label154.Location = new System.Drawing.Point(6, 140);
            this.label154.AutoSize = true;
            this.label154.Name = "label154";
            // 
            // grpOpzGeneraliComTel
            // 
            this.grpOpzGeneraliComTel.Controls.Add(this.lblAscoltaRisp);
            this.grpOpzGeneraliComTel.Controls.Add(this.chkTelefonicoAscoltaRisp);
            this.grpOpzGeneraliComTel.Location = new System.Drawing.Point(6, 434);
            this.grpOpzGeneraliComTel.Name = "grpOpzGeneraliComTel";
            this.grpOpzGeneraliComTel.Size = new System.Drawing.Size(192, 68);
            this.grpOpzGeneraliComTel.Text = "Opz generali com tel";
            // 
            // lblAscoltaRisp
            // 
            this.lblAscoltaRisp.Location = new System.Drawing.Point(6, 20);
            this.lblAscoltaRisp.AutoSize = true;
            this.lblAscoltaRisp.Name = "lblAscoltaRisp";
            this.lblAscoltaRisp.Text = "Ascolta risp";
            // 
            // chkTelefonicoAscoltaRisp
            // 
            this.chkTelefonicoAscoltaRisp.Location = new System.Drawing.Point(6, 41);
            this.chkTelefonicoAscoltaRisp.AutoSize = true;
            this.chkTelefonicoAscoltaRisp.Name = "chkTelefonicoAscoltaRisp";
            this.chkTelefonicoAscoltaRisp.Text = "Telefonico ascolta risp";
            // 
            // grpOpzTelXgsm
            // 
            this.grpOpzTelXgsm.Location = new System.Drawing.Point(6, 508);
            this.grpOpzTelXgsm.Name = "grpOpzTelXgsm";
            this.grpOpzTelXgsm.Size = new System.Drawing.Size(60, 30);
            this.grpOpzTelXgsm.Text = "Opz tel xgsm";
            // 
            // grpOpzTelXgsm485
            // 
            this.grpOpzTelXgsm485.Controls.Add(this.chkAbilCreditoB);
            this.grpOpzTelXgsm485.Controls.Add(this.lblAbilitaControlloCreditoA);
            this.grpOpzTelXgsm485.Controls.Add(this.lblAbilitaControlloCreditoB);
            this.grpOpzTelXgsm485.Controls.Add(this.chkAbilCreditoA);
            this.grpOpzTelXgsm485.Controls.Add(this.chkPstnSuXgsm485);
            this.grpOpzTelXgsm485.Controls.Add(this.lblPstnSuXgsm485);
            this.grpOpzTelXgsm485.Controls.Add(this.numTelOptSquilli485);
            this.grpOpzTelXgsm485.Controls.Add(this.lblNumSquilliRIsp485);
            this.grpOpzTelXgsm485.Controls.Add(this.txtTelMesgControlloCreditoB);
            this.grpOpzTelXgsm485.Controls.Add(this.label159);
            this.grpOpzTelXgsm485.Controls.Add(this.label161);
            this.grpOpzTelXgsm485.Controls.Add(this.label160);
            this.grpOpzTelXgsm485.Controls.Add(this.txtTelNumControlloCreditoB);
            this.grpOpzTelXgsm485.Controls.Add(this.chkTelUsaSmsControlloCreditoB);
            this.grpOpzTelXgsm485.Controls.Add(this.label155);
            this.grpOpzTelXgsm485.Location = new System.Drawing.Point(238, 6);
            this.grpOpzTelXgsm485.Name = "grpOpzTelXgsm485";
            this.grpOpzTelXgsm485.Size = new System.Drawing.Size(192, 362);
            this.grpOpzTelXgsm485.Text = "Opz tel xgsm485";
            // 
            // chkAbilCreditoB
            // 
            this.chkAbilCreditoB.Location = new System.Drawing.Point(6, 20);
            this.chkAbilCreditoB.AutoSize = true;
            this.chkAbilCreditoB.Name = "chkAbilCreditoB";
            this.chkAbilCreditoB.Text = "Abil credito b";
            // 
            // lblAbilitaControlloCreditoA
            // 
            this.lblAbilitaControlloCreditoA.Location = new System.Drawing.Point(6, 43);
            this.lblAbilitaControlloCreditoA.AutoSize = true;
            this.lblAbilitaControlloCreditoA.Name = "lblAbilitaControlloCreditoA";
            this.lblAbilitaControlloCreditoA.Text = "Abilita controllo credito a";
            // 
            // lblAbilitaControlloCreditoB
            // 
            this.lblAbilitaControlloCreditoB.Location = new System.Drawing.Point(6, 64);
            this.lblAbilitaControlloCreditoB.AutoSize = true;
            this.lblAbilitaControlloCreditoB.Name = "lblAbilitaControlloCreditoB";
            this.lblAbilitaControlloCreditoB.Text = "Abilita controllo credito b";
            // 
            // chkAbilCreditoA
            // 
            this.chkAbilCreditoA.Location = new System.Drawing.Point(6, 85);
            this.chkAbilCreditoA.AutoSize = true;
            this.chkAbilCreditoA.Name = "chkAbilCreditoA";
            this.chkAbilCreditoA.Text = "Abil credito a";
            // 
            // chkPstnSuXgsm485
            // 
            this.chkPstnSuXgsm485.Location = new System.Drawing.Point(6, 108);
            this.chkPstnSuXgsm485.AutoSize = true;
            this.chkPstnSuXgsm485.Name = "chkPstnSuXgsm485";
            this.chkPstnSuXgsm485.Text = "Pstn su xgsm485";
            // 
            // lblPstnSuXgsm485
            // 
            this.lblPstnSuXgsm485.Location = new System.Drawing.Point(6, 131);
            this.lblPstnSuXgsm485.AutoSize = true;
            this.lblPstnSuXgsm485.Name = "lblPstnSuXgsm485";
            this.lblPstnSuXgsm485.Text = "Pstn su xgsm485";
            // 
            // numTelOptSquilli485
            // 
            this.numTelOptSquilli485.Location = new System.Drawing.Point(6, 152);
            this.numTelOptSquilli485.Name = "numTelOptSquilli485";
            this.numTelOptSquilli485.Size = new System.Drawing.Size(70, 20);
            // 
            // lblNumSquilliRIsp485
            // 
            this.lblNumSquilliRIsp485.Location = new System.Drawing.Point(6, 178);
            this.lblNumSquilliRIsp485.AutoSize = true;
            this.lblNumSquilliRIsp485.Name = "lblNumSquilliRIsp485";
            this.lblNumSquilliRIsp485.Text = "Num squilli r isp485";
            // 
            // txtTelMesgControlloCreditoB
            // 
            this.txtTelMesgControlloCreditoB.Location = new System.Drawing.Point(6, 199);
            this.txtTelMesgControlloCreditoB.Name = "txtTelMesgControlloCreditoB";
            this.txtTelMesgControlloCreditoB.Size = new System.Drawing.Size(150, 20);
            // 
            // label159
            // 
            this.label159.Location = new System.Drawing.Point(6, 225);
            this.label159.AutoSize = true;
            this.label159.Name = "label159";
            // 
            // label160
            // 
            this.label160.Location = new System.Drawing.Point(6, 267);
            this.label160.AutoSize = true;
            this.label160.Name = "label160";
            this.label160.Text = "Tel num controllo credito b";
            // 
            // label161
            // 
            this.label161.Location = new System.Drawing.Point(6, 246);
            this.label161.AutoSize = true;
            this.label161.Name = "label161";
            // 
            // txtTelNumControlloCreditoB
            // 
            this.txtTelNumControlloCreditoB.Location = new System.Drawing.Point(6, 288);
            this.txtTelNumControlloCreditoB.Name = "txtTelNumControlloCreditoB";
            this.txtTelNumControlloCreditoB.Size = new System.Drawing.Size(150, 20);
            // 
            // chkTelUsaSmsControlloCreditoB
            // 
            this.chkTelUsaSmsControlloCreditoB.Location = new System.Drawing.Point(6, 314);
            this.chkTelUsaSmsControlloCreditoB.AutoSize = true;
            this.chkTelUsaSmsControlloCreditoB.Name = "chkTelUsaSmsControlloCreditoB";
            this.chkTelUsaSmsControlloCreditoB.Text = "Tel usa sms controllo credito b";
            // 
            // label155
            // 
            this.label155.Location = new System.Drawing.Point(6, 337);
            this.label155.AutoSize = true;
            this.label155.Name = "label155";
            // 
            // txtTelMesgControlloCreditoA
            // 
            this.txtTelMesgControlloCreditoA.Location = new System.Drawing.Point(238, 395);
            this.txtTelMesgControlloCreditoA.Name = "txtTelMesgControlloCreditoA";
            this.txtTelMesgControlloCreditoA.Size = new System.Drawing.Size(150, 20);
            // 
            // label156
            // 
            this.label156.Location = new System.Drawing.Point(238, 374);
            this.label156.AutoSize = true;
            this.label156.Name = "label156";
            this.label156.Text = "Tel mesg controllo credito a";
            // 
            // label157
            // 
            this.label157.Location = new System.Drawing.Point(238, 442);
            this.label157.AutoSize = true;
            this.label157.Name = "label157";
            this.label157.Text = "Tel num controllo credito a";
            // 
            // label158
            // 
            this.label158.Location = new System.Drawing.Point(238, 421);
            this.label158.AutoSize = true;
            this.label158.Name = "label158";
            // 
            // txtTelNumControlloCreditoA
            // 
            this.txtTelNumControlloCreditoA.Location = new System.Drawing.Point(238, 463);
            this.txtTelNumControlloCreditoA.Name = "txtTelNumControlloCreditoA";
            this.txtTelNumControlloCreditoA.Size = new System.Drawing.Size(150, 20);
            // 
            // chkTelUsaSmsControlloCreditoA
            // 
            this.chkTelUsaSmsControlloCreditoA.Location = new System.Drawing.Point(238, 489);
            this.chkTelUsaSmsControlloCreditoA.AutoSize = true;
            this.chkTelUsaSmsControlloCreditoA.Name = "chkTelUsaSmsControlloCreditoA";
            this.chkTelUsaSmsControlloCreditoA.Text = "Tel usa sms controllo credito a";
            // 
            // lblWarningOptTel
            // 
            this.lblWarningOptTel.Location = new System.Drawing.Point(238, 512);
            this.lblWarningOptTel.AutoSize = true;
            this.lblWarningOptTel.Name = "lblWarningOptTel";
            this.lblWarningOptTel.Text = "Warning opt tel";
            // 
            // txtTelMesgControlloCredito
            // 
            this.txtTelMesgControlloCredito.Location = new System.Drawing.Point(442, 6);
            this.txtTelMesgControlloCredito.Name = "txtTelMesgControlloCredito";
            this.txtTelMesgControlloCredito.Size = new System.Drawing.Size(150, 20);
            // 
            // lblNUmTelcreditoSim
            // 
            this.lblNUmTelcreditoSim.Location = new System.Drawing.Point(442, 32);
            this.lblNUmTelcreditoSim.AutoSize = true;
            this.lblNUmTelcreditoSim.Name = "lblNUmTelcreditoSim";
            this.lblNUmTelcreditoSim.Text = "N um telcredito sim";
            // 
            // lblMessagioCreditoSMS
            // 
            this.lblMessagioCreditoSMS.Location = new System.Drawing.Point(442, 74);
            this.lblMessagioCreditoSMS.AutoSize = true;
            this.lblMessagioCreditoSMS.Name = "lblMessagioCreditoSMS";
            this.lblMessagioCreditoSMS.Text = "Messagio credito sms";
            // 
            // lblChkcreditosms
            // 
            this.lblChkcreditosms.Location = new System.Drawing.Point(442, 53);
            this.lblChkcreditosms.AutoSize = true;
            this.lblChkcreditosms.Name = "lblChkcreditosms";
            this.lblChkcreditosms.Text = "Chkcreditosms";
            // 
            // txtTelNumControlloCredito
            // 
            this.txtTelNumControlloCredito.Location = new System.Drawing.Point(442, 95);
            this.txtTelNumControlloCredito.Name = "txtTelNumControlloCredito";
            this.txtTelNumControlloCredito.Size = new System.Drawing.Size(150, 20);
            // 
            // chkTelUsaSmsControlloCredito
            // 
            this.chkTelUsaSmsControlloCredito.Location = new System.Drawing.Point(442, 121);
            this.chkTelUsaSmsControlloCredito.AutoSize = true;
            this.chkTelUsaSmsControlloCredito.Name = "chkTelUsaSmsControlloCredito";
            this.chkTelUsaSmsControlloCredito.Text = "Tel usa sms controllo credito";
            // 
            // btnResetPid
            // 
            this.btnResetPid.Location = new System.Drawing.Point(372, 430);
            this.btnResetPid.Name = "btnResetPid";
            this.btnResetPid.Size = new System.Drawing.Size(110, 23);
            this.btnResetPid.Text = "Reset pid";
            this.btnResetPid.Click += new System.EventHandler(this.btnResetPid_Click);
            // 
            // chkEnableAppManager
            // 
            this.chkEnableAppManager.Location = new System.Drawing.Point(372, 459);
            this.chkEnableAppManager.AutoSize = true;
            this.chkEnableAppManager.Name = "chkEnableAppManager";
            this.chkEnableAppManager.Text = "Enable app manager";
            // 
            // lblEnableAppManager
            // 
            this.lblEnableAppManager.Location = new System.Drawing.Point(372, 482);
            this.lblEnableAppManager.AutoSize = true;
            this.lblEnableAppManager.Name = "lblEnableAppManager";
            this.lblEnableAppManager.Text = "Enable app manager";
            // 
            // lblDialtoneCOntinuo
            // 
            this.lblDialtoneCOntinuo.Location = new System.Drawing.Point(442, 144);
            this.lblDialtoneCOntinuo.AutoSize = true;
            this.lblDialtoneCOntinuo.Name = "lblDialtoneCOntinuo";
            this.lblDialtoneCOntinuo.Text = "Dialtone c ontinuo";
            // 
            // chkTelDialtoneContinuo
            // 
            this.chkTelDialtoneContinuo.Location = new System.Drawing.Point(442, 165);
            this.chkTelDialtoneContinuo.AutoSize = true;
            this.chkTelDialtoneContinuo.Name = "chkTelDialtoneContinuo";
            this.chkTelDialtoneContinuo.Text = "Tel dialtone continuo";
            // 
            // lblSimBDispo
            // 
            this.lblSimBDispo.Location = new System.Drawing.Point(442, 188);
            this.lblSimBDispo.AutoSize = true;
            this.lblSimBDispo.Name = "lblSimBDispo";
            this.lblSimBDispo.Text = "Sim b dispo";
            // 
            // chkTelSimBDispo
            // 
            this.chkTelSimBDispo.Location = new System.Drawing.Point(442, 209);
            this.chkTelSimBDispo.AutoSize = true;
            this.chkTelSimBDispo.Name = "chkTelSimBDispo";
            this.chkTelSimBDispo.Text = "Tel sim b dispo";
            // 
            // lblComunicaRipristinoTamper
            // 
            this.lblComunicaRipristinoTamper.Location = new System.Drawing.Point(442, 232);
            this.lblComunicaRipristinoTamper.AutoSize = true;
            this.lblComunicaRipristinoTamper.Name = "lblComunicaRipristinoTamper";
            this.lblComunicaRipristinoTamper.Text = "Comunica ripristino tamper";
            // 
            // chkTelComunicaRiprTamper
            // 
            this.chkTelComunicaRiprTamper.Location = new System.Drawing.Point(442, 253);
            this.chkTelComunicaRiprTamper.AutoSize = true;
            this.chkTelComunicaRiprTamper.Name = "chkTelComunicaRiprTamper";
            this.chkTelComunicaRiprTamper.Text = "Tel comunica ripr tamper";
            // 
            // lblCOmunicaTamper
            // 
            this.lblCOmunicaTamper.Location = new System.Drawing.Point(442, 276);
            this.lblCOmunicaTamper.AutoSize = true;
            this.lblCOmunicaTamper.Name = "lblCOmunicaTamper";
            this.lblCOmunicaTamper.Text = "C omunica tamper";
            // 
            // chkTelComunicaTamper
            // 
            this.chkTelComunicaTamper.Location = new System.Drawing.Point(442, 297);
            this.chkTelComunicaTamper.AutoSize = true;
            this.chkTelComunicaTamper.Name = "chkTelComunicaTamper";
            this.chkTelComunicaTamper.Text = "Tel comunica tamper";
            // 
            // cmbNtelUtente
            // 
            this.cmbNtelUtente.Location = new System.Drawing.Point(360, 474);
            this.cmbNtelUtente.Name = "cmbNtelUtente";
            this.cmbNtelUtente.Size = new System.Drawing.Size(160, 21);
            // 
            // lblTelPinA
            // 
            this.lblTelPinA.Location = new System.Drawing.Point(442, 320);
            this.lblTelPinA.AutoSize = true;
            this.lblTelPinA.Name = "lblTelPinA";
            this.lblTelPinA.Text = "Tel pin a";
            // 
            // txtTelPinX
            // 
            this.txtTelPinX.Location = new System.Drawing.Point(442, 341);
            this.txtTelPinX.Name = "txtTelPinX";
            this.txtTelPinX.Size = new System.Drawing.Size(150, 20);
            // 
            // txtTelPinB
            // 
            this.txtTelPinB.Location = new System.Drawing.Point(442, 367);
            this.txtTelPinB.Name = "txtTelPinB";
            this.txtTelPinB.Size = new System.Drawing.Size(150, 20);
            // 
            // lblTelPinB
            // 
            this.lblTelPinB.Location = new System.Drawing.Point(442, 393);
            this.lblTelPinB.AutoSize = true;
            this.lblTelPinB.Name = "lblTelPinB";
            this.lblTelPinB.Text = "Tel pin b";
            // 
            // txtTelPinA
            // 
            this.txtTelPinA.Location = new System.Drawing.Point(442, 414);
            this.txtTelPinA.Name = "txtTelPinA";
            this.txtTelPinA.Size = new System.Drawing.Size(150, 20);
            // 
            // lblTelPinX
            // 
            this.lblTelPinX.Location = new System.Drawing.Point(442, 440);
            this.lblTelPinX.AutoSize = true;
            this.lblTelPinX.Name = "lblTelPinX";
            this.lblTelPinX.Text = "Tel pin x";
            // 
            // pnlOcCtrl
            // 
            this.pnlOcCtrl.Controls.Add(this.chkOcTipologia_0);
            this.pnlOcCtrl.Controls.Add(this.chkOcTipologia_3);
            this.pnlOcCtrl.Controls.Add(this.chkOcTipologia_2);
            this.pnlOcCtrl.Controls.Add(this.chkOcTipologia_1);
            this.pnlOcCtrl.Controls.Add(this.chkOcLampeggia);
            this.pnlOcCtrl.Controls.Add(this.chkOcNormAttivo);
            this.pnlOcCtrl.Controls.Add(this.qTimeOc);
            this.pnlOcCtrl.Controls.Add(this.lblOcAssociaSett);
            this.pnlOcCtrl.Controls.Add(this.chkLstOcAssSett);
            this.pnlOcCtrl.Location = new System.Drawing.Point(516, 6);
            this.pnlOcCtrl.Name = "pnlOcCtrl";
            this.pnlOcCtrl.Size = new System.Drawing.Size(696, 416);
            // 
            // chkOcTipologia_0
            // 
            this.chkOcTipologia_0.Location = new System.Drawing.Point(6, 6);
            this.chkOcTipologia_0.Name = "chkOcTipologia_0";
            this.chkOcTipologia_0.Size = new System.Drawing.Size(220, 150);
            // 
            // chkOcTipologia_3
            // 
            this.chkOcTipologia_3.Location = new System.Drawing.Point(6, 162);
            this.chkOcTipologia_3.Name = "chkOcTipologia_3";
            this.chkOcTipologia_3.Size = new System.Drawing.Size(220, 150);
            // 
            // chkOcTipologia_2
            // 
            this.chkOcTipologia_2.Location = new System.Drawing.Point(238, 6);
            this.chkOcTipologia_2.Name = "chkOcTipologia_2";
            this.chkOcTipologia_2.Size = new System.Drawing.Size(220, 150);
            // 
            // chkOcTipologia_1
            // 
            this.chkOcTipologia_1.Location = new System.Drawing.Point(238, 162);
            this.chkOcTipologia_1.Name = "chkOcTipologia_1";
            this.chkOcTipologia_1.Size = new System.Drawing.Size(220, 150);
            // 
            // chkOcLampeggia
            // 
            this.chkOcLampeggia.Location = new System.Drawing.Point(238, 318);
            this.chkOcLampeggia.AutoSize = true;
            this.chkOcLampeggia.Name = "chkOcLampeggia";
            this.chkOcLampeggia.Text = "Oc lampeggia";
            // 
            // chkOcNormAttivo
            // 
            this.chkOcNormAttivo.Location = new System.Drawing.Point(238, 341);
            this.chkOcNormAttivo.AutoSize = true;
            this.chkOcNormAttivo.Name = "chkOcNormAttivo";
            this.chkOcNormAttivo.Text = "Oc norm attivo";
            // 
            // qTimeOc
            // 
            this.qTimeOc.Location = new System.Drawing.Point(238, 364);
            this.qTimeOc.Name = "qTimeOc";
            this.qTimeOc.Size = new System.Drawing.Size(150, 21);
            // 
            // chkLstOcAssSett
            // 
            this.chkLstOcAssSett.Location = new System.Drawing.Point(470, 6);
            this.chkLstOcAssSett.Name = "chkLstOcAssSett";
            this.chkLstOcAssSett.Size = new System.Drawing.Size(220, 150);
            // 
            // lblOcAssociaSett
            // 
            this.lblOcAssociaSett.Location = new System.Drawing.Point(238, 391);
            this.lblOcAssociaSett.AutoSize = true;
            this.lblOcAssociaSett.Name = "lblOcAssociaSett";
            this.lblOcAssociaSett.Text = "Oc associa sett";
            // 
            // lblCodiciUtenteMacroA
            // 
            this.lblCodiciUtenteMacroA.Location = new System.Drawing.Point(198, 342);
            this.lblCodiciUtenteMacroA.AutoSize = true;
            this.lblCodiciUtenteMacroA.Name = "lblCodiciUtenteMacroA";
            this.lblCodiciUtenteMacroA.Text = "Codici utente macro a";
            // 
            // numUtenteScenarioB
            // 
            this.numUtenteScenarioB.Location = new System.Drawing.Point(198, 363);
            this.numUtenteScenarioB.Name = "numUtenteScenarioB";
            this.numUtenteScenarioB.Size = new System.Drawing.Size(70, 20);
            // 
            // lblCodiciUtenteMacroB
            // 
            this.lblCodiciUtenteMacroB.Location = new System.Drawing.Point(198, 389);
            this.lblCodiciUtenteMacroB.AutoSize = true;
            this.lblCodiciUtenteMacroB.Name = "lblCodiciUtenteMacroB";
            this.lblCodiciUtenteMacroB.Text = "Codici utente macro b";
            // 
            // numUtenteScenarioA
            // 
            this.numUtenteScenarioA.Location = new System.Drawing.Point(198, 410);
            this.numUtenteScenarioA.Name = "numUtenteScenarioA";
            this.numUtenteScenarioA.Size = new System.Drawing.Size(70, 20);
            // 
            // chkLstNtelEvent1
            // 
            this.chkLstNtelEvent1.Location = new System.Drawing.Point(592, 6);
            this.chkLstNtelEvent1.Name = "chkLstNtelEvent1";
            this.chkLstNtelEvent1.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstNtelEvent4
            // 
            this.chkLstNtelEvent4.Location = new System.Drawing.Point(592, 162);
            this.chkLstNtelEvent4.Name = "chkLstNtelEvent4";
            this.chkLstNtelEvent4.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstNtelEvent3
            // 
            this.chkLstNtelEvent3.Location = new System.Drawing.Point(592, 318);
            this.chkLstNtelEvent3.Name = "chkLstNtelEvent3";
            this.chkLstNtelEvent3.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstNtelEvent2
            // 
            this.chkLstNtelEvent2.Location = new System.Drawing.Point(824, 6);
            this.chkLstNtelEvent2.Name = "chkLstNtelEvent2";
            this.chkLstNtelEvent2.Size = new System.Drawing.Size(220, 150);
            // 
            // lstSettori
            // 
            this.lstSettori.Location = new System.Drawing.Point(6, 225);
            this.lstSettori.Name = "lstSettori";
            this.lstSettori.Size = new System.Drawing.Size(180, 300);
            // 
            // cmbPosizioneOc
            // 
            this.cmbPosizioneOc.Location = new System.Drawing.Point(6, 20);
            this.cmbPosizioneOc.Name = "cmbPosizioneOc";
            this.cmbPosizioneOc.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbNumeroSatOc
            // 
            this.cmbNumeroSatOc.Location = new System.Drawing.Point(6, 47);
            this.cmbNumeroSatOc.Name = "cmbNumeroSatOc";
            this.cmbNumeroSatOc.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbMorsettoOc
            // 
            this.cmbMorsettoOc.Location = new System.Drawing.Point(6, 74);
            this.cmbMorsettoOc.Name = "cmbMorsettoOc";
            this.cmbMorsettoOc.Size = new System.Drawing.Size(160, 21);
            // 
            // lblOcParam
            // 
            this.lblOcParam.Location = new System.Drawing.Point(516, 428);
            this.lblOcParam.AutoSize = true;
            this.lblOcParam.Name = "lblOcParam";
            this.lblOcParam.Text = "Oc param";
            // 
            // lblOcFisico
            // 
            this.lblOcFisico.Location = new System.Drawing.Point(516, 449);
            this.lblOcFisico.AutoSize = true;
            this.lblOcFisico.Name = "lblOcFisico";
            this.lblOcFisico.Text = "Oc fisico";
            // 
            // grpOcAssFisico
            // 
            this.grpOcAssFisico.Controls.Add(this.cmbPosizioneOc);
            this.grpOcAssFisico.Controls.Add(this.cmbNumeroSatOc);
            this.grpOcAssFisico.Controls.Add(this.cmbMorsettoOc);
            this.grpOcAssFisico.Location = new System.Drawing.Point(1224, 6);
            this.grpOcAssFisico.Name = "grpOcAssFisico";
            this.grpOcAssFisico.Size = new System.Drawing.Size(172, 105);
            this.grpOcAssFisico.Text = "Oc ass fisico";
            // 
            // dgCodiciUtenteSett
            // 
            this.dgCodiciUtenteSett.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dgc_usLabel, this.dgc_usAttivo, this.dgc_usON, this.dgc_usOFF });
            this.dgCodiciUtenteSett.Location = new System.Drawing.Point(430, 6);
            this.dgCodiciUtenteSett.Name = "dgCodiciUtenteSett";
            this.dgCodiciUtenteSett.Size = new System.Drawing.Size(420, 220);
            // 
            // dgc_usLabel
            // 
            this.dgc_usLabel.Name = "dgc_usLabel";
            this.dgc_usLabel.HeaderText = "Settore";
            // 
            // dgc_usAttivo
            // 
            this.dgc_usAttivo.Name = "dgc_usAttivo";
            this.dgc_usAttivo.HeaderText = "Attivo";
            // 
            // dgc_usON
            // 
            this.dgc_usON.Name = "dgc_usON";
            this.dgc_usON.HeaderText = "ON";
            // 
            // dgc_usOFF
            // 
            this.dgc_usOFF.Name = "dgc_usOFF";
            this.dgc_usOFF.HeaderText = "OFF";
            // 
            // cmbCodeTipoVis
            // 
            this.cmbCodeTipoVis.Location = new System.Drawing.Point(430, 253);
            this.cmbCodeTipoVis.Name = "cmbCodeTipoVis";
            this.cmbCodeTipoVis.Size = new System.Drawing.Size(160, 21);
            // 
            // lblVisCodice
            // 
            this.lblVisCodice.Location = new System.Drawing.Point(430, 232);
            this.lblVisCodice.AutoSize = true;
            this.lblVisCodice.Name = "lblVisCodice";
            this.lblVisCodice.Text = "Vis codice";
            // 
            // btnSetCodeInstallatore2
            // 
            this.btnSetCodeInstallatore2.Location = new System.Drawing.Point(6, 262);
            this.btnSetCodeInstallatore2.Name = "btnSetCodeInstallatore2";
            this.btnSetCodeInstallatore2.Size = new System.Drawing.Size(110, 23);
            this.btnSetCodeInstallatore2.Text = "Imposta codice";
            this.btnSetCodeInstallatore2.Click += new System.EventHandler(this.btnSetCodeInstallatore2_Click);
            // 
            // txtCodiceInstallatore2
            // 
            this.txtCodiceInstallatore2.Location = new System.Drawing.Point(6, 312);
            this.txtCodiceInstallatore2.Name = "txtCodiceInstallatore2";
            this.txtCodiceInstallatore2.Size = new System.Drawing.Size(150, 20);
            // 
            // LblCodInst2
            // 
            this.LblCodInst2.Location = new System.Drawing.Point(6, 291);
            this.LblCodInst2.AutoSize = true;
            this.LblCodInst2.Name = "LblCodInst2";
            this.LblCodInst2.Text = "Lbl cod inst2";
            // 
            // lblCodInstStr2
            // 
            this.lblCodInstStr2.Location = new System.Drawing.Point(6, 338);
            this.lblCodInstStr2.AutoSize = true;
            this.lblCodInstStr2.Name = "lblCodInstStr2";
            this.lblCodInstStr2.Text = "Cod inst str2";
            // 
            // txtStrInstallatore2
            // 
            this.txtStrInstallatore2.Location = new System.Drawing.Point(6, 359);
            this.txtStrInstallatore2.Name = "txtStrInstallatore2";
            this.txtStrInstallatore2.Size = new System.Drawing.Size(150, 20);
            // 
            // lblCodInstStr1
            // 
            this.lblCodInstStr1.Location = new System.Drawing.Point(6, 385);
            this.lblCodInstStr1.AutoSize = true;
            this.lblCodInstStr1.Name = "lblCodInstStr1";
            this.lblCodInstStr1.Text = "Cod inst str1";
            // 
            // txtStrInstallatore1
            // 
            this.txtStrInstallatore1.Location = new System.Drawing.Point(6, 406);
            this.txtStrInstallatore1.Name = "txtStrInstallatore1";
            this.txtStrInstallatore1.Size = new System.Drawing.Size(150, 20);
            // 
            // tbCodeScenari
            // 
            this.tbCodeScenari.Controls.Add(this.tableLayoutPanel18);
            this.tbCodeScenari.Controls.Add(this.panel23);
            this.tbCodeScenari.Controls.Add(this.label49);
            this.tbCodeScenari.Controls.Add(this.grpScenarioSeq);
            this.tbCodeScenari.Controls.Add(this.numScenarioOp3);
            this.tbCodeScenari.Controls.Add(this.numScenarioOp2);
            this.tbCodeScenari.Controls.Add(this.cmbScenarioOp8);
            this.tbCodeScenari.Controls.Add(this.cmbScenarioOp7);
            this.tbCodeScenari.Controls.Add(this.cmbScenarioOp6);
            this.tbCodeScenari.Controls.Add(this.cmbScenarioOp5);
            this.tbCodeScenari.Controls.Add(this.cmbScenarioOp4);
            this.tbCodeScenari.Controls.Add(this.cmbScenarioOp3);
            this.tbCodeScenari.Controls.Add(this.lblScenarioOp8);
            this.tbCodeScenari.Controls.Add(this.cmbScenarioOp2);
            this.tbCodeScenari.Controls.Add(this.lblScenarioOp7);
            this.tbCodeScenari.Name = "tbCodeScenari";
            this.tbCodeScenari.Text = "Scenari";
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.Controls.Add(this.lblScenarioN);
            this.tableLayoutPanel18.Controls.Add(this.lstScenari);
            this.tableLayoutPanel18.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel18.AutoSize = true;
            this.tableLayoutPanel18.ColumnCount = 2;
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // lblScenarioN
            // 
            this.lblScenarioN.AutoSize = true;
            this.lblScenarioN.Name = "lblScenarioN";
            this.lblScenarioN.Text = "Scenario n";
            // 
            // lstScenari
            // 
            this.lstScenari.Name = "lstScenari";
            this.lstScenari.Size = new System.Drawing.Size(180, 300);
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.lblStrScenario);
            this.panel23.Controls.Add(this.txtStrScenario);
            this.panel23.Location = new System.Drawing.Point(6, 318);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(162, 57);
            // 
            // lblStrScenario
            // 
            this.lblStrScenario.Location = new System.Drawing.Point(6, 6);
            this.lblStrScenario.AutoSize = true;
            this.lblStrScenario.Name = "lblStrScenario";
            this.lblStrScenario.Text = "Str scenario";
            // 
            // txtStrScenario
            // 
            this.txtStrScenario.Location = new System.Drawing.Point(6, 27);
            this.txtStrScenario.Name = "txtStrScenario";
            this.txtStrScenario.Size = new System.Drawing.Size(150, 20);
            // 
            // tabPageEX35
            // 
            this.tabPageEX35.Controls.Add(this.tableLayoutPanel17);
            this.tabPageEX35.Controls.Add(this.panel22);
            this.tabPageEX35.Controls.Add(this.groupBox5);
            this.tabPageEX35.Name = "tabPageEX35";
            this.tabPageEX35.Text = "Sequenze";
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.Controls.Add(this.listBox1);
            this.tableLayoutPanel17.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel17.AutoSize = true;
            this.tableLayoutPanel17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel17.ColumnCount = 1;
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // listBox1
            // 
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(180, 300);
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.label41);
            this.panel22.Controls.Add(this.label43);
            this.panel22.Location = new System.Drawing.Point(6, 318);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(162, 52);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(6, 6);
            this.label41.AutoSize = true;
            this.label41.Name = "label41";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(6, 27);
            this.label43.AutoSize = true;
            this.label43.Name = "label43";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.qCheckedListBox1);
            this.groupBox5.Controls.Add(this.qCheckedListBox2);
            this.groupBox5.Controls.Add(this.qCheckedListBox3);
            this.groupBox5.Controls.Add(this.qCheckedListBox4);
            this.groupBox5.Location = new System.Drawing.Point(204, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(464, 336);
            // 
            // qCheckedListBox1
            // 
            this.qCheckedListBox1.Location = new System.Drawing.Point(6, 20);
            this.qCheckedListBox1.Name = "qCheckedListBox1";
            this.qCheckedListBox1.Size = new System.Drawing.Size(220, 150);
            // 
            // qCheckedListBox2
            // 
            this.qCheckedListBox2.Location = new System.Drawing.Point(6, 176);
            this.qCheckedListBox2.Name = "qCheckedListBox2";
            this.qCheckedListBox2.Size = new System.Drawing.Size(220, 150);
            // 
            // qCheckedListBox3
            // 
            this.qCheckedListBox3.Location = new System.Drawing.Point(238, 20);
            this.qCheckedListBox3.Name = "qCheckedListBox3";
            this.qCheckedListBox3.Size = new System.Drawing.Size(220, 150);
            // 
            // qCheckedListBox4
            // 
            this.qCheckedListBox4.Location = new System.Drawing.Point(238, 176);
            this.qCheckedListBox4.Name = "qCheckedListBox4";
            this.qCheckedListBox4.Size = new System.Drawing.Size(220, 150);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(6, 381);
            this.label49.AutoSize = true;
            this.label49.Name = "label49";
            // 
            // grpScenarioSeq
            // 
            this.grpScenarioSeq.Controls.Add(this.lblScenarioTipoOp);
            this.grpScenarioSeq.Controls.Add(this.lblScenarioNum);
            this.grpScenarioSeq.Controls.Add(this.cmbScenarioOp1);
            this.grpScenarioSeq.Controls.Add(this.lblScenarioOp1);
            this.grpScenarioSeq.Controls.Add(this.numScenarioOp1);
            this.grpScenarioSeq.Controls.Add(this.lblScenarioOp6);
            this.grpScenarioSeq.Controls.Add(this.lblScenarioOp5);
            this.grpScenarioSeq.Controls.Add(this.lblScenarioOp4);
            this.grpScenarioSeq.Controls.Add(this.lblScenarioOp3);
            this.grpScenarioSeq.Controls.Add(this.numScenarioOp8);
            this.grpScenarioSeq.Controls.Add(this.lblScenarioOp2);
            this.grpScenarioSeq.Controls.Add(this.numScenarioOp7);
            this.grpScenarioSeq.Controls.Add(this.numScenarioOp6);
            this.grpScenarioSeq.Controls.Add(this.numScenarioOp5);
            this.grpScenarioSeq.Controls.Add(this.numScenarioOp4);
            this.grpScenarioSeq.Location = new System.Drawing.Point(360, 6);
            this.grpScenarioSeq.Name = "grpScenarioSeq";
            this.grpScenarioSeq.Size = new System.Drawing.Size(172, 375);
            this.grpScenarioSeq.Text = "Scenario seq";
            // 
            // lblScenarioNum
            // 
            this.lblScenarioNum.Location = new System.Drawing.Point(6, 41);
            this.lblScenarioNum.AutoSize = true;
            this.lblScenarioNum.Name = "lblScenarioNum";
            this.lblScenarioNum.Text = "Scenario num";
            // 
            // lblScenarioTipoOp
            // 
            this.lblScenarioTipoOp.Location = new System.Drawing.Point(6, 20);
            this.lblScenarioTipoOp.AutoSize = true;
            this.lblScenarioTipoOp.Name = "lblScenarioTipoOp";
            this.lblScenarioTipoOp.Text = "Scenario tipo op";
            // 
            // cmbScenarioOp1
            // 
            this.cmbScenarioOp1.Location = new System.Drawing.Point(6, 62);
            this.cmbScenarioOp1.Name = "cmbScenarioOp1";
            this.cmbScenarioOp1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblScenarioOp1
            // 
            this.lblScenarioOp1.Location = new System.Drawing.Point(6, 89);
            this.lblScenarioOp1.AutoSize = true;
            this.lblScenarioOp1.Name = "lblScenarioOp1";
            this.lblScenarioOp1.Text = "Scenario op1";
            // 
            // numScenarioOp1
            // 
            this.numScenarioOp1.Location = new System.Drawing.Point(6, 110);
            this.numScenarioOp1.Name = "numScenarioOp1";
            this.numScenarioOp1.Size = new System.Drawing.Size(70, 20);
            // 
            // lblScenarioOp6
            // 
            this.lblScenarioOp6.Location = new System.Drawing.Point(6, 136);
            this.lblScenarioOp6.AutoSize = true;
            this.lblScenarioOp6.Name = "lblScenarioOp6";
            this.lblScenarioOp6.Text = "Scenario op6";
            // 
            // lblScenarioOp5
            // 
            this.lblScenarioOp5.Location = new System.Drawing.Point(6, 157);
            this.lblScenarioOp5.AutoSize = true;
            this.lblScenarioOp5.Name = "lblScenarioOp5";
            this.lblScenarioOp5.Text = "Scenario op5";
            // 
            // lblScenarioOp4
            // 
            this.lblScenarioOp4.Location = new System.Drawing.Point(6, 178);
            this.lblScenarioOp4.AutoSize = true;
            this.lblScenarioOp4.Name = "lblScenarioOp4";
            this.lblScenarioOp4.Text = "Scenario op4";
            // 
            // lblScenarioOp3
            // 
            this.lblScenarioOp3.Location = new System.Drawing.Point(6, 199);
            this.lblScenarioOp3.AutoSize = true;
            this.lblScenarioOp3.Name = "lblScenarioOp3";
            this.lblScenarioOp3.Text = "Scenario op3";
            // 
            // lblScenarioOp2
            // 
            this.lblScenarioOp2.Location = new System.Drawing.Point(6, 246);
            this.lblScenarioOp2.AutoSize = true;
            this.lblScenarioOp2.Name = "lblScenarioOp2";
            this.lblScenarioOp2.Text = "Scenario op2";
            // 
            // numScenarioOp8
            // 
            this.numScenarioOp8.Location = new System.Drawing.Point(6, 220);
            this.numScenarioOp8.Name = "numScenarioOp8";
            this.numScenarioOp8.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioOp7
            // 
            this.numScenarioOp7.Location = new System.Drawing.Point(6, 267);
            this.numScenarioOp7.Name = "numScenarioOp7";
            this.numScenarioOp7.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioOp6
            // 
            this.numScenarioOp6.Location = new System.Drawing.Point(6, 293);
            this.numScenarioOp6.Name = "numScenarioOp6";
            this.numScenarioOp6.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioOp5
            // 
            this.numScenarioOp5.Location = new System.Drawing.Point(6, 319);
            this.numScenarioOp5.Name = "numScenarioOp5";
            this.numScenarioOp5.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioOp4
            // 
            this.numScenarioOp4.Location = new System.Drawing.Point(6, 345);
            this.numScenarioOp4.Name = "numScenarioOp4";
            this.numScenarioOp4.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioOp3
            // 
            this.numScenarioOp3.Location = new System.Drawing.Point(360, 387);
            this.numScenarioOp3.Name = "numScenarioOp3";
            this.numScenarioOp3.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioOp2
            // 
            this.numScenarioOp2.Location = new System.Drawing.Point(360, 413);
            this.numScenarioOp2.Name = "numScenarioOp2";
            this.numScenarioOp2.Size = new System.Drawing.Size(70, 20);
            // 
            // cmbScenarioOp8
            // 
            this.cmbScenarioOp8.Location = new System.Drawing.Point(360, 439);
            this.cmbScenarioOp8.Name = "cmbScenarioOp8";
            this.cmbScenarioOp8.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioOp7
            // 
            this.cmbScenarioOp7.Location = new System.Drawing.Point(360, 466);
            this.cmbScenarioOp7.Name = "cmbScenarioOp7";
            this.cmbScenarioOp7.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioOp6
            // 
            this.cmbScenarioOp6.Location = new System.Drawing.Point(360, 493);
            this.cmbScenarioOp6.Name = "cmbScenarioOp6";
            this.cmbScenarioOp6.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioOp5
            // 
            this.cmbScenarioOp5.Location = new System.Drawing.Point(544, 6);
            this.cmbScenarioOp5.Name = "cmbScenarioOp5";
            this.cmbScenarioOp5.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioOp4
            // 
            this.cmbScenarioOp4.Location = new System.Drawing.Point(544, 33);
            this.cmbScenarioOp4.Name = "cmbScenarioOp4";
            this.cmbScenarioOp4.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioOp3
            // 
            this.cmbScenarioOp3.Location = new System.Drawing.Point(544, 60);
            this.cmbScenarioOp3.Name = "cmbScenarioOp3";
            this.cmbScenarioOp3.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioOp2
            // 
            this.cmbScenarioOp2.Location = new System.Drawing.Point(544, 108);
            this.cmbScenarioOp2.Name = "cmbScenarioOp2";
            this.cmbScenarioOp2.Size = new System.Drawing.Size(160, 21);
            // 
            // lblScenarioOp8
            // 
            this.lblScenarioOp8.Location = new System.Drawing.Point(544, 87);
            this.lblScenarioOp8.AutoSize = true;
            this.lblScenarioOp8.Name = "lblScenarioOp8";
            this.lblScenarioOp8.Text = "Scenario op8";
            // 
            // lblScenarioOp7
            // 
            this.lblScenarioOp7.Location = new System.Drawing.Point(544, 135);
            this.lblScenarioOp7.AutoSize = true;
            this.lblScenarioOp7.Name = "lblScenarioOp7";
            this.lblScenarioOp7.Text = "Scenario op7";
            // 
            // groupBoxEX1
            // 
            this.groupBoxEX1.Controls.Add(this.numTempiPreavvisoPO);
            this.groupBoxEX1.Controls.Add(this.label66);
            this.groupBoxEX1.Controls.Add(this.numTempiAnd);
            this.groupBoxEX1.Controls.Add(this.numTempiRonda);
            this.groupBoxEX1.Location = new System.Drawing.Point(6, 192);
            this.groupBoxEX1.Name = "groupBoxEX1";
            this.groupBoxEX1.Size = new System.Drawing.Size(162, 123);
            this.groupBoxEX1.Text = "EX1";
            // 
            // numTempiPreavvisoPO
            // 
            this.numTempiPreavvisoPO.Location = new System.Drawing.Point(6, 20);
            this.numTempiPreavvisoPO.Name = "numTempiPreavvisoPO";
            this.numTempiPreavvisoPO.Size = new System.Drawing.Size(70, 20);
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(6, 46);
            this.label66.AutoSize = true;
            this.label66.Name = "label66";
            this.label66.Text = "Tempi and";
            // 
            // numTempiAnd
            // 
            this.numTempiAnd.Location = new System.Drawing.Point(6, 67);
            this.numTempiAnd.Name = "numTempiAnd";
            this.numTempiAnd.Size = new System.Drawing.Size(70, 20);
            // 
            // lblTempSettAnd
            // 
            this.lblTempSettAnd.Location = new System.Drawing.Point(6, 6);
            this.lblTempSettAnd.AutoSize = true;
            this.lblTempSettAnd.Name = "lblTempSettAnd";
            this.lblTempSettAnd.Text = "Temp sett and";
            // 
            // numTempiRonda
            // 
            this.numTempiRonda.Location = new System.Drawing.Point(6, 93);
            this.numTempiRonda.Name = "numTempiRonda";
            this.numTempiRonda.Size = new System.Drawing.Size(70, 20);
            // 
            // lblTempRond
            // 
            this.lblTempRond.Location = new System.Drawing.Point(6, 27);
            this.lblTempRond.AutoSize = true;
            this.lblTempRond.Name = "lblTempRond";
            this.lblTempRond.Text = "Temp rond";
            // 
            // LblTempSett
            // 
            this.LblTempSett.Location = new System.Drawing.Point(6, 321);
            this.LblTempSett.AutoSize = true;
            this.LblTempSett.Name = "LblTempSett";
            this.LblTempSett.Text = "Lbl temp sett";
            // 
            // lstTempSett
            // 
            this.lstTempSett.Location = new System.Drawing.Point(192, 6);
            this.lstTempSett.Name = "lstTempSett";
            this.lstTempSett.Size = new System.Drawing.Size(180, 300);
            // 
            // lblZoneTipo
            // 
            this.lblZoneTipo.Location = new System.Drawing.Point(6, 117);
            this.lblZoneTipo.AutoSize = true;
            this.lblZoneTipo.Name = "lblZoneTipo";
            this.lblZoneTipo.Text = "Zone tipo";
            // 
            // Column6
            // 
            this.Column6.Name = "Column6";
            this.Column6.HeaderText = "Descrizione";
            // 
            // Column7
            // 
            this.Column7.Name = "Column7";
            this.Column7.HeaderText = "Abilitato";
            // 
            // lblZonaCodifica
            // 
            this.lblZonaCodifica.Location = new System.Drawing.Point(1308, 35);
            this.lblZonaCodifica.AutoSize = true;
            this.lblZonaCodifica.Name = "lblZonaCodifica";
            this.lblZonaCodifica.Text = "Zona codifica";
            // 
            // numZonaCod
            // 
            this.numZonaCod.Location = new System.Drawing.Point(1308, 56);
            this.numZonaCod.Name = "numZonaCod";
            this.numZonaCod.Size = new System.Drawing.Size(70, 20);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.HeaderText = "Descrizione";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Abilitato";
            // 
            // chkZoneDisabDsq
            // 
            this.chkZoneDisabDsq.Location = new System.Drawing.Point(1308, 82);
            this.chkZoneDisabDsq.AutoSize = true;
            this.chkZoneDisabDsq.Name = "chkZoneDisabDsq";
            this.chkZoneDisabDsq.Text = "Zone disab dsq";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label16);
            this.groupBox10.Controls.Add(this.numZoneCodifica);
            this.groupBox10.Location = new System.Drawing.Point(238, 250);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(162, 71);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 20);
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.Text = "Zone codifica";
            // 
            // numZoneCodifica
            // 
            this.numZoneCodifica.Location = new System.Drawing.Point(6, 41);
            this.numZoneCodifica.Name = "numZoneCodifica";
            this.numZoneCodifica.Size = new System.Drawing.Size(70, 20);
            // 
            // tabPageEX16
            // 
            this.tabPageEX16.Controls.Add(this.lblTempSettAnd);
            this.tabPageEX16.Controls.Add(this.lblTempRond);
            this.tabPageEX16.Controls.Add(this.groupBoxEX4);
            this.tabPageEX16.Controls.Add(this.qTimeBuzzer);
            this.tabPageEX16.Controls.Add(this.numTempDoor);
            this.tabPageEX16.Name = "tabPageEX16";
            this.tabPageEX16.Text = "Generali";
            // 
            // groupBoxEX4
            // 
            this.groupBoxEX4.Controls.Add(this.numTempMancRete);
            this.groupBoxEX4.Controls.Add(this.label11);
            this.groupBoxEX4.Controls.Add(this.numTempLatenza);
            this.groupBoxEX4.Controls.Add(this.label14);
            this.groupBoxEX4.Controls.Add(this.numTempImpulsi);
            this.groupBoxEX4.Controls.Add(this.label15);
            this.groupBoxEX4.Controls.Add(this.numTempSopravv);
            this.groupBoxEX4.Controls.Add(this.label57);
            this.groupBoxEX4.Controls.Add(this.numTempManutenzione);
            this.groupBoxEX4.Controls.Add(this.label17);
            this.groupBoxEX4.Controls.Add(this.numTempAndZone);
            this.groupBoxEX4.Controls.Add(this.label61);
            this.groupBoxEX4.Location = new System.Drawing.Point(6, 48);
            this.groupBoxEX4.Name = "groupBoxEX4";
            this.groupBoxEX4.Size = new System.Drawing.Size(162, 306);
            this.groupBoxEX4.Text = "EX4";
            // 
            // numTempMancRete
            // 
            this.numTempMancRete.Location = new System.Drawing.Point(6, 20);
            this.numTempMancRete.Name = "numTempMancRete";
            this.numTempMancRete.Size = new System.Drawing.Size(70, 20);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 46);
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Text = "Esporta nomi";
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // numTempLatenza
            // 
            this.numTempLatenza.Location = new System.Drawing.Point(6, 67);
            this.numTempLatenza.Name = "numTempLatenza";
            this.numTempLatenza.Size = new System.Drawing.Size(70, 20);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 93);
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Text = "Temp impulsi";
            // 
            // numTempImpulsi
            // 
            this.numTempImpulsi.Location = new System.Drawing.Point(6, 114);
            this.numTempImpulsi.Name = "numTempImpulsi";
            this.numTempImpulsi.Size = new System.Drawing.Size(70, 20);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 140);
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.Text = "Temp sopravv";
            // 
            // numTempSopravv
            // 
            this.numTempSopravv.Location = new System.Drawing.Point(6, 161);
            this.numTempSopravv.Name = "numTempSopravv";
            this.numTempSopravv.Size = new System.Drawing.Size(70, 20);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(6, 187);
            this.label57.AutoSize = true;
            this.label57.Name = "label57";
            this.label57.Text = "Temp manutenzione";
            // 
            // numTempManutenzione
            // 
            this.numTempManutenzione.Location = new System.Drawing.Point(6, 208);
            this.numTempManutenzione.Name = "numTempManutenzione";
            this.numTempManutenzione.Size = new System.Drawing.Size(70, 20);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 234);
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.Text = "Temp and zone";
            // 
            // numTempAndZone
            // 
            this.numTempAndZone.Location = new System.Drawing.Point(6, 255);
            this.numTempAndZone.Name = "numTempAndZone";
            this.numTempAndZone.Size = new System.Drawing.Size(70, 20);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(6, 281);
            this.label61.AutoSize = true;
            this.label61.Name = "label61";
            // 
            // groupBoxEX5
            // 
            this.groupBoxEX5.Controls.Add(this.label62);
            this.groupBoxEX5.Controls.Add(this.txtNomeTastiera);
            this.groupBoxEX5.Controls.Add(this.numKeybScenA);
            this.groupBoxEX5.Controls.Add(this.lblKeybScenA);
            this.groupBoxEX5.Controls.Add(this.numKeybScenB);
            this.groupBoxEX5.Location = new System.Drawing.Point(238, 6);
            this.groupBoxEX5.Name = "groupBoxEX5";
            this.groupBoxEX5.Size = new System.Drawing.Size(162, 144);
            this.groupBoxEX5.Text = "EX5";
            // 
            // qTimeBuzzer
            // 
            this.qTimeBuzzer.Location = new System.Drawing.Point(6, 360);
            this.qTimeBuzzer.Name = "qTimeBuzzer";
            this.qTimeBuzzer.Size = new System.Drawing.Size(150, 21);
            // 
            // numTempDoor
            // 
            this.numTempDoor.Location = new System.Drawing.Point(6, 387);
            this.numTempDoor.Name = "numTempDoor";
            this.numTempDoor.Size = new System.Drawing.Size(70, 20);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(6, 20);
            this.label62.AutoSize = true;
            this.label62.Name = "label62";
            this.label62.Text = "Nome tastiera";
            // 
            // txtNomeTastiera
            // 
            this.txtNomeTastiera.Location = new System.Drawing.Point(6, 41);
            this.txtNomeTastiera.Name = "txtNomeTastiera";
            this.txtNomeTastiera.Size = new System.Drawing.Size(150, 20);
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(198, 348);
            this.label63.AutoSize = true;
            this.label63.Name = "label63";
            this.label63.Text = "Nome profilo utente";
            // 
            // txtNomeProfiloUtente
            // 
            this.txtNomeProfiloUtente.Location = new System.Drawing.Point(198, 369);
            this.txtNomeProfiloUtente.Name = "txtNomeProfiloUtente";
            this.txtNomeProfiloUtente.Size = new System.Drawing.Size(150, 20);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(824, 162);
            this.label64.AutoSize = true;
            this.label64.Name = "label64";
            this.label64.Text = "Nome numero tel";
            // 
            // txtNomeNumeroTel
            // 
            this.txtNomeNumeroTel.Location = new System.Drawing.Point(824, 183);
            this.txtNomeNumeroTel.Name = "txtNomeNumeroTel";
            this.txtNomeNumeroTel.Size = new System.Drawing.Size(150, 20);
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(824, 209);
            this.label67.AutoSize = true;
            this.label67.Name = "label67";
            // 
            // lblZonaColl
            // 
            this.lblZonaColl.Location = new System.Drawing.Point(1308, 105);
            this.lblZonaColl.AutoSize = true;
            this.lblZonaColl.Name = "lblZonaColl";
            this.lblZonaColl.Text = "Zona coll";
            // 
            // cmbZoneColl
            // 
            this.cmbZoneColl.Location = new System.Drawing.Point(1308, 126);
            this.cmbZoneColl.Name = "cmbZoneColl";
            this.cmbZoneColl.Size = new System.Drawing.Size(160, 21);
            // 
            // numKeybScenA
            // 
            this.numKeybScenA.Location = new System.Drawing.Point(6, 67);
            this.numKeybScenA.Name = "numKeybScenA";
            this.numKeybScenA.Size = new System.Drawing.Size(70, 20);
            // 
            // lblKeybScenA
            // 
            this.lblKeybScenA.Location = new System.Drawing.Point(6, 93);
            this.lblKeybScenA.AutoSize = true;
            this.lblKeybScenA.Name = "lblKeybScenA";
            this.lblKeybScenA.Text = "Keyb scen a";
            // 
            // numKeybScenB
            // 
            this.numKeybScenB.Location = new System.Drawing.Point(6, 114);
            this.numKeybScenB.Name = "numKeybScenB";
            this.numKeybScenB.Size = new System.Drawing.Size(70, 20);
            // 
            // lblKeybScenB
            // 
            this.lblKeybScenB.Location = new System.Drawing.Point(1308, 153);
            this.lblKeybScenB.AutoSize = true;
            this.lblKeybScenB.Name = "lblKeybScenB";
            this.lblKeybScenB.Text = "Keyb scen b";
            // 
            // chkZoneEsclusioneTamper
            // 
            this.chkZoneEsclusioneTamper.Location = new System.Drawing.Point(1308, 174);
            this.chkZoneEsclusioneTamper.AutoSize = true;
            this.chkZoneEsclusioneTamper.Name = "chkZoneEsclusioneTamper";
            this.chkZoneEsclusioneTamper.Text = "Zone esclusione tamper";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.dgZoneSirene);
            this.groupBox7.Location = new System.Drawing.Point(6, 254);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(432, 250);
            // 
            // dgZoneSirene
            // 
            this.dgZoneSirene.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn2, this.dataGridViewCheckBoxColumn2 });
            this.dgZoneSirene.Location = new System.Drawing.Point(6, 20);
            this.dgZoneSirene.Name = "dgZoneSirene";
            this.dgZoneSirene.Size = new System.Drawing.Size(420, 220);
            this.dgZoneSirene.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgZoneSirene_CellMouseDown);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.HeaderText = "Descrizione";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.HeaderText = "Abilitato";
            // 
            // tabPageSirene
            // 
            this.tabPageSirene.Controls.Add(this.chkSireneAbil);
            this.tabPageSirene.Controls.Add(this.grpSireneProp);
            this.tabPageSirene.Controls.Add(this.groupBoxTmpSirena);
            this.tabPageSirene.Controls.Add(this.grpSireneLed);
            this.tabPageSirene.Controls.Add(this.chkSirPar3);
            this.tabPageSirene.Controls.Add(this.chkSirPar2);
            this.tabPageSirene.Controls.Add(this.chkSirPar1);
            this.tabPageSirene.Controls.Add(this.lblSirenePar6);
            this.tabPageSirene.Controls.Add(this.cmbSirParLed);
            this.tabPageSirene.Controls.Add(this.lblSirenePar7);
            this.tabPageSirene.Controls.Add(this.numSirParDurata);
            this.tabPageSirene.Controls.Add(this.lblSirenePar12);
            this.tabPageSirene.Controls.Add(this.lblSirenePar11);
            this.tabPageSirene.Controls.Add(this.cmbSirParCadenza);
            this.tabPageSirene.Controls.Add(this.grpSireneTamp);
            this.tabPageSirene.Controls.Add(this.cmbSirParTon1);
            this.tabPageSirene.Controls.Add(this.cmbSirParLivSon);
            this.tabPageSirene.Controls.Add(this.btnTestSoundSirena);
            this.tabPageSirene.Name = "tabPageSirene";
            this.tabPageSirene.Text = "Sirene";
            // 
            // chkSireneAbil
            // 
            this.chkSireneAbil.Location = new System.Drawing.Point(6, 6);
            this.chkSireneAbil.Name = "chkSireneAbil";
            this.chkSireneAbil.Size = new System.Drawing.Size(220, 150);
            // 
            // grpSireneProp
            // 
            this.grpSireneProp.Location = new System.Drawing.Point(6, 162);
            this.grpSireneProp.Name = "grpSireneProp";
            this.grpSireneProp.Size = new System.Drawing.Size(60, 30);
            this.grpSireneProp.Text = "Sirene prop";
            // 
            // lblTastA600
            // 
            this.lblTastA600.Controls.Add(this.chkLstTastParA600);
            this.lblTastA600.Controls.Add(this.cmbKeyFascia2);
            this.lblTastA600.Controls.Add(this.lblKeybFascia1);
            this.lblTastA600.Controls.Add(this.cmbKeyFascia1);
            this.lblTastA600.Controls.Add(this.lblKeybFascia2);
            this.lblTastA600.Location = new System.Drawing.Point(6, 6);
            this.lblTastA600.Name = "lblTastA600";
            this.lblTastA600.Size = new System.Drawing.Size(232, 276);
            this.lblTastA600.Text = "Tast a600";
            // 
            // chkLstTastParA600
            // 
            this.chkLstTastParA600.Location = new System.Drawing.Point(6, 20);
            this.chkLstTastParA600.Name = "chkLstTastParA600";
            this.chkLstTastParA600.Size = new System.Drawing.Size(220, 150);
            // 
            // cmbKeyFascia2
            // 
            this.cmbKeyFascia2.Location = new System.Drawing.Point(6, 176);
            this.cmbKeyFascia2.Name = "cmbKeyFascia2";
            this.cmbKeyFascia2.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbKeyFascia1
            // 
            this.cmbKeyFascia1.Location = new System.Drawing.Point(6, 224);
            this.cmbKeyFascia1.Name = "cmbKeyFascia1";
            this.cmbKeyFascia1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblKeybFascia1
            // 
            this.lblKeybFascia1.Location = new System.Drawing.Point(6, 203);
            this.lblKeybFascia1.AutoSize = true;
            this.lblKeybFascia1.Name = "lblKeybFascia1";
            this.lblKeybFascia1.Text = "Keyb fascia1";
            // 
            // lblKeybFascia2
            // 
            this.lblKeybFascia2.Location = new System.Drawing.Point(6, 251);
            this.lblKeybFascia2.AutoSize = true;
            this.lblKeybFascia2.Name = "lblKeybFascia2";
            this.lblKeybFascia2.Text = "Keyb fascia2";
            // 
            // groupBoxTmpSirena
            // 
            this.groupBoxTmpSirena.Controls.Add(this.qTimeTempoSirena);
            this.groupBoxTmpSirena.Location = new System.Drawing.Point(6, 198);
            this.groupBoxTmpSirena.Name = "groupBoxTmpSirena";
            this.groupBoxTmpSirena.Size = new System.Drawing.Size(162, 51);
            this.groupBoxTmpSirena.Text = "Tmp sirena";
            // 
            // qTimeTempoSirena
            // 
            this.qTimeTempoSirena.Location = new System.Drawing.Point(6, 20);
            this.qTimeTempoSirena.Name = "qTimeTempoSirena";
            this.qTimeTempoSirena.Size = new System.Drawing.Size(150, 21);
            // 
            // grpSireneLed
            // 
            this.grpSireneLed.Controls.Add(this.btnSirCfgLedG);
            this.grpSireneLed.Controls.Add(this.lblSirLedGreen);
            this.grpSireneLed.Controls.Add(this.pctSirLedGreen);
            this.grpSireneLed.Controls.Add(this.btnSirCfgLedR);
            this.grpSireneLed.Controls.Add(this.lblSirLedRed);
            this.grpSireneLed.Controls.Add(this.pctSirLedRed);
            this.grpSireneLed.Controls.Add(this.lblSirenePar1);
            this.grpSireneLed.Controls.Add(this.cmbSirPar1);
            this.grpSireneLed.Controls.Add(this.lblSirenePar2);
            this.grpSireneLed.Controls.Add(this.numSirParTon2);
            this.grpSireneLed.Controls.Add(this.lblSirenePar4);
            this.grpSireneLed.Controls.Add(this.lblSirenePar3);
            this.grpSireneLed.Controls.Add(this.cmbSirParFlash);
            this.grpSireneLed.Controls.Add(this.lblSirenePar5);
            this.grpSireneLed.Controls.Add(this.cmbSirParStc);
            this.grpSireneLed.Location = new System.Drawing.Point(238, 6);
            this.grpSireneLed.Name = "grpSireneLed";
            this.grpSireneLed.Size = new System.Drawing.Size(172, 412);
            this.grpSireneLed.Text = "Sirene led";
            // 
            // btnSirCfgLedG
            // 
            this.btnSirCfgLedG.Location = new System.Drawing.Point(6, 20);
            this.btnSirCfgLedG.Name = "btnSirCfgLedG";
            this.btnSirCfgLedG.Size = new System.Drawing.Size(110, 23);
            this.btnSirCfgLedG.Text = "LED verde...";
            this.btnSirCfgLedG.Click += new System.EventHandler(this.btnSirCfgLedG_Click);
            // 
            // lblSirLedGreen
            // 
            this.lblSirLedGreen.Location = new System.Drawing.Point(6, 49);
            this.lblSirLedGreen.AutoSize = true;
            this.lblSirLedGreen.Name = "lblSirLedGreen";
            this.lblSirLedGreen.Text = "Sir led green";
            // 
            // pctSirLedGreen
            // 
            this.pctSirLedGreen.Location = new System.Drawing.Point(6, 70);
            this.pctSirLedGreen.Name = "pctSirLedGreen";
            this.pctSirLedGreen.Size = new System.Drawing.Size(32, 32);
            // 
            // btnSirCfgLedR
            // 
            this.btnSirCfgLedR.Location = new System.Drawing.Point(6, 108);
            this.btnSirCfgLedR.Name = "btnSirCfgLedR";
            this.btnSirCfgLedR.Size = new System.Drawing.Size(110, 23);
            this.btnSirCfgLedR.Text = "LED rosso...";
            this.btnSirCfgLedR.Click += new System.EventHandler(this.btnSirCfgLedR_Click);
            // 
            // lblSirLedRed
            // 
            this.lblSirLedRed.Location = new System.Drawing.Point(6, 137);
            this.lblSirLedRed.AutoSize = true;
            this.lblSirLedRed.Name = "lblSirLedRed";
            this.lblSirLedRed.Text = "Sir led red";
            // 
            // pctSirLedRed
            // 
            this.pctSirLedRed.Location = new System.Drawing.Point(6, 158);
            this.pctSirLedRed.Name = "pctSirLedRed";
            this.pctSirLedRed.Size = new System.Drawing.Size(32, 32);
            // 
            // lblSirenePar1
            // 
            this.lblSirenePar1.Location = new System.Drawing.Point(6, 196);
            this.lblSirenePar1.AutoSize = true;
            this.lblSirenePar1.Name = "lblSirenePar1";
            this.lblSirenePar1.Text = "Sirene par1";
            // 
            // cmbSirPar1
            // 
            this.cmbSirPar1.Location = new System.Drawing.Point(6, 217);
            this.cmbSirPar1.Name = "cmbSirPar1";
            this.cmbSirPar1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblSirenePar2
            // 
            this.lblSirenePar2.Location = new System.Drawing.Point(6, 244);
            this.lblSirenePar2.AutoSize = true;
            this.lblSirenePar2.Name = "lblSirenePar2";
            this.lblSirenePar2.Text = "Sirene par2";
            // 
            // numSirParTon2
            // 
            this.numSirParTon2.Location = new System.Drawing.Point(6, 265);
            this.numSirParTon2.Name = "numSirParTon2";
            this.numSirParTon2.Size = new System.Drawing.Size(70, 20);
            // 
            // lblSirenePar3
            // 
            this.lblSirenePar3.Location = new System.Drawing.Point(6, 312);
            this.lblSirenePar3.AutoSize = true;
            this.lblSirenePar3.Name = "lblSirenePar3";
            this.lblSirenePar3.Text = "Sirene par3";
            // 
            // lblSirenePar4
            // 
            this.lblSirenePar4.Location = new System.Drawing.Point(6, 291);
            this.lblSirenePar4.AutoSize = true;
            this.lblSirenePar4.Name = "lblSirenePar4";
            this.lblSirenePar4.Text = "Sirene par4";
            // 
            // cmbSirParFlash
            // 
            this.cmbSirParFlash.Location = new System.Drawing.Point(6, 333);
            this.cmbSirParFlash.Name = "cmbSirParFlash";
            this.cmbSirParFlash.Size = new System.Drawing.Size(160, 21);
            // 
            // lblSirenePar5
            // 
            this.lblSirenePar5.Location = new System.Drawing.Point(6, 360);
            this.lblSirenePar5.AutoSize = true;
            this.lblSirenePar5.Name = "lblSirenePar5";
            this.lblSirenePar5.Text = "Sirene par5";
            // 
            // cmbSirParStc
            // 
            this.cmbSirParStc.Location = new System.Drawing.Point(6, 381);
            this.cmbSirParStc.Name = "cmbSirParStc";
            this.cmbSirParStc.Size = new System.Drawing.Size(160, 21);
            // 
            // chkSirPar3
            // 
            this.chkSirPar3.Location = new System.Drawing.Point(238, 424);
            this.chkSirPar3.AutoSize = true;
            this.chkSirPar3.Name = "chkSirPar3";
            this.chkSirPar3.Text = "Sir par3";
            // 
            // chkSirPar2
            // 
            this.chkSirPar2.Location = new System.Drawing.Point(238, 447);
            this.chkSirPar2.AutoSize = true;
            this.chkSirPar2.Name = "chkSirPar2";
            this.chkSirPar2.Text = "Sir par2";
            // 
            // chkSirPar1
            // 
            this.chkSirPar1.Location = new System.Drawing.Point(238, 470);
            this.chkSirPar1.AutoSize = true;
            this.chkSirPar1.Name = "chkSirPar1";
            this.chkSirPar1.Text = "Sir par1";
            // 
            // lblSirenePar6
            // 
            this.lblSirenePar6.Location = new System.Drawing.Point(238, 493);
            this.lblSirenePar6.AutoSize = true;
            this.lblSirenePar6.Name = "lblSirenePar6";
            this.lblSirenePar6.Text = "Sirene par6";
            // 
            // cmbSirParLed
            // 
            this.cmbSirParLed.Location = new System.Drawing.Point(238, 514);
            this.cmbSirParLed.Name = "cmbSirParLed";
            this.cmbSirParLed.Size = new System.Drawing.Size(160, 21);
            // 
            // lblSirenePar7
            // 
            this.lblSirenePar7.Location = new System.Drawing.Point(430, 6);
            this.lblSirenePar7.AutoSize = true;
            this.lblSirenePar7.Name = "lblSirenePar7";
            this.lblSirenePar7.Text = "Sirene par7";
            // 
            // numSirParDurata
            // 
            this.numSirParDurata.Location = new System.Drawing.Point(430, 27);
            this.numSirParDurata.Name = "numSirParDurata";
            this.numSirParDurata.Size = new System.Drawing.Size(70, 20);
            // 
            // lblSirenePar11
            // 
            this.lblSirenePar11.Location = new System.Drawing.Point(430, 74);
            this.lblSirenePar11.AutoSize = true;
            this.lblSirenePar11.Name = "lblSirenePar11";
            this.lblSirenePar11.Text = "Sirene par11";
            // 
            // lblSirenePar12
            // 
            this.lblSirenePar12.Location = new System.Drawing.Point(430, 53);
            this.lblSirenePar12.AutoSize = true;
            this.lblSirenePar12.Name = "lblSirenePar12";
            this.lblSirenePar12.Text = "Sirene par12";
            // 
            // cmbSirParCadenza
            // 
            this.cmbSirParCadenza.Location = new System.Drawing.Point(430, 95);
            this.cmbSirParCadenza.Name = "cmbSirParCadenza";
            this.cmbSirParCadenza.Size = new System.Drawing.Size(160, 21);
            // 
            // grpSireneTamp
            // 
            this.grpSireneTamp.Controls.Add(this.chkSirFire);
            this.grpSireneTamp.Controls.Add(this.chkSirTamper);
            this.grpSireneTamp.Controls.Add(this.chkSirAntimask);
            this.grpSireneTamp.Location = new System.Drawing.Point(430, 122);
            this.grpSireneTamp.Name = "grpSireneTamp";
            this.grpSireneTamp.Size = new System.Drawing.Size(192, 93);
            this.grpSireneTamp.Text = "Sirene tamp";
            // 
            // chkSirFire
            // 
            this.chkSirFire.Location = new System.Drawing.Point(6, 20);
            this.chkSirFire.AutoSize = true;
            this.chkSirFire.Name = "chkSirFire";
            this.chkSirFire.Text = "Sir fire";
            // 
            // chkSirTamper
            // 
            this.chkSirTamper.Location = new System.Drawing.Point(6, 43);
            this.chkSirTamper.AutoSize = true;
            this.chkSirTamper.Name = "chkSirTamper";
            this.chkSirTamper.Text = "Sir tamper";
            // 
            // chkSirAntimask
            // 
            this.chkSirAntimask.Location = new System.Drawing.Point(6, 66);
            this.chkSirAntimask.AutoSize = true;
            this.chkSirAntimask.Name = "chkSirAntimask";
            this.chkSirAntimask.Text = "Sir antimask";
            // 
            // tabPageInseritori
            // 
            this.tabPageInseritori.Controls.Add(this.tabSubAttivatori);
            this.tabPageInseritori.Name = "tabPageInseritori";
            this.tabPageInseritori.Text = "Attivatori";
            // 
            // tabSubAttivatori
            // 
            this.tabSubAttivatori.Controls.Add(this.tabPageEX31);
            this.tabSubAttivatori.Controls.Add(this.tabPageEX32);
            this.tabSubAttivatori.Controls.Add(this.tabPgInsSeriali);
            this.tabSubAttivatori.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSubAttivatori.Name = "tabSubAttivatori";
            // 
            // tabPageEX31
            // 
            this.tabPageEX31.Controls.Add(this.chkAttZoneAccPO);
            this.tabPageEX31.Controls.Add(this.label139);
            this.tabPageEX31.Controls.Add(this.cmbAttivatoriZoneAcc);
            this.tabPageEX31.Name = "tabPageEX31";
            this.tabPageEX31.Text = "Attivatori";
            // 
            // chkAttZoneAccPO
            // 
            this.chkAttZoneAccPO.Location = new System.Drawing.Point(6, 6);
            this.chkAttZoneAccPO.AutoSize = true;
            this.chkAttZoneAccPO.Name = "chkAttZoneAccPO";
            this.chkAttZoneAccPO.Text = "Att zone acc po";
            // 
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(6, 29);
            this.label139.AutoSize = true;
            this.label139.Name = "label139";
            this.label139.Text = "Attivatori zone acc";
            // 
            // cmbAttivatoriZoneAcc
            // 
            this.cmbAttivatoriZoneAcc.Location = new System.Drawing.Point(6, 50);
            this.cmbAttivatoriZoneAcc.Name = "cmbAttivatoriZoneAcc";
            this.cmbAttivatoriZoneAcc.Size = new System.Drawing.Size(160, 21);
            // 
            // tabPageEX32
            // 
            this.tabPageEX32.Controls.Add(this.tableLayoutPanel16);
            this.tabPageEX32.Controls.Add(this.panel19);
            this.tabPageEX32.Controls.Add(this.groupBox23);
            this.tabPageEX32.Controls.Add(this.groupBox27);
            this.tabPageEX32.Name = "tabPageEX32";
            this.tabPageEX32.Text = "A600";
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.Controls.Add(this.label140);
            this.tableLayoutPanel16.Controls.Add(this.lstAttA600);
            this.tableLayoutPanel16.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel16.AutoSize = true;
            this.tableLayoutPanel16.ColumnCount = 2;
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // lstAttA600
            // 
            this.lstAttA600.Name = "lstAttA600";
            this.lstAttA600.Size = new System.Drawing.Size(180, 300);
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Name = "label140";
            this.label140.Text = "Att a600";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.numA600Em);
            this.panel19.Controls.Add(this.lbl_a600_cod);
            this.panel19.Controls.Add(this.numA600Codice);
            this.panel19.Controls.Add(this.lbl_a600_em);
            this.panel19.Location = new System.Drawing.Point(6, 318);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(162, 104);
            // 
            // numA600Em
            // 
            this.numA600Em.Location = new System.Drawing.Point(6, 6);
            this.numA600Em.Name = "numA600Em";
            this.numA600Em.Size = new System.Drawing.Size(70, 20);
            // 
            // numA600Codice
            // 
            this.numA600Codice.Location = new System.Drawing.Point(6, 53);
            this.numA600Codice.Name = "numA600Codice";
            this.numA600Codice.Size = new System.Drawing.Size(70, 20);
            // 
            // lbl_a600_cod
            // 
            this.lbl_a600_cod.Location = new System.Drawing.Point(6, 32);
            this.lbl_a600_cod.AutoSize = true;
            this.lbl_a600_cod.Name = "lbl_a600_cod";
            this.lbl_a600_cod.Text = "A600 cod";
            // 
            // lbl_a600_em
            // 
            this.lbl_a600_em.Location = new System.Drawing.Point(6, 79);
            this.lbl_a600_em.AutoSize = true;
            this.lbl_a600_em.Name = "lbl_a600_em";
            this.lbl_a600_em.Text = "A600 em";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.chkAttA600Dis);
            this.groupBox23.Controls.Add(this.chkAttA600PE);
            this.groupBox23.Controls.Add(this.chkAttA600HO);
            this.groupBox23.Controls.Add(this.chkAttA600AR);
            this.groupBox23.Controls.Add(this.chkAttA600ON);
            this.groupBox23.Location = new System.Drawing.Point(360, 6);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(192, 139);
            // 
            // chkAttA600Dis
            // 
            this.chkAttA600Dis.Location = new System.Drawing.Point(6, 20);
            this.chkAttA600Dis.AutoSize = true;
            this.chkAttA600Dis.Name = "chkAttA600Dis";
            this.chkAttA600Dis.Text = "Att a600 dis";
            // 
            // chkAttA600PE
            // 
            this.chkAttA600PE.Location = new System.Drawing.Point(6, 43);
            this.chkAttA600PE.AutoSize = true;
            this.chkAttA600PE.Name = "chkAttA600PE";
            this.chkAttA600PE.Text = "Att a600 pe";
            // 
            // chkAttA600HO
            // 
            this.chkAttA600HO.Location = new System.Drawing.Point(6, 66);
            this.chkAttA600HO.AutoSize = true;
            this.chkAttA600HO.Name = "chkAttA600HO";
            this.chkAttA600HO.Text = "Att a600 ho";
            // 
            // chkAttA600AR
            // 
            this.chkAttA600AR.Location = new System.Drawing.Point(6, 89);
            this.chkAttA600AR.AutoSize = true;
            this.chkAttA600AR.Name = "chkAttA600AR";
            this.chkAttA600AR.Text = "Att a600 ar";
            // 
            // chkAttA600ON
            // 
            this.chkAttA600ON.Location = new System.Drawing.Point(6, 112);
            this.chkAttA600ON.AutoSize = true;
            this.chkAttA600ON.Name = "chkAttA600ON";
            this.chkAttA600ON.Text = "Att a600 on";
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.chkAttA600Opz);
            this.groupBox27.Controls.Add(this.cmbAttA600Modo);
            this.groupBox27.Location = new System.Drawing.Point(360, 151);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(232, 207);
            // 
            // chkAttA600Opz
            // 
            this.chkAttA600Opz.Location = new System.Drawing.Point(6, 20);
            this.chkAttA600Opz.Name = "chkAttA600Opz";
            this.chkAttA600Opz.Size = new System.Drawing.Size(220, 150);
            // 
            // cmbAttA600Modo
            // 
            this.cmbAttA600Modo.Location = new System.Drawing.Point(6, 176);
            this.cmbAttA600Modo.Name = "cmbAttA600Modo";
            this.cmbAttA600Modo.Size = new System.Drawing.Size(160, 21);
            // 
            // tabTelTipoAccount
            // 
            this.tabTelTipoAccount.Controls.Add(this.tabProto1);
            this.tabTelTipoAccount.Controls.Add(this.tabProtoVoc);
            this.tabTelTipoAccount.Location = new System.Drawing.Point(1056, 6);
            this.tabTelTipoAccount.Name = "tabTelTipoAccount";
            this.tabTelTipoAccount.Size = new System.Drawing.Size(376, 570);
            // 
            // tabProto1
            // 
            this.tabProto1.Controls.Add(this.groupBox31);
            this.tabProto1.Controls.Add(this.lblTelNumSett1);
            this.tabProto1.Name = "tabProto1";
            this.tabProto1.Text = "Account";
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.txtNtelAccS8);
            this.groupBox31.Controls.Add(this.txtNtelAccS7);
            this.groupBox31.Controls.Add(this.txtNtelAccS6);
            this.groupBox31.Controls.Add(this.txtNtelAccS5);
            this.groupBox31.Controls.Add(this.txtNtelAccS4);
            this.groupBox31.Controls.Add(this.txtNtelAccS3);
            this.groupBox31.Controls.Add(this.txtNtelAccS2);
            this.groupBox31.Controls.Add(this.lblTelNumSett8);
            this.groupBox31.Controls.Add(this.txtNtelAccS1);
            this.groupBox31.Controls.Add(this.lblTelNumSett7);
            this.groupBox31.Controls.Add(this.lblTelNumSett6);
            this.groupBox31.Controls.Add(this.lblTelNumSett5);
            this.groupBox31.Controls.Add(this.lblTelNumSett4);
            this.groupBox31.Controls.Add(this.lblTelNumSett3);
            this.groupBox31.Controls.Add(this.lblTelNumSett2);
            this.groupBox31.Location = new System.Drawing.Point(6, 6);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(162, 379);
            // 
            // txtNtelAccS8
            // 
            this.txtNtelAccS8.Location = new System.Drawing.Point(6, 20);
            this.txtNtelAccS8.Name = "txtNtelAccS8";
            this.txtNtelAccS8.Size = new System.Drawing.Size(150, 20);
            // 
            // txtNtelAccS7
            // 
            this.txtNtelAccS7.Location = new System.Drawing.Point(6, 46);
            this.txtNtelAccS7.Name = "txtNtelAccS7";
            this.txtNtelAccS7.Size = new System.Drawing.Size(150, 20);
            // 
            // txtNtelAccS6
            // 
            this.txtNtelAccS6.Location = new System.Drawing.Point(6, 72);
            this.txtNtelAccS6.Name = "txtNtelAccS6";
            this.txtNtelAccS6.Size = new System.Drawing.Size(150, 20);
            // 
            // txtNtelAccS5
            // 
            this.txtNtelAccS5.Location = new System.Drawing.Point(6, 98);
            this.txtNtelAccS5.Name = "txtNtelAccS5";
            this.txtNtelAccS5.Size = new System.Drawing.Size(150, 20);
            // 
            // txtNtelAccS4
            // 
            this.txtNtelAccS4.Location = new System.Drawing.Point(6, 124);
            this.txtNtelAccS4.Name = "txtNtelAccS4";
            this.txtNtelAccS4.Size = new System.Drawing.Size(150, 20);
            // 
            // txtNtelAccS3
            // 
            this.txtNtelAccS3.Location = new System.Drawing.Point(6, 150);
            this.txtNtelAccS3.Name = "txtNtelAccS3";
            this.txtNtelAccS3.Size = new System.Drawing.Size(150, 20);
            // 
            // txtNtelAccS2
            // 
            this.txtNtelAccS2.Location = new System.Drawing.Point(6, 176);
            this.txtNtelAccS2.Name = "txtNtelAccS2";
            this.txtNtelAccS2.Size = new System.Drawing.Size(150, 20);
            // 
            // txtNtelAccS1
            // 
            this.txtNtelAccS1.Location = new System.Drawing.Point(6, 223);
            this.txtNtelAccS1.Name = "txtNtelAccS1";
            this.txtNtelAccS1.Size = new System.Drawing.Size(150, 20);
            // 
            // lblTelNumSett8
            // 
            this.lblTelNumSett8.Location = new System.Drawing.Point(6, 202);
            this.lblTelNumSett8.AutoSize = true;
            this.lblTelNumSett8.Name = "lblTelNumSett8";
            this.lblTelNumSett8.Text = "Tel num sett8";
            // 
            // lblTelNumSett7
            // 
            this.lblTelNumSett7.Location = new System.Drawing.Point(6, 249);
            this.lblTelNumSett7.AutoSize = true;
            this.lblTelNumSett7.Name = "lblTelNumSett7";
            this.lblTelNumSett7.Text = "Tel num sett7";
            // 
            // lblTelNumSett6
            // 
            this.lblTelNumSett6.Location = new System.Drawing.Point(6, 270);
            this.lblTelNumSett6.AutoSize = true;
            this.lblTelNumSett6.Name = "lblTelNumSett6";
            this.lblTelNumSett6.Text = "Tel num sett6";
            // 
            // lblTelNumSett5
            // 
            this.lblTelNumSett5.Location = new System.Drawing.Point(6, 291);
            this.lblTelNumSett5.AutoSize = true;
            this.lblTelNumSett5.Name = "lblTelNumSett5";
            this.lblTelNumSett5.Text = "Tel num sett5";
            // 
            // lblTelNumSett4
            // 
            this.lblTelNumSett4.Location = new System.Drawing.Point(6, 312);
            this.lblTelNumSett4.AutoSize = true;
            this.lblTelNumSett4.Name = "lblTelNumSett4";
            this.lblTelNumSett4.Text = "Tel num sett4";
            // 
            // lblTelNumSett3
            // 
            this.lblTelNumSett3.Location = new System.Drawing.Point(6, 333);
            this.lblTelNumSett3.AutoSize = true;
            this.lblTelNumSett3.Name = "lblTelNumSett3";
            this.lblTelNumSett3.Text = "Tel num sett3";
            // 
            // lblTelNumSett2
            // 
            this.lblTelNumSett2.Location = new System.Drawing.Point(6, 354);
            this.lblTelNumSett2.AutoSize = true;
            this.lblTelNumSett2.Name = "lblTelNumSett2";
            this.lblTelNumSett2.Text = "Tel num sett2";
            // 
            // lblTelNumSett1
            // 
            this.lblTelNumSett1.Location = new System.Drawing.Point(6, 391);
            this.lblTelNumSett1.AutoSize = true;
            this.lblTelNumSett1.Name = "lblTelNumSett1";
            this.lblTelNumSett1.Text = "Tel num sett1";
            // 
            // tabProtoVoc
            // 
            this.tabProtoVoc.Controls.Add(this.chkTelVocSett1);
            this.tabProtoVoc.Controls.Add(this.chkTelVocSett8);
            this.tabProtoVoc.Controls.Add(this.chkTelVocSett7);
            this.tabProtoVoc.Controls.Add(this.chkTelVocSett6);
            this.tabProtoVoc.Controls.Add(this.chkTelVocSett5);
            this.tabProtoVoc.Controls.Add(this.chkTelVocSett4);
            this.tabProtoVoc.Controls.Add(this.chkTelVocSett3);
            this.tabProtoVoc.Controls.Add(this.chkTelVocSett2);
            this.tabProtoVoc.Controls.Add(this.chkTelVovNumS8);
            this.tabProtoVoc.Controls.Add(this.chkTelVovNumS7);
            this.tabProtoVoc.Controls.Add(this.chkTelVovNumS6);
            this.tabProtoVoc.Controls.Add(this.chkTelVovNumS5);
            this.tabProtoVoc.Controls.Add(this.chkTelVovNumS4);
            this.tabProtoVoc.Controls.Add(this.chkTelVovNumS3);
            this.tabProtoVoc.Controls.Add(this.chkTelVovNumS2);
            this.tabProtoVoc.Controls.Add(this.chkTelVovNumS1);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocFS8);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocFS7);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocFS6);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocFS5);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocFS4);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocFS3);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocFS2);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocFS1);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocF8);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocF7);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocF6);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocF5);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocF4);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocF3);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocF2);
            this.tabProtoVoc.Controls.Add(this.lblNumSettFonia);
            this.tabProtoVoc.Controls.Add(this.cmbTelVocF1);
            this.tabProtoVoc.Controls.Add(this.lblfoniasett);
            this.tabProtoVoc.Controls.Add(this.lblFoniaPres);
            this.tabProtoVoc.Name = "tabProtoVoc";
            this.tabProtoVoc.Text = "Vocale";
            // 
            // chkTelVocSett1
            // 
            this.chkTelVocSett1.Location = new System.Drawing.Point(6, 6);
            this.chkTelVocSett1.AutoSize = true;
            this.chkTelVocSett1.Name = "chkTelVocSett1";
            this.chkTelVocSett1.Text = "Tel voc sett1";
            // 
            // chkTelVocSett8
            // 
            this.chkTelVocSett8.Location = new System.Drawing.Point(6, 29);
            this.chkTelVocSett8.AutoSize = true;
            this.chkTelVocSett8.Name = "chkTelVocSett8";
            this.chkTelVocSett8.Text = "Tel voc sett8";
            // 
            // chkTelVocSett7
            // 
            this.chkTelVocSett7.Location = new System.Drawing.Point(6, 52);
            this.chkTelVocSett7.AutoSize = true;
            this.chkTelVocSett7.Name = "chkTelVocSett7";
            this.chkTelVocSett7.Text = "Tel voc sett7";
            // 
            // chkTelVocSett6
            // 
            this.chkTelVocSett6.Location = new System.Drawing.Point(6, 75);
            this.chkTelVocSett6.AutoSize = true;
            this.chkTelVocSett6.Name = "chkTelVocSett6";
            this.chkTelVocSett6.Text = "Tel voc sett6";
            // 
            // chkTelVocSett5
            // 
            this.chkTelVocSett5.Location = new System.Drawing.Point(6, 98);
            this.chkTelVocSett5.AutoSize = true;
            this.chkTelVocSett5.Name = "chkTelVocSett5";
            this.chkTelVocSett5.Text = "Tel voc sett5";
            // 
            // chkTelVocSett4
            // 
            this.chkTelVocSett4.Location = new System.Drawing.Point(6, 121);
            this.chkTelVocSett4.AutoSize = true;
            this.chkTelVocSett4.Name = "chkTelVocSett4";
            this.chkTelVocSett4.Text = "Tel voc sett4";
            // 
            // chkTelVocSett3
            // 
            this.chkTelVocSett3.Location = new System.Drawing.Point(6, 144);
            this.chkTelVocSett3.AutoSize = true;
            this.chkTelVocSett3.Name = "chkTelVocSett3";
            this.chkTelVocSett3.Text = "Tel voc sett3";
            // 
            // chkTelVocSett2
            // 
            this.chkTelVocSett2.Location = new System.Drawing.Point(6, 167);
            this.chkTelVocSett2.AutoSize = true;
            this.chkTelVocSett2.Name = "chkTelVocSett2";
            this.chkTelVocSett2.Text = "Tel voc sett2";
            // 
            // chkTelVovNumS8
            // 
            this.chkTelVovNumS8.Location = new System.Drawing.Point(6, 190);
            this.chkTelVovNumS8.AutoSize = true;
            this.chkTelVovNumS8.Name = "chkTelVovNumS8";
            this.chkTelVovNumS8.Text = "Tel vov num s8";
            // 
            // chkTelVovNumS7
            // 
            this.chkTelVovNumS7.Location = new System.Drawing.Point(6, 213);
            this.chkTelVovNumS7.AutoSize = true;
            this.chkTelVovNumS7.Name = "chkTelVovNumS7";
            this.chkTelVovNumS7.Text = "Tel vov num s7";
            // 
            // chkTelVovNumS6
            // 
            this.chkTelVovNumS6.Location = new System.Drawing.Point(6, 236);
            this.chkTelVovNumS6.AutoSize = true;
            this.chkTelVovNumS6.Name = "chkTelVovNumS6";
            this.chkTelVovNumS6.Text = "Tel vov num s6";
            // 
            // chkTelVovNumS5
            // 
            this.chkTelVovNumS5.Location = new System.Drawing.Point(6, 259);
            this.chkTelVovNumS5.AutoSize = true;
            this.chkTelVovNumS5.Name = "chkTelVovNumS5";
            this.chkTelVovNumS5.Text = "Tel vov num s5";
            // 
            // chkTelVovNumS4
            // 
            this.chkTelVovNumS4.Location = new System.Drawing.Point(6, 282);
            this.chkTelVovNumS4.AutoSize = true;
            this.chkTelVovNumS4.Name = "chkTelVovNumS4";
            this.chkTelVovNumS4.Text = "Tel vov num s4";
            // 
            // chkTelVovNumS3
            // 
            this.chkTelVovNumS3.Location = new System.Drawing.Point(6, 305);
            this.chkTelVovNumS3.AutoSize = true;
            this.chkTelVovNumS3.Name = "chkTelVovNumS3";
            this.chkTelVovNumS3.Text = "Tel vov num s3";
            // 
            // chkTelVovNumS2
            // 
            this.chkTelVovNumS2.Location = new System.Drawing.Point(6, 328);
            this.chkTelVovNumS2.AutoSize = true;
            this.chkTelVovNumS2.Name = "chkTelVovNumS2";
            this.chkTelVovNumS2.Text = "Tel vov num s2";
            // 
            // chkTelVovNumS1
            // 
            this.chkTelVovNumS1.Location = new System.Drawing.Point(6, 351);
            this.chkTelVovNumS1.AutoSize = true;
            this.chkTelVovNumS1.Name = "chkTelVovNumS1";
            this.chkTelVovNumS1.Text = "Tel vov num s1";
            // 
            // cmbTelVocFS8
            // 
            this.cmbTelVocFS8.Location = new System.Drawing.Point(6, 374);
            this.cmbTelVocFS8.Name = "cmbTelVocFS8";
            this.cmbTelVocFS8.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocFS7
            // 
            this.cmbTelVocFS7.Location = new System.Drawing.Point(6, 401);
            this.cmbTelVocFS7.Name = "cmbTelVocFS7";
            this.cmbTelVocFS7.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocFS6
            // 
            this.cmbTelVocFS6.Location = new System.Drawing.Point(6, 428);
            this.cmbTelVocFS6.Name = "cmbTelVocFS6";
            this.cmbTelVocFS6.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocFS5
            // 
            this.cmbTelVocFS5.Location = new System.Drawing.Point(6, 455);
            this.cmbTelVocFS5.Name = "cmbTelVocFS5";
            this.cmbTelVocFS5.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocFS4
            // 
            this.cmbTelVocFS4.Location = new System.Drawing.Point(6, 482);
            this.cmbTelVocFS4.Name = "cmbTelVocFS4";
            this.cmbTelVocFS4.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocFS3
            // 
            this.cmbTelVocFS3.Location = new System.Drawing.Point(6, 509);
            this.cmbTelVocFS3.Name = "cmbTelVocFS3";
            this.cmbTelVocFS3.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocFS2
            // 
            this.cmbTelVocFS2.Location = new System.Drawing.Point(198, 6);
            this.cmbTelVocFS2.Name = "cmbTelVocFS2";
            this.cmbTelVocFS2.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocFS1
            // 
            this.cmbTelVocFS1.Location = new System.Drawing.Point(198, 33);
            this.cmbTelVocFS1.Name = "cmbTelVocFS1";
            this.cmbTelVocFS1.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocF8
            // 
            this.cmbTelVocF8.Location = new System.Drawing.Point(198, 60);
            this.cmbTelVocF8.Name = "cmbTelVocF8";
            this.cmbTelVocF8.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocF7
            // 
            this.cmbTelVocF7.Location = new System.Drawing.Point(198, 87);
            this.cmbTelVocF7.Name = "cmbTelVocF7";
            this.cmbTelVocF7.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocF6
            // 
            this.cmbTelVocF6.Location = new System.Drawing.Point(198, 114);
            this.cmbTelVocF6.Name = "cmbTelVocF6";
            this.cmbTelVocF6.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocF5
            // 
            this.cmbTelVocF5.Location = new System.Drawing.Point(198, 141);
            this.cmbTelVocF5.Name = "cmbTelVocF5";
            this.cmbTelVocF5.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocF4
            // 
            this.cmbTelVocF4.Location = new System.Drawing.Point(198, 168);
            this.cmbTelVocF4.Name = "cmbTelVocF4";
            this.cmbTelVocF4.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocF3
            // 
            this.cmbTelVocF3.Location = new System.Drawing.Point(198, 195);
            this.cmbTelVocF3.Name = "cmbTelVocF3";
            this.cmbTelVocF3.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocF2
            // 
            this.cmbTelVocF2.Location = new System.Drawing.Point(198, 222);
            this.cmbTelVocF2.Name = "cmbTelVocF2";
            this.cmbTelVocF2.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTelVocF1
            // 
            this.cmbTelVocF1.Location = new System.Drawing.Point(198, 270);
            this.cmbTelVocF1.Name = "cmbTelVocF1";
            this.cmbTelVocF1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblNumSettFonia
            // 
            this.lblNumSettFonia.Location = new System.Drawing.Point(198, 249);
            this.lblNumSettFonia.AutoSize = true;
            this.lblNumSettFonia.Name = "lblNumSettFonia";
            this.lblNumSettFonia.Text = "Num sett fonia";
            // 
            // lblfoniasett
            // 
            this.lblfoniasett.Location = new System.Drawing.Point(198, 297);
            this.lblfoniasett.AutoSize = true;
            this.lblfoniasett.Name = "lblfoniasett";
            this.lblfoniasett.Text = "Lblfoniasett";
            // 
            // lblFoniaPres
            // 
            this.lblFoniaPres.Location = new System.Drawing.Point(198, 318);
            this.lblFoniaPres.AutoSize = true;
            this.lblFoniaPres.Name = "lblFoniaPres";
            this.lblFoniaPres.Text = "Fonia pres";
            // 
            // grpXWebWifi
            // 
            this.grpXWebWifi.Controls.Add(this.lblXWifiAut);
            this.grpXWebWifi.Controls.Add(this.cmbXWifiOpt);
            this.grpXWebWifi.Controls.Add(this.label55);
            this.grpXWebWifi.Controls.Add(this.txtXWifiSsid);
            this.grpXWebWifi.Controls.Add(this.label56);
            this.grpXWebWifi.Controls.Add(this.txtXWifiKey);
            this.grpXWebWifi.Controls.Add(this.showtxtXWifiKey);
            this.grpXWebWifi.Location = new System.Drawing.Point(6, 27);
            this.grpXWebWifi.Name = "grpXWebWifi";
            this.grpXWebWifi.Size = new System.Drawing.Size(172, 204);
            this.grpXWebWifi.Text = "X web wifi";
            // 
            // lblXWifiAut
            // 
            this.lblXWifiAut.Location = new System.Drawing.Point(6, 20);
            this.lblXWifiAut.AutoSize = true;
            this.lblXWifiAut.Name = "lblXWifiAut";
            this.lblXWifiAut.Text = "X wifi aut";
            // 
            // cmbXWifiOpt
            // 
            this.cmbXWifiOpt.Location = new System.Drawing.Point(6, 41);
            this.cmbXWifiOpt.Name = "cmbXWifiOpt";
            this.cmbXWifiOpt.Size = new System.Drawing.Size(160, 21);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(6, 68);
            this.label55.AutoSize = true;
            this.label55.Name = "label55";
            this.label55.Text = "X wifi ssid";
            // 
            // txtXWifiSsid
            // 
            this.txtXWifiSsid.Location = new System.Drawing.Point(6, 89);
            this.txtXWifiSsid.Name = "txtXWifiSsid";
            this.txtXWifiSsid.Size = new System.Drawing.Size(150, 20);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(6, 115);
            this.label56.AutoSize = true;
            this.label56.Name = "label56";
            this.label56.Text = "X wifi key";
            // 
            // txtXWifiKey
            // 
            this.txtXWifiKey.Location = new System.Drawing.Point(6, 136);
            this.txtXWifiKey.Name = "txtXWifiKey";
            this.txtXWifiKey.Size = new System.Drawing.Size(150, 20);
            // 
            // grpXwebServer
            // 
            this.grpXwebServer.Controls.Add(this.labelporthttps);
            this.grpXwebServer.Controls.Add(this.numPortHttps);
            this.grpXwebServer.Controls.Add(this.lblPwdUser);
            this.grpXwebServer.Controls.Add(this.txtPwUser);
            this.grpXwebServer.Controls.Add(this.lblPwdInst);
            this.grpXwebServer.Controls.Add(this.txtPwInst);
            this.grpXwebServer.Controls.Add(this.numPortWeb);
            this.grpXwebServer.Controls.Add(this.label149);
            this.grpXwebServer.Controls.Add(this.numPortSock);
            this.grpXwebServer.Controls.Add(this.label150);
            this.grpXwebServer.Controls.Add(this.chkDhcp);
            this.grpXwebServer.Controls.Add(this.showtxtPwUser);
            this.grpXwebServer.Controls.Add(this.showtxtPwInst);
            this.grpXwebServer.Location = new System.Drawing.Point(190, 6);
            this.grpXwebServer.Name = "grpXwebServer";
            this.grpXwebServer.Size = new System.Drawing.Size(192, 358);
            this.grpXwebServer.Text = "Xweb server";
            // 
            // numPortHttps
            // 
            this.numPortHttps.Location = new System.Drawing.Point(6, 41);
            this.numPortHttps.Name = "numPortHttps";
            this.numPortHttps.Size = new System.Drawing.Size(70, 20);
            // 
            // labelporthttps
            // 
            this.labelporthttps.Location = new System.Drawing.Point(6, 20);
            this.labelporthttps.AutoSize = true;
            this.labelporthttps.Name = "labelporthttps";
            this.labelporthttps.Text = "Port https";
            // 
            // lblPwdUser
            // 
            this.lblPwdUser.Location = new System.Drawing.Point(6, 67);
            this.lblPwdUser.AutoSize = true;
            this.lblPwdUser.Name = "lblPwdUser";
            this.lblPwdUser.Text = "Pwd user";
            // 
            // txtPwUser
            // 
            this.txtPwUser.Location = new System.Drawing.Point(6, 88);
            this.txtPwUser.Name = "txtPwUser";
            this.txtPwUser.Size = new System.Drawing.Size(150, 20);
            // 
            // lblPwdInst
            // 
            this.lblPwdInst.Location = new System.Drawing.Point(6, 114);
            this.lblPwdInst.AutoSize = true;
            this.lblPwdInst.Name = "lblPwdInst";
            this.lblPwdInst.Text = "Pwd inst";
            // 
            // txtPwInst
            // 
            this.txtPwInst.Location = new System.Drawing.Point(6, 135);
            this.txtPwInst.Name = "txtPwInst";
            this.txtPwInst.Size = new System.Drawing.Size(150, 20);
            // 
            // numPortWeb
            // 
            this.numPortWeb.Location = new System.Drawing.Point(6, 161);
            this.numPortWeb.Name = "numPortWeb";
            this.numPortWeb.Size = new System.Drawing.Size(70, 20);
            // 
            // numPortSock
            // 
            this.numPortSock.Location = new System.Drawing.Point(6, 208);
            this.numPortSock.Name = "numPortSock";
            this.numPortSock.Size = new System.Drawing.Size(70, 20);
            // 
            // label149
            // 
            this.label149.Location = new System.Drawing.Point(6, 187);
            this.label149.AutoSize = true;
            this.label149.Name = "label149";
            this.label149.Text = "Port sock";
            // 
            // label150
            // 
            this.label150.Location = new System.Drawing.Point(6, 234);
            this.label150.AutoSize = true;
            this.label150.Name = "label150";
            // 
            // chkDhcp
            // 
            this.chkDhcp.Location = new System.Drawing.Point(6, 255);
            this.chkDhcp.AutoSize = true;
            this.chkDhcp.Name = "chkDhcp";
            this.chkDhcp.Text = "Dhcp";
            // 
            // grpTcp
            // 
            this.grpTcp.Controls.Add(this.lblDns1);
            this.grpTcp.Controls.Add(this.lblDns2);
            this.grpTcp.Controls.Add(this.txtDns2);
            this.grpTcp.Controls.Add(this.lblIp);
            this.grpTcp.Controls.Add(this.txtDns1);
            this.grpTcp.Controls.Add(this.txtGW);
            this.grpTcp.Controls.Add(this.lblGw);
            this.grpTcp.Controls.Add(this.txtIP);
            this.grpTcp.Controls.Add(this.lblSubnet);
            this.grpTcp.Controls.Add(this.txtSubNet);
            this.grpTcp.Location = new System.Drawing.Point(394, 6);
            this.grpTcp.Name = "grpTcp";
            this.grpTcp.Size = new System.Drawing.Size(162, 259);
            this.grpTcp.Text = "Tcp";
            // 
            // lblDns2
            // 
            this.lblDns2.Location = new System.Drawing.Point(6, 41);
            this.lblDns2.AutoSize = true;
            this.lblDns2.Name = "lblDns2";
            this.lblDns2.Text = "Dns2";
            // 
            // lblDns1
            // 
            this.lblDns1.Location = new System.Drawing.Point(6, 20);
            this.lblDns1.AutoSize = true;
            this.lblDns1.Name = "lblDns1";
            this.lblDns1.Text = "Dns1";
            // 
            // txtDns2
            // 
            this.txtDns2.Location = new System.Drawing.Point(6, 62);
            this.txtDns2.Name = "txtDns2";
            this.txtDns2.Size = new System.Drawing.Size(150, 20);
            // 
            // lblIp
            // 
            this.lblIp.Location = new System.Drawing.Point(6, 88);
            this.lblIp.AutoSize = true;
            this.lblIp.Name = "lblIp";
            this.lblIp.Text = "Ip";
            // 
            // txtDns1
            // 
            this.txtDns1.Location = new System.Drawing.Point(6, 109);
            this.txtDns1.Name = "txtDns1";
            this.txtDns1.Size = new System.Drawing.Size(150, 20);
            // 
            // txtGW
            // 
            this.txtGW.Location = new System.Drawing.Point(6, 135);
            this.txtGW.Name = "txtGW";
            this.txtGW.Size = new System.Drawing.Size(150, 20);
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(6, 182);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGw
            // 
            this.lblGw.Location = new System.Drawing.Point(6, 161);
            this.lblGw.AutoSize = true;
            this.lblGw.Name = "lblGw";
            this.lblGw.Text = "Gw";
            // 
            // lblSubnet
            // 
            this.lblSubnet.Location = new System.Drawing.Point(6, 208);
            this.lblSubnet.AutoSize = true;
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.Text = "Subnet";
            // 
            // txtSubNet
            // 
            this.txtSubNet.Location = new System.Drawing.Point(6, 229);
            this.txtSubNet.Name = "txtSubNet";
            this.txtSubNet.Size = new System.Drawing.Size(150, 20);
            // 
            // grpDns
            // 
            this.grpDns.Controls.Add(this.lblProvider);
            this.grpDns.Controls.Add(this.cmbDsnProvider);
            this.grpDns.Controls.Add(this.lblXwebPw);
            this.grpDns.Controls.Add(this.txtDnsPass);
            this.grpDns.Controls.Add(this.lblXwebUser);
            this.grpDns.Controls.Add(this.txtDnsUser);
            this.grpDns.Controls.Add(this.lblXwebHost);
            this.grpDns.Controls.Add(this.txtDnsHost);
            this.grpDns.Controls.Add(this.lblTampConn);
            this.grpDns.Controls.Add(this.showTxtDnsPass);
            this.grpDns.Location = new System.Drawing.Point(568, 6);
            this.grpDns.Name = "grpDns";
            this.grpDns.Size = new System.Drawing.Size(172, 272);
            this.grpDns.Text = "Dns";
            // 
            // lblProvider
            // 
            this.lblProvider.Location = new System.Drawing.Point(6, 20);
            this.lblProvider.AutoSize = true;
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Text = "Provider";
            // 
            // cmbDsnProvider
            // 
            this.cmbDsnProvider.Location = new System.Drawing.Point(6, 41);
            this.cmbDsnProvider.Name = "cmbDsnProvider";
            this.cmbDsnProvider.Size = new System.Drawing.Size(160, 21);
            // 
            // lblXwebPw
            // 
            this.lblXwebPw.Location = new System.Drawing.Point(6, 68);
            this.lblXwebPw.AutoSize = true;
            this.lblXwebPw.Name = "lblXwebPw";
            this.lblXwebPw.Text = "Xweb pw";
            // 
            // txtDnsPass
            // 
            this.txtDnsPass.Location = new System.Drawing.Point(6, 89);
            this.txtDnsPass.Name = "txtDnsPass";
            this.txtDnsPass.Size = new System.Drawing.Size(150, 20);
            // 
            // lblXwebUser
            // 
            this.lblXwebUser.Location = new System.Drawing.Point(6, 115);
            this.lblXwebUser.AutoSize = true;
            this.lblXwebUser.Name = "lblXwebUser";
            this.lblXwebUser.Text = "Xweb user";
            // 
            // txtDnsUser
            // 
            this.txtDnsUser.Location = new System.Drawing.Point(6, 136);
            this.txtDnsUser.Name = "txtDnsUser";
            this.txtDnsUser.Size = new System.Drawing.Size(150, 20);
            // 
            // lblXwebHost
            // 
            this.lblXwebHost.Location = new System.Drawing.Point(6, 162);
            this.lblXwebHost.AutoSize = true;
            this.lblXwebHost.Name = "lblXwebHost";
            this.lblXwebHost.Text = "Xweb host";
            // 
            // txtDnsHost
            // 
            this.txtDnsHost.Location = new System.Drawing.Point(6, 183);
            this.txtDnsHost.Name = "txtDnsHost";
            this.txtDnsHost.Size = new System.Drawing.Size(150, 20);
            // 
            // lblTampConn
            // 
            this.lblTampConn.Location = new System.Drawing.Point(6, 209);
            this.lblTampConn.AutoSize = true;
            this.lblTampConn.Name = "lblTampConn";
            this.lblTampConn.Text = "Tamp conn";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(468, 253);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbTamperConn
            // 
            this.cmbTamperConn.Location = new System.Drawing.Point(468, 280);
            this.cmbTamperConn.Name = "cmbTamperConn";
            this.cmbTamperConn.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbSirParTon1
            // 
            this.cmbSirParTon1.Location = new System.Drawing.Point(430, 221);
            this.cmbSirParTon1.Name = "cmbSirParTon1";
            this.cmbSirParTon1.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbSirParLivSon
            // 
            this.cmbSirParLivSon.Location = new System.Drawing.Point(430, 248);
            this.cmbSirParLivSon.Name = "cmbSirParLivSon";
            this.cmbSirParLivSon.Size = new System.Drawing.Size(160, 21);
            // 
            // grpZoneA500Plus
            // 
            this.grpZoneA500Plus.Controls.Add(this.chkCodeAbilitUtente);
            this.grpZoneA500Plus.Controls.Add(this.pictureBox7);
            this.grpZoneA500Plus.Controls.Add(this.pictureBox6);
            this.grpZoneA500Plus.Location = new System.Drawing.Point(430, 280);
            this.grpZoneA500Plus.Name = "grpZoneA500Plus";
            this.grpZoneA500Plus.Size = new System.Drawing.Size(192, 123);
            this.grpZoneA500Plus.Text = "Zone a500 plus";
            // 
            // chkZonaA500ComStato
            // 
            this.chkZonaA500ComStato.Location = new System.Drawing.Point(1308, 197);
            this.chkZonaA500ComStato.AutoSize = true;
            this.chkZonaA500ComStato.Name = "chkZonaA500ComStato";
            this.chkZonaA500ComStato.Text = "Zona a500 com stato";
            // 
            // chkZonaA500ComZona
            // 
            this.chkZonaA500ComZona.Location = new System.Drawing.Point(1308, 220);
            this.chkZonaA500ComZona.AutoSize = true;
            this.chkZonaA500ComZona.Name = "chkZonaA500ComZona";
            this.chkZonaA500ComZona.Text = "Zona a500 com zona";
            // 
            // chkCodeAbilitUtente
            // 
            this.chkCodeAbilitUtente.Location = new System.Drawing.Point(6, 20);
            this.chkCodeAbilitUtente.AutoSize = true;
            this.chkCodeAbilitUtente.Name = "chkCodeAbilitUtente";
            this.chkCodeAbilitUtente.Text = "Code abilit utente";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(6, 43);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(32, 32);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(6, 81);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(32, 32);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.pnlOrologioTz);
            this.panel11.Location = new System.Drawing.Point(6, 236);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(184, 74);
            // 
            // pnlOrologioTz
            // 
            this.pnlOrologioTz.Controls.Add(this.label74lblOrologioTz);
            this.pnlOrologioTz.Controls.Add(this.CmbCfgOrologioTz);
            this.pnlOrologioTz.Location = new System.Drawing.Point(6, 6);
            this.pnlOrologioTz.Name = "pnlOrologioTz";
            this.pnlOrologioTz.Size = new System.Drawing.Size(172, 58);
            // 
            // label74lblOrologioTz
            // 
            this.label74lblOrologioTz.Location = new System.Drawing.Point(6, 6);
            this.label74lblOrologioTz.AutoSize = true;
            this.label74lblOrologioTz.Name = "label74lblOrologioTz";
            this.label74lblOrologioTz.Text = "Cmb cfg orologio tz";
            // 
            // CmbCfgOrologioTz
            // 
            this.CmbCfgOrologioTz.Location = new System.Drawing.Point(6, 27);
            this.CmbCfgOrologioTz.Name = "CmbCfgOrologioTz";
            this.CmbCfgOrologioTz.Size = new System.Drawing.Size(160, 21);
            // 
            // lblOrologio
            // 
            this.lblOrologio.Location = new System.Drawing.Point(6, 316);
            this.lblOrologio.AutoSize = true;
            this.lblOrologio.Name = "lblOrologio";
            this.lblOrologio.Text = "Orologio";
            // 
            // cmbCfgOrologio
            // 
            this.cmbCfgOrologio.Location = new System.Drawing.Point(6, 337);
            this.cmbCfgOrologio.Name = "cmbCfgOrologio";
            this.cmbCfgOrologio.Size = new System.Drawing.Size(160, 21);
            // 
            // btnTestSoundSirena
            // 
            this.btnTestSoundSirena.Location = new System.Drawing.Point(430, 275);
            this.btnTestSoundSirena.Name = "btnTestSoundSirena";
            this.btnTestSoundSirena.Size = new System.Drawing.Size(110, 23);
            this.btnTestSoundSirena.Text = "Test sound sirena";
            this.btnTestSoundSirena.Click += new System.EventHandler(this.btnTestSoundSirena_Click);
            // 
            // btnEraseCodes
            // 
            this.btnEraseCodes.Location = new System.Drawing.Point(192, 312);
            this.btnEraseCodes.Name = "btnEraseCodes";
            this.btnEraseCodes.Size = new System.Drawing.Size(110, 23);
            this.btnEraseCodes.Text = "Cancella tutti";
            this.btnEraseCodes.Click += new System.EventHandler(this.btnEraseCodes_Click);
            // 
            // chkTempBuzerIn
            // 
            this.chkTempBuzerIn.Location = new System.Drawing.Point(192, 341);
            this.chkTempBuzerIn.AutoSize = true;
            this.chkTempBuzerIn.Name = "chkTempBuzerIn";
            this.chkTempBuzerIn.Text = "Temp buzer in";
            // 
            // chkTempBuzerOut
            // 
            this.chkTempBuzerOut.Location = new System.Drawing.Point(192, 364);
            this.chkTempBuzerOut.AutoSize = true;
            this.chkTempBuzerOut.Name = "chkTempBuzerOut";
            this.chkTempBuzerOut.Text = "Temp buzer out";
            // 
            // chkOcComunicaStato
            // 
            this.chkOcComunicaStato.Location = new System.Drawing.Point(1224, 117);
            this.chkOcComunicaStato.AutoSize = true;
            this.chkOcComunicaStato.Name = "chkOcComunicaStato";
            this.chkOcComunicaStato.Text = "Oc comunica stato";
            // 
            // btnZoneSettori
            // 
            this.btnZoneSettori.Location = new System.Drawing.Point(250, 6);
            this.btnZoneSettori.Name = "btnZoneSettori";
            this.btnZoneSettori.Size = new System.Drawing.Size(110, 23);
            this.btnZoneSettori.Text = "Zone settori";
            this.btnZoneSettori.Click += new System.EventHandler(this.btnZoneSettori_Click);
            // 
            // btnDeleteCode
            // 
            this.btnDeleteCode.Location = new System.Drawing.Point(430, 409);
            this.btnDeleteCode.Name = "btnDeleteCode";
            this.btnDeleteCode.Size = new System.Drawing.Size(110, 23);
            this.btnDeleteCode.Text = "Cancella codice";
            this.btnDeleteCode.Click += new System.EventHandler(this.btnDeleteCode_Click);
            // 
            // tabPgInsSeriali
            // 
            this.tabPgInsSeriali.Controls.Add(this.tableLayoutPanel7);
            this.tabPgInsSeriali.Controls.Add(this.pnlInseritori);
            this.tabPgInsSeriali.Controls.Add(this.groupBox15);
            this.tabPgInsSeriali.Controls.Add(this.groupBox9);
            this.tabPgInsSeriali.Name = "tabPgInsSeriali";
            this.tabPgInsSeriali.Text = "Inseritori";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Controls.Add(this.label48);
            this.tableLayoutPanel7.Controls.Add(this.label82);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Name = "label48";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Name = "label82";
            // 
            // pnlInseritori
            // 
            this.pnlInseritori.Controls.Add(this.groupBox16);
            this.pnlInseritori.Location = new System.Drawing.Point(6, 33);
            this.pnlInseritori.Name = "pnlInseritori";
            this.pnlInseritori.Size = new System.Drawing.Size(174, 134);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.numAccInsOC2);
            this.groupBox16.Controls.Add(this.label108);
            this.groupBox16.Controls.Add(this.numAccInsOC1);
            this.groupBox16.Controls.Add(this.lblOcApriporta);
            this.groupBox16.Location = new System.Drawing.Point(6, 6);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(162, 118);
            // 
            // numAccInsOC2
            // 
            this.numAccInsOC2.Location = new System.Drawing.Point(6, 20);
            this.numAccInsOC2.Name = "numAccInsOC2";
            this.numAccInsOC2.Size = new System.Drawing.Size(70, 20);
            // 
            // numAccInsOC1
            // 
            this.numAccInsOC1.Location = new System.Drawing.Point(6, 67);
            this.numAccInsOC1.Name = "numAccInsOC1";
            this.numAccInsOC1.Size = new System.Drawing.Size(70, 20);
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(6, 46);
            this.label108.AutoSize = true;
            this.label108.Name = "label108";
            this.label108.Text = "Acc ins oc1";
            // 
            // lblOcApriporta
            // 
            this.lblOcApriporta.Location = new System.Drawing.Point(6, 93);
            this.lblOcApriporta.AutoSize = true;
            this.lblOcApriporta.Name = "lblOcApriporta";
            this.lblOcApriporta.Text = "Oc apriporta";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.chkAccInsSPEGN);
            this.groupBox15.Controls.Add(this.chkAccInsPE);
            this.groupBox15.Controls.Add(this.chkAccInsHO);
            this.groupBox15.Controls.Add(this.chkAccInsAR);
            this.groupBox15.Controls.Add(this.chkAccInsON);
            this.groupBox15.Location = new System.Drawing.Point(6, 173);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(192, 139);
            // 
            // chkAccInsSPEGN
            // 
            this.chkAccInsSPEGN.Location = new System.Drawing.Point(6, 20);
            this.chkAccInsSPEGN.AutoSize = true;
            this.chkAccInsSPEGN.Name = "chkAccInsSPEGN";
            this.chkAccInsSPEGN.Text = "Acc ins spegn";
            // 
            // chkAccInsPE
            // 
            this.chkAccInsPE.Location = new System.Drawing.Point(6, 43);
            this.chkAccInsPE.AutoSize = true;
            this.chkAccInsPE.Name = "chkAccInsPE";
            this.chkAccInsPE.Text = "Acc ins pe";
            // 
            // chkAccInsHO
            // 
            this.chkAccInsHO.Location = new System.Drawing.Point(6, 66);
            this.chkAccInsHO.AutoSize = true;
            this.chkAccInsHO.Name = "chkAccInsHO";
            this.chkAccInsHO.Text = "Acc ins ho";
            // 
            // chkAccInsAR
            // 
            this.chkAccInsAR.Location = new System.Drawing.Point(6, 89);
            this.chkAccInsAR.AutoSize = true;
            this.chkAccInsAR.Name = "chkAccInsAR";
            this.chkAccInsAR.Text = "Acc ins ar";
            // 
            // chkAccInsON
            // 
            this.chkAccInsON.Location = new System.Drawing.Point(6, 112);
            this.chkAccInsON.AutoSize = true;
            this.chkAccInsON.Name = "chkAccInsON";
            this.chkAccInsON.Text = "Acc ins on";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chkLstOpzIns);
            this.groupBox9.Controls.Add(this.cmbOpzIns);
            this.groupBox9.Controls.Add(this.chkLstSettIns);
            this.groupBox9.Controls.Add(this.chkLstInseritori);
            this.groupBox9.Location = new System.Drawing.Point(330, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(464, 363);
            // 
            // chkLstOpzIns
            // 
            this.chkLstOpzIns.Location = new System.Drawing.Point(6, 20);
            this.chkLstOpzIns.Name = "chkLstOpzIns";
            this.chkLstOpzIns.Size = new System.Drawing.Size(220, 150);
            // 
            // cmbOpzIns
            // 
            this.cmbOpzIns.Location = new System.Drawing.Point(6, 176);
            this.cmbOpzIns.Name = "cmbOpzIns";
            this.cmbOpzIns.Size = new System.Drawing.Size(160, 21);
            // 
            // chkLstSettIns
            // 
            this.chkLstSettIns.Location = new System.Drawing.Point(6, 203);
            this.chkLstSettIns.Name = "chkLstSettIns";
            this.chkLstSettIns.Size = new System.Drawing.Size(220, 150);
            // 
            // chkLstInseritori
            // 
            this.chkLstInseritori.Location = new System.Drawing.Point(238, 20);
            this.chkLstInseritori.Name = "chkLstInseritori";
            this.chkLstInseritori.Size = new System.Drawing.Size(220, 150);
            // 
            // tpZoneSensRadio
            // 
            this.tpZoneSensRadio.Controls.Add(this.tableLayoutPZW);
            this.tpZoneSensRadio.Controls.Add(this.pnlZoneW);
            this.tpZoneSensRadio.Controls.Add(this.lblTipoSensoreRadio);
            this.tpZoneSensRadio.Controls.Add(this.cmbTipoSensoreRadio);
            this.tpZoneSensRadio.Controls.Add(this.pnlSensWAbilitaImmagini);
            this.tpZoneSensRadio.Controls.Add(this.pnlSensWAbilitaAudio);
            this.tpZoneSensRadio.Controls.Add(this.pnlSensWAbilitaAllarmeTemp);
            this.tpZoneSensRadio.Controls.Add(this.pnlSensWAllarmeBassaTemp);
            this.tpZoneSensRadio.Controls.Add(this.pnlSensWOffsetTemp);
            this.tpZoneSensRadio.Controls.Add(this.pnlSensWSogliaAllarmeTemp);
            this.tpZoneSensRadio.Controls.Add(this.lblZoneWSogliaAllarmeTemp);
            this.tpZoneSensRadio.Controls.Add(this.cmbZoneWSogliaAllarmeTemp);
            this.tpZoneSensRadio.Name = "tpZoneSensRadio";
            this.tpZoneSensRadio.Text = "Sensori radio";
            // 
            // tableLayoutPZW
            // 
            this.tableLayoutPZW.Controls.Add(this.lstZoneLogicheW);
            this.tableLayoutPZW.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPZW.AutoSize = true;
            this.tableLayoutPZW.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPZW.ColumnCount = 1;
            this.tableLayoutPZW.Name = "tableLayoutPZW";
            // 
            // lstZoneLogicheW
            // 
            this.lstZoneLogicheW.Name = "lstZoneLogicheW";
            this.lstZoneLogicheW.Size = new System.Drawing.Size(180, 300);
            // 
            // pnlZoneW
            // 
            this.pnlZoneW.Controls.Add(this.flowLayoutSensW);
            this.pnlZoneW.Location = new System.Drawing.Point(204, 6);
            this.pnlZoneW.Name = "pnlZoneW";
            this.pnlZoneW.Size = new System.Drawing.Size(210, 710);
            // 
            // flowLayoutSensW
            // 
            this.flowLayoutSensW.Controls.Add(this.pnlSensWAcc);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWBassoC);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWAntiMaskSens);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWIrSens);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWIrSemionda);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWMicroSens);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWAbilMors);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWImpulsInerz);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWAbilSensVibr);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWSensVibr);
            this.flowLayoutSensW.Controls.Add(this.pnlSensWNumImpVib);
            this.flowLayoutSensW.Location = new System.Drawing.Point(6, 6);
            this.flowLayoutSensW.AutoSize = true;
            this.flowLayoutSensW.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutSensW.Name = "flowLayoutSensW";
            // 
            // pnlSensWAcc
            // 
            this.pnlSensWAcc.Controls.Add(this.chkZoneWAcc);
            this.pnlSensWAcc.Controls.Add(this.lblZoneWAcc);
            this.pnlSensWAcc.Name = "pnlSensWAcc";
            this.pnlSensWAcc.Size = new System.Drawing.Size(192, 54);
            // 
            // chkZoneWAcc
            // 
            this.chkZoneWAcc.Location = new System.Drawing.Point(6, 6);
            this.chkZoneWAcc.AutoSize = true;
            this.chkZoneWAcc.Name = "chkZoneWAcc";
            this.chkZoneWAcc.Text = "Zone w acc";
            // 
            // lblZoneWAcc
            // 
            this.lblZoneWAcc.Location = new System.Drawing.Point(6, 29);
            this.lblZoneWAcc.AutoSize = true;
            this.lblZoneWAcc.Name = "lblZoneWAcc";
            this.lblZoneWAcc.Text = "Zone w acc";
            // 
            // pnlSensWBassoC
            // 
            this.pnlSensWBassoC.Controls.Add(this.lblZoneWRispBatt);
            this.pnlSensWBassoC.Controls.Add(this.chkZoneWRIspBatt);
            this.pnlSensWBassoC.Name = "pnlSensWBassoC";
            this.pnlSensWBassoC.Size = new System.Drawing.Size(192, 54);
            // 
            // lblZoneWRispBatt
            // 
            this.lblZoneWRispBatt.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWRispBatt.AutoSize = true;
            this.lblZoneWRispBatt.Name = "lblZoneWRispBatt";
            this.lblZoneWRispBatt.Text = "Zone w risp batt";
            // 
            // chkZoneWRIspBatt
            // 
            this.chkZoneWRIspBatt.Location = new System.Drawing.Point(6, 27);
            this.chkZoneWRIspBatt.AutoSize = true;
            this.chkZoneWRIspBatt.Name = "chkZoneWRIspBatt";
            this.chkZoneWRIspBatt.Text = "Zone wr isp batt";
            // 
            // pnlSensWAntiMaskSens
            // 
            this.pnlSensWAntiMaskSens.Controls.Add(this.lblZoneWSensAnt);
            this.pnlSensWAntiMaskSens.Controls.Add(this.cmbZoneWSensAnt);
            this.pnlSensWAntiMaskSens.Name = "pnlSensWAntiMaskSens";
            this.pnlSensWAntiMaskSens.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbZoneWSensAnt
            // 
            this.cmbZoneWSensAnt.Location = new System.Drawing.Point(6, 27);
            this.cmbZoneWSensAnt.Name = "cmbZoneWSensAnt";
            this.cmbZoneWSensAnt.Size = new System.Drawing.Size(160, 21);
            // 
            // lblZoneWSensAnt
            // 
            this.lblZoneWSensAnt.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWSensAnt.AutoSize = true;
            this.lblZoneWSensAnt.Name = "lblZoneWSensAnt";
            this.lblZoneWSensAnt.Text = "Zone w sens ant";
            // 
            // pnlSensWIrSens
            // 
            this.pnlSensWIrSens.Controls.Add(this.lblZoneWAllInfSens);
            this.pnlSensWIrSens.Controls.Add(this.cmbZoneWAllInfSens);
            this.pnlSensWIrSens.Name = "pnlSensWIrSens";
            this.pnlSensWIrSens.Size = new System.Drawing.Size(172, 58);
            // 
            // lblZoneWAllInfSens
            // 
            this.lblZoneWAllInfSens.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWAllInfSens.AutoSize = true;
            this.lblZoneWAllInfSens.Name = "lblZoneWAllInfSens";
            this.lblZoneWAllInfSens.Text = "Zone w all inf sens";
            // 
            // cmbZoneWAllInfSens
            // 
            this.cmbZoneWAllInfSens.Location = new System.Drawing.Point(6, 27);
            this.cmbZoneWAllInfSens.Name = "cmbZoneWAllInfSens";
            this.cmbZoneWAllInfSens.Size = new System.Drawing.Size(160, 21);
            // 
            // pnlSensWIrSemionda
            // 
            this.pnlSensWIrSemionda.Controls.Add(this.lblZoneWAllaInfr);
            this.pnlSensWIrSemionda.Controls.Add(this.cmbZoneWAllInfr);
            this.pnlSensWIrSemionda.Name = "pnlSensWIrSemionda";
            this.pnlSensWIrSemionda.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbZoneWAllInfr
            // 
            this.cmbZoneWAllInfr.Location = new System.Drawing.Point(6, 27);
            this.cmbZoneWAllInfr.Name = "cmbZoneWAllInfr";
            this.cmbZoneWAllInfr.Size = new System.Drawing.Size(160, 21);
            // 
            // lblZoneWAllaInfr
            // 
            this.lblZoneWAllaInfr.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWAllaInfr.AutoSize = true;
            this.lblZoneWAllaInfr.Name = "lblZoneWAllaInfr";
            this.lblZoneWAllaInfr.Text = "Zone w alla infr";
            // 
            // pnlSensWMicroSens
            // 
            this.pnlSensWMicroSens.Controls.Add(this.lblZoneWRidSensMicro);
            this.pnlSensWMicroSens.Controls.Add(this.cmbZoneWSensMicro);
            this.pnlSensWMicroSens.Name = "pnlSensWMicroSens";
            this.pnlSensWMicroSens.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbZoneWSensMicro
            // 
            this.cmbZoneWSensMicro.Location = new System.Drawing.Point(6, 27);
            this.cmbZoneWSensMicro.Name = "cmbZoneWSensMicro";
            this.cmbZoneWSensMicro.Size = new System.Drawing.Size(160, 21);
            // 
            // lblZoneWRidSensMicro
            // 
            this.lblZoneWRidSensMicro.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWRidSensMicro.AutoSize = true;
            this.lblZoneWRidSensMicro.Name = "lblZoneWRidSensMicro";
            this.lblZoneWRidSensMicro.Text = "Zone w rid sens micro";
            // 
            // pnlSensWAbilMors
            // 
            this.pnlSensWAbilMors.Controls.Add(this.lblZoneWMorsm1);
            this.pnlSensWAbilMors.Controls.Add(this.chkZoneWMorsm1);
            this.pnlSensWAbilMors.Name = "pnlSensWAbilMors";
            this.pnlSensWAbilMors.Size = new System.Drawing.Size(192, 54);
            // 
            // lblZoneWMorsm1
            // 
            this.lblZoneWMorsm1.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWMorsm1.AutoSize = true;
            this.lblZoneWMorsm1.Name = "lblZoneWMorsm1";
            this.lblZoneWMorsm1.Text = "Zone w morsm1";
            // 
            // chkZoneWMorsm1
            // 
            this.chkZoneWMorsm1.Location = new System.Drawing.Point(6, 27);
            this.chkZoneWMorsm1.AutoSize = true;
            this.chkZoneWMorsm1.Name = "chkZoneWMorsm1";
            this.chkZoneWMorsm1.Text = "Zone w morsm1";
            // 
            // pnlSensWImpulsInerz
            // 
            this.pnlSensWImpulsInerz.Controls.Add(this.lblZoneWImpulsi);
            this.pnlSensWImpulsInerz.Controls.Add(this.chkZoneWImpulsi);
            this.pnlSensWImpulsInerz.Name = "pnlSensWImpulsInerz";
            this.pnlSensWImpulsInerz.Size = new System.Drawing.Size(172, 58);
            // 
            // lblZoneWImpulsi
            // 
            this.lblZoneWImpulsi.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWImpulsi.AutoSize = true;
            this.lblZoneWImpulsi.Name = "lblZoneWImpulsi";
            this.lblZoneWImpulsi.Text = "Zone w impulsi";
            // 
            // chkZoneWImpulsi
            // 
            this.chkZoneWImpulsi.Location = new System.Drawing.Point(6, 27);
            this.chkZoneWImpulsi.Name = "chkZoneWImpulsi";
            this.chkZoneWImpulsi.Size = new System.Drawing.Size(160, 21);
            // 
            // pnlSensWAbilSensVibr
            // 
            this.pnlSensWAbilSensVibr.Controls.Add(this.chkZoneWAbSensVib);
            this.pnlSensWAbilSensVibr.Controls.Add(this.lblZoneWAbSensVib);
            this.pnlSensWAbilSensVibr.Name = "pnlSensWAbilSensVibr";
            this.pnlSensWAbilSensVibr.Size = new System.Drawing.Size(192, 54);
            // 
            // chkZoneWAbSensVib
            // 
            this.chkZoneWAbSensVib.Location = new System.Drawing.Point(6, 6);
            this.chkZoneWAbSensVib.AutoSize = true;
            this.chkZoneWAbSensVib.Name = "chkZoneWAbSensVib";
            this.chkZoneWAbSensVib.Text = "Zone w ab sens vib";
            // 
            // lblZoneWAbSensVib
            // 
            this.lblZoneWAbSensVib.Location = new System.Drawing.Point(6, 29);
            this.lblZoneWAbSensVib.AutoSize = true;
            this.lblZoneWAbSensVib.Name = "lblZoneWAbSensVib";
            this.lblZoneWAbSensVib.Text = "Zone w ab sens vib";
            // 
            // pnlSensWSensVibr
            // 
            this.pnlSensWSensVibr.Controls.Add(this.lblZoneWSensVib);
            this.pnlSensWSensVibr.Controls.Add(this.chkZoneWSensVibr);
            this.pnlSensWSensVibr.Name = "pnlSensWSensVibr";
            this.pnlSensWSensVibr.Size = new System.Drawing.Size(172, 58);
            // 
            // lblZoneWSensVib
            // 
            this.lblZoneWSensVib.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWSensVib.AutoSize = true;
            this.lblZoneWSensVib.Name = "lblZoneWSensVib";
            this.lblZoneWSensVib.Text = "Zone w sens vib";
            // 
            // chkZoneWSensVibr
            // 
            this.chkZoneWSensVibr.Location = new System.Drawing.Point(6, 27);
            this.chkZoneWSensVibr.Name = "chkZoneWSensVibr";
            this.chkZoneWSensVibr.Size = new System.Drawing.Size(160, 21);
            // 
            // pnlSensWNumImpVib
            // 
            this.pnlSensWNumImpVib.Controls.Add(this.lblZoneWNumImpVib);
            this.pnlSensWNumImpVib.Controls.Add(this.chkZoneWNumImpulsiVib);
            this.pnlSensWNumImpVib.Name = "pnlSensWNumImpVib";
            this.pnlSensWNumImpVib.Size = new System.Drawing.Size(172, 58);
            // 
            // lblZoneWNumImpVib
            // 
            this.lblZoneWNumImpVib.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWNumImpVib.AutoSize = true;
            this.lblZoneWNumImpVib.Name = "lblZoneWNumImpVib";
            this.lblZoneWNumImpVib.Text = "Zone w num imp vib";
            // 
            // chkZoneWNumImpulsiVib
            // 
            this.chkZoneWNumImpulsiVib.Location = new System.Drawing.Point(6, 27);
            this.chkZoneWNumImpulsiVib.Name = "chkZoneWNumImpulsiVib";
            this.chkZoneWNumImpulsiVib.Size = new System.Drawing.Size(160, 21);
            // 
            // lblTipoSensoreRadio
            // 
            this.lblTipoSensoreRadio.Location = new System.Drawing.Point(426, 6);
            this.lblTipoSensoreRadio.AutoSize = true;
            this.lblTipoSensoreRadio.Name = "lblTipoSensoreRadio";
            this.lblTipoSensoreRadio.Text = "Tipo sensore radio";
            // 
            // cmbTipoSensoreRadio
            // 
            this.cmbTipoSensoreRadio.Location = new System.Drawing.Point(426, 27);
            this.cmbTipoSensoreRadio.Name = "cmbTipoSensoreRadio";
            this.cmbTipoSensoreRadio.Size = new System.Drawing.Size(160, 21);
            // 
            // tabPageSireneRadio
            // 
            this.tabPageSireneRadio.Controls.Add(this.tableLayoutPanel6);
            this.tabPageSireneRadio.Controls.Add(this.tabCtrlSireneW);
            this.tabPageSireneRadio.Controls.Add(this.cmbTipoSirenaRadio);
            this.tabPageSireneRadio.Name = "tabPageSireneRadio";
            this.tabPageSireneRadio.Text = "Sirene radio";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Controls.Add(this.lstSireneRadio);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // lstSireneRadio
            // 
            this.lstSireneRadio.Name = "lstSireneRadio";
            this.lstSireneRadio.Size = new System.Drawing.Size(180, 300);
            // 
            // tabCtrlSireneW
            // 
            this.tabCtrlSireneW.Controls.Add(this.tabPageEX22);
            this.tabCtrlSireneW.Location = new System.Drawing.Point(204, 6);
            this.tabCtrlSireneW.Name = "tabCtrlSireneW";
            this.tabCtrlSireneW.Size = new System.Drawing.Size(600, 756);
            // 
            // tabPageEX22
            // 
            this.tabPageEX22.Controls.Add(this.panel12);
            this.tabPageEX22.Controls.Add(this.grpTempoSirenaRadio);
            this.tabPageEX22.Name = "tabPageEX22";
            this.tabPageEX22.Text = "Parametri";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.lblInfoTempoSirenaRadio);
            this.panel12.Controls.Add(this.chkSirenaRadioAttivaAntim);
            this.panel12.Controls.Add(this.chkSirenaRadioAttivaFire);
            this.panel12.Controls.Add(this.chkSirenaRadioAttivatamper);
            this.panel12.Location = new System.Drawing.Point(6, 6);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(192, 100);
            // 
            // lblInfoTempoSirenaRadio
            // 
            this.lblInfoTempoSirenaRadio.Location = new System.Drawing.Point(6, 6);
            this.lblInfoTempoSirenaRadio.AutoSize = true;
            this.lblInfoTempoSirenaRadio.Name = "lblInfoTempoSirenaRadio";
            this.lblInfoTempoSirenaRadio.Text = "Info tempo sirena radio";
            // 
            // chkSirenaRadioAttivaAntim
            // 
            this.chkSirenaRadioAttivaAntim.Location = new System.Drawing.Point(6, 27);
            this.chkSirenaRadioAttivaAntim.AutoSize = true;
            this.chkSirenaRadioAttivaAntim.Name = "chkSirenaRadioAttivaAntim";
            this.chkSirenaRadioAttivaAntim.Text = "Sirena radio attiva antim";
            // 
            // chkSirenaRadioAttivaFire
            // 
            this.chkSirenaRadioAttivaFire.Location = new System.Drawing.Point(6, 50);
            this.chkSirenaRadioAttivaFire.AutoSize = true;
            this.chkSirenaRadioAttivaFire.Name = "chkSirenaRadioAttivaFire";
            this.chkSirenaRadioAttivaFire.Text = "Sirena radio attiva fire";
            // 
            // chkSirenaRadioAttivatamper
            // 
            this.chkSirenaRadioAttivatamper.Location = new System.Drawing.Point(6, 73);
            this.chkSirenaRadioAttivatamper.AutoSize = true;
            this.chkSirenaRadioAttivatamper.Name = "chkSirenaRadioAttivatamper";
            this.chkSirenaRadioAttivatamper.Text = "Sirena radio attivatamper";
            // 
            // grpTempoSirenaRadio
            // 
            this.grpTempoSirenaRadio.Controls.Add(this.flowLayoutPanel2);
            this.grpTempoSirenaRadio.Controls.Add(this.qTimeSirenaEadio);
            this.grpTempoSirenaRadio.Location = new System.Drawing.Point(210, 6);
            this.grpTempoSirenaRadio.Name = "grpTempoSirenaRadio";
            this.grpTempoSirenaRadio.Size = new System.Drawing.Size(372, 710);
            this.grpTempoSirenaRadio.Text = "Tempo sirena radio";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWAttivaAcc);
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWTempo);
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWIntens);
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWTipoSuono);
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWAlim);
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWTamper);
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWFlash);
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWAttivaSensV);
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWSensVibr);
            this.flowLayoutPanel2.Controls.Add(this.pnlSirWNumImp);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(6, 20);
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // pnlSirWAttivaAcc
            // 
            this.pnlSirWAttivaAcc.Controls.Add(this.chkParamSirWAttivaAcc);
            this.pnlSirWAttivaAcc.Controls.Add(this.lblPSireneWAttivaAcc);
            this.pnlSirWAttivaAcc.Name = "pnlSirWAttivaAcc";
            this.pnlSirWAttivaAcc.Size = new System.Drawing.Size(192, 54);
            // 
            // chkParamSirWAttivaAcc
            // 
            this.chkParamSirWAttivaAcc.Location = new System.Drawing.Point(6, 6);
            this.chkParamSirWAttivaAcc.AutoSize = true;
            this.chkParamSirWAttivaAcc.Name = "chkParamSirWAttivaAcc";
            this.chkParamSirWAttivaAcc.Text = "Param sir w attiva acc";
            // 
            // lblPSireneWAttivaAcc
            // 
            this.lblPSireneWAttivaAcc.Location = new System.Drawing.Point(6, 29);
            this.lblPSireneWAttivaAcc.AutoSize = true;
            this.lblPSireneWAttivaAcc.Name = "lblPSireneWAttivaAcc";
            this.lblPSireneWAttivaAcc.Text = "P sirene w attiva acc";
            // 
            // pnlSirWTempo
            // 
            this.pnlSirWTempo.Controls.Add(this.lblPSireneWTempoSuonata);
            this.pnlSirWTempo.Controls.Add(this.cmbPSireneWTempoSuonata);
            this.pnlSirWTempo.Name = "pnlSirWTempo";
            this.pnlSirWTempo.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbPSireneWTempoSuonata
            // 
            this.cmbPSireneWTempoSuonata.Location = new System.Drawing.Point(6, 27);
            this.cmbPSireneWTempoSuonata.Name = "cmbPSireneWTempoSuonata";
            this.cmbPSireneWTempoSuonata.Size = new System.Drawing.Size(160, 21);
            // 
            // lblPSireneWTempoSuonata
            // 
            this.lblPSireneWTempoSuonata.Location = new System.Drawing.Point(6, 6);
            this.lblPSireneWTempoSuonata.AutoSize = true;
            this.lblPSireneWTempoSuonata.Name = "lblPSireneWTempoSuonata";
            this.lblPSireneWTempoSuonata.Text = "P sirene w tempo suonata";
            // 
            // pnlSirWIntens
            // 
            this.pnlSirWIntens.Controls.Add(this.lblPSireneWIntensSuono);
            this.pnlSirWIntens.Controls.Add(this.cmdPSireneWIntensSuono);
            this.pnlSirWIntens.Name = "pnlSirWIntens";
            this.pnlSirWIntens.Size = new System.Drawing.Size(172, 58);
            // 
            // lblPSireneWIntensSuono
            // 
            this.lblPSireneWIntensSuono.Location = new System.Drawing.Point(6, 6);
            this.lblPSireneWIntensSuono.AutoSize = true;
            this.lblPSireneWIntensSuono.Name = "lblPSireneWIntensSuono";
            this.lblPSireneWIntensSuono.Text = "P sirene w intens suono";
            // 
            // cmdPSireneWIntensSuono
            // 
            this.cmdPSireneWIntensSuono.Location = new System.Drawing.Point(6, 27);
            this.cmdPSireneWIntensSuono.Name = "cmdPSireneWIntensSuono";
            this.cmdPSireneWIntensSuono.Size = new System.Drawing.Size(160, 21);
            // 
            // pnlSirWTipoSuono
            // 
            this.pnlSirWTipoSuono.Controls.Add(this.btnTestSooundSR);
            this.pnlSirWTipoSuono.Controls.Add(this.lblPSireneWTipoSuono);
            this.pnlSirWTipoSuono.Controls.Add(this.cmbPSireneWTipoSuono);
            this.pnlSirWTipoSuono.Name = "pnlSirWTipoSuono";
            this.pnlSirWTipoSuono.Size = new System.Drawing.Size(172, 87);
            // 
            // btnTestSooundSR
            // 
            this.btnTestSooundSR.Location = new System.Drawing.Point(6, 6);
            this.btnTestSooundSR.Name = "btnTestSooundSR";
            this.btnTestSooundSR.Size = new System.Drawing.Size(110, 23);
            this.btnTestSooundSR.Text = "Test soound sr";
            this.btnTestSooundSR.Click += new System.EventHandler(this.btnTestSoundSirenaRadio_Click);
            // 
            // cmbPSireneWTipoSuono
            // 
            this.cmbPSireneWTipoSuono.Location = new System.Drawing.Point(6, 56);
            this.cmbPSireneWTipoSuono.Name = "cmbPSireneWTipoSuono";
            this.cmbPSireneWTipoSuono.Size = new System.Drawing.Size(160, 21);
            // 
            // lblPSireneWTipoSuono
            // 
            this.lblPSireneWTipoSuono.Location = new System.Drawing.Point(6, 35);
            this.lblPSireneWTipoSuono.AutoSize = true;
            this.lblPSireneWTipoSuono.Name = "lblPSireneWTipoSuono";
            this.lblPSireneWTipoSuono.Text = "P sirene w tipo suono";
            // 
            // pnlSirWAlim
            // 
            this.pnlSirWAlim.Controls.Add(this.lblPSireneWAlimentazione);
            this.pnlSirWAlim.Controls.Add(this.cmbPSireneWAlimentazione);
            this.pnlSirWAlim.Name = "pnlSirWAlim";
            this.pnlSirWAlim.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbPSireneWAlimentazione
            // 
            this.cmbPSireneWAlimentazione.Location = new System.Drawing.Point(6, 27);
            this.cmbPSireneWAlimentazione.Name = "cmbPSireneWAlimentazione";
            this.cmbPSireneWAlimentazione.Size = new System.Drawing.Size(160, 21);
            // 
            // lblPSireneWAlimentazione
            // 
            this.lblPSireneWAlimentazione.Location = new System.Drawing.Point(6, 6);
            this.lblPSireneWAlimentazione.AutoSize = true;
            this.lblPSireneWAlimentazione.Name = "lblPSireneWAlimentazione";
            this.lblPSireneWAlimentazione.Text = "P sirene w alimentazione";
            // 
            // pnlSirWTamper
            // 
            this.pnlSirWTamper.Controls.Add(this.lblPSireneWTamper);
            this.pnlSirWTamper.Controls.Add(this.chkParamSirWTamper);
            this.pnlSirWTamper.Name = "pnlSirWTamper";
            this.pnlSirWTamper.Size = new System.Drawing.Size(192, 54);
            // 
            // lblPSireneWTamper
            // 
            this.lblPSireneWTamper.Location = new System.Drawing.Point(6, 6);
            this.lblPSireneWTamper.AutoSize = true;
            this.lblPSireneWTamper.Name = "lblPSireneWTamper";
            this.lblPSireneWTamper.Text = "P sirene w tamper";
            // 
            // chkParamSirWTamper
            // 
            this.chkParamSirWTamper.Location = new System.Drawing.Point(6, 27);
            this.chkParamSirWTamper.AutoSize = true;
            this.chkParamSirWTamper.Name = "chkParamSirWTamper";
            this.chkParamSirWTamper.Text = "Param sir w tamper";
            // 
            // pnlSirWFlash
            // 
            this.pnlSirWFlash.Controls.Add(this.lblPSireneWFlash);
            this.pnlSirWFlash.Controls.Add(this.chkParamSirWFlash);
            this.pnlSirWFlash.Name = "pnlSirWFlash";
            this.pnlSirWFlash.Size = new System.Drawing.Size(192, 54);
            // 
            // lblPSireneWFlash
            // 
            this.lblPSireneWFlash.Location = new System.Drawing.Point(6, 6);
            this.lblPSireneWFlash.AutoSize = true;
            this.lblPSireneWFlash.Name = "lblPSireneWFlash";
            this.lblPSireneWFlash.Text = "P sirene w flash";
            // 
            // chkParamSirWFlash
            // 
            this.chkParamSirWFlash.Location = new System.Drawing.Point(6, 27);
            this.chkParamSirWFlash.AutoSize = true;
            this.chkParamSirWFlash.Name = "chkParamSirWFlash";
            this.chkParamSirWFlash.Text = "Param sir w flash";
            // 
            // pnlSirWAttivaSensV
            // 
            this.pnlSirWAttivaSensV.Controls.Add(this.chkParamSirWAbilitaSensVibr);
            this.pnlSirWAttivaSensV.Controls.Add(this.lblPSireneWAbilitaSensVibr);
            this.pnlSirWAttivaSensV.Name = "pnlSirWAttivaSensV";
            this.pnlSirWAttivaSensV.Size = new System.Drawing.Size(192, 54);
            // 
            // chkParamSirWAbilitaSensVibr
            // 
            this.chkParamSirWAbilitaSensVibr.Location = new System.Drawing.Point(6, 6);
            this.chkParamSirWAbilitaSensVibr.AutoSize = true;
            this.chkParamSirWAbilitaSensVibr.Name = "chkParamSirWAbilitaSensVibr";
            this.chkParamSirWAbilitaSensVibr.Text = "Param sir w abilita sens vibr";
            // 
            // lblPSireneWAbilitaSensVibr
            // 
            this.lblPSireneWAbilitaSensVibr.Location = new System.Drawing.Point(6, 29);
            this.lblPSireneWAbilitaSensVibr.AutoSize = true;
            this.lblPSireneWAbilitaSensVibr.Name = "lblPSireneWAbilitaSensVibr";
            this.lblPSireneWAbilitaSensVibr.Text = "P sirene w abilita sens vibr";
            // 
            // pnlSirWSensVibr
            // 
            this.pnlSirWSensVibr.Controls.Add(this.lblPSireneWSensVibr);
            this.pnlSirWSensVibr.Controls.Add(this.cmbPSireneWSensVibr);
            this.pnlSirWSensVibr.Name = "pnlSirWSensVibr";
            this.pnlSirWSensVibr.Size = new System.Drawing.Size(172, 58);
            // 
            // lblPSireneWSensVibr
            // 
            this.lblPSireneWSensVibr.Location = new System.Drawing.Point(6, 6);
            this.lblPSireneWSensVibr.AutoSize = true;
            this.lblPSireneWSensVibr.Name = "lblPSireneWSensVibr";
            this.lblPSireneWSensVibr.Text = "P sirene w sens vibr";
            // 
            // cmbPSireneWSensVibr
            // 
            this.cmbPSireneWSensVibr.Location = new System.Drawing.Point(6, 27);
            this.cmbPSireneWSensVibr.Name = "cmbPSireneWSensVibr";
            this.cmbPSireneWSensVibr.Size = new System.Drawing.Size(160, 21);
            // 
            // pnlSirWNumImp
            // 
            this.pnlSirWNumImp.Controls.Add(this.lblPSireneWNumImp);
            this.pnlSirWNumImp.Controls.Add(this.cmbPSireneWNumImp);
            this.pnlSirWNumImp.Controls.Add(this.lblTipoParamSirW);
            this.pnlSirWNumImp.Name = "pnlSirWNumImp";
            this.pnlSirWNumImp.Size = new System.Drawing.Size(172, 79);
            // 
            // lblPSireneWNumImp
            // 
            this.lblPSireneWNumImp.Location = new System.Drawing.Point(6, 6);
            this.lblPSireneWNumImp.AutoSize = true;
            this.lblPSireneWNumImp.Name = "lblPSireneWNumImp";
            this.lblPSireneWNumImp.Text = "P sirene w num imp";
            // 
            // cmbPSireneWNumImp
            // 
            this.cmbPSireneWNumImp.Location = new System.Drawing.Point(6, 27);
            this.cmbPSireneWNumImp.Name = "cmbPSireneWNumImp";
            this.cmbPSireneWNumImp.Size = new System.Drawing.Size(160, 21);
            // 
            // lblTipoParamSirW
            // 
            this.lblTipoParamSirW.Location = new System.Drawing.Point(6, 54);
            this.lblTipoParamSirW.AutoSize = true;
            this.lblTipoParamSirW.Name = "lblTipoParamSirW";
            this.lblTipoParamSirW.Text = "Tipo param sir w";
            // 
            // cmbTipoSirenaRadio
            // 
            this.cmbTipoSirenaRadio.Location = new System.Drawing.Point(816, 6);
            this.cmbTipoSirenaRadio.Name = "cmbTipoSirenaRadio";
            this.cmbTipoSirenaRadio.Size = new System.Drawing.Size(160, 21);
            // 
            // qTimeSirenaEadio
            // 
            this.qTimeSirenaEadio.Location = new System.Drawing.Point(216, 20);
            this.qTimeSirenaEadio.Name = "qTimeSirenaEadio";
            this.qTimeSirenaEadio.Size = new System.Drawing.Size(150, 21);
            // 
            // lblInstAccCond
            // 
            this.lblInstAccCond.Location = new System.Drawing.Point(238, 327);
            this.lblInstAccCond.AutoSize = true;
            this.lblInstAccCond.Name = "lblInstAccCond";
            this.lblInstAccCond.Text = "Inst acc cond";
            // 
            // chkInstAccSoprav
            // 
            this.chkInstAccSoprav.Location = new System.Drawing.Point(468, 307);
            this.chkInstAccSoprav.AutoSize = true;
            this.chkInstAccSoprav.Name = "chkInstAccSoprav";
            this.chkInstAccSoprav.Text = "Inst acc soprav";
            // 
            // tabPageTelecamere
            // 
            this.tabPageTelecamere.Controls.Add(this.tabCtrlTelecamere);
            this.tabPageTelecamere.Name = "tabPageTelecamere";
            this.tabPageTelecamere.Text = "Telecamere";
            // 
            // tabCtrlTelecamere
            // 
            this.tabCtrlTelecamere.Controls.Add(this.tabPageTelecamereInfo);
            this.tabCtrlTelecamere.Controls.Add(this.tabPageTelecamereIstituto);
            this.tabCtrlTelecamere.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlTelecamere.Name = "tabCtrlTelecamere";
            // 
            // tabPageTelecamereInfo
            // 
            this.tabPageTelecamereInfo.Controls.Add(this.tblLytTelInfo);
            this.tabPageTelecamereInfo.Controls.Add(this.pnlTelecamereInfo);
            this.tabPageTelecamereInfo.Controls.Add(this.grpTelecamereEvt);
            this.tabPageTelecamereInfo.Controls.Add(this.chkEvtCamTamper);
            this.tabPageTelecamereInfo.Controls.Add(this.grpEvtCamNoPush);
            this.tabPageTelecamereInfo.Name = "tabPageTelecamereInfo";
            this.tabPageTelecamereInfo.Text = "Telecamere";
            // 
            // tblLytTelInfo
            // 
            this.tblLytTelInfo.Controls.Add(this.lstTelecamere);
            this.tblLytTelInfo.Location = new System.Drawing.Point(6, 6);
            this.tblLytTelInfo.AutoSize = true;
            this.tblLytTelInfo.ColumnCount = 1;
            this.tblLytTelInfo.Name = "tblLytTelInfo";
            // 
            // lstTelecamere
            // 
            this.lstTelecamere.Name = "lstTelecamere";
            this.lstTelecamere.Size = new System.Drawing.Size(180, 300);
            // 
            // pnlTelecamereInfo
            // 
            this.pnlTelecamereInfo.Controls.Add(this.grpTelecamereZone);
            this.pnlTelecamereInfo.Location = new System.Drawing.Point(6, 318);
            this.pnlTelecamereInfo.Name = "pnlTelecamereInfo";
            this.pnlTelecamereInfo.Size = new System.Drawing.Size(244, 196);
            // 
            // grpTelecamereZone
            // 
            this.grpTelecamereZone.Controls.Add(this.qChkTelecamereZone);
            this.grpTelecamereZone.Location = new System.Drawing.Point(6, 6);
            this.grpTelecamereZone.Name = "grpTelecamereZone";
            this.grpTelecamereZone.Size = new System.Drawing.Size(232, 180);
            this.grpTelecamereZone.Text = "Telecamere zone";
            // 
            // qChkTelecamereZone
            // 
            this.qChkTelecamereZone.Location = new System.Drawing.Point(6, 20);
            this.qChkTelecamereZone.Name = "qChkTelecamereZone";
            this.qChkTelecamereZone.Size = new System.Drawing.Size(220, 150);
            // 
            // grpTelecamereEvt
            // 
            this.grpTelecamereEvt.Location = new System.Drawing.Point(262, 6);
            this.grpTelecamereEvt.Name = "grpTelecamereEvt";
            this.grpTelecamereEvt.Size = new System.Drawing.Size(60, 30);
            this.grpTelecamereEvt.Text = "Telecamere evt";
            // 
            // tabPageTelecamereIstituto
            // 
            this.tabPageTelecamereIstituto.Controls.Add(this.pnlTelecamereIstituto);
            this.tabPageTelecamereIstituto.Controls.Add(this.lblOpzIPA__4);
            this.tabPageTelecamereIstituto.Controls.Add(this.txtTelecameraServer2);
            this.tabPageTelecamereIstituto.Controls.Add(this.txtTelecameraArcID);
            this.tabPageTelecamereIstituto.Name = "tabPageTelecamereIstituto";
            this.tabPageTelecamereIstituto.Text = "Istituto";
            // 
            // pnlTelecamereIstituto
            // 
            this.pnlTelecamereIstituto.Controls.Add(this.lblTelecameraNumeroTel);
            this.pnlTelecamereIstituto.Controls.Add(this.lblTelecameraServer);
            this.pnlTelecamereIstituto.Controls.Add(this.lblTelecameraModoInvio);
            this.pnlTelecamereIstituto.Controls.Add(this.txtTelecameraServer);
            this.pnlTelecamereIstituto.Controls.Add(this.lblTelecameraPort);
            this.pnlTelecamereIstituto.Controls.Add(this.numTelecameraAccountTel);
            this.pnlTelecamereIstituto.Location = new System.Drawing.Point(6, 6);
            this.pnlTelecamereIstituto.Name = "pnlTelecamereIstituto";
            this.pnlTelecamereIstituto.Size = new System.Drawing.Size(162, 146);
            // 
            // lblTelecameraNumeroTel
            // 
            this.lblTelecameraNumeroTel.Location = new System.Drawing.Point(6, 6);
            this.lblTelecameraNumeroTel.AutoSize = true;
            this.lblTelecameraNumeroTel.Name = "lblTelecameraNumeroTel";
            this.lblTelecameraNumeroTel.Text = "Telecamera numero tel";
            // 
            // lblTelecameraModoInvio
            // 
            this.lblTelecameraModoInvio.Location = new System.Drawing.Point(6, 48);
            this.lblTelecameraModoInvio.AutoSize = true;
            this.lblTelecameraModoInvio.Name = "lblTelecameraModoInvio";
            this.lblTelecameraModoInvio.Text = "Telecamera modo invio";
            // 
            // lblTelecameraServer
            // 
            this.lblTelecameraServer.Location = new System.Drawing.Point(6, 27);
            this.lblTelecameraServer.AutoSize = true;
            this.lblTelecameraServer.Name = "lblTelecameraServer";
            this.lblTelecameraServer.Text = "Telecamera server";
            // 
            // txtTelecameraServer
            // 
            this.txtTelecameraServer.Location = new System.Drawing.Point(6, 69);
            this.txtTelecameraServer.Name = "txtTelecameraServer";
            this.txtTelecameraServer.Size = new System.Drawing.Size(150, 20);
            // 
            // lblXWifiType
            // 
            this.lblXWifiType.Location = new System.Drawing.Point(568, 284);
            this.lblXWifiType.AutoSize = true;
            this.lblXWifiType.Name = "lblXWifiType";
            this.lblXWifiType.Text = "X wifi type";
            // 
            // cmbXWifiReteType
            // 
            this.cmbXWifiReteType.Location = new System.Drawing.Point(568, 305);
            this.cmbXWifiReteType.Name = "cmbXWifiReteType";
            this.cmbXWifiReteType.Size = new System.Drawing.Size(160, 21);
            // 
            // lblXwbSysHost
            // 
            this.lblXwbSysHost.Location = new System.Drawing.Point(568, 332);
            this.lblXwbSysHost.AutoSize = true;
            this.lblXwbSysHost.Name = "lblXwbSysHost";
            this.lblXwbSysHost.Text = "Xwb sys host";
            // 
            // txtXwebSysHost
            // 
            this.txtXwebSysHost.Location = new System.Drawing.Point(568, 353);
            this.txtXwebSysHost.Name = "txtXwebSysHost";
            this.txtXwebSysHost.Size = new System.Drawing.Size(150, 20);
            // 
            // numTelecameraAccountTel
            // 
            this.numTelecameraAccountTel.Location = new System.Drawing.Point(6, 116);
            this.numTelecameraAccountTel.Name = "numTelecameraAccountTel";
            this.numTelecameraAccountTel.Size = new System.Drawing.Size(70, 20);
            // 
            // lblTelecameraPort
            // 
            this.lblTelecameraPort.Location = new System.Drawing.Point(6, 95);
            this.lblTelecameraPort.AutoSize = true;
            this.lblTelecameraPort.Name = "lblTelecameraPort";
            this.lblTelecameraPort.Text = "Telecamera port";
            // 
            // chkEvtCamTamper
            // 
            this.chkEvtCamTamper.Location = new System.Drawing.Point(262, 42);
            this.chkEvtCamTamper.AutoSize = true;
            this.chkEvtCamTamper.Name = "chkEvtCamTamper";
            this.chkEvtCamTamper.Text = "Evt cam tamper";
            // 
            // grpEvtCamNoPush
            // 
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamDispFuoco);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamDispMedico);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamDispPanico);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamCodFalso);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamCodEmergenza);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamCodUtente);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamSpentoPE);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamSpentoAR);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamSpentoHO);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamSpentoON);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamAccPE);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamAccAR);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamAccHO);
            this.grpEvtCamNoPush.Controls.Add(this.chkEvtCamAccON);
            this.grpEvtCamNoPush.Location = new System.Drawing.Point(262, 65);
            this.grpEvtCamNoPush.Name = "grpEvtCamNoPush";
            this.grpEvtCamNoPush.Size = new System.Drawing.Size(192, 346);
            this.grpEvtCamNoPush.Text = "Evt cam no push";
            // 
            // chkEvtCamDispFuoco
            // 
            this.chkEvtCamDispFuoco.Location = new System.Drawing.Point(6, 20);
            this.chkEvtCamDispFuoco.AutoSize = true;
            this.chkEvtCamDispFuoco.Name = "chkEvtCamDispFuoco";
            this.chkEvtCamDispFuoco.Text = "Evt cam disp fuoco";
            // 
            // chkEvtCamDispMedico
            // 
            this.chkEvtCamDispMedico.Location = new System.Drawing.Point(6, 43);
            this.chkEvtCamDispMedico.AutoSize = true;
            this.chkEvtCamDispMedico.Name = "chkEvtCamDispMedico";
            this.chkEvtCamDispMedico.Text = "Evt cam disp medico";
            // 
            // chkEvtCamDispPanico
            // 
            this.chkEvtCamDispPanico.Location = new System.Drawing.Point(6, 66);
            this.chkEvtCamDispPanico.AutoSize = true;
            this.chkEvtCamDispPanico.Name = "chkEvtCamDispPanico";
            this.chkEvtCamDispPanico.Text = "Evt cam disp panico";
            // 
            // chkEvtCamCodFalso
            // 
            this.chkEvtCamCodFalso.Location = new System.Drawing.Point(6, 89);
            this.chkEvtCamCodFalso.AutoSize = true;
            this.chkEvtCamCodFalso.Name = "chkEvtCamCodFalso";
            this.chkEvtCamCodFalso.Text = "Evt cam cod falso";
            // 
            // chkEvtCamCodEmergenza
            // 
            this.chkEvtCamCodEmergenza.Location = new System.Drawing.Point(6, 112);
            this.chkEvtCamCodEmergenza.AutoSize = true;
            this.chkEvtCamCodEmergenza.Name = "chkEvtCamCodEmergenza";
            this.chkEvtCamCodEmergenza.Text = "Evt cam cod emergenza";
            // 
            // chkEvtCamCodUtente
            // 
            this.chkEvtCamCodUtente.Location = new System.Drawing.Point(6, 135);
            this.chkEvtCamCodUtente.AutoSize = true;
            this.chkEvtCamCodUtente.Name = "chkEvtCamCodUtente";
            this.chkEvtCamCodUtente.Text = "Evt cam cod utente";
            // 
            // chkEvtCamSpentoPE
            // 
            this.chkEvtCamSpentoPE.Location = new System.Drawing.Point(6, 158);
            this.chkEvtCamSpentoPE.AutoSize = true;
            this.chkEvtCamSpentoPE.Name = "chkEvtCamSpentoPE";
            this.chkEvtCamSpentoPE.Text = "Evt cam spento pe";
            // 
            // chkEvtCamSpentoAR
            // 
            this.chkEvtCamSpentoAR.Location = new System.Drawing.Point(6, 181);
            this.chkEvtCamSpentoAR.AutoSize = true;
            this.chkEvtCamSpentoAR.Name = "chkEvtCamSpentoAR";
            this.chkEvtCamSpentoAR.Text = "Evt cam spento ar";
            // 
            // chkEvtCamSpentoHO
            // 
            this.chkEvtCamSpentoHO.Location = new System.Drawing.Point(6, 204);
            this.chkEvtCamSpentoHO.AutoSize = true;
            this.chkEvtCamSpentoHO.Name = "chkEvtCamSpentoHO";
            this.chkEvtCamSpentoHO.Text = "Evt cam spento ho";
            // 
            // chkEvtCamSpentoON
            // 
            this.chkEvtCamSpentoON.Location = new System.Drawing.Point(6, 227);
            this.chkEvtCamSpentoON.AutoSize = true;
            this.chkEvtCamSpentoON.Name = "chkEvtCamSpentoON";
            this.chkEvtCamSpentoON.Text = "Evt cam spento on";
            // 
            // chkEvtCamAccPE
            // 
            this.chkEvtCamAccPE.Location = new System.Drawing.Point(6, 250);
            this.chkEvtCamAccPE.AutoSize = true;
            this.chkEvtCamAccPE.Name = "chkEvtCamAccPE";
            this.chkEvtCamAccPE.Text = "Evt cam acc pe";
            // 
            // chkEvtCamAccAR
            // 
            this.chkEvtCamAccAR.Location = new System.Drawing.Point(6, 273);
            this.chkEvtCamAccAR.AutoSize = true;
            this.chkEvtCamAccAR.Name = "chkEvtCamAccAR";
            this.chkEvtCamAccAR.Text = "Evt cam acc ar";
            // 
            // chkEvtCamAccHO
            // 
            this.chkEvtCamAccHO.Location = new System.Drawing.Point(6, 296);
            this.chkEvtCamAccHO.AutoSize = true;
            this.chkEvtCamAccHO.Name = "chkEvtCamAccHO";
            this.chkEvtCamAccHO.Text = "Evt cam acc ho";
            // 
            // chkEvtCamAccON
            // 
            this.chkEvtCamAccON.Location = new System.Drawing.Point(6, 319);
            this.chkEvtCamAccON.AutoSize = true;
            this.chkEvtCamAccON.Name = "chkEvtCamAccON";
            this.chkEvtCamAccON.Text = "Evt cam acc on";
            // 
            // numIntervalloLinkTestIp
            // 
            this.numIntervalloLinkTestIp.Location = new System.Drawing.Point(564, 6);
            this.numIntervalloLinkTestIp.Name = "numIntervalloLinkTestIp";
            this.numIntervalloLinkTestIp.Size = new System.Drawing.Size(70, 20);
            // 
            // lblIntervalloLinkTestIp
            // 
            this.lblIntervalloLinkTestIp.Location = new System.Drawing.Point(372, 503);
            this.lblIntervalloLinkTestIp.AutoSize = true;
            this.lblIntervalloLinkTestIp.Name = "lblIntervalloLinkTestIp";
            this.lblIntervalloLinkTestIp.Text = "Intervallo link test ip";
            // 
            // lblCamWarning
            // 
            this.lblCamWarning.Location = new System.Drawing.Point(564, 32);
            this.lblCamWarning.AutoSize = true;
            this.lblCamWarning.Name = "lblCamWarning";
            this.lblCamWarning.Text = "Cam warning";
            // 
            // grpGprsWebIpSia2
            // 
            this.grpGprsWebIpSia2.Controls.Add(this.numIntervalloLinkTestIp2);
            this.grpGprsWebIpSia2.Controls.Add(this.lblIntervalloLinkTestIp__2);
            this.grpGprsWebIpSia2.Controls.Add(this.txtOpzPwIP2);
            this.grpGprsWebIpSia2.Controls.Add(this.lblOpzPassw__2);
            this.grpGprsWebIpSia2.Controls.Add(this.numOpzPortB2);
            this.grpGprsWebIpSia2.Controls.Add(this.lblOpzPortB__2);
            this.grpGprsWebIpSia2.Controls.Add(this.txtOpzIPB2);
            this.grpGprsWebIpSia2.Controls.Add(this.lblOpzIPB__2);
            this.grpGprsWebIpSia2.Controls.Add(this.numOpzPortA2);
            this.grpGprsWebIpSia2.Controls.Add(this.lblOpzPortA__2);
            this.grpGprsWebIpSia2.Controls.Add(this.txtOpzIPA2);
            this.grpGprsWebIpSia2.Controls.Add(this.lblOpzIPA__2);
            this.grpGprsWebIpSia2.Location = new System.Drawing.Point(564, 53);
            this.grpGprsWebIpSia2.Name = "grpGprsWebIpSia2";
            this.grpGprsWebIpSia2.Size = new System.Drawing.Size(162, 306);
            this.grpGprsWebIpSia2.Text = "Gprs web ip sia2";
            // 
            // numIntervalloLinkTestIp2
            // 
            this.numIntervalloLinkTestIp2.Location = new System.Drawing.Point(6, 20);
            this.numIntervalloLinkTestIp2.Name = "numIntervalloLinkTestIp2";
            this.numIntervalloLinkTestIp2.Size = new System.Drawing.Size(70, 20);
            // 
            // lblIntervalloLinkTestIp__2
            // 
            this.lblIntervalloLinkTestIp__2.Location = new System.Drawing.Point(6, 46);
            this.lblIntervalloLinkTestIp__2.AutoSize = true;
            this.lblIntervalloLinkTestIp__2.Name = "lblIntervalloLinkTestIp__2";
            this.lblIntervalloLinkTestIp__2.Text = "Intervallo link test ip  2";
            // 
            // txtOpzPwIP2
            // 
            this.txtOpzPwIP2.Location = new System.Drawing.Point(6, 67);
            this.txtOpzPwIP2.Name = "txtOpzPwIP2";
            this.txtOpzPwIP2.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzPassw__2
            // 
            this.lblOpzPassw__2.Location = new System.Drawing.Point(6, 93);
            this.lblOpzPassw__2.AutoSize = true;
            this.lblOpzPassw__2.Name = "lblOpzPassw__2";
            this.lblOpzPassw__2.Text = "Opz passw  2";
            // 
            // numOpzPortB2
            // 
            this.numOpzPortB2.Location = new System.Drawing.Point(6, 114);
            this.numOpzPortB2.Name = "numOpzPortB2";
            this.numOpzPortB2.Size = new System.Drawing.Size(70, 20);
            // 
            // lblOpzPortB__2
            // 
            this.lblOpzPortB__2.Location = new System.Drawing.Point(6, 140);
            this.lblOpzPortB__2.AutoSize = true;
            this.lblOpzPortB__2.Name = "lblOpzPortB__2";
            this.lblOpzPortB__2.Text = "Opz port b  2";
            // 
            // txtOpzIPB2
            // 
            this.txtOpzIPB2.Location = new System.Drawing.Point(6, 161);
            this.txtOpzIPB2.Name = "txtOpzIPB2";
            this.txtOpzIPB2.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzIPB__2
            // 
            this.lblOpzIPB__2.Location = new System.Drawing.Point(6, 187);
            this.lblOpzIPB__2.AutoSize = true;
            this.lblOpzIPB__2.Name = "lblOpzIPB__2";
            this.lblOpzIPB__2.Text = "Opz ipb  2";
            // 
            // numOpzPortA2
            // 
            this.numOpzPortA2.Location = new System.Drawing.Point(6, 208);
            this.numOpzPortA2.Name = "numOpzPortA2";
            this.numOpzPortA2.Size = new System.Drawing.Size(70, 20);
            // 
            // lblOpzPortA__2
            // 
            this.lblOpzPortA__2.Location = new System.Drawing.Point(6, 234);
            this.lblOpzPortA__2.AutoSize = true;
            this.lblOpzPortA__2.Name = "lblOpzPortA__2";
            this.lblOpzPortA__2.Text = "Opz port a  2";
            // 
            // txtOpzIPA2
            // 
            this.txtOpzIPA2.Location = new System.Drawing.Point(6, 255);
            this.txtOpzIPA2.Name = "txtOpzIPA2";
            this.txtOpzIPA2.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzIPA__2
            // 
            this.lblOpzIPA__2.Location = new System.Drawing.Point(6, 281);
            this.lblOpzIPA__2.AutoSize = true;
            this.lblOpzIPA__2.Name = "lblOpzIPA__2";
            this.lblOpzIPA__2.Text = "Opz ipa  2";
            // 
            // grpGprsWebIpSia3
            // 
            this.grpGprsWebIpSia3.Controls.Add(this.numIntervalloLinkTestIp3);
            this.grpGprsWebIpSia3.Controls.Add(this.lblIntervalloLinkTestIp__3);
            this.grpGprsWebIpSia3.Controls.Add(this.txtOpzPwIP3);
            this.grpGprsWebIpSia3.Controls.Add(this.lblOpzPassw__3);
            this.grpGprsWebIpSia3.Controls.Add(this.numOpzPortB3);
            this.grpGprsWebIpSia3.Controls.Add(this.lblOpzPortB__3);
            this.grpGprsWebIpSia3.Controls.Add(this.txtOpzIPB3);
            this.grpGprsWebIpSia3.Controls.Add(this.lblOpzIPB__3);
            this.grpGprsWebIpSia3.Controls.Add(this.numOpzPortA3);
            this.grpGprsWebIpSia3.Controls.Add(this.lblOpzPortA__3);
            this.grpGprsWebIpSia3.Controls.Add(this.txtOpzIPA3);
            this.grpGprsWebIpSia3.Controls.Add(this.lblOpzIPA__3);
            this.grpGprsWebIpSia3.Location = new System.Drawing.Point(738, 6);
            this.grpGprsWebIpSia3.Name = "grpGprsWebIpSia3";
            this.grpGprsWebIpSia3.Size = new System.Drawing.Size(162, 306);
            this.grpGprsWebIpSia3.Text = "Gprs web ip sia3";
            // 
            // numIntervalloLinkTestIp3
            // 
            this.numIntervalloLinkTestIp3.Location = new System.Drawing.Point(6, 20);
            this.numIntervalloLinkTestIp3.Name = "numIntervalloLinkTestIp3";
            this.numIntervalloLinkTestIp3.Size = new System.Drawing.Size(70, 20);
            // 
            // lblIntervalloLinkTestIp__3
            // 
            this.lblIntervalloLinkTestIp__3.Location = new System.Drawing.Point(6, 46);
            this.lblIntervalloLinkTestIp__3.AutoSize = true;
            this.lblIntervalloLinkTestIp__3.Name = "lblIntervalloLinkTestIp__3";
            this.lblIntervalloLinkTestIp__3.Text = "Intervallo link test ip  3";
            // 
            // txtOpzPwIP3
            // 
            this.txtOpzPwIP3.Location = new System.Drawing.Point(6, 67);
            this.txtOpzPwIP3.Name = "txtOpzPwIP3";
            this.txtOpzPwIP3.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzPassw__3
            // 
            this.lblOpzPassw__3.Location = new System.Drawing.Point(6, 93);
            this.lblOpzPassw__3.AutoSize = true;
            this.lblOpzPassw__3.Name = "lblOpzPassw__3";
            this.lblOpzPassw__3.Text = "Opz passw  3";
            // 
            // numOpzPortB3
            // 
            this.numOpzPortB3.Location = new System.Drawing.Point(6, 114);
            this.numOpzPortB3.Name = "numOpzPortB3";
            this.numOpzPortB3.Size = new System.Drawing.Size(70, 20);
            // 
            // lblOpzPortB__3
            // 
            this.lblOpzPortB__3.Location = new System.Drawing.Point(6, 140);
            this.lblOpzPortB__3.AutoSize = true;
            this.lblOpzPortB__3.Name = "lblOpzPortB__3";
            this.lblOpzPortB__3.Text = "Opz port b  3";
            // 
            // txtOpzIPB3
            // 
            this.txtOpzIPB3.Location = new System.Drawing.Point(6, 161);
            this.txtOpzIPB3.Name = "txtOpzIPB3";
            this.txtOpzIPB3.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzIPB__3
            // 
            this.lblOpzIPB__3.Location = new System.Drawing.Point(6, 187);
            this.lblOpzIPB__3.AutoSize = true;
            this.lblOpzIPB__3.Name = "lblOpzIPB__3";
            this.lblOpzIPB__3.Text = "Opz ipb  3";
            // 
            // numOpzPortA3
            // 
            this.numOpzPortA3.Location = new System.Drawing.Point(6, 208);
            this.numOpzPortA3.Name = "numOpzPortA3";
            this.numOpzPortA3.Size = new System.Drawing.Size(70, 20);
            // 
            // lblOpzPortA__3
            // 
            this.lblOpzPortA__3.Location = new System.Drawing.Point(6, 234);
            this.lblOpzPortA__3.AutoSize = true;
            this.lblOpzPortA__3.Name = "lblOpzPortA__3";
            this.lblOpzPortA__3.Text = "Opz port a  3";
            // 
            // txtOpzIPA3
            // 
            this.txtOpzIPA3.Location = new System.Drawing.Point(6, 255);
            this.txtOpzIPA3.Name = "txtOpzIPA3";
            this.txtOpzIPA3.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzIPA__3
            // 
            this.lblOpzIPA__3.Location = new System.Drawing.Point(6, 281);
            this.lblOpzIPA__3.AutoSize = true;
            this.lblOpzIPA__3.Name = "lblOpzIPA__3";
            this.lblOpzIPA__3.Text = "Opz ipa  3";
            // 
            // grpGprsWebIpSia4
            // 
            this.grpGprsWebIpSia4.Controls.Add(this.numIntervalloLinkTestIp4);
            this.grpGprsWebIpSia4.Controls.Add(this.lblIntervalloLinkTestIp__4);
            this.grpGprsWebIpSia4.Controls.Add(this.txtOpzPwIP4);
            this.grpGprsWebIpSia4.Controls.Add(this.lblOpzPassw__4);
            this.grpGprsWebIpSia4.Controls.Add(this.numOpzPortB4);
            this.grpGprsWebIpSia4.Controls.Add(this.lblOpzPortB__4);
            this.grpGprsWebIpSia4.Controls.Add(this.txtOpzIPB4);
            this.grpGprsWebIpSia4.Controls.Add(this.lblOpzIPB__4);
            this.grpGprsWebIpSia4.Controls.Add(this.numOpzPortA4);
            this.grpGprsWebIpSia4.Controls.Add(this.lblOpzPortA__4);
            this.grpGprsWebIpSia4.Controls.Add(this.txtOpzIPA4);
            this.grpGprsWebIpSia4.Location = new System.Drawing.Point(912, 6);
            this.grpGprsWebIpSia4.Name = "grpGprsWebIpSia4";
            this.grpGprsWebIpSia4.Size = new System.Drawing.Size(162, 285);
            this.grpGprsWebIpSia4.Text = "Gprs web ip sia4";
            // 
            // numIntervalloLinkTestIp4
            // 
            this.numIntervalloLinkTestIp4.Location = new System.Drawing.Point(6, 20);
            this.numIntervalloLinkTestIp4.Name = "numIntervalloLinkTestIp4";
            this.numIntervalloLinkTestIp4.Size = new System.Drawing.Size(70, 20);
            // 
            // lblIntervalloLinkTestIp__4
            // 
            this.lblIntervalloLinkTestIp__4.Location = new System.Drawing.Point(6, 46);
            this.lblIntervalloLinkTestIp__4.AutoSize = true;
            this.lblIntervalloLinkTestIp__4.Name = "lblIntervalloLinkTestIp__4";
            this.lblIntervalloLinkTestIp__4.Text = "Intervallo link test ip  4";
            // 
            // txtOpzPwIP4
            // 
            this.txtOpzPwIP4.Location = new System.Drawing.Point(6, 67);
            this.txtOpzPwIP4.Name = "txtOpzPwIP4";
            this.txtOpzPwIP4.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzPassw__4
            // 
            this.lblOpzPassw__4.Location = new System.Drawing.Point(6, 93);
            this.lblOpzPassw__4.AutoSize = true;
            this.lblOpzPassw__4.Name = "lblOpzPassw__4";
            this.lblOpzPassw__4.Text = "Opz passw  4";
            // 
            // numOpzPortB4
            // 
            this.numOpzPortB4.Location = new System.Drawing.Point(6, 114);
            this.numOpzPortB4.Name = "numOpzPortB4";
            this.numOpzPortB4.Size = new System.Drawing.Size(70, 20);
            // 
            // lblOpzPortB__4
            // 
            this.lblOpzPortB__4.Location = new System.Drawing.Point(6, 140);
            this.lblOpzPortB__4.AutoSize = true;
            this.lblOpzPortB__4.Name = "lblOpzPortB__4";
            this.lblOpzPortB__4.Text = "Opz port b  4";
            // 
            // txtOpzIPB4
            // 
            this.txtOpzIPB4.Location = new System.Drawing.Point(6, 161);
            this.txtOpzIPB4.Name = "txtOpzIPB4";
            this.txtOpzIPB4.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzIPB__4
            // 
            this.lblOpzIPB__4.Location = new System.Drawing.Point(6, 187);
            this.lblOpzIPB__4.AutoSize = true;
            this.lblOpzIPB__4.Name = "lblOpzIPB__4";
            this.lblOpzIPB__4.Text = "Opz ipb  4";
            // 
            // numOpzPortA4
            // 
            this.numOpzPortA4.Location = new System.Drawing.Point(6, 208);
            this.numOpzPortA4.Name = "numOpzPortA4";
            this.numOpzPortA4.Size = new System.Drawing.Size(70, 20);
            // 
            // lblOpzPortA__4
            // 
            this.lblOpzPortA__4.Location = new System.Drawing.Point(6, 234);
            this.lblOpzPortA__4.AutoSize = true;
            this.lblOpzPortA__4.Name = "lblOpzPortA__4";
            this.lblOpzPortA__4.Text = "Opz port a  4";
            // 
            // txtOpzIPA4
            // 
            this.txtOpzIPA4.Location = new System.Drawing.Point(6, 255);
            this.txtOpzIPA4.Name = "txtOpzIPA4";
            this.txtOpzIPA4.Size = new System.Drawing.Size(150, 20);
            // 
            // lblOpzIPA__4
            // 
            this.lblOpzIPA__4.Location = new System.Drawing.Point(6, 158);
            this.lblOpzIPA__4.AutoSize = true;
            this.lblOpzIPA__4.Name = "lblOpzIPA__4";
            this.lblOpzIPA__4.Text = "Opz ipa  4";
            // 
            // txtTelecameraServer2
            // 
            this.txtTelecameraServer2.Location = new System.Drawing.Point(6, 179);
            this.txtTelecameraServer2.Name = "txtTelecameraServer2";
            this.txtTelecameraServer2.Size = new System.Drawing.Size(150, 20);
            // 
            // txtTelecameraArcID
            // 
            this.txtTelecameraArcID.Location = new System.Drawing.Point(6, 205);
            this.txtTelecameraArcID.Name = "txtTelecameraArcID";
            this.txtTelecameraArcID.Size = new System.Drawing.Size(150, 20);
            // 
            // lblCostiGestore
            // 
            this.lblCostiGestore.Location = new System.Drawing.Point(6, 364);
            this.lblCostiGestore.AutoSize = true;
            this.lblCostiGestore.Name = "lblCostiGestore";
            this.lblCostiGestore.Text = "Costi gestore";
            // 
            // pnlSensWAbilitaImmagini
            // 
            this.pnlSensWAbilitaImmagini.Controls.Add(this.chkZoneWAbilitaImmagini);
            this.pnlSensWAbilitaImmagini.Controls.Add(this.lblZoneWAbilitaImmagini);
            this.pnlSensWAbilitaImmagini.Location = new System.Drawing.Point(426, 54);
            this.pnlSensWAbilitaImmagini.Name = "pnlSensWAbilitaImmagini";
            this.pnlSensWAbilitaImmagini.Size = new System.Drawing.Size(192, 54);
            // 
            // chkZoneWAbilitaImmagini
            // 
            this.chkZoneWAbilitaImmagini.Location = new System.Drawing.Point(6, 6);
            this.chkZoneWAbilitaImmagini.AutoSize = true;
            this.chkZoneWAbilitaImmagini.Name = "chkZoneWAbilitaImmagini";
            this.chkZoneWAbilitaImmagini.Text = "Zone w abilita immagini";
            // 
            // lblZoneWAbilitaImmagini
            // 
            this.lblZoneWAbilitaImmagini.Location = new System.Drawing.Point(6, 29);
            this.lblZoneWAbilitaImmagini.AutoSize = true;
            this.lblZoneWAbilitaImmagini.Name = "lblZoneWAbilitaImmagini";
            this.lblZoneWAbilitaImmagini.Text = "Zone w abilita immagini";
            // 
            // pnlSensWAbilitaAudio
            // 
            this.pnlSensWAbilitaAudio.Location = new System.Drawing.Point(426, 114);
            this.pnlSensWAbilitaAudio.Name = "pnlSensWAbilitaAudio";
            this.pnlSensWAbilitaAudio.Size = new System.Drawing.Size(60, 30);
            // 
            // chkZoneWAbilitaAudio
            // 
            this.chkZoneWAbilitaAudio.Location = new System.Drawing.Point(568, 379);
            this.chkZoneWAbilitaAudio.AutoSize = true;
            this.chkZoneWAbilitaAudio.Name = "chkZoneWAbilitaAudio";
            this.chkZoneWAbilitaAudio.Text = "Zone w abilita audio";
            // 
            // lblZoneWAbilitaAudio
            // 
            this.lblZoneWAbilitaAudio.Location = new System.Drawing.Point(568, 402);
            this.lblZoneWAbilitaAudio.AutoSize = true;
            this.lblZoneWAbilitaAudio.Name = "lblZoneWAbilitaAudio";
            this.lblZoneWAbilitaAudio.Text = "Zone w abilita audio";
            // 
            // showtxtPwUser
            // 
            this.showtxtPwUser.Location = new System.Drawing.Point(6, 278);
            this.showtxtPwUser.Name = "showtxtPwUser";
            this.showtxtPwUser.Size = new System.Drawing.Size(32, 32);
            this.showtxtPwUser.Click += new System.EventHandler(this.showtxtPwUser_Click);
            // 
            // showtxtPwInst
            // 
            this.showtxtPwInst.Location = new System.Drawing.Point(6, 316);
            this.showtxtPwInst.Name = "showtxtPwInst";
            this.showtxtPwInst.Size = new System.Drawing.Size(32, 32);
            this.showtxtPwInst.Click += new System.EventHandler(this.showtxtPwInst_Click);
            // 
            // showtxtXWifiKey
            // 
            this.showtxtXWifiKey.Location = new System.Drawing.Point(6, 162);
            this.showtxtXWifiKey.Name = "showtxtXWifiKey";
            this.showtxtXWifiKey.Size = new System.Drawing.Size(32, 32);
            this.showtxtXWifiKey.Click += new System.EventHandler(this.showtxtXWifiKey_Click);
            // 
            // showTxtDnsPass
            // 
            this.showTxtDnsPass.Location = new System.Drawing.Point(6, 230);
            this.showTxtDnsPass.Name = "showTxtDnsPass";
            this.showTxtDnsPass.Size = new System.Drawing.Size(32, 32);
            this.showTxtDnsPass.Click += new System.EventHandler(this.showTxtDnsPass_Click);
            // 
            // showtxtGprsEmailPassw
            // 
            this.showtxtGprsEmailPassw.Location = new System.Drawing.Point(912, 297);
            this.showtxtGprsEmailPassw.Name = "showtxtGprsEmailPassw";
            this.showtxtGprsEmailPassw.Size = new System.Drawing.Size(32, 32);
            this.showtxtGprsEmailPassw.Click += new System.EventHandler(this.showtxtGprsEmailPassw_Click);
            // 
            // lblOcScenario
            // 
            this.lblOcScenario.Location = new System.Drawing.Point(1308, 243);
            this.lblOcScenario.AutoSize = true;
            this.lblOcScenario.Name = "lblOcScenario";
            this.lblOcScenario.Text = "Oc scenario";
            // 
            // chkZoneOcScenario
            // 
            this.chkZoneOcScenario.Location = new System.Drawing.Point(1308, 264);
            this.chkZoneOcScenario.AutoSize = true;
            this.chkZoneOcScenario.Name = "chkZoneOcScenario";
            this.chkZoneOcScenario.Text = "Zone oc scenario";
            // 
            // chkOpzTelBit6
            // 
            this.chkOpzTelBit6.Location = new System.Drawing.Point(442, 461);
            this.chkOpzTelBit6.AutoSize = true;
            this.chkOpzTelBit6.Name = "chkOpzTelBit6";
            this.chkOpzTelBit6.Text = "Opz tel bit6";
            this.chkOpzTelBit6.Click += new System.EventHandler(this.chkOpzTelBit6_Click);
            // 
            // lblOpzTelBit6
            // 
            this.lblOpzTelBit6.Location = new System.Drawing.Point(912, 335);
            this.lblOpzTelBit6.AutoSize = true;
            this.lblOpzTelBit6.Name = "lblOpzTelBit6";
            this.lblOpzTelBit6.Text = "Opz tel bit6";
            // 
            // lblAppManagerBkGprs
            // 
            this.lblAppManagerBkGprs.Location = new System.Drawing.Point(912, 356);
            this.lblAppManagerBkGprs.AutoSize = true;
            this.lblAppManagerBkGprs.Name = "lblAppManagerBkGprs";
            this.lblAppManagerBkGprs.Text = "App manager bk gprs";
            // 
            // chkAppManagerBkGprs
            // 
            this.chkAppManagerBkGprs.Location = new System.Drawing.Point(912, 377);
            this.chkAppManagerBkGprs.AutoSize = true;
            this.chkAppManagerBkGprs.Name = "chkAppManagerBkGprs";
            this.chkAppManagerBkGprs.Text = "App manager bk gprs";
            // 
            // grpAssDom
            // 
            this.grpAssDom.Controls.Add(this.lblAssDomotica);
            this.grpAssDom.Controls.Add(this.cmbAssDomotica);
            this.grpAssDom.Location = new System.Drawing.Point(330, 192);
            this.grpAssDom.Name = "grpAssDom";
            this.grpAssDom.Size = new System.Drawing.Size(172, 72);
            this.grpAssDom.Text = "Ass dom";
            // 
            // lblAssDomotica
            // 
            this.lblAssDomotica.Location = new System.Drawing.Point(6, 20);
            this.lblAssDomotica.AutoSize = true;
            this.lblAssDomotica.Name = "lblAssDomotica";
            this.lblAssDomotica.Text = "Ass domotica";
            // 
            // cmbAssDomotica
            // 
            this.cmbAssDomotica.Location = new System.Drawing.Point(6, 41);
            this.cmbAssDomotica.Name = "cmbAssDomotica";
            this.cmbAssDomotica.Size = new System.Drawing.Size(160, 21);
            // 
            // tabPageDomotica
            // 
            this.tabPageDomotica.Controls.Add(this.tabCtrlDomotica);
            this.tabPageDomotica.Name = "tabPageDomotica";
            this.tabPageDomotica.Text = "Domotica";
            // 
            // tabCtrlDomotica
            // 
            this.tabCtrlDomotica.Controls.Add(this.tabPageSubDomotica);
            this.tabCtrlDomotica.Controls.Add(this.tabPageSubStanze);
            this.tabCtrlDomotica.Controls.Add(this.tabPageSubImpostazioni);
            this.tabCtrlDomotica.Controls.Add(this.tabPageSubScenari);
            this.tabCtrlDomotica.Controls.Add(this.tabPageSubRegole);
            this.tabCtrlDomotica.Controls.Add(this.tabPageSubTermo);
            this.tabCtrlDomotica.Controls.Add(this.tabPageSubParam);
            this.tabCtrlDomotica.Controls.Add(this.tabOageSubCtrlCarichi);
            this.tabCtrlDomotica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlDomotica.Name = "tabCtrlDomotica";
            // 
            // tabPageSubDomotica
            // 
            this.tabPageSubDomotica.Controls.Add(this.tableLayoutPanel9);
            this.tabPageSubDomotica.Controls.Add(this.panel25);
            this.tabPageSubDomotica.Controls.Add(this.panel26);
            this.tabPageSubDomotica.Controls.Add(this.panel27);
            this.tabPageSubDomotica.Controls.Add(this.txtStringaDom);
            this.tabPageSubDomotica.Controls.Add(this.chkDomComunicaStato);
            this.tabPageSubDomotica.Controls.Add(this.panel29);
            this.tabPageSubDomotica.Controls.Add(this.cmbDomModuloAttivaTemp);
            this.tabPageSubDomotica.Controls.Add(this.cmbDomModuloLetturaTemp);
            this.tabPageSubDomotica.Controls.Add(this.qcmbDomIco);
            this.tabPageSubDomotica.Controls.Add(this.cmbDomModuloAssociaStanza);
            this.tabPageSubDomotica.Name = "tabPageSubDomotica";
            this.tabPageSubDomotica.Text = "Moduli";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Controls.Add(this.lstUsciteDom);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // lstUsciteDom
            // 
            this.lstUsciteDom.Name = "lstUsciteDom";
            this.lstUsciteDom.Size = new System.Drawing.Size(180, 300);
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.lblDomTypeDom);
            this.panel25.Controls.Add(this.lblDomIco);
            this.panel25.Controls.Add(this.cmbDomTypeDom);
            this.panel25.Location = new System.Drawing.Point(6, 318);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(172, 79);
            // 
            // lblDomIco
            // 
            this.lblDomIco.Location = new System.Drawing.Point(6, 27);
            this.lblDomIco.AutoSize = true;
            this.lblDomIco.Name = "lblDomIco";
            this.lblDomIco.Text = "Dom ico";
            // 
            // lblDomTypeDom
            // 
            this.lblDomTypeDom.Location = new System.Drawing.Point(6, 6);
            this.lblDomTypeDom.AutoSize = true;
            this.lblDomTypeDom.Name = "lblDomTypeDom";
            this.lblDomTypeDom.Text = "Dom type dom";
            // 
            // cmbDomTypeDom
            // 
            this.cmbDomTypeDom.Location = new System.Drawing.Point(6, 48);
            this.cmbDomTypeDom.Name = "cmbDomTypeDom";
            this.cmbDomTypeDom.Size = new System.Drawing.Size(160, 21);
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.lblNumModulo);
            this.panel26.Location = new System.Drawing.Point(6, 403);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(162, 31);
            // 
            // lblNumModulo
            // 
            this.lblNumModulo.Location = new System.Drawing.Point(6, 6);
            this.lblNumModulo.AutoSize = true;
            this.lblNumModulo.Name = "lblNumModulo";
            this.lblNumModulo.Text = "Num modulo";
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.qTimeDom);
            this.panel27.Location = new System.Drawing.Point(6, 440);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(162, 37);
            // 
            // qTimeDom
            // 
            this.qTimeDom.Location = new System.Drawing.Point(6, 6);
            this.qTimeDom.Name = "qTimeDom";
            this.qTimeDom.Size = new System.Drawing.Size(150, 21);
            // 
            // chkLstDomAssStanze
            // 
            this.chkLstDomAssStanze.Location = new System.Drawing.Point(6, 6);
            this.chkLstDomAssStanze.Name = "chkLstDomAssStanze";
            this.chkLstDomAssStanze.Size = new System.Drawing.Size(220, 150);
            // 
            // grpDomInfoIN
            // 
            this.grpDomInfoIN.Controls.Add(this.pctDom);
            this.grpDomInfoIN.Controls.Add(this.cmDomI2Num);
            this.grpDomInfoIN.Controls.Add(this.lblDomIN3Num);
            this.grpDomInfoIN.Controls.Add(this.cmbDomIN2Type);
            this.grpDomInfoIN.Controls.Add(this.lblDomIN2);
            this.grpDomInfoIN.Controls.Add(this.cmDomI3Num);
            this.grpDomInfoIN.Controls.Add(this.lblDomIN2Num);
            this.grpDomInfoIN.Controls.Add(this.lblDomIN3);
            this.grpDomInfoIN.Controls.Add(this.cmbDomIN3Type);
            this.grpDomInfoIN.Location = new System.Drawing.Point(6, 6);
            this.grpDomInfoIN.Name = "grpDomInfoIN";
            this.grpDomInfoIN.Size = new System.Drawing.Size(172, 254);
            this.grpDomInfoIN.Text = "Dom info in";
            // 
            // pctDom
            // 
            this.pctDom.Location = new System.Drawing.Point(6, 20);
            this.pctDom.Name = "pctDom";
            this.pctDom.Size = new System.Drawing.Size(32, 32);
            // 
            // cmDomI2Num
            // 
            this.cmDomI2Num.Location = new System.Drawing.Point(6, 58);
            this.cmDomI2Num.Name = "cmDomI2Num";
            this.cmDomI2Num.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomIN3Num
            // 
            this.lblDomIN3Num.Location = new System.Drawing.Point(6, 85);
            this.lblDomIN3Num.AutoSize = true;
            this.lblDomIN3Num.Name = "lblDomIN3Num";
            this.lblDomIN3Num.Text = "Dom in3 num";
            // 
            // cmbDomIN2Type
            // 
            this.cmbDomIN2Type.Location = new System.Drawing.Point(6, 106);
            this.cmbDomIN2Type.Name = "cmbDomIN2Type";
            this.cmbDomIN2Type.Size = new System.Drawing.Size(160, 21);
            // 
            // cmDomI3Num
            // 
            this.cmDomI3Num.Location = new System.Drawing.Point(6, 154);
            this.cmDomI3Num.Name = "cmDomI3Num";
            this.cmDomI3Num.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomIN2
            // 
            this.lblDomIN2.Location = new System.Drawing.Point(6, 133);
            this.lblDomIN2.AutoSize = true;
            this.lblDomIN2.Name = "lblDomIN2";
            this.lblDomIN2.Text = "Dom in2";
            // 
            // lblDomIN3
            // 
            this.lblDomIN3.Location = new System.Drawing.Point(6, 202);
            this.lblDomIN3.AutoSize = true;
            this.lblDomIN3.Name = "lblDomIN3";
            this.lblDomIN3.Text = "Dom in3";
            // 
            // lblDomIN2Num
            // 
            this.lblDomIN2Num.Location = new System.Drawing.Point(6, 181);
            this.lblDomIN2Num.AutoSize = true;
            this.lblDomIN2Num.Name = "lblDomIN2Num";
            this.lblDomIN2Num.Text = "Dom in2 num";
            // 
            // cmbDomIN3Type
            // 
            this.cmbDomIN3Type.Location = new System.Drawing.Point(6, 223);
            this.cmbDomIN3Type.Name = "cmbDomIN3Type";
            this.cmbDomIN3Type.Size = new System.Drawing.Size(160, 21);
            // 
            // grpDomAppComando
            // 
            this.grpDomAppComando.Controls.Add(this.cmbDomAppComando3);
            this.grpDomAppComando.Controls.Add(this.cmbDomAppComando2);
            this.grpDomAppComando.Controls.Add(this.lblDomAppComandoI3);
            this.grpDomAppComando.Controls.Add(this.cmbDomAppComando1);
            this.grpDomAppComando.Controls.Add(this.lblDomAppComandoI2);
            this.grpDomAppComando.Controls.Add(this.lblDomAppComandoI1);
            this.grpDomAppComando.Controls.Add(this.lblStringaDom);
            this.grpDomAppComando.Controls.Add(this.lblDomAssStanze);
            this.grpDomAppComando.Location = new System.Drawing.Point(6, 266);
            this.grpDomAppComando.Name = "grpDomAppComando";
            this.grpDomAppComando.Size = new System.Drawing.Size(172, 210);
            this.grpDomAppComando.Text = "Dom app comando";
            // 
            // cmbDomAppComando3
            // 
            this.cmbDomAppComando3.Location = new System.Drawing.Point(6, 20);
            this.cmbDomAppComando3.Name = "cmbDomAppComando3";
            this.cmbDomAppComando3.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbDomAppComando2
            // 
            this.cmbDomAppComando2.Location = new System.Drawing.Point(6, 47);
            this.cmbDomAppComando2.Name = "cmbDomAppComando2";
            this.cmbDomAppComando2.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbDomAppComando1
            // 
            this.cmbDomAppComando1.Location = new System.Drawing.Point(6, 95);
            this.cmbDomAppComando1.Name = "cmbDomAppComando1";
            this.cmbDomAppComando1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomAppComandoI3
            // 
            this.lblDomAppComandoI3.Location = new System.Drawing.Point(6, 74);
            this.lblDomAppComandoI3.AutoSize = true;
            this.lblDomAppComandoI3.Name = "lblDomAppComandoI3";
            this.lblDomAppComandoI3.Text = "Dom app comando i3";
            // 
            // lblDomAppComandoI2
            // 
            this.lblDomAppComandoI2.Location = new System.Drawing.Point(6, 122);
            this.lblDomAppComandoI2.AutoSize = true;
            this.lblDomAppComandoI2.Name = "lblDomAppComandoI2";
            this.lblDomAppComandoI2.Text = "Dom app comando i2";
            // 
            // lblDomAppComandoI1
            // 
            this.lblDomAppComandoI1.Location = new System.Drawing.Point(6, 143);
            this.lblDomAppComandoI1.AutoSize = true;
            this.lblDomAppComandoI1.Name = "lblDomAppComandoI1";
            this.lblDomAppComandoI1.Text = "Dom app comando i1";
            // 
            // txtStringaDom
            // 
            this.txtStringaDom.Location = new System.Drawing.Point(6, 483);
            this.txtStringaDom.Name = "txtStringaDom";
            this.txtStringaDom.Size = new System.Drawing.Size(150, 20);
            // 
            // lblStringaDom
            // 
            this.lblStringaDom.Location = new System.Drawing.Point(6, 164);
            this.lblStringaDom.AutoSize = true;
            this.lblStringaDom.Name = "lblStringaDom";
            this.lblStringaDom.Text = "Stringa dom";
            // 
            // lblDomAssStanze
            // 
            this.lblDomAssStanze.Location = new System.Drawing.Point(6, 185);
            this.lblDomAssStanze.AutoSize = true;
            this.lblDomAssStanze.Name = "lblDomAssStanze";
            this.lblDomAssStanze.Text = "Dom ass stanze";
            // 
            // chkDomComunicaStato
            // 
            this.chkDomComunicaStato.Location = new System.Drawing.Point(6, 509);
            this.chkDomComunicaStato.AutoSize = true;
            this.chkDomComunicaStato.Name = "chkDomComunicaStato";
            this.chkDomComunicaStato.Text = "Dom comunica stato";
            // 
            // tabPageSubStanze
            // 
            this.tabPageSubStanze.Controls.Add(this.chkLstDomAssStanze);
            this.tabPageSubStanze.Controls.Add(this.tableLayoutPanel19);
            this.tabPageSubStanze.Controls.Add(this.panel28);
            this.tabPageSubStanze.Name = "tabPageSubStanze";
            this.tabPageSubStanze.Text = "Stanze";
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.Controls.Add(this.lstDomStanze);
            this.tableLayoutPanel19.Location = new System.Drawing.Point(6, 162);
            this.tableLayoutPanel19.AutoSize = true;
            this.tableLayoutPanel19.ColumnCount = 1;
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            // 
            // lstDomStanze
            // 
            this.lstDomStanze.Name = "lstDomStanze";
            this.lstDomStanze.Size = new System.Drawing.Size(180, 300);
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.lblNomeStanza);
            this.panel28.Controls.Add(this.txtDomStringaStanza);
            this.panel28.Location = new System.Drawing.Point(6, 474);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(162, 57);
            // 
            // lblNomeStanza
            // 
            this.lblNomeStanza.Location = new System.Drawing.Point(6, 6);
            this.lblNomeStanza.AutoSize = true;
            this.lblNomeStanza.Name = "lblNomeStanza";
            this.lblNomeStanza.Text = "Nome stanza";
            // 
            // txtDomStringaStanza
            // 
            this.txtDomStringaStanza.Location = new System.Drawing.Point(6, 27);
            this.txtDomStringaStanza.Name = "txtDomStringaStanza";
            this.txtDomStringaStanza.Size = new System.Drawing.Size(150, 20);
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.panel30);
            this.panel29.Location = new System.Drawing.Point(204, 6);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(244, 182);
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.chkLstDomStanzeOc);
            this.panel30.Location = new System.Drawing.Point(6, 6);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(232, 166);
            // 
            // chkLstDomStanzeOc
            // 
            this.chkLstDomStanzeOc.Location = new System.Drawing.Point(6, 6);
            this.chkLstDomStanzeOc.Name = "chkLstDomStanzeOc";
            this.chkLstDomStanzeOc.Size = new System.Drawing.Size(220, 150);
            // 
            // tabPageSubImpostazioni
            // 
            this.tabPageSubImpostazioni.Controls.Add(this.grpDomInfoIN);
            this.tabPageSubImpostazioni.Controls.Add(this.grpDomAppComando);
            this.tabPageSubImpostazioni.Controls.Add(this.tableLayoutPanel20);
            this.tabPageSubImpostazioni.Controls.Add(this.panel31);
            this.tabPageSubImpostazioni.Controls.Add(this.flowLayoutPanelDOM);
            this.tabPageSubImpostazioni.Name = "tabPageSubImpostazioni";
            this.tabPageSubImpostazioni.Text = "Impostazioni";
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.Controls.Add(this.lstDomParam);
            this.tableLayoutPanel20.Controls.Add(this.dgDomRegole);
            this.tableLayoutPanel20.Location = new System.Drawing.Point(190, 6);
            this.tableLayoutPanel20.AutoSize = true;
            this.tableLayoutPanel20.ColumnCount = 2;
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            // 
            // lstDomParam
            // 
            this.lstDomParam.Name = "lstDomParam";
            this.lstDomParam.Size = new System.Drawing.Size(180, 300);
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.lblDomType);
            this.panel31.Controls.Add(this.cmbModuloDomType);
            this.panel31.Location = new System.Drawing.Point(190, 318);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(172, 58);
            // 
            // lblDomType
            // 
            this.lblDomType.Location = new System.Drawing.Point(6, 6);
            this.lblDomType.AutoSize = true;
            this.lblDomType.Name = "lblDomType";
            this.lblDomType.Text = "Dom type";
            // 
            // cmbModuloDomType
            // 
            this.cmbModuloDomType.Location = new System.Drawing.Point(6, 27);
            this.cmbModuloDomType.Name = "cmbModuloDomType";
            this.cmbModuloDomType.Size = new System.Drawing.Size(160, 21);
            // 
            // flowLayoutPanelDOM
            // 
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamModoI1);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamModoI2);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamModoI3);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamIngressoI1);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamIngressoI2);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamIngressoI3);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamUscita1);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamI1forzastatoU1);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamStatoRipristino);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamRipetitore);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamOffsetTemp);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamSogliaConsumo);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamCorrenteContinua);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParam5060Hz);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamU1segueStatoI1);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamU2segueStatoI2);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamUscita2);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamModoTap);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamTempoMov);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamAngoloVen);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamLivelloAlzata);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamModoI);
            this.flowLayoutPanelDOM.Controls.Add(this.pnlDomParamLivDimmer);
            this.flowLayoutPanelDOM.Location = new System.Drawing.Point(814, 6);
            this.flowLayoutPanelDOM.AutoSize = true;
            this.flowLayoutPanelDOM.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelDOM.Name = "flowLayoutPanelDOM";
            // 
            // pnlDomParamModoI1
            // 
            this.pnlDomParamModoI1.Controls.Add(this.lblParamDomModI1);
            this.pnlDomParamModoI1.Controls.Add(this.cmbParamDomModI1);
            this.pnlDomParamModoI1.Name = "pnlDomParamModoI1";
            this.pnlDomParamModoI1.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomModI1
            // 
            this.cmbParamDomModI1.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomModI1.Name = "cmbParamDomModI1";
            this.cmbParamDomModI1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomModI1
            // 
            this.lblParamDomModI1.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomModI1.AutoSize = true;
            this.lblParamDomModI1.Name = "lblParamDomModI1";
            this.lblParamDomModI1.Text = "Param dom mod i1";
            // 
            // pnlDomParamModoI2
            // 
            this.pnlDomParamModoI2.Controls.Add(this.lblParamDomModI2);
            this.pnlDomParamModoI2.Controls.Add(this.cmbParamDomModI2);
            this.pnlDomParamModoI2.Name = "pnlDomParamModoI2";
            this.pnlDomParamModoI2.Size = new System.Drawing.Size(172, 58);
            // 
            // lblParamDomModI2
            // 
            this.lblParamDomModI2.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomModI2.AutoSize = true;
            this.lblParamDomModI2.Name = "lblParamDomModI2";
            this.lblParamDomModI2.Text = "Param dom mod i2";
            // 
            // cmbParamDomModI2
            // 
            this.cmbParamDomModI2.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomModI2.Name = "cmbParamDomModI2";
            this.cmbParamDomModI2.Size = new System.Drawing.Size(160, 21);
            // 
            // pnlDomParamModoI3
            // 
            this.pnlDomParamModoI3.Controls.Add(this.lblParamDomModI3);
            this.pnlDomParamModoI3.Controls.Add(this.cmbParamDomModI3);
            this.pnlDomParamModoI3.Name = "pnlDomParamModoI3";
            this.pnlDomParamModoI3.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomModI3
            // 
            this.cmbParamDomModI3.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomModI3.Name = "cmbParamDomModI3";
            this.cmbParamDomModI3.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomModI3
            // 
            this.lblParamDomModI3.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomModI3.AutoSize = true;
            this.lblParamDomModI3.Name = "lblParamDomModI3";
            this.lblParamDomModI3.Text = "Param dom mod i3";
            // 
            // pnlDomParamIngressoI1
            // 
            this.pnlDomParamIngressoI1.Controls.Add(this.lblParamDomIngressoI1);
            this.pnlDomParamIngressoI1.Controls.Add(this.cmbParamDomIn1);
            this.pnlDomParamIngressoI1.Name = "pnlDomParamIngressoI1";
            this.pnlDomParamIngressoI1.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomIn1
            // 
            this.cmbParamDomIn1.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomIn1.Name = "cmbParamDomIn1";
            this.cmbParamDomIn1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomIngressoI1
            // 
            this.lblParamDomIngressoI1.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomIngressoI1.AutoSize = true;
            this.lblParamDomIngressoI1.Name = "lblParamDomIngressoI1";
            this.lblParamDomIngressoI1.Text = "Param dom ingresso i1";
            // 
            // pnlDomParamIngressoI2
            // 
            this.pnlDomParamIngressoI2.Controls.Add(this.lblParamDomIngressoI2);
            this.pnlDomParamIngressoI2.Controls.Add(this.cmbParamDomIn2);
            this.pnlDomParamIngressoI2.Name = "pnlDomParamIngressoI2";
            this.pnlDomParamIngressoI2.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomIn2
            // 
            this.cmbParamDomIn2.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomIn2.Name = "cmbParamDomIn2";
            this.cmbParamDomIn2.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomIngressoI2
            // 
            this.lblParamDomIngressoI2.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomIngressoI2.AutoSize = true;
            this.lblParamDomIngressoI2.Name = "lblParamDomIngressoI2";
            this.lblParamDomIngressoI2.Text = "Param dom ingresso i2";
            // 
            // pnlDomParamIngressoI3
            // 
            this.pnlDomParamIngressoI3.Controls.Add(this.lblParamDomIngressoI3);
            this.pnlDomParamIngressoI3.Controls.Add(this.cmbParamDomIn3);
            this.pnlDomParamIngressoI3.Name = "pnlDomParamIngressoI3";
            this.pnlDomParamIngressoI3.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomIn3
            // 
            this.cmbParamDomIn3.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomIn3.Name = "cmbParamDomIn3";
            this.cmbParamDomIn3.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomIngressoI3
            // 
            this.lblParamDomIngressoI3.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomIngressoI3.AutoSize = true;
            this.lblParamDomIngressoI3.Name = "lblParamDomIngressoI3";
            this.lblParamDomIngressoI3.Text = "Param dom ingresso i3";
            // 
            // pnlDomParamUscita1
            // 
            this.pnlDomParamUscita1.Controls.Add(this.lblParamDomUscita1);
            this.pnlDomParamUscita1.Controls.Add(this.cmbParamDomOut1);
            this.pnlDomParamUscita1.Name = "pnlDomParamUscita1";
            this.pnlDomParamUscita1.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomOut1
            // 
            this.cmbParamDomOut1.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomOut1.Name = "cmbParamDomOut1";
            this.cmbParamDomOut1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomUscita1
            // 
            this.lblParamDomUscita1.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomUscita1.AutoSize = true;
            this.lblParamDomUscita1.Name = "lblParamDomUscita1";
            this.lblParamDomUscita1.Text = "Param dom uscita1";
            // 
            // pnlDomParamI1forzastatoU1
            // 
            this.pnlDomParamI1forzastatoU1.Controls.Add(this.lblParamDomI1forzaU1);
            this.pnlDomParamI1forzastatoU1.Controls.Add(this.chkParamDomI1forzaU1);
            this.pnlDomParamI1forzastatoU1.Name = "pnlDomParamI1forzastatoU1";
            this.pnlDomParamI1forzastatoU1.Size = new System.Drawing.Size(192, 54);
            // 
            // lblParamDomI1forzaU1
            // 
            this.lblParamDomI1forzaU1.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomI1forzaU1.AutoSize = true;
            this.lblParamDomI1forzaU1.Name = "lblParamDomI1forzaU1";
            this.lblParamDomI1forzaU1.Text = "Param dom i1forza u1";
            // 
            // chkParamDomI1forzaU1
            // 
            this.chkParamDomI1forzaU1.Location = new System.Drawing.Point(6, 27);
            this.chkParamDomI1forzaU1.AutoSize = true;
            this.chkParamDomI1forzaU1.Name = "chkParamDomI1forzaU1";
            this.chkParamDomI1forzaU1.Text = "Param dom i1forza u1";
            // 
            // pnlDomParamStatoRipristino
            // 
            this.pnlDomParamStatoRipristino.Controls.Add(this.lblParamDomStatoRipristino);
            this.pnlDomParamStatoRipristino.Controls.Add(this.chkParamDomStatoRipristino);
            this.pnlDomParamStatoRipristino.Name = "pnlDomParamStatoRipristino";
            this.pnlDomParamStatoRipristino.Size = new System.Drawing.Size(192, 54);
            // 
            // lblParamDomStatoRipristino
            // 
            this.lblParamDomStatoRipristino.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomStatoRipristino.AutoSize = true;
            this.lblParamDomStatoRipristino.Name = "lblParamDomStatoRipristino";
            this.lblParamDomStatoRipristino.Text = "Param dom stato ripristino";
            // 
            // chkParamDomStatoRipristino
            // 
            this.chkParamDomStatoRipristino.Location = new System.Drawing.Point(6, 27);
            this.chkParamDomStatoRipristino.AutoSize = true;
            this.chkParamDomStatoRipristino.Name = "chkParamDomStatoRipristino";
            this.chkParamDomStatoRipristino.Text = "Param dom stato ripristino";
            // 
            // pnlDomParamRipetitore
            // 
            this.pnlDomParamRipetitore.Controls.Add(this.lblParamDomRipetitore);
            this.pnlDomParamRipetitore.Controls.Add(this.chkParamDomRipetitore);
            this.pnlDomParamRipetitore.Name = "pnlDomParamRipetitore";
            this.pnlDomParamRipetitore.Size = new System.Drawing.Size(192, 54);
            // 
            // lblParamDomRipetitore
            // 
            this.lblParamDomRipetitore.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomRipetitore.AutoSize = true;
            this.lblParamDomRipetitore.Name = "lblParamDomRipetitore";
            this.lblParamDomRipetitore.Text = "Param dom ripetitore";
            // 
            // chkParamDomRipetitore
            // 
            this.chkParamDomRipetitore.Location = new System.Drawing.Point(6, 27);
            this.chkParamDomRipetitore.AutoSize = true;
            this.chkParamDomRipetitore.Name = "chkParamDomRipetitore";
            this.chkParamDomRipetitore.Text = "Param dom ripetitore";
            // 
            // pnlDomParamOffsetTemp
            // 
            this.pnlDomParamOffsetTemp.Controls.Add(this.lblParamDomOffsetTemp);
            this.pnlDomParamOffsetTemp.Controls.Add(this.cmbParamDomOffsetTemp);
            this.pnlDomParamOffsetTemp.Name = "pnlDomParamOffsetTemp";
            this.pnlDomParamOffsetTemp.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomOffsetTemp
            // 
            this.cmbParamDomOffsetTemp.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomOffsetTemp.Name = "cmbParamDomOffsetTemp";
            this.cmbParamDomOffsetTemp.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomOffsetTemp
            // 
            this.lblParamDomOffsetTemp.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomOffsetTemp.AutoSize = true;
            this.lblParamDomOffsetTemp.Name = "lblParamDomOffsetTemp";
            this.lblParamDomOffsetTemp.Text = "Param dom offset temp";
            // 
            // pnlDomParamSogliaConsumo
            // 
            this.pnlDomParamSogliaConsumo.Controls.Add(this.lblParamDomSogliaPotenza);
            this.pnlDomParamSogliaConsumo.Controls.Add(this.cmbParamDomSogliaConsumo);
            this.pnlDomParamSogliaConsumo.Name = "pnlDomParamSogliaConsumo";
            this.pnlDomParamSogliaConsumo.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomSogliaConsumo
            // 
            this.cmbParamDomSogliaConsumo.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomSogliaConsumo.Name = "cmbParamDomSogliaConsumo";
            this.cmbParamDomSogliaConsumo.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomSogliaPotenza
            // 
            this.lblParamDomSogliaPotenza.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomSogliaPotenza.AutoSize = true;
            this.lblParamDomSogliaPotenza.Name = "lblParamDomSogliaPotenza";
            this.lblParamDomSogliaPotenza.Text = "Param dom soglia potenza";
            // 
            // pnlDomParamCorrenteContinua
            // 
            this.pnlDomParamCorrenteContinua.Controls.Add(this.lblParamCorrenteContinua);
            this.pnlDomParamCorrenteContinua.Controls.Add(this.chkParamDomCorrenteContinua);
            this.pnlDomParamCorrenteContinua.Name = "pnlDomParamCorrenteContinua";
            this.pnlDomParamCorrenteContinua.Size = new System.Drawing.Size(192, 54);
            // 
            // lblParamCorrenteContinua
            // 
            this.lblParamCorrenteContinua.Location = new System.Drawing.Point(6, 6);
            this.lblParamCorrenteContinua.AutoSize = true;
            this.lblParamCorrenteContinua.Name = "lblParamCorrenteContinua";
            this.lblParamCorrenteContinua.Text = "Param corrente continua";
            // 
            // chkParamDomCorrenteContinua
            // 
            this.chkParamDomCorrenteContinua.Location = new System.Drawing.Point(6, 27);
            this.chkParamDomCorrenteContinua.AutoSize = true;
            this.chkParamDomCorrenteContinua.Name = "chkParamDomCorrenteContinua";
            this.chkParamDomCorrenteContinua.Text = "Param dom corrente continua";
            // 
            // pnlDomParam5060Hz
            // 
            this.pnlDomParam5060Hz.Controls.Add(this.lblParam5060Hz);
            this.pnlDomParam5060Hz.Controls.Add(this.chkParamDom5060Hz);
            this.pnlDomParam5060Hz.Name = "pnlDomParam5060Hz";
            this.pnlDomParam5060Hz.Size = new System.Drawing.Size(192, 54);
            // 
            // lblParam5060Hz
            // 
            this.lblParam5060Hz.Location = new System.Drawing.Point(6, 6);
            this.lblParam5060Hz.AutoSize = true;
            this.lblParam5060Hz.Name = "lblParam5060Hz";
            this.lblParam5060Hz.Text = "Param5060 hz";
            // 
            // chkParamDom5060Hz
            // 
            this.chkParamDom5060Hz.Location = new System.Drawing.Point(6, 27);
            this.chkParamDom5060Hz.AutoSize = true;
            this.chkParamDom5060Hz.Name = "chkParamDom5060Hz";
            this.chkParamDom5060Hz.Text = "Param dom5060 hz";
            // 
            // pnlDomParamU1segueStatoI1
            // 
            this.pnlDomParamU1segueStatoI1.Controls.Add(this.lblParamDomU1SegueI1);
            this.pnlDomParamU1segueStatoI1.Controls.Add(this.chkParamDomU1segueI1);
            this.pnlDomParamU1segueStatoI1.Name = "pnlDomParamU1segueStatoI1";
            this.pnlDomParamU1segueStatoI1.Size = new System.Drawing.Size(192, 54);
            // 
            // lblParamDomU1SegueI1
            // 
            this.lblParamDomU1SegueI1.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomU1SegueI1.AutoSize = true;
            this.lblParamDomU1SegueI1.Name = "lblParamDomU1SegueI1";
            this.lblParamDomU1SegueI1.Text = "Param dom u1 segue i1";
            // 
            // chkParamDomU1segueI1
            // 
            this.chkParamDomU1segueI1.Location = new System.Drawing.Point(6, 27);
            this.chkParamDomU1segueI1.AutoSize = true;
            this.chkParamDomU1segueI1.Name = "chkParamDomU1segueI1";
            this.chkParamDomU1segueI1.Text = "Param dom u1segue i1";
            // 
            // pnlDomParamU2segueStatoI2
            // 
            this.pnlDomParamU2segueStatoI2.Controls.Add(this.lblParamDomU2SegueI2);
            this.pnlDomParamU2segueStatoI2.Controls.Add(this.chkParamDomU2segueI2);
            this.pnlDomParamU2segueStatoI2.Name = "pnlDomParamU2segueStatoI2";
            this.pnlDomParamU2segueStatoI2.Size = new System.Drawing.Size(192, 54);
            // 
            // lblParamDomU2SegueI2
            // 
            this.lblParamDomU2SegueI2.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomU2SegueI2.AutoSize = true;
            this.lblParamDomU2SegueI2.Name = "lblParamDomU2SegueI2";
            this.lblParamDomU2SegueI2.Text = "Param dom u2 segue i2";
            // 
            // chkParamDomU2segueI2
            // 
            this.chkParamDomU2segueI2.Location = new System.Drawing.Point(6, 27);
            this.chkParamDomU2segueI2.AutoSize = true;
            this.chkParamDomU2segueI2.Name = "chkParamDomU2segueI2";
            this.chkParamDomU2segueI2.Text = "Param dom u2segue i2";
            // 
            // pnlDomParamUscita2
            // 
            this.pnlDomParamUscita2.Controls.Add(this.lblParamDomUscita2);
            this.pnlDomParamUscita2.Controls.Add(this.cmbParamDomOut2);
            this.pnlDomParamUscita2.Name = "pnlDomParamUscita2";
            this.pnlDomParamUscita2.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomOut2
            // 
            this.cmbParamDomOut2.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomOut2.Name = "cmbParamDomOut2";
            this.cmbParamDomOut2.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomUscita2
            // 
            this.lblParamDomUscita2.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomUscita2.AutoSize = true;
            this.lblParamDomUscita2.Name = "lblParamDomUscita2";
            this.lblParamDomUscita2.Text = "Param dom uscita2";
            // 
            // pnlDomParamModoTap
            // 
            this.pnlDomParamModoTap.Controls.Add(this.lblParamDomModoTap);
            this.pnlDomParamModoTap.Controls.Add(this.cmbParamDomModoTap);
            this.pnlDomParamModoTap.Name = "pnlDomParamModoTap";
            this.pnlDomParamModoTap.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomModoTap
            // 
            this.cmbParamDomModoTap.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomModoTap.Name = "cmbParamDomModoTap";
            this.cmbParamDomModoTap.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomModoTap
            // 
            this.lblParamDomModoTap.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomModoTap.AutoSize = true;
            this.lblParamDomModoTap.Name = "lblParamDomModoTap";
            this.lblParamDomModoTap.Text = "Param dom modo tap";
            // 
            // pnlDomParamTempoMov
            // 
            this.pnlDomParamTempoMov.Controls.Add(this.lblParamDomTempoMov);
            this.pnlDomParamTempoMov.Controls.Add(this.cmbParamDomTempoMov);
            this.pnlDomParamTempoMov.Name = "pnlDomParamTempoMov";
            this.pnlDomParamTempoMov.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomTempoMov
            // 
            this.cmbParamDomTempoMov.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomTempoMov.Name = "cmbParamDomTempoMov";
            this.cmbParamDomTempoMov.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomTempoMov
            // 
            this.lblParamDomTempoMov.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomTempoMov.AutoSize = true;
            this.lblParamDomTempoMov.Name = "lblParamDomTempoMov";
            this.lblParamDomTempoMov.Text = "Param dom tempo mov";
            // 
            // pnlDomParamAngoloVen
            // 
            this.pnlDomParamAngoloVen.Controls.Add(this.lblParamDomAngoloVen);
            this.pnlDomParamAngoloVen.Controls.Add(this.cmbParamDomAngoloVen);
            this.pnlDomParamAngoloVen.Name = "pnlDomParamAngoloVen";
            this.pnlDomParamAngoloVen.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomAngoloVen
            // 
            this.cmbParamDomAngoloVen.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomAngoloVen.Name = "cmbParamDomAngoloVen";
            this.cmbParamDomAngoloVen.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomAngoloVen
            // 
            this.lblParamDomAngoloVen.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomAngoloVen.AutoSize = true;
            this.lblParamDomAngoloVen.Name = "lblParamDomAngoloVen";
            this.lblParamDomAngoloVen.Text = "Param dom angolo ven";
            // 
            // pnlDomParamLivelloAlzata
            // 
            this.pnlDomParamLivelloAlzata.Controls.Add(this.lblParamDomLivelloAlzata);
            this.pnlDomParamLivelloAlzata.Controls.Add(this.cmbParamDomLivelloAlzata);
            this.pnlDomParamLivelloAlzata.Name = "pnlDomParamLivelloAlzata";
            this.pnlDomParamLivelloAlzata.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomLivelloAlzata
            // 
            this.cmbParamDomLivelloAlzata.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomLivelloAlzata.Name = "cmbParamDomLivelloAlzata";
            this.cmbParamDomLivelloAlzata.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomLivelloAlzata
            // 
            this.lblParamDomLivelloAlzata.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomLivelloAlzata.AutoSize = true;
            this.lblParamDomLivelloAlzata.Name = "lblParamDomLivelloAlzata";
            this.lblParamDomLivelloAlzata.Text = "Param dom livello alzata";
            // 
            // pnlDomParamModoI
            // 
            this.pnlDomParamModoI.Controls.Add(this.lblParamDomModI);
            this.pnlDomParamModoI.Controls.Add(this.cmbParamDomModI);
            this.pnlDomParamModoI.Name = "pnlDomParamModoI";
            this.pnlDomParamModoI.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomModI
            // 
            this.cmbParamDomModI.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomModI.Name = "cmbParamDomModI";
            this.cmbParamDomModI.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomModI
            // 
            this.lblParamDomModI.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomModI.AutoSize = true;
            this.lblParamDomModI.Name = "lblParamDomModI";
            this.lblParamDomModI.Text = "Param dom mod i";
            // 
            // pnlDomParamLivDimmer
            // 
            this.pnlDomParamLivDimmer.Controls.Add(this.lblParamDomLivDimmer);
            this.pnlDomParamLivDimmer.Controls.Add(this.cmbParamDomLivDimmer);
            this.pnlDomParamLivDimmer.Name = "pnlDomParamLivDimmer";
            this.pnlDomParamLivDimmer.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbParamDomLivDimmer
            // 
            this.cmbParamDomLivDimmer.Location = new System.Drawing.Point(6, 27);
            this.cmbParamDomLivDimmer.Name = "cmbParamDomLivDimmer";
            this.cmbParamDomLivDimmer.Size = new System.Drawing.Size(160, 21);
            // 
            // lblParamDomLivDimmer
            // 
            this.lblParamDomLivDimmer.Location = new System.Drawing.Point(6, 6);
            this.lblParamDomLivDimmer.AutoSize = true;
            this.lblParamDomLivDimmer.Name = "lblParamDomLivDimmer";
            this.lblParamDomLivDimmer.Text = "Param dom liv dimmer";
            // 
            // tabPageSubScenari
            // 
            this.tabPageSubScenari.Controls.Add(this.tableLayoutPanel21);
            this.tabPageSubScenari.Controls.Add(this.panel32);
            this.tabPageSubScenari.Controls.Add(this.panel34);
            this.tabPageSubScenari.Controls.Add(this.cmbScenarioDomOp7);
            this.tabPageSubScenari.Controls.Add(this.cmbScenarioDomOp6);
            this.tabPageSubScenari.Controls.Add(this.cmbScenarioDomOp5);
            this.tabPageSubScenari.Controls.Add(this.cmbScenarioDomOp4);
            this.tabPageSubScenari.Controls.Add(this.cmbScenarioDomOp3);
            this.tabPageSubScenari.Controls.Add(this.cmbScenarioDomOp2);
            this.tabPageSubScenari.Controls.Add(this.lblNumDomScen);
            this.tabPageSubScenari.Controls.Add(this.numScenarioDomOp1);
            this.tabPageSubScenari.Controls.Add(this.lblDomScen);
            this.tabPageSubScenari.Controls.Add(this.cmbScenarioDomOp1);
            this.tabPageSubScenari.Controls.Add(this.lblScenarioDomOp1);
            this.tabPageSubScenari.Controls.Add(this.lblScenarioDomStr);
            this.tabPageSubScenari.Controls.Add(this.txtScenarioDomStr);
            this.tabPageSubScenari.Name = "tabPageSubScenari";
            this.tabPageSubScenari.Text = "Scenari";
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.Controls.Add(this.lstDomNumScenario);
            this.tableLayoutPanel21.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel21.AutoSize = true;
            this.tableLayoutPanel21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel21.ColumnCount = 1;
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            // 
            // lstDomNumScenario
            // 
            this.lstDomNumScenario.Name = "lstDomNumScenario";
            this.lstDomNumScenario.Size = new System.Drawing.Size(180, 300);
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.panel33);
            this.panel32.Location = new System.Drawing.Point(6, 318);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(174, 47);
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.lblDomNumScenario);
            this.panel33.Location = new System.Drawing.Point(6, 6);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(162, 31);
            // 
            // lblDomNumScenario
            // 
            this.lblDomNumScenario.Location = new System.Drawing.Point(6, 6);
            this.lblDomNumScenario.AutoSize = true;
            this.lblDomNumScenario.Name = "lblDomNumScenario";
            this.lblDomNumScenario.Text = "Dom num scenario";
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.grpDomScen);
            this.panel34.Location = new System.Drawing.Point(204, 6);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(184, 396);
            // 
            // grpDomScen
            // 
            this.grpDomScen.Controls.Add(this.lblScenarioDomOp8);
            this.grpDomScen.Controls.Add(this.lblScenarioDomOp7);
            this.grpDomScen.Controls.Add(this.lblScenarioDomOp6);
            this.grpDomScen.Controls.Add(this.lblScenarioDomOp5);
            this.grpDomScen.Controls.Add(this.lblScenarioDomOp4);
            this.grpDomScen.Controls.Add(this.lblScenarioDomOp3);
            this.grpDomScen.Controls.Add(this.numScenarioDomOp8);
            this.grpDomScen.Controls.Add(this.lblScenarioDomOp2);
            this.grpDomScen.Controls.Add(this.numScenarioDomOp7);
            this.grpDomScen.Controls.Add(this.numScenarioDomOp6);
            this.grpDomScen.Controls.Add(this.numScenarioDomOp5);
            this.grpDomScen.Controls.Add(this.numScenarioDomOp4);
            this.grpDomScen.Controls.Add(this.numScenarioDomOp3);
            this.grpDomScen.Controls.Add(this.numScenarioDomOp2);
            this.grpDomScen.Controls.Add(this.cmbScenarioDomOp8);
            this.grpDomScen.Location = new System.Drawing.Point(6, 6);
            this.grpDomScen.Name = "grpDomScen";
            this.grpDomScen.Size = new System.Drawing.Size(172, 380);
            this.grpDomScen.Text = "Dom scen";
            // 
            // lblScenarioDomOp8
            // 
            this.lblScenarioDomOp8.Location = new System.Drawing.Point(6, 20);
            this.lblScenarioDomOp8.AutoSize = true;
            this.lblScenarioDomOp8.Name = "lblScenarioDomOp8";
            this.lblScenarioDomOp8.Text = "Scenario dom op8";
            // 
            // lblScenarioDomOp7
            // 
            this.lblScenarioDomOp7.Location = new System.Drawing.Point(6, 41);
            this.lblScenarioDomOp7.AutoSize = true;
            this.lblScenarioDomOp7.Name = "lblScenarioDomOp7";
            this.lblScenarioDomOp7.Text = "Scenario dom op7";
            // 
            // lblScenarioDomOp6
            // 
            this.lblScenarioDomOp6.Location = new System.Drawing.Point(6, 62);
            this.lblScenarioDomOp6.AutoSize = true;
            this.lblScenarioDomOp6.Name = "lblScenarioDomOp6";
            this.lblScenarioDomOp6.Text = "Scenario dom op6";
            // 
            // lblScenarioDomOp5
            // 
            this.lblScenarioDomOp5.Location = new System.Drawing.Point(6, 83);
            this.lblScenarioDomOp5.AutoSize = true;
            this.lblScenarioDomOp5.Name = "lblScenarioDomOp5";
            this.lblScenarioDomOp5.Text = "Scenario dom op5";
            // 
            // lblScenarioDomOp4
            // 
            this.lblScenarioDomOp4.Location = new System.Drawing.Point(6, 104);
            this.lblScenarioDomOp4.AutoSize = true;
            this.lblScenarioDomOp4.Name = "lblScenarioDomOp4";
            this.lblScenarioDomOp4.Text = "Scenario dom op4";
            // 
            // lblScenarioDomOp3
            // 
            this.lblScenarioDomOp3.Location = new System.Drawing.Point(6, 125);
            this.lblScenarioDomOp3.AutoSize = true;
            this.lblScenarioDomOp3.Name = "lblScenarioDomOp3";
            this.lblScenarioDomOp3.Text = "Scenario dom op3";
            // 
            // lblScenarioDomOp2
            // 
            this.lblScenarioDomOp2.Location = new System.Drawing.Point(6, 172);
            this.lblScenarioDomOp2.AutoSize = true;
            this.lblScenarioDomOp2.Name = "lblScenarioDomOp2";
            this.lblScenarioDomOp2.Text = "Scenario dom op2";
            // 
            // numScenarioDomOp8
            // 
            this.numScenarioDomOp8.Location = new System.Drawing.Point(6, 146);
            this.numScenarioDomOp8.Name = "numScenarioDomOp8";
            this.numScenarioDomOp8.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioDomOp7
            // 
            this.numScenarioDomOp7.Location = new System.Drawing.Point(6, 193);
            this.numScenarioDomOp7.Name = "numScenarioDomOp7";
            this.numScenarioDomOp7.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioDomOp6
            // 
            this.numScenarioDomOp6.Location = new System.Drawing.Point(6, 219);
            this.numScenarioDomOp6.Name = "numScenarioDomOp6";
            this.numScenarioDomOp6.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioDomOp5
            // 
            this.numScenarioDomOp5.Location = new System.Drawing.Point(6, 245);
            this.numScenarioDomOp5.Name = "numScenarioDomOp5";
            this.numScenarioDomOp5.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioDomOp4
            // 
            this.numScenarioDomOp4.Location = new System.Drawing.Point(6, 271);
            this.numScenarioDomOp4.Name = "numScenarioDomOp4";
            this.numScenarioDomOp4.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioDomOp3
            // 
            this.numScenarioDomOp3.Location = new System.Drawing.Point(6, 297);
            this.numScenarioDomOp3.Name = "numScenarioDomOp3";
            this.numScenarioDomOp3.Size = new System.Drawing.Size(70, 20);
            // 
            // numScenarioDomOp2
            // 
            this.numScenarioDomOp2.Location = new System.Drawing.Point(6, 323);
            this.numScenarioDomOp2.Name = "numScenarioDomOp2";
            this.numScenarioDomOp2.Size = new System.Drawing.Size(70, 20);
            // 
            // cmbScenarioDomOp8
            // 
            this.cmbScenarioDomOp8.Location = new System.Drawing.Point(6, 349);
            this.cmbScenarioDomOp8.Name = "cmbScenarioDomOp8";
            this.cmbScenarioDomOp8.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioDomOp7
            // 
            this.cmbScenarioDomOp7.Location = new System.Drawing.Point(204, 408);
            this.cmbScenarioDomOp7.Name = "cmbScenarioDomOp7";
            this.cmbScenarioDomOp7.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioDomOp6
            // 
            this.cmbScenarioDomOp6.Location = new System.Drawing.Point(204, 435);
            this.cmbScenarioDomOp6.Name = "cmbScenarioDomOp6";
            this.cmbScenarioDomOp6.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioDomOp5
            // 
            this.cmbScenarioDomOp5.Location = new System.Drawing.Point(204, 462);
            this.cmbScenarioDomOp5.Name = "cmbScenarioDomOp5";
            this.cmbScenarioDomOp5.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioDomOp4
            // 
            this.cmbScenarioDomOp4.Location = new System.Drawing.Point(204, 489);
            this.cmbScenarioDomOp4.Name = "cmbScenarioDomOp4";
            this.cmbScenarioDomOp4.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioDomOp3
            // 
            this.cmbScenarioDomOp3.Location = new System.Drawing.Point(204, 516);
            this.cmbScenarioDomOp3.Name = "cmbScenarioDomOp3";
            this.cmbScenarioDomOp3.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbScenarioDomOp2
            // 
            this.cmbScenarioDomOp2.Location = new System.Drawing.Point(400, 6);
            this.cmbScenarioDomOp2.Name = "cmbScenarioDomOp2";
            this.cmbScenarioDomOp2.Size = new System.Drawing.Size(160, 21);
            // 
            // numScenarioDomOp1
            // 
            this.numScenarioDomOp1.Location = new System.Drawing.Point(400, 54);
            this.numScenarioDomOp1.Name = "numScenarioDomOp1";
            this.numScenarioDomOp1.Size = new System.Drawing.Size(70, 20);
            // 
            // lblNumDomScen
            // 
            this.lblNumDomScen.Location = new System.Drawing.Point(400, 33);
            this.lblNumDomScen.AutoSize = true;
            this.lblNumDomScen.Name = "lblNumDomScen";
            this.lblNumDomScen.Text = "Num dom scen";
            // 
            // lblDomScen
            // 
            this.lblDomScen.Location = new System.Drawing.Point(400, 80);
            this.lblDomScen.AutoSize = true;
            this.lblDomScen.Name = "lblDomScen";
            this.lblDomScen.Text = "Dom scen";
            // 
            // cmbScenarioDomOp1
            // 
            this.cmbScenarioDomOp1.Location = new System.Drawing.Point(400, 101);
            this.cmbScenarioDomOp1.Name = "cmbScenarioDomOp1";
            this.cmbScenarioDomOp1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblScenarioDomOp1
            // 
            this.lblScenarioDomOp1.Location = new System.Drawing.Point(400, 128);
            this.lblScenarioDomOp1.AutoSize = true;
            this.lblScenarioDomOp1.Name = "lblScenarioDomOp1";
            this.lblScenarioDomOp1.Text = "Scenario dom op1";
            // 
            // tabPageSubRegole
            // 
            this.tabPageSubRegole.Controls.Add(this.tableLayoutPanel23);
            this.tabPageSubRegole.Controls.Add(this.panel38);
            this.tabPageSubRegole.Name = "tabPageSubRegole";
            this.tabPageSubRegole.Text = "Regole";
            // 
            // tableLayoutPanel23
            // 
            this.tableLayoutPanel23.Controls.Add(this.lstDomBlocchiRegole);
            this.tableLayoutPanel23.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel23.AutoSize = true;
            this.tableLayoutPanel23.ColumnCount = 1;
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            // 
            // lstDomBlocchiRegole
            // 
            this.lstDomBlocchiRegole.Name = "lstDomBlocchiRegole";
            this.lstDomBlocchiRegole.Size = new System.Drawing.Size(180, 300);
            // 
            // panel38
            // 
            this.panel38.Controls.Add(this.panel39);
            this.panel38.Location = new System.Drawing.Point(6, 318);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(146, 71);
            // 
            // panel39
            // 
            this.panel39.Controls.Add(this.panel40);
            this.panel39.Location = new System.Drawing.Point(6, 6);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(134, 55);
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.btnDomRulesSave);
            this.panel40.Location = new System.Drawing.Point(6, 6);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(122, 39);
            // 
            // dgDomRegole
            // 
            this.dgDomRegole.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dgcDomRegObj, this.dgcDomRegSel, this.dgcDomRegOpLogic, this.dgcDomRegDel });
            this.dgDomRegole.Name = "dgDomRegole";
            this.dgDomRegole.Size = new System.Drawing.Size(420, 220);
            this.dgDomRegole.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDomRegole_CellValueChanged);
            this.dgDomRegole.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgDomRegole_RowsRemoved);
            // 
            // btnDomRulesSave
            // 
            this.btnDomRulesSave.Location = new System.Drawing.Point(6, 6);
            this.btnDomRulesSave.Name = "btnDomRulesSave";
            this.btnDomRulesSave.Size = new System.Drawing.Size(110, 23);
            this.btnDomRulesSave.Text = "Dom rules save";
            this.btnDomRulesSave.Click += new System.EventHandler(this.btnDomRulesSave_Click);
            // 
            // tabPageSubTermo
            // 
            this.tabPageSubTermo.Controls.Add(this.tableLayoutPanel24);
            this.tabPageSubTermo.Controls.Add(this.panel41);
            this.tabPageSubTermo.Controls.Add(this.panel43);
            this.tabPageSubTermo.Controls.Add(this.grpDomTempRif);
            this.tabPageSubTermo.Controls.Add(this.grpDomTermo);
            this.tabPageSubTermo.Controls.Add(this.pnlDomTermoOffsetT);
            this.tabPageSubTermo.Controls.Add(this.lblDomTermoAssociaStanza);
            this.tabPageSubTermo.Controls.Add(this.rdbTermoPdc7);
            this.tabPageSubTermo.Controls.Add(this.rdbTermoPdc6);
            this.tabPageSubTermo.Controls.Add(this.rdbTermoPdc5);
            this.tabPageSubTermo.Controls.Add(this.rdbTermoPdc4);
            this.tabPageSubTermo.Controls.Add(this.rdbTermoPdc3);
            this.tabPageSubTermo.Controls.Add(this.rdbTermoPdc2);
            this.tabPageSubTermo.Controls.Add(this.rdbTermoPdc1);
            this.tabPageSubTermo.Controls.Add(this.chkDomTermoZonaTWS4);
            this.tabPageSubTermo.Name = "tabPageSubTermo";
            this.tabPageSubTermo.Text = "Termostati";
            // 
            // tableLayoutPanel24
            // 
            this.tableLayoutPanel24.Controls.Add(this.lstDomTermoZona);
            this.tableLayoutPanel24.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel24.AutoSize = true;
            this.tableLayoutPanel24.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel24.ColumnCount = 1;
            this.tableLayoutPanel24.Name = "tableLayoutPanel24";
            // 
            // lstDomTermoZona
            // 
            this.lstDomTermoZona.Name = "lstDomTermoZona";
            this.lstDomTermoZona.Size = new System.Drawing.Size(180, 300);
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.panel42);
            this.panel41.Location = new System.Drawing.Point(6, 318);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(174, 47);
            // 
            // panel42
            // 
            this.panel42.Controls.Add(this.lblDomZonaTermostato);
            this.panel42.Location = new System.Drawing.Point(6, 6);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(162, 31);
            // 
            // lblDomZonaTermostato
            // 
            this.lblDomZonaTermostato.Location = new System.Drawing.Point(6, 6);
            this.lblDomZonaTermostato.AutoSize = true;
            this.lblDomZonaTermostato.Name = "lblDomZonaTermostato";
            this.lblDomZonaTermostato.Text = "Dom zona termostato";
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.btnDomTermoCopyLunDom);
            this.panel43.Controls.Add(this.btnDomTermoCopyLunVen);
            this.panel43.Controls.Add(this.dgDomTemp);
            this.panel43.Location = new System.Drawing.Point(204, 6);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(432, 294);
            // 
            // btnDomTermoCopyLunDom
            // 
            this.btnDomTermoCopyLunDom.Location = new System.Drawing.Point(6, 6);
            this.btnDomTermoCopyLunDom.Name = "btnDomTermoCopyLunDom";
            this.btnDomTermoCopyLunDom.Size = new System.Drawing.Size(110, 23);
            this.btnDomTermoCopyLunDom.Text = "Dom termo copy lun dom";
            this.btnDomTermoCopyLunDom.Click += new System.EventHandler(this.btnDomTermoCopyLunDom_Click);
            // 
            // btnDomTermoCopyLunVen
            // 
            this.btnDomTermoCopyLunVen.Location = new System.Drawing.Point(6, 35);
            this.btnDomTermoCopyLunVen.Name = "btnDomTermoCopyLunVen";
            this.btnDomTermoCopyLunVen.Size = new System.Drawing.Size(110, 23);
            this.btnDomTermoCopyLunVen.Text = "Dom termo copy lun ven";
            this.btnDomTermoCopyLunVen.Click += new System.EventHandler(this.btnDomTermoCopyLunVen_Click);
            // 
            // dgDomTemp
            // 
            this.dgDomTemp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn6 });
            this.dgDomTemp.Location = new System.Drawing.Point(6, 64);
            this.dgDomTemp.Name = "dgDomTemp";
            this.dgDomTemp.Size = new System.Drawing.Size(420, 220);
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.HeaderText = "Descrizione";
            // 
            // grpDomTempRif
            // 
            this.grpDomTempRif.Controls.Add(this.cmbDomTempComfort);
            this.grpDomTempRif.Controls.Add(this.label31lblDomTempComfort);
            this.grpDomTempRif.Controls.Add(this.cmbDomTempNormal);
            this.grpDomTempRif.Controls.Add(this.lblDomTempNormal);
            this.grpDomTempRif.Controls.Add(this.cmbDomTempEco);
            this.grpDomTempRif.Controls.Add(this.lblDomTempEco);
            this.grpDomTempRif.Location = new System.Drawing.Point(204, 306);
            this.grpDomTempRif.Name = "grpDomTempRif";
            this.grpDomTempRif.Size = new System.Drawing.Size(172, 168);
            this.grpDomTempRif.Text = "Dom temp rif";
            // 
            // cmbDomTempComfort
            // 
            this.cmbDomTempComfort.Location = new System.Drawing.Point(6, 20);
            this.cmbDomTempComfort.Name = "cmbDomTempComfort";
            this.cmbDomTempComfort.Size = new System.Drawing.Size(160, 21);
            // 
            // label31lblDomTempComfort
            // 
            this.label31lblDomTempComfort.Location = new System.Drawing.Point(6, 47);
            this.label31lblDomTempComfort.AutoSize = true;
            this.label31lblDomTempComfort.Name = "label31lblDomTempComfort";
            this.label31lblDomTempComfort.Text = "Dom temp normal";
            // 
            // cmbDomTempNormal
            // 
            this.cmbDomTempNormal.Location = new System.Drawing.Point(6, 68);
            this.cmbDomTempNormal.Name = "cmbDomTempNormal";
            this.cmbDomTempNormal.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomTempNormal
            // 
            this.lblDomTempNormal.Location = new System.Drawing.Point(6, 95);
            this.lblDomTempNormal.AutoSize = true;
            this.lblDomTempNormal.Name = "lblDomTempNormal";
            this.lblDomTempNormal.Text = "Dom temp normal";
            // 
            // cmbDomTempEco
            // 
            this.cmbDomTempEco.Location = new System.Drawing.Point(6, 116);
            this.cmbDomTempEco.Name = "cmbDomTempEco";
            this.cmbDomTempEco.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomTempEco
            // 
            this.lblDomTempEco.Location = new System.Drawing.Point(6, 143);
            this.lblDomTempEco.AutoSize = true;
            this.lblDomTempEco.Name = "lblDomTempEco";
            this.lblDomTempEco.Text = "Dom temp eco";
            // 
            // grpDomTermo
            // 
            this.grpDomTermo.Location = new System.Drawing.Point(204, 480);
            this.grpDomTermo.Name = "grpDomTermo";
            this.grpDomTermo.Size = new System.Drawing.Size(60, 30);
            this.grpDomTermo.Text = "Dom termo";
            // 
            // pnlDomTermoOffsetT
            // 
            this.pnlDomTermoOffsetT.Controls.Add(this.lblDomTempOffsetT);
            this.pnlDomTermoOffsetT.Controls.Add(this.cmbDomTempOffsetT);
            this.pnlDomTermoOffsetT.Controls.Add(this.chkDomTermoEstate);
            this.pnlDomTermoOffsetT.Controls.Add(this.lblDomTermoModuloAttiva);
            this.pnlDomTermoOffsetT.Controls.Add(this.lblDomTermoModuloLettura);
            this.pnlDomTermoOffsetT.Location = new System.Drawing.Point(648, 6);
            this.pnlDomTermoOffsetT.Name = "pnlDomTermoOffsetT";
            this.pnlDomTermoOffsetT.Size = new System.Drawing.Size(192, 123);
            // 
            // cmbDomTempOffsetT
            // 
            this.cmbDomTempOffsetT.Location = new System.Drawing.Point(6, 27);
            this.cmbDomTempOffsetT.Name = "cmbDomTempOffsetT";
            this.cmbDomTempOffsetT.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomTempOffsetT
            // 
            this.lblDomTempOffsetT.Location = new System.Drawing.Point(6, 6);
            this.lblDomTempOffsetT.AutoSize = true;
            this.lblDomTempOffsetT.Name = "lblDomTempOffsetT";
            this.lblDomTempOffsetT.Text = "Dom temp offset t";
            // 
            // chkDomTermoEstate
            // 
            this.chkDomTermoEstate.Location = new System.Drawing.Point(6, 54);
            this.chkDomTermoEstate.AutoSize = true;
            this.chkDomTermoEstate.Name = "chkDomTermoEstate";
            this.chkDomTermoEstate.Text = "Dom termo estate";
            // 
            // cmbDomModuloAttivaTemp
            // 
            this.cmbDomModuloAttivaTemp.Location = new System.Drawing.Point(204, 194);
            this.cmbDomModuloAttivaTemp.Name = "cmbDomModuloAttivaTemp";
            this.cmbDomModuloAttivaTemp.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomTermoModuloAttiva
            // 
            this.lblDomTermoModuloAttiva.Location = new System.Drawing.Point(6, 77);
            this.lblDomTermoModuloAttiva.AutoSize = true;
            this.lblDomTermoModuloAttiva.Name = "lblDomTermoModuloAttiva";
            this.lblDomTermoModuloAttiva.Text = "Dom termo modulo attiva";
            // 
            // cmbDomModuloLetturaTemp
            // 
            this.cmbDomModuloLetturaTemp.Location = new System.Drawing.Point(204, 221);
            this.cmbDomModuloLetturaTemp.Name = "cmbDomModuloLetturaTemp";
            this.cmbDomModuloLetturaTemp.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomTermoModuloLettura
            // 
            this.lblDomTermoModuloLettura.Location = new System.Drawing.Point(6, 98);
            this.lblDomTermoModuloLettura.AutoSize = true;
            this.lblDomTermoModuloLettura.Name = "lblDomTermoModuloLettura";
            this.lblDomTermoModuloLettura.Text = "Dom termo modulo lettura";
            // 
            // tabPageSubParam
            // 
            this.tabPageSubParam.Controls.Add(this.pnlDomParam);
            this.tabPageSubParam.Controls.Add(this.panel35);
            this.tabPageSubParam.Controls.Add(this.panel37);
            this.tabPageSubParam.Name = "tabPageSubParam";
            this.tabPageSubParam.Text = "Parametri";
            // 
            // pnlDomParam
            // 
            this.pnlDomParam.Controls.Add(this.tableLayoutPanel22);
            this.pnlDomParam.Location = new System.Drawing.Point(6, 6);
            this.pnlDomParam.Name = "pnlDomParam";
            this.pnlDomParam.Size = new System.Drawing.Size(198, 322);
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.Controls.Add(this.lstDomModuloParam);
            this.tableLayoutPanel22.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel22.AutoSize = true;
            this.tableLayoutPanel22.ColumnCount = 1;
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            // 
            // lstDomModuloParam
            // 
            this.lstDomModuloParam.Name = "lstDomModuloParam";
            this.lstDomModuloParam.Size = new System.Drawing.Size(180, 300);
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.panel36);
            this.panel35.Location = new System.Drawing.Point(6, 334);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(174, 47);
            // 
            // panel36
            // 
            this.panel36.Controls.Add(this.lblDomParam);
            this.panel36.Location = new System.Drawing.Point(6, 6);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(162, 31);
            // 
            // lblDomParam
            // 
            this.lblDomParam.Location = new System.Drawing.Point(6, 6);
            this.lblDomParam.AutoSize = true;
            this.lblDomParam.Name = "lblDomParam";
            this.lblDomParam.Text = "Dom param";
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.chkDomTipologia_3);
            this.panel37.Controls.Add(this.chkDomTipologia_2);
            this.panel37.Controls.Add(this.chkDomTipologia_1);
            this.panel37.Controls.Add(this.lblDomParamAttiv);
            this.panel37.Controls.Add(this.chkDomTipologia_0);
            this.panel37.Location = new System.Drawing.Point(216, 6);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(464, 343);
            // 
            // chkDomTipologia_3
            // 
            this.chkDomTipologia_3.Location = new System.Drawing.Point(6, 6);
            this.chkDomTipologia_3.Name = "chkDomTipologia_3";
            this.chkDomTipologia_3.Size = new System.Drawing.Size(220, 150);
            // 
            // chkDomTipologia_2
            // 
            this.chkDomTipologia_2.Location = new System.Drawing.Point(6, 162);
            this.chkDomTipologia_2.Name = "chkDomTipologia_2";
            this.chkDomTipologia_2.Size = new System.Drawing.Size(220, 150);
            // 
            // chkDomTipologia_1
            // 
            this.chkDomTipologia_1.Location = new System.Drawing.Point(238, 6);
            this.chkDomTipologia_1.Name = "chkDomTipologia_1";
            this.chkDomTipologia_1.Size = new System.Drawing.Size(220, 150);
            // 
            // chkDomTipologia_0
            // 
            this.chkDomTipologia_0.Location = new System.Drawing.Point(238, 183);
            this.chkDomTipologia_0.Name = "chkDomTipologia_0";
            this.chkDomTipologia_0.Size = new System.Drawing.Size(220, 150);
            // 
            // lblDomParamAttiv
            // 
            this.lblDomParamAttiv.Location = new System.Drawing.Point(238, 162);
            this.lblDomParamAttiv.AutoSize = true;
            this.lblDomParamAttiv.Name = "lblDomParamAttiv";
            this.lblDomParamAttiv.Text = "Dom param attiv";
            // 
            // tabOageSubCtrlCarichi
            // 
            this.tabOageSubCtrlCarichi.Controls.Add(this.dgDomCarico);
            this.tabOageSubCtrlCarichi.Controls.Add(this.grpDomCarichi);
            this.tabOageSubCtrlCarichi.Name = "tabOageSubCtrlCarichi";
            this.tabOageSubCtrlCarichi.Text = "Carichi";
            // 
            // dgDomCarico
            // 
            this.dgDomCarico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dgcCaricoNum, this.dgcCaricoOc, this.dgcCaricoTemp });
            this.dgDomCarico.Location = new System.Drawing.Point(6, 6);
            this.dgDomCarico.Name = "dgDomCarico";
            this.dgDomCarico.Size = new System.Drawing.Size(420, 220);
            // 
            // dgcCaricoNum
            // 
            this.dgcCaricoNum.Name = "dgcCaricoNum";
            this.dgcCaricoNum.HeaderText = "N.";
            // 
            // dgcCaricoOc
            // 
            this.dgcCaricoOc.Name = "dgcCaricoOc";
            this.dgcCaricoOc.HeaderText = "Uscita";
            // 
            // dgcCaricoTemp
            // 
            this.dgcCaricoTemp.Name = "dgcCaricoTemp";
            this.dgcCaricoTemp.HeaderText = "Tempo";
            // 
            // grpDomCarichi
            // 
            this.grpDomCarichi.Controls.Add(this.lblDomCaricoInfo);
            this.grpDomCarichi.Controls.Add(this.numDomCarico);
            this.grpDomCarichi.Controls.Add(this.lblDomCarichiImp);
            this.grpDomCarichi.Location = new System.Drawing.Point(6, 232);
            this.grpDomCarichi.Name = "grpDomCarichi";
            this.grpDomCarichi.Size = new System.Drawing.Size(162, 92);
            this.grpDomCarichi.Text = "Dom carichi";
            // 
            // numDomCarico
            // 
            this.numDomCarico.Location = new System.Drawing.Point(6, 41);
            this.numDomCarico.Name = "numDomCarico";
            this.numDomCarico.Size = new System.Drawing.Size(70, 20);
            // 
            // lblDomCaricoInfo
            // 
            this.lblDomCaricoInfo.Location = new System.Drawing.Point(6, 20);
            this.lblDomCaricoInfo.AutoSize = true;
            this.lblDomCaricoInfo.Name = "lblDomCaricoInfo";
            this.lblDomCaricoInfo.Text = "Dom carico info";
            // 
            // lblDomCarichiImp
            // 
            this.lblDomCarichiImp.Location = new System.Drawing.Point(6, 67);
            this.lblDomCarichiImp.AutoSize = true;
            this.lblDomCarichiImp.Name = "lblDomCarichiImp";
            this.lblDomCarichiImp.Text = "Dom carichi imp";
            // 
            // qcmbDomIco
            // 
            this.qcmbDomIco.Location = new System.Drawing.Point(204, 248);
            this.qcmbDomIco.Name = "qcmbDomIco";
            this.qcmbDomIco.Size = new System.Drawing.Size(160, 21);
            // 
            // qcmbOcIco
            // 
            this.qcmbOcIco.Location = new System.Drawing.Point(1224, 161);
            this.qcmbOcIco.Name = "qcmbOcIco";
            this.qcmbOcIco.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomIco_0
            // 
            this.lblDomIco_0.Location = new System.Drawing.Point(1224, 140);
            this.lblDomIco_0.AutoSize = true;
            this.lblDomIco_0.Name = "lblDomIco_0";
            this.lblDomIco_0.Text = "Dom ico 0";
            // 
            // pnlSensWAbilitaAllarmeTemp
            // 
            this.pnlSensWAbilitaAllarmeTemp.Controls.Add(this.chkZoneWAbilitaAllarmeTemp);
            this.pnlSensWAbilitaAllarmeTemp.Controls.Add(this.lblZoneWAbilitaAllarmeTemp);
            this.pnlSensWAbilitaAllarmeTemp.Location = new System.Drawing.Point(426, 150);
            this.pnlSensWAbilitaAllarmeTemp.Name = "pnlSensWAbilitaAllarmeTemp";
            this.pnlSensWAbilitaAllarmeTemp.Size = new System.Drawing.Size(192, 54);
            // 
            // chkZoneWAbilitaAllarmeTemp
            // 
            this.chkZoneWAbilitaAllarmeTemp.Location = new System.Drawing.Point(6, 6);
            this.chkZoneWAbilitaAllarmeTemp.AutoSize = true;
            this.chkZoneWAbilitaAllarmeTemp.Name = "chkZoneWAbilitaAllarmeTemp";
            this.chkZoneWAbilitaAllarmeTemp.Text = "Zone w abilita allarme temp";
            // 
            // lblZoneWAbilitaAllarmeTemp
            // 
            this.lblZoneWAbilitaAllarmeTemp.Location = new System.Drawing.Point(6, 29);
            this.lblZoneWAbilitaAllarmeTemp.AutoSize = true;
            this.lblZoneWAbilitaAllarmeTemp.Name = "lblZoneWAbilitaAllarmeTemp";
            this.lblZoneWAbilitaAllarmeTemp.Text = "Zone w abilita allarme temp";
            // 
            // pnlSensWAllarmeBassaTemp
            // 
            this.pnlSensWAllarmeBassaTemp.Controls.Add(this.chkZoneWAllarmeBassaTemp);
            this.pnlSensWAllarmeBassaTemp.Controls.Add(this.lblZoneWAllarmeBassaTemp);
            this.pnlSensWAllarmeBassaTemp.Location = new System.Drawing.Point(426, 210);
            this.pnlSensWAllarmeBassaTemp.Name = "pnlSensWAllarmeBassaTemp";
            this.pnlSensWAllarmeBassaTemp.Size = new System.Drawing.Size(192, 54);
            // 
            // chkZoneWAllarmeBassaTemp
            // 
            this.chkZoneWAllarmeBassaTemp.Location = new System.Drawing.Point(6, 6);
            this.chkZoneWAllarmeBassaTemp.AutoSize = true;
            this.chkZoneWAllarmeBassaTemp.Name = "chkZoneWAllarmeBassaTemp";
            this.chkZoneWAllarmeBassaTemp.Text = "Zone w allarme bassa temp";
            // 
            // lblZoneWAllarmeBassaTemp
            // 
            this.lblZoneWAllarmeBassaTemp.Location = new System.Drawing.Point(6, 29);
            this.lblZoneWAllarmeBassaTemp.AutoSize = true;
            this.lblZoneWAllarmeBassaTemp.Name = "lblZoneWAllarmeBassaTemp";
            this.lblZoneWAllarmeBassaTemp.Text = "Zone w allarme bassa temp";
            // 
            // pnlSensWOffsetTemp
            // 
            this.pnlSensWOffsetTemp.Controls.Add(this.lblZoneWOffsetTemp);
            this.pnlSensWOffsetTemp.Controls.Add(this.cmbZoneWOffsetTemp);
            this.pnlSensWOffsetTemp.Location = new System.Drawing.Point(426, 270);
            this.pnlSensWOffsetTemp.Name = "pnlSensWOffsetTemp";
            this.pnlSensWOffsetTemp.Size = new System.Drawing.Size(172, 58);
            // 
            // cmbZoneWOffsetTemp
            // 
            this.cmbZoneWOffsetTemp.Location = new System.Drawing.Point(6, 27);
            this.cmbZoneWOffsetTemp.Name = "cmbZoneWOffsetTemp";
            this.cmbZoneWOffsetTemp.Size = new System.Drawing.Size(160, 21);
            // 
            // lblZoneWOffsetTemp
            // 
            this.lblZoneWOffsetTemp.Location = new System.Drawing.Point(6, 6);
            this.lblZoneWOffsetTemp.AutoSize = true;
            this.lblZoneWOffsetTemp.Name = "lblZoneWOffsetTemp";
            this.lblZoneWOffsetTemp.Text = "Zone w offset temp";
            // 
            // pnlSensWSogliaAllarmeTemp
            // 
            this.pnlSensWSogliaAllarmeTemp.Location = new System.Drawing.Point(426, 334);
            this.pnlSensWSogliaAllarmeTemp.Name = "pnlSensWSogliaAllarmeTemp";
            this.pnlSensWSogliaAllarmeTemp.Size = new System.Drawing.Size(60, 30);
            // 
            // cmbZoneWSogliaAllarmeTemp
            // 
            this.cmbZoneWSogliaAllarmeTemp.Location = new System.Drawing.Point(426, 391);
            this.cmbZoneWSogliaAllarmeTemp.Name = "cmbZoneWSogliaAllarmeTemp";
            this.cmbZoneWSogliaAllarmeTemp.Size = new System.Drawing.Size(160, 21);
            // 
            // lblZoneWSogliaAllarmeTemp
            // 
            this.lblZoneWSogliaAllarmeTemp.Location = new System.Drawing.Point(426, 370);
            this.lblZoneWSogliaAllarmeTemp.AutoSize = true;
            this.lblZoneWSogliaAllarmeTemp.Name = "lblZoneWSogliaAllarmeTemp";
            this.lblZoneWSogliaAllarmeTemp.Text = "Zone w soglia allarme temp";
            // 
            // chkZoneInMD
            // 
            this.chkZoneInMD.Location = new System.Drawing.Point(1308, 287);
            this.chkZoneInMD.AutoSize = true;
            this.chkZoneInMD.Name = "chkZoneInMD";
            this.chkZoneInMD.Text = "Zone in md";
            // 
            // lblScenarioDomStr
            // 
            this.lblScenarioDomStr.Location = new System.Drawing.Point(400, 149);
            this.lblScenarioDomStr.AutoSize = true;
            this.lblScenarioDomStr.Name = "lblScenarioDomStr";
            this.lblScenarioDomStr.Text = "Scenario dom str";
            // 
            // txtScenarioDomStr
            // 
            this.txtScenarioDomStr.Location = new System.Drawing.Point(400, 170);
            this.txtScenarioDomStr.Name = "txtScenarioDomStr";
            this.txtScenarioDomStr.Size = new System.Drawing.Size(150, 20);
            // 
            // cmbDomModuloAssociaStanza
            // 
            this.cmbDomModuloAssociaStanza.Location = new System.Drawing.Point(204, 275);
            this.cmbDomModuloAssociaStanza.Name = "cmbDomModuloAssociaStanza";
            this.cmbDomModuloAssociaStanza.Size = new System.Drawing.Size(160, 21);
            // 
            // lblDomTermoAssociaStanza
            // 
            this.lblDomTermoAssociaStanza.Location = new System.Drawing.Point(648, 135);
            this.lblDomTermoAssociaStanza.AutoSize = true;
            this.lblDomTermoAssociaStanza.Name = "lblDomTermoAssociaStanza";
            this.lblDomTermoAssociaStanza.Text = "Dom termo associa stanza";
            // 
            // rdbTermoPdc7
            // 
            this.rdbTermoPdc7.Location = new System.Drawing.Point(648, 156);
            this.rdbTermoPdc7.AutoSize = true;
            this.rdbTermoPdc7.Name = "rdbTermoPdc7";
            this.rdbTermoPdc7.Text = "Termo pdc7";
            // 
            // rdbTermoPdc6
            // 
            this.rdbTermoPdc6.Location = new System.Drawing.Point(648, 179);
            this.rdbTermoPdc6.AutoSize = true;
            this.rdbTermoPdc6.Name = "rdbTermoPdc6";
            this.rdbTermoPdc6.Text = "Termo pdc6";
            // 
            // rdbTermoPdc5
            // 
            this.rdbTermoPdc5.Location = new System.Drawing.Point(648, 202);
            this.rdbTermoPdc5.AutoSize = true;
            this.rdbTermoPdc5.Name = "rdbTermoPdc5";
            this.rdbTermoPdc5.Text = "Termo pdc5";
            // 
            // rdbTermoPdc4
            // 
            this.rdbTermoPdc4.Location = new System.Drawing.Point(648, 225);
            this.rdbTermoPdc4.AutoSize = true;
            this.rdbTermoPdc4.Name = "rdbTermoPdc4";
            this.rdbTermoPdc4.Text = "Termo pdc4";
            // 
            // rdbTermoPdc3
            // 
            this.rdbTermoPdc3.Location = new System.Drawing.Point(648, 248);
            this.rdbTermoPdc3.AutoSize = true;
            this.rdbTermoPdc3.Name = "rdbTermoPdc3";
            this.rdbTermoPdc3.Text = "Termo pdc3";
            // 
            // rdbTermoPdc2
            // 
            this.rdbTermoPdc2.Location = new System.Drawing.Point(648, 271);
            this.rdbTermoPdc2.AutoSize = true;
            this.rdbTermoPdc2.Name = "rdbTermoPdc2";
            this.rdbTermoPdc2.Text = "Termo pdc2";
            // 
            // rdbTermoPdc1
            // 
            this.rdbTermoPdc1.Location = new System.Drawing.Point(648, 294);
            this.rdbTermoPdc1.AutoSize = true;
            this.rdbTermoPdc1.Name = "rdbTermoPdc1";
            this.rdbTermoPdc1.Text = "Termo pdc1";
            // 
            // chkDomTermoZonaTWS4
            // 
            this.chkDomTermoZonaTWS4.Location = new System.Drawing.Point(648, 317);
            this.chkDomTermoZonaTWS4.AutoSize = true;
            this.chkDomTermoZonaTWS4.Name = "chkDomTermoZonaTWS4";
            this.chkDomTermoZonaTWS4.Text = "Dom termo zona tws4";
            // 
            // cmbProfUtenteResetMem
            // 
            this.cmbProfUtenteResetMem.Location = new System.Drawing.Point(198, 416);
            this.cmbProfUtenteResetMem.Name = "cmbProfUtenteResetMem";
            this.cmbProfUtenteResetMem.Size = new System.Drawing.Size(160, 21);
            // 
            // lblProfUtenteResetmem
            // 
            this.lblProfUtenteResetmem.Location = new System.Drawing.Point(198, 395);
            this.lblProfUtenteResetmem.AutoSize = true;
            this.lblProfUtenteResetmem.Name = "lblProfUtenteResetmem";
            this.lblProfUtenteResetmem.Text = "Prof utente resetmem";
            // 
            // pnlInstallBlg
            // 
            this.pnlInstallBlg.Location = new System.Drawing.Point(238, 348);
            this.pnlInstallBlg.Name = "pnlInstallBlg";
            this.pnlInstallBlg.Size = new System.Drawing.Size(60, 30);
            this.pnlInstallBlg.Visible = false;
            // 
            // pnlKeybBelgio
            // 
            this.pnlKeybBelgio.Location = new System.Drawing.Point(238, 156);
            this.pnlKeybBelgio.Name = "pnlKeybBelgio";
            this.pnlKeybBelgio.Size = new System.Drawing.Size(60, 30);
            this.pnlKeybBelgio.Visible = false;
            // 
            // pnlZoneBelgio
            // 
            this.pnlZoneBelgio.Controls.Add(this.grpZoneSett);
            this.pnlZoneBelgio.Location = new System.Drawing.Point(1308, 310);
            this.pnlZoneBelgio.Name = "pnlZoneBelgio";
            this.pnlZoneBelgio.Size = new System.Drawing.Size(174, 61);
            this.pnlZoneBelgio.Visible = false;
            // 
            // grpZoneSett
            // 
            this.grpZoneSett.Controls.Add(this.lblZoneSettBelgio);
            this.grpZoneSett.Location = new System.Drawing.Point(6, 6);
            this.grpZoneSett.Name = "grpZoneSett";
            this.grpZoneSett.Size = new System.Drawing.Size(162, 45);
            this.grpZoneSett.Text = "Zone sett";
            // 
            // chkZoneSett
            // 
            this.chkZoneSett.Location = new System.Drawing.Point(1308, 377);
            this.chkZoneSett.Name = "chkZoneSett";
            this.chkZoneSett.Size = new System.Drawing.Size(220, 150);
            // 
            // chkTastieraAudioBelgio
            // 
            this.chkTastieraAudioBelgio.Location = new System.Drawing.Point(238, 192);
            this.chkTastieraAudioBelgio.AutoSize = true;
            this.chkTastieraAudioBelgio.Name = "chkTastieraAudioBelgio";
            this.chkTastieraAudioBelgio.Text = "Tastiera audio belgio";
            // 
            // lblZoneSettBelgio
            // 
            this.lblZoneSettBelgio.Location = new System.Drawing.Point(6, 20);
            this.lblZoneSettBelgio.AutoSize = true;
            this.lblZoneSettBelgio.Name = "lblZoneSettBelgio";
            this.lblZoneSettBelgio.Text = "Zone sett belgio";
            // 
            // chkCodiciBelgioMasterUser
            // 
            this.chkCodiciBelgioMasterUser.Location = new System.Drawing.Point(430, 438);
            this.chkCodiciBelgioMasterUser.AutoSize = true;
            this.chkCodiciBelgioMasterUser.Name = "chkCodiciBelgioMasterUser";
            this.chkCodiciBelgioMasterUser.Text = "Codici belgio master user";
            this.chkCodiciBelgioMasterUser.Visible = false;
            // 
            // grpViewMode
            // 
            this.grpViewMode.Controls.Add(this.rdbViewModeExpert);
            this.grpViewMode.Controls.Add(this.rdbViewModeSimply);
            this.grpViewMode.Location = new System.Drawing.Point(238, 384);
            this.grpViewMode.Name = "grpViewMode";
            this.grpViewMode.Size = new System.Drawing.Size(172, 70);
            this.grpViewMode.Text = "Visualizzazione";
            // 
            // rdbViewModeExpert
            // 
            this.rdbViewModeExpert.Location = new System.Drawing.Point(6, 20);
            this.rdbViewModeExpert.AutoSize = true;
            this.rdbViewModeExpert.Name = "rdbViewModeExpert";
            this.rdbViewModeExpert.Text = "Esperto";
            this.rdbViewModeExpert.CheckedChanged += new System.EventHandler(this.rdbViewModeExpert_CheckedChanged);
            // 
            // rdbViewModeSimply
            // 
            this.rdbViewModeSimply.Location = new System.Drawing.Point(6, 43);
            this.rdbViewModeSimply.AutoSize = true;
            this.rdbViewModeSimply.Name = "rdbViewModeSimply";
            this.rdbViewModeSimply.Text = "Semplificata";
            this.rdbViewModeSimply.CheckedChanged += new System.EventHandler(this.rdbViewModeSimply_CheckedChanged);
            // 
            // lblWizDom
            // 
            this.lblWizDom.Location = new System.Drawing.Point(330, 270);
            this.lblWizDom.AutoSize = true;
            this.lblWizDom.Name = "lblWizDom";
            this.lblWizDom.Text = "Wiz dom";
            // 
            // dgDomWiz
            // 
            this.dgDomWiz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dgdomNumMod, this.dgdomwModulo, this.dgdomwOc });
            this.dgDomWiz.Location = new System.Drawing.Point(330, 291);
            this.dgDomWiz.Name = "dgDomWiz";
            this.dgDomWiz.Size = new System.Drawing.Size(420, 220);
            // 
            // dgdomNumMod
            // 
            this.dgdomNumMod.Name = "dgdomNumMod";
            this.dgdomNumMod.HeaderText = "Modulo";
            // 
            // dgdomwModulo
            // 
            this.dgdomwModulo.Name = "dgdomwModulo";
            this.dgdomwModulo.HeaderText = "Abilitato";
            // 
            // dgdomwOc
            // 
            this.dgdomwOc.Name = "dgdomwOc";
            this.dgdomwOc.HeaderText = "Uscita";
            // 
            // dgcDomRegDel
            // 
            this.dgcDomRegDel.Name = "dgcDomRegDel";
            this.dgcDomRegDel.HeaderText = "Elimina";
            // 
            // dgcDomRegOpLogic
            // 
            this.dgcDomRegOpLogic.Name = "dgcDomRegOpLogic";
            this.dgcDomRegOpLogic.HeaderText = "Operatore";
            // 
            // dgcDomRegSel
            // 
            this.dgcDomRegSel.Name = "dgcDomRegSel";
            this.dgcDomRegSel.HeaderText = "Selezione";
            // 
            // dgcDomRegObj
            // 
            this.dgcDomRegObj.Name = "dgcDomRegObj";
            this.dgcDomRegObj.HeaderText = "Oggetto";
            // 
            // ctrlProgrammaEE
            // 
            this.Controls.Add(this.tabControlMain);
            this.Name = "ctrlProgrammaEE";
            this.Size = new System.Drawing.Size(1000, 660);
            this.Load += new System.EventHandler(this.ctrlProgrammaEE_Load_1);
            this.ResumeLayout(false);
        }
    }
}
