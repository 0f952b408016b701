/*
 * Holds the state of ctrlProgrammaEE, a WinForms UserControl that also implements PreShowMethod.
 * The first fields are working data: two Bik3EEprom references, a ProtocolloA4 and an
 * OnLineConnections value, an Mp3Player, a Timer, flags and an int counter. A long list of UI
 * fields follows: tab controls and tab pages, layout panels, grids and their columns, list boxes,
 * combo boxes, numeric boxes, check boxes, radio buttons, date pickers and custom controls. Only
 * disable_domgrid_rowdelete has an initializer here, so the other fields hold their type's default
 * value until the class's own code assigns them. Only tabControlMain and lblDebugEEprom are
 * public; every other field is private.
 */
using System.Windows.Forms;
using CoreLib.Class;
using CoreLib.Connections;
using Bik3.EEprom;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : System.Windows.Forms.UserControl, PreShowMethod
    {
        /// <summary>
        /// The declared type of a field must be a type, so ActiveForm here names a type; it is not
        /// WinForms' static Form.ActiveForm property, even though the names match.
        /// </summary>
        private ActiveForm activeForm;
        /// <summary>
        /// A bool field with no initializer starts false, so a test of allow_load sees false until
        /// some code sets it true.
        /// </summary>
        private bool allow_load;
        /// <summary>
        /// eeprom and last_sync_eeprom have the same type, so the control can keep two references
        /// of that type side by side; both start null, and any code that dereferences either one
        /// must run after it has been assigned.
        /// </summary>
        private Bik3EEprom eeprom;
        private Bik3EEprom last_sync_eeprom;
        private Control last_mouse_down_control;
        /// <summary>
        /// The explicit false equals the bool default. Field initializers run before the
        /// constructor body, so the flag is already false when construction starts.
        /// </summary>
        private bool disable_domgrid_rowdelete = false;
        /// <summary>
        /// This field has no access modifier, and in C# a class member without one is private, like
        /// its neighbours. The type is written fully qualified even though CoreLib.Class is
        /// imported, so the short name Mp3Player would also resolve here unless another imported
        /// namespace defines the same name.
        /// </summary>
        CoreLib.Class.Mp3Player mp3P;
        private Timer t_close;

        /// <summary>
        /// monitor_mode has no initializer, so it starts false like allow_load.
        /// </summary>
        private bool monitor_mode;
        /// <summary>
        /// The simple name ProtocolloA4 resolves through one of the imported namespaces or the
        /// enclosing ones; the reference stays null until assigned.
        /// </summary>
        private ProtocolloA4 pa4;
        /// <summary>
        /// The type is written with its full CoreLib.Connections path, so it does not depend on the
        /// using directives at the top.
        /// </summary>
        private CoreLib.Connections.ProtocolloA4.OnLineConnections onLineC;
        /// <summary>
        /// An int field with no initializer starts at 0, so a count kept here begins from zero for
        /// each new instance of the control.
        /// </summary>
        private int numero_bitmap_to_sync;
        /// <summary>
        /// request_finalize also starts false, like the other flags without an initializer.
        /// </summary>
        private bool request_finalize;

        /// <summary>
        /// An IContainer can hold non-visual components so that they can all be disposed together
        /// through it; the field itself stays null until it is assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// TabPageEX and TabControlEX are written with their full Dotnetrix.Controls namespace
        /// because no using directive imports it; a plain System.Windows.Forms.TabPage is a
        /// different type and cannot be used where these are expected.
        /// </summary>
        private Dotnetrix.Controls.TabPageEX tabPageInstall;
        private Dotnetrix.Controls.TabPageEX tabPageTastiera;
        private Dotnetrix.Controls.TabPageEX tabPageZone;
        private Dotnetrix.Controls.TabPageEX tabPageSettori;
        private Dotnetrix.Controls.TabPageEX tabPageUscite;
        private Dotnetrix.Controls.TabPageEX tabPageTemporizzazioni;
        private Dotnetrix.Controls.TabPageEX tabPageCodici;
        private Dotnetrix.Controls.TabPageEX tabPageTelefonico;
        private Dotnetrix.Controls.TabPageEX tabPageProgOrario;
        private Dotnetrix.Controls.TabPageEX tabPageParUtenti;
        /// <summary>
        /// tbcInstallazione is typed as Dotnetrix's TabControlEX, not as the standard TabControl
        /// used for tabTelTipoAccount further down, so the members available on each differ.
        /// </summary>
        private Dotnetrix.Controls.TabControlEX tbcInstallazione;
        private Dotnetrix.Controls.TabPageEX tabPageEX13;
        private Dotnetrix.Controls.TabPageEX tabPageEX14;
        private Dotnetrix.Controls.TabPageEX tabPageEX15;
        /// <summary>
        /// TextBox.Text returns an empty string rather than null when nothing has been typed, so
        /// code that reads it should test for emptiness rather than null.
        /// </summary>
        private System.Windows.Forms.TextBox txtStrCentrale;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 when nothing is selected, and setting SelectedIndex
        /// beyond Items.Count - 1 throws, so code that maps a stored number onto an index must keep
        /// it in range.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbNazione;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLingua;
        private System.Windows.Forms.Label lblLingua;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// QTrackBar, like QTime and QCheckedListBox, comes from Bik3.MyUserControls and is written
        /// fully qualified because that namespace is not imported.
        /// </summary>
        private Bik3.MyUserControls.QTrackBar qtrbarAssFumo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private Bik3.MyUserControls.QTrackBar qtrbaIntervalloAutoTest;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// NumericUpDown.Value is a decimal, and assigning a value outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException. For example, with Maximum 59, writing 60 throws instead of
        /// being clamped, so values loaded from elsewhere must be limited before they are assigned.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numInstallAutotesMin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numInstallAutotesOra;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// With AutoCheck on, which is the default, RadioButtons that share a parent container
        /// uncheck each other. rdbInstCambioOraDiabilita, rdbInstCambioOraManuale and
        /// rdbInstCambioOraAuto behave as one exclusive choice only if they sit in the same
        /// container.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbInstCambioOraDiabilita;
        private System.Windows.Forms.Panel pnlInstCambioOraMan;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Assigning DateTimePicker.Value outside its MinDate..MaxDate range throws
        /// ArgumentOutOfRangeException, so dates read from elsewhere must fall inside that range
        /// before they are assigned.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateInstallazioneSolLeg;
        private System.Windows.Forms.DateTimePicker dateInstallazioneLegSol;
        private System.Windows.Forms.RadioButton rdbInstCambioOraManuale;
        private Dotnetrix.Controls.TabControlEX tbcZone;
        /// <summary>
        /// errMonitor and warningMonitor are two separate ErrorProvider instances. Each keeps its
        /// own message per control, so a message set through one is not cleared by clearing the
        /// other.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errMonitor;
        /// <summary>
        /// Public, unlike almost every other field, so code outside the class can reach this tab
        /// control and its pages directly.
        /// </summary>
        public Dotnetrix.Controls.TabControlEX tabControlMain;
        private Dotnetrix.Controls.TabPageEX tabPageSatelliti;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPaneltASTIERA;
        private Dotnetrix.Controls.TabControlEX tbcTastiera;
        private Dotnetrix.Controls.TabPageEX tabPageEX17;
        private Dotnetrix.Controls.TabPageEX tabPageEX18;
        private Dotnetrix.Controls.TabPageEX tabPageEX1;
        private System.Windows.Forms.Label label_buzz;
        private Dotnetrix.Controls.TabPageEX tabPageEX20;
        private Dotnetrix.Controls.TabPageEX tabPageEX21;
        /// <summary>
        /// A DataGridView raises DataError when a cell value cannot be formatted or parsed for its
        /// column, so values pushed into its cells must match each column's type.
        /// </summary>
        private System.Windows.Forms.DataGridView dgZoneAnd;
        /// <summary>
        /// A ListBox reports SelectedIndex -1 when no row is selected, so a handler that uses the
        /// index to pick an entry must handle -1 before indexing.
        /// </summary>
        private System.Windows.Forms.ListBox lstZoneLogiche;
        private Dotnetrix.Controls.TabControlEX tabControlUscite;
        private Dotnetrix.Controls.TabPageEX tabPageEX2;
        private System.Windows.Forms.TableLayoutPanel tblUscite;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ListBox lstUsciteOC;
        private System.Windows.Forms.TextBox txtUsciteStr;
        private System.Windows.Forms.Label label32;
        private Dotnetrix.Controls.TabPageEX tabPageEX3;
        private System.Windows.Forms.TableLayoutPanel tblLayoutUsciteRele;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox chkUsciteReleCentraleFire;
        private System.Windows.Forms.CheckBox chkUsciteReleCentraleTamper;
        /// <summary>
        /// QTime is a custom control from Bik3.MyUserControls.
        /// </summary>
        private Bik3.MyUserControls.QTime qTime1UsciteReleCentrale;
        private System.Windows.Forms.GroupBox groupBox18;
        private Bik3.MyUserControls.QTime qTime1UsciteReleSat;
        private System.Windows.Forms.CheckBox chkUsciteReleSatFire;
        private System.Windows.Forms.CheckBox chkUsciteReleSatTamper;
        private System.Windows.Forms.ComboBox cmbUsciteReleSatt;
        private System.Windows.Forms.Label label38;
        private Dotnetrix.Controls.TabControlEX tabCtrlProgOrario;
        private Dotnetrix.Controls.TabPageEX tabPageEX4;
        private Dotnetrix.Controls.TabPageEX tabPageEX5;
        private System.Windows.Forms.TableLayoutPanel tabProgOrario;
        private System.Windows.Forms.ListBox lstProgOrarioGiorni;
        /// <summary>
        /// dgvProgOrario holds one text column followed by four combo box columns in the fields
        /// below.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvProgOrario;
        /// <summary>
        /// The column fields keep references to the grid's column objects, so code can reach a
        /// column without looking it up by name or index.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        /// <summary>
        /// A DataGridViewComboBoxColumn cell can only display a value that appears among the
        /// column's items. A value outside that set raises the grid's DataError event when the cell
        /// is shown.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Column5;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column9;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column10;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column11;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnCopiaLunVen;
        private System.Windows.Forms.Button btnCopyLunDo;
        private System.Windows.Forms.TableLayoutPanel tabLayFestivita;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.GroupBox grpFestivita;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox26;
        private Dotnetrix.Controls.TabControlEX tabControlEX1;
        private Dotnetrix.Controls.TabPageEX tabPageEX6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Dotnetrix.Controls.TabPageEX tabPageEX11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Dotnetrix.Controls.TabPageEX tabPageEX8;
        private System.Windows.Forms.ListBox lstNumCodiceCliente;
        private Dotnetrix.Controls.TabPageEX tabPageEX12;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.NumericUpDown numProfiloCodiceUtente;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtStringaCodiceUtente;
        private System.Windows.Forms.ListBox lstProfiloUtente;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.CheckBox chkProgSeAccesa;
        private System.Windows.Forms.TextBox txtCodiceInstallatore;
        private System.Windows.Forms.Label LblCodInst1;
        private System.Windows.Forms.GroupBox groupBox32;
        private System.Windows.Forms.TextBox txtCodiceAccesso;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txtCodiceComunicazione;
        private System.Windows.Forms.Label label59;
        private Dotnetrix.Controls.TabControlEX tabControlEX2;
        private Dotnetrix.Controls.TabPageEX tabPageEX7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.DataGridView dgZoneRele;
        private Dotnetrix.Controls.TabControlEX tabSubTelefonico;
        private Dotnetrix.Controls.TabPageEX tabPageEX9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.ListBox lstNTel;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox txtNumTelNTel;
        private System.Windows.Forms.NumericUpDown numNTelTentativi;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.ComboBox cmbNtelInter;
        private System.Windows.Forms.ComboBox cmbNetlProto;
        private Dotnetrix.Controls.TabPageEX tabPageEX10;
        private Dotnetrix.Controls.TabPageEX tabPageEX24;
        private Dotnetrix.Controls.TabPageEX tabPageEX25;
        private Dotnetrix.Controls.TabPageEX tabPageEX26;
        private System.Windows.Forms.GroupBox grpOpzGeneraliCom;
        private System.Windows.Forms.NumericUpDown numTelOptSquilli;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.NumericUpDown numTelOptRip;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.NumericUpDown numTelOptPausa;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.GroupBox grpOpzTelGsm;
        private System.Windows.Forms.GroupBox groupBox35;
        private System.Windows.Forms.NumericUpDown numTelFastAcc;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.NumericUpDown numTelFastAc;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.NumericUpDown numTelFastWD;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.NumericUpDown numTelFastTamper;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.NumericUpDown numTelFastFire;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.ListBox lstTelZone;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.ComboBox cmbTelZoneCodice;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        /// <summary>
        /// A ListView exposes its selection through SelectedItems and SelectedIndices, which are
        /// empty when nothing is selected, so a handler must check the count before reading item 0.
        /// </summary>
        private System.Windows.Forms.ListView lstTelParole;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label lblShowWord;
        private System.Windows.Forms.Label lblShowWordGroup;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.TextBox txtTelGestioneAccount;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox txtTelGestioneNumero;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.NumericUpDown numZoneOc4;
        private System.Windows.Forms.NumericUpDown numZoneOc3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown numZoneOc2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numZoneOc1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lblZonaNumImp;
        private System.Windows.Forms.NumericUpDown numZonanumImp;
        private System.Windows.Forms.CheckBox chkZoneTest;
        private System.Windows.Forms.ComboBox cmbZoneTipo;
        private System.Windows.Forms.GroupBox groupBox37;
        private System.Windows.Forms.ComboBox cmbMorsettoZona;
        private System.Windows.Forms.ComboBox cmbNumeroSat;
        private System.Windows.Forms.ComboBox cmbPosizioneZona;
        /// <summary>
        /// A ContextMenuStrip opens for whichever control it is attached to, and its SourceControl
        /// property tells a handler which control opened it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuChek;
        private System.Windows.Forms.ToolStripMenuItem selezionaTuttoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selezionaNessunoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertiSelezioneToolStripMenuItem;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button btnShowZone;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.CheckBox chkAbilCredito;
        private System.Windows.Forms.NumericUpDown numTelFast;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.ComboBox cmbTelParola4;
        private System.Windows.Forms.ComboBox cmbTelParola3;
        private System.Windows.Forms.ComboBox cmbTelParola2;
        private System.Windows.Forms.ComboBox cmbTelParola1;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox txtTelefonicoStringaCentrale;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ListBox lstParTastiere;
        private System.Windows.Forms.CheckBox chkParUteRegolazione4;
        private System.Windows.Forms.CheckBox chkParUteRegolazione3;
        private System.Windows.Forms.CheckBox chkParUteRegolazione2;
        private System.Windows.Forms.CheckBox chkParUteRegolazione1;
        private Bik3.MyUserControls.QTrackBar qtParUtTastiere;
        private System.Windows.Forms.CheckBox chkParUteRegolazione5;
        private System.Windows.Forms.Label label104;
        private Bik3.MyUserControls.QTrackBar qtParUtTastiereIllum;
        private System.Windows.Forms.Label label47;
        private Dotnetrix.Controls.TabPageEX tabPageAccessi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Panel pnlAccessi;
        private System.Windows.Forms.NumericUpDown numAccessoUtente;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.CheckBox chkTouchEmergenza;
        /// <summary>
        /// Many lists share the Bik3.MyUserControls.QCheckedListBox type, so the same handling can
        /// apply to each of these fields.
        /// </summary>
        private Bik3.MyUserControls.QCheckedListBox chkInstallSistema;
        private Bik3.MyUserControls.QCheckedListBox chkListParamFire;
        private Bik3.MyUserControls.QCheckedListBox chkLstParamTamper;
        private Bik3.MyUserControls.QCheckedListBox chkListTastiere;
        private Bik3.MyUserControls.QCheckedListBox chkLstTastiereSett;
        private Bik3.MyUserControls.QCheckedListBox chkLstFestivita;
        private Bik3.MyUserControls.QCheckedListBox chkLstAttributiCodiceCliente;
        private Bik3.MyUserControls.QCheckedListBox chkLstProfiliUtenteOpzioni2;
        private Bik3.MyUserControls.QCheckedListBox chkLstProfiliUtenteOpzioni1;
        private Bik3.MyUserControls.QCheckedListBox chkLstProfiliUtenteOpzioni4;
        private Bik3.MyUserControls.QCheckedListBox chkLstProfiliUtenteOpzioni3;
        private Bik3.MyUserControls.QCheckedListBox chkListTastieraParam;
        private Bik3.MyUserControls.QCheckedListBox chkLstTelZone;
        private Bik3.MyUserControls.QCheckedListBox chkLstTelVocPar;
        /// <summary>
        /// dgOpzioniZona is another DataGridView, with the same DataError rule for cell values as
        /// the other grids.
        /// </summary>
        private System.Windows.Forms.DataGridView dgOpzioniZona;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.TextBox txtStringaUtente;
        /// <summary>
        /// ToolStripMenuItem entries raise Click on their own, and nested entries appear in the
        /// parent item's DropDownItems.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem selezionePersonalizzataToolStripMenuItem;
        /// <summary>
        /// A ToolStripTextBox is a text box hosted in a tool strip or menu. Its Text is a string,
        /// so any numeric use of toolStripTextBoxDa or toolStripTextBoxA needs parsing that copes
        /// with empty or non-numeric input.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxDa;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxA;
        private System.Windows.Forms.ToolStripMenuItem selezionaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselezionaToolStripMenuItem;
        private Dotnetrix.Controls.TabPageEX tabPageEX19;
        private System.Windows.Forms.GroupBox groupBox45;
        private System.Windows.Forms.ComboBox cmbTcmF4;
        private System.Windows.Forms.CheckBox chkTcmE4;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.NumericUpDown numTcmF4;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.GroupBox groupBox44;
        private System.Windows.Forms.ComboBox cmbTcmF2;
        private System.Windows.Forms.CheckBox chkTcmE2;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.NumericUpDown numTcmF2;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.GroupBox groupBox43;
        private System.Windows.Forms.ComboBox cmbTcmF52;
        private System.Windows.Forms.CheckBox chkTcmE52;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.NumericUpDown numTcmF52;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.GroupBox groupBox42;
        private System.Windows.Forms.ComboBox cmbTcmF54;
        private System.Windows.Forms.CheckBox chkTcmE54;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.NumericUpDown numTcmF54;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.GroupBox groupBox41;
        private System.Windows.Forms.ComboBox cmbTcmF53;
        private System.Windows.Forms.CheckBox chkTcmE53;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.NumericUpDown numTcmF53;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.GroupBox groupBox40;
        private System.Windows.Forms.ComboBox cmbTcmF3;
        private System.Windows.Forms.CheckBox chkTcmE3;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.NumericUpDown numTcmF3;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.GroupBox groupBox39;
        private System.Windows.Forms.ComboBox cmbTcmF1;
        private System.Windows.Forms.CheckBox chkTcmE1;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.NumericUpDown numTcmF1;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.ComboBox cmbTcmF51;
        private System.Windows.Forms.CheckBox chkTcmE51;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.NumericUpDown numTcmF51;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ListBox lstProfiloTcm;
        private System.Windows.Forms.GroupBox groupBox46;
        private System.Windows.Forms.CheckBox chkAccPeP1;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.CheckBox chkAccArP1;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.CheckBox chkAccHoP1;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.CheckBox chkAccOnP1;
        private System.Windows.Forms.Label label126;
        private Bik3.MyUserControls.QCheckedListBox chkLstTelOpzioni;
        private Bik3.MyUserControls.QCheckedListBox chkLstTouch;
        private System.Windows.Forms.Button btnSetCodeCliente;
        private System.Windows.Forms.Button btnSetCodeInstallatore;
        private System.Windows.Forms.Button btnSetCodeAccesso;
        private System.Windows.Forms.Button btnSetCodeComunicazione;
        /// <summary>
        /// dt_fine_fest and dt_inizio_fest are independent pickers. Nothing in the controls
        /// themselves keeps one date earlier than the other, so any order between them has to be
        /// checked in code.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dt_fine_fest;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.DateTimePicker dt_inizio_fest;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.ContextMenuStrip mnuFastFormZone;
        private System.Windows.Forms.ToolStripMenuItem mostraInModalitàGRIGLIAToolStripMenuItem;
        private Dotnetrix.Controls.TabPageEX tabPageA600;
        private System.Windows.Forms.GroupBox groupBox17;
        private Bik3.MyUserControls.QCheckedListBox chkLstSettA600;
        private System.Windows.Forms.GroupBox groupBox19;
        private Bik3.MyUserControls.QCheckedListBox chkLstA600Opz4;
        private Bik3.MyUserControls.QCheckedListBox chkLstA600Opz3;
        private Bik3.MyUserControls.QCheckedListBox chkLstA600Opz2;
        private Bik3.MyUserControls.QCheckedListBox chkLstA600Opz1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button btnFastCodici;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.NumericUpDown numOcLed4;
        private System.Windows.Forms.NumericUpDown numOcLed3;
        private System.Windows.Forms.NumericUpDown numOcLed2;
        private System.Windows.Forms.NumericUpDown numOcLed1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbTeastLed1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbTeastLed2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbTeastLed3;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbTeastLed4;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.NumericUpDown numOcTasto4;
        private System.Windows.Forms.NumericUpDown numOcTasto3;
        private System.Windows.Forms.NumericUpDown numOcTasto2;
        private System.Windows.Forms.NumericUpDown numOcTasto1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cmbTeastPuls1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbTeastPuls4;
        private System.Windows.Forms.ComboBox cmbTeastPuls2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbTeastPuls3;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.CheckBox chkTastiereQ_PE;
        private System.Windows.Forms.CheckBox chkTastiereQ_HO;
        private System.Windows.Forms.CheckBox chkTastiereQ_AR;
        private System.Windows.Forms.CheckBox chkTastiereQ_ON;
        private System.Windows.Forms.GroupBox groupBox36;
        private System.Windows.Forms.Panel panel10;
        private Dotnetrix.Controls.GroupBoxEX groupBoxEX3;
        private Bik3.MyUserControls.QTime qTimeUscita1;
        private Dotnetrix.Controls.GroupBoxEX groupBoxEX2;
        private Bik3.MyUserControls.QTime qTimeIngresso1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnFastGuiOC;
        /// <summary>
        /// Column1, Column2, Column4 and Column14 mix a text column, two combo columns and a check
        /// box column; each column type accepts different cell values.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column4;
        /// <summary>
        /// A DataGridViewCheckBoxColumn cell holds a bool unless ThreeState is set, in which case
        /// it holds a CheckState, so reading code must match the setting.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column14;
        private System.Windows.Forms.CheckBox chkZoneADisabSpv;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox txtZonaStringaCentrale;
        private System.Windows.Forms.NumericUpDown numTelOpzLimitatoreSms;
        private System.Windows.Forms.Label labelLimitSms;
        private System.Windows.Forms.Label lbl_esporta_nomi;
        private System.Windows.Forms.RadioButton rdbInstCambioOraAuto;
        private Dotnetrix.Controls.TabControlEX tabSubSettori;
        private Dotnetrix.Controls.TabPageEX tabPageEX27;
        private System.Windows.Forms.TableLayoutPanel tblSettori;
        private System.Windows.Forms.Label label18;
        private Dotnetrix.Controls.TabPageEX tabPageEX29;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.ListBox lstTelOC;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.ComboBox cmbTelParolaOC1;
        private System.Windows.Forms.ListView lstTelParoleOC;
        private System.Windows.Forms.CheckBox chkTelOcNumero;
        private System.Windows.Forms.CheckBox chkTelOcUscita;
        /// <summary>
        /// Public like tabControlMain, so outside code can read or set this label's Text directly.
        /// </summary>
        public System.Windows.Forms.Label lblDebugEEprom;
        private System.Windows.Forms.CheckBox chkParUteRegolazione6;
        private System.Windows.Forms.Button btnCopyZona;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.ComboBox cmbParUScadSim;
        private System.Windows.Forms.Button btnCopyOc;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Button btnCopyParU;
        private System.Windows.Forms.Button btnCopyTel;
        private System.Windows.Forms.CheckBox chkInstallTelGsm;
        private System.Windows.Forms.CheckBox chkInstallTelPstn;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.CheckBox chkTelAbilitaRtcGsm;
        private Dotnetrix.Controls.TabControlEX tabControlEX3;
        private Dotnetrix.Controls.TabPageEX tabPageEX33;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSatellite;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.GroupBox grpSatMorsetti;
        private System.Windows.Forms.Label lblMorsetti;
        private System.Windows.Forms.GroupBox grpAssTelecomando;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbAssTel;
        private System.Windows.Forms.ComboBox cmbTipoSatellite;
        private Bik3.MyUserControls.QCheckedListBox chkSatellitiABilitati;
        private System.Windows.Forms.GroupBox grpSensVirt;
        private Bik3.MyUserControls.QCheckedListBox chklstSatVirtualSens;
        private System.Windows.Forms.CheckBox chkInstallXWeb;
        private System.Windows.Forms.Label labelXwb;
        private Dotnetrix.Controls.TabPageEX tabPageXWeb;
        private System.Windows.Forms.Label lblEN50131;
        private System.Windows.Forms.CheckBox chkInstallEN50131;
        private System.Windows.Forms.Label labelAbbSat;
        private Bik3.MyUserControls.QCheckedListBox chkInstallAbbSat;
        private System.Windows.Forms.CheckBox chkBloccoChiamate;
        private System.Windows.Forms.Label lblStopCall;
        private System.Windows.Forms.GroupBox groupBoxParamAntimask;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Bik3.MyUserControls.QCheckedListBox chkLstParamAntimask;
        private System.Windows.Forms.CheckBox chkParamAntimask24h;
        private System.Windows.Forms.CheckBox chkUsciteReleCentraleAntimask;
        private System.Windows.Forms.CheckBox chkUsciteReleSatAntimask;
        private System.Windows.Forms.ComboBox cmbCodiceFascia2;
        private System.Windows.Forms.ComboBox cmbCodiceFascia1;
        private System.Windows.Forms.Label lblFascia2;
        private System.Windows.Forms.Label lblFascia1;
        private System.Windows.Forms.TextBox txtNumTelEmail;
        private System.Windows.Forms.Label lbldestMail;
        private System.Windows.Forms.Panel pnlBodySett;
        private Bik3.MyUserControls.QCheckedListBox chkLstSettZone;
        private System.Windows.Forms.TextBox txtSettNomeSett;
        private System.Windows.Forms.Label lblNomeSett;
        private Dotnetrix.Controls.TabPageEX tabPageGprs;
        private System.Windows.Forms.GroupBox grpGprsEmail;
        private System.Windows.Forms.GroupBox grpIpApnXgsm;
        private System.Windows.Forms.TextBox txtOpzIpPassw;
        private System.Windows.Forms.TextBox txtOpzIpApn;
        private System.Windows.Forms.Label lblGprsIpPass;
        private System.Windows.Forms.Label lblAPN;
        private System.Windows.Forms.TextBox txtOpzIpUser;
        private System.Windows.Forms.Label lblGprsIpUser;
        private System.Windows.Forms.GroupBox grpGprsWebIpSia;
        private System.Windows.Forms.TextBox txtOpzPwIP;
        private System.Windows.Forms.Label lblOpzPassw;
        private System.Windows.Forms.NumericUpDown numOpzPortB;
        private System.Windows.Forms.Label lblOpzPortB;
        private System.Windows.Forms.TextBox txtOpzIPB;
        private System.Windows.Forms.Label lblOpzIPB;
        private System.Windows.Forms.NumericUpDown numOpzPortA;
        private System.Windows.Forms.Label lblOpzPortA;
        private System.Windows.Forms.TextBox txtOpzIPA;
        private System.Windows.Forms.Label lblOpzIPA;
        private System.Windows.Forms.GroupBox grpGprsAppManager;
        private System.Windows.Forms.TextBox txtGprsEmailSmtp;
        private System.Windows.Forms.Label lblGprsEmailSmtp;
        private System.Windows.Forms.NumericUpDown numGprsEmailPort;
        private System.Windows.Forms.Label lblGprsEmailPorta;
        private System.Windows.Forms.TextBox txtGprsEmailMittente;
        private System.Windows.Forms.Label lblGprsEmailMittente;
        private System.Windows.Forms.TextBox txtGprsEmailPassw;
        private System.Windows.Forms.Label lblGprsEmailPassword;
        private System.Windows.Forms.TextBox txtGprsEmailUser;
        private System.Windows.Forms.Label lblGprsEmailUsername;
        private System.Windows.Forms.TextBox txtGprsAppMPid;
        private System.Windows.Forms.Label lblGprsAppMPid;
        private System.Windows.Forms.NumericUpDown numGprsAppMPortB;
        private System.Windows.Forms.Label lblGprsAppMPortB;
        private System.Windows.Forms.TextBox txtGprsAppMIPB;
        private System.Windows.Forms.Label lblGprsAppMIPB;
        private System.Windows.Forms.NumericUpDown numGprsAppMPortA;
        private System.Windows.Forms.Label lblGprsAppMPortA;
        private System.Windows.Forms.TextBox txtGprsAppMIPA;
        private System.Windows.Forms.Label lblGprsAppMIPA;
        private System.Windows.Forms.Label lblEN50131Digit;
        private System.Windows.Forms.CheckBox chkInstallEN50131Digit;
        private System.Windows.Forms.CheckBox chkGprsEmailAuth;
        private System.Windows.Forms.CheckBox chkGprsEmailCrypt;
        private System.Windows.Forms.TextBox txtGprsEmailNomeVis;
        private System.Windows.Forms.Label lblEmailNomeVis;
        private System.Windows.Forms.Label lblXGSM485;
        private System.Windows.Forms.CheckBox chkXGSM485;
        private System.Windows.Forms.GroupBox grpParUtentiXgsm;
        private System.Windows.Forms.GroupBox grpParUtentiXgsm485;
        private System.Windows.Forms.ComboBox cmbParUScadSimB;
        private System.Windows.Forms.Label lblscadSimb;
        private System.Windows.Forms.ComboBox cmbParUScadSimA;
        private System.Windows.Forms.Label lblscadSima;
        private System.Windows.Forms.FlowLayoutPanel flowPanelTelefonicoGprsIp;
        private System.Windows.Forms.GroupBox grpIpApnXgsmSimA;
        private System.Windows.Forms.TextBox txtOpzIpPassw_A;
        private System.Windows.Forms.TextBox txtOpzIpApn_A;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lblApnA;
        private System.Windows.Forms.TextBox txtOpzIpUser_A;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.GroupBox grpIpApnXgsmSimB;
        private System.Windows.Forms.TextBox txtOpzIpPassw_B;
        private System.Windows.Forms.TextBox txtOpzIpApn_B;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label lblApnB;
        private System.Windows.Forms.TextBox txtOpzIpUser_B;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.GroupBox grpOpzGeneraliComTel;
        private System.Windows.Forms.Label lblAscoltaRisp;
        private System.Windows.Forms.CheckBox chkTelefonicoAscoltaRisp;
        private System.Windows.Forms.GroupBox grpOpzTelXgsm;
        private System.Windows.Forms.GroupBox grpOpzTelXgsm485;
        private System.Windows.Forms.CheckBox chkAbilCreditoB;
        private System.Windows.Forms.Label lblAbilitaControlloCreditoA;
        private System.Windows.Forms.Label lblAbilitaControlloCreditoB;
        private System.Windows.Forms.CheckBox chkAbilCreditoA;
        private System.Windows.Forms.CheckBox chkPstnSuXgsm485;
        private System.Windows.Forms.Label lblPstnSuXgsm485;
        private System.Windows.Forms.NumericUpDown numTelOptSquilli485;
        private System.Windows.Forms.Label lblNumSquilliRIsp485;
        private System.Windows.Forms.TextBox txtTelMesgControlloCreditoB;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox txtTelNumControlloCreditoB;
        private System.Windows.Forms.CheckBox chkTelUsaSmsControlloCreditoB;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.TextBox txtTelMesgControlloCreditoA;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.TextBox txtTelNumControlloCreditoA;
        private System.Windows.Forms.CheckBox chkTelUsaSmsControlloCreditoA;
        private System.Windows.Forms.Label lblWarningOptTel;
        private System.Windows.Forms.TextBox txtTelMesgControlloCredito;
        private System.Windows.Forms.Label lblNUmTelcreditoSim;
        private System.Windows.Forms.Label lblMessagioCreditoSMS;
        private System.Windows.Forms.Label lblChkcreditosms;
        private System.Windows.Forms.TextBox txtTelNumControlloCredito;
        private System.Windows.Forms.CheckBox chkTelUsaSmsControlloCredito;
        private System.Windows.Forms.Button btnResetPid;
        private System.Windows.Forms.CheckBox chkEnableAppManager;
        private System.Windows.Forms.Label lblEnableAppManager;
        private System.Windows.Forms.Label lblDialtoneCOntinuo;
        private System.Windows.Forms.CheckBox chkTelDialtoneContinuo;
        private System.Windows.Forms.Label lblSimBDispo;
        private System.Windows.Forms.CheckBox chkTelSimBDispo;
        private System.Windows.Forms.Label lblComunicaRipristinoTamper;
        private System.Windows.Forms.CheckBox chkTelComunicaRiprTamper;
        private System.Windows.Forms.Label lblCOmunicaTamper;
        private System.Windows.Forms.CheckBox chkTelComunicaTamper;
        private System.Windows.Forms.ComboBox cmbNtelUtente;
        private System.Windows.Forms.Label lblTelPinA;
        private System.Windows.Forms.TextBox txtTelPinX;
        private System.Windows.Forms.TextBox txtTelPinB;
        private System.Windows.Forms.Label lblTelPinB;
        private System.Windows.Forms.TextBox txtTelPinA;
        private System.Windows.Forms.Label lblTelPinX;
        private System.Windows.Forms.Panel pnlOcCtrl;
        /// <summary>
        /// Xgsm.MyUserControls.QCheckedListBox has the same simple name as
        /// Bik3.MyUserControls.QCheckedListBox but sits in a different namespace, so it is a
        /// different type. The four chkOcTipologia fields and chkLstOcAssSett cannot be handled as
        /// Bik3 lists unless the two types are related.
        /// </summary>
        private Xgsm.MyUserControls.QCheckedListBox chkOcTipologia_0;
        private Xgsm.MyUserControls.QCheckedListBox chkOcTipologia_3;
        private Xgsm.MyUserControls.QCheckedListBox chkOcTipologia_2;
        private Xgsm.MyUserControls.QCheckedListBox chkOcTipologia_1;
        private System.Windows.Forms.CheckBox chkOcLampeggia;
        private System.Windows.Forms.CheckBox chkOcNormAttivo;
        private Bik3.MyUserControls.QTime qTimeOc;
        /// <summary>
        /// chkLstOcAssSett uses the Xgsm QCheckedListBox type, unlike chkLstSettZone and the other
        /// Bik3 lists.
        /// </summary>
        private Xgsm.MyUserControls.QCheckedListBox chkLstOcAssSett;
        private System.Windows.Forms.Label lblOcAssociaSett;
        private System.Windows.Forms.Label lblCodiciUtenteMacroA;
        private System.Windows.Forms.NumericUpDown numUtenteScenarioB;
        private System.Windows.Forms.Label lblCodiciUtenteMacroB;
        private System.Windows.Forms.NumericUpDown numUtenteScenarioA;
        private Bik3.MyUserControls.QCheckedListBox chkLstNtelEvent1;
        private Bik3.MyUserControls.QCheckedListBox chkLstNtelEvent4;
        private Bik3.MyUserControls.QCheckedListBox chkLstNtelEvent3;
        private Bik3.MyUserControls.QCheckedListBox chkLstNtelEvent2;
        private System.Windows.Forms.ListBox lstSettori;
        private System.Windows.Forms.ComboBox cmbPosizioneOc;
        private System.Windows.Forms.ComboBox cmbNumeroSatOc;
        private System.Windows.Forms.ComboBox cmbMorsettoOc;
        private System.Windows.Forms.Label lblOcParam;
        private System.Windows.Forms.Label lblOcFisico;
        private System.Windows.Forms.GroupBox grpOcAssFisico;
        /// <summary>
        /// dgCodiciUtenteSett has one text column and three check box columns (dgc_usAttivo,
        /// dgc_usON, dgc_usOFF); the grid lets each box be ticked on its own, so any rule linking
        /// them has to be enforced in code.
        /// </summary>
        private System.Windows.Forms.DataGridView dgCodiciUtenteSett;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgc_usLabel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgc_usAttivo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgc_usON;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgc_usOFF;
        private System.Windows.Forms.ComboBox cmbCodeTipoVis;
        private System.Windows.Forms.Label lblVisCodice;
        private System.Windows.Forms.Button btnSetCodeInstallatore2;
        private System.Windows.Forms.TextBox txtCodiceInstallatore2;
        private System.Windows.Forms.Label LblCodInst2;
        private System.Windows.Forms.Label lblCodInstStr2;
        private System.Windows.Forms.TextBox txtStrInstallatore2;
        private System.Windows.Forms.Label lblCodInstStr1;
        private System.Windows.Forms.TextBox txtStrInstallatore1;
        private Dotnetrix.Controls.TabPageEX tbCodeScenari;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.Label lblScenarioN;
        private System.Windows.Forms.ListBox lstScenari;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Label lblStrScenario;
        private System.Windows.Forms.TextBox txtStrScenario;
        private Dotnetrix.Controls.TabPageEX tabPageEX35;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.GroupBox groupBox5;
        private Bik3.MyUserControls.QCheckedListBox qCheckedListBox1;
        private Bik3.MyUserControls.QCheckedListBox qCheckedListBox2;
        private Bik3.MyUserControls.QCheckedListBox qCheckedListBox3;
        private Bik3.MyUserControls.QCheckedListBox qCheckedListBox4;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.GroupBox grpScenarioSeq;
        private System.Windows.Forms.Label lblScenarioNum;
        private System.Windows.Forms.Label lblScenarioTipoOp;
        private System.Windows.Forms.ComboBox cmbScenarioOp1;
        private System.Windows.Forms.Label lblScenarioOp1;
        private System.Windows.Forms.NumericUpDown numScenarioOp1;
        private System.Windows.Forms.Label lblScenarioOp6;
        private System.Windows.Forms.Label lblScenarioOp5;
        private System.Windows.Forms.Label lblScenarioOp4;
        private System.Windows.Forms.Label lblScenarioOp3;
        private System.Windows.Forms.Label lblScenarioOp2;
        /// <summary>
        /// numScenarioOp1..8 and cmbScenarioOp1..8 form eight parallel pairs that share a numeric
        /// suffix; code that walks them by index must keep each numeric box matched with its combo
        /// box.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numScenarioOp8;
        private System.Windows.Forms.NumericUpDown numScenarioOp7;
        private System.Windows.Forms.NumericUpDown numScenarioOp6;
        private System.Windows.Forms.NumericUpDown numScenarioOp5;
        private System.Windows.Forms.NumericUpDown numScenarioOp4;
        private System.Windows.Forms.NumericUpDown numScenarioOp3;
        private System.Windows.Forms.NumericUpDown numScenarioOp2;
        private System.Windows.Forms.ComboBox cmbScenarioOp8;
        private System.Windows.Forms.ComboBox cmbScenarioOp7;
        private System.Windows.Forms.ComboBox cmbScenarioOp6;
        private System.Windows.Forms.ComboBox cmbScenarioOp5;
        private System.Windows.Forms.ComboBox cmbScenarioOp4;
        private System.Windows.Forms.ComboBox cmbScenarioOp3;
        private System.Windows.Forms.ComboBox cmbScenarioOp2;
        private System.Windows.Forms.Label lblScenarioOp8;
        private System.Windows.Forms.Label lblScenarioOp7;
        private Dotnetrix.Controls.GroupBoxEX groupBoxEX1;
        private System.Windows.Forms.NumericUpDown numTempiPreavvisoPO;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.NumericUpDown numTempiAnd;
        private System.Windows.Forms.Label lblTempSettAnd;
        private System.Windows.Forms.NumericUpDown numTempiRonda;
        private System.Windows.Forms.Label lblTempRond;
        private System.Windows.Forms.Label LblTempSett;
        private System.Windows.Forms.ListBox lstTempSett;
        private System.Windows.Forms.Label lblZoneTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column7;
        private System.Windows.Forms.Label lblZonaCodifica;
        private System.Windows.Forms.NumericUpDown numZonaCod;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.CheckBox chkZoneDisabDsq;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numZoneCodifica;
        private Dotnetrix.Controls.TabPageEX tabPageEX16;
        private Dotnetrix.Controls.GroupBoxEX groupBoxEX4;
        private System.Windows.Forms.NumericUpDown numTempMancRete;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numTempLatenza;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numTempImpulsi;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numTempSopravv;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.NumericUpDown numTempManutenzione;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numTempAndZone;
        private System.Windows.Forms.Label label61;
        private Dotnetrix.Controls.GroupBoxEX groupBoxEX5;
        private Bik3.MyUserControls.QTime qTimeBuzzer;
        private System.Windows.Forms.NumericUpDown numTempDoor;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txtNomeTastiera;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtNomeProfiloUtente;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtNomeNumeroTel;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label lblZonaColl;
        private System.Windows.Forms.ComboBox cmbZoneColl;
        private System.Windows.Forms.NumericUpDown numKeybScenA;
        private System.Windows.Forms.Label lblKeybScenA;
        private System.Windows.Forms.NumericUpDown numKeybScenB;
        private System.Windows.Forms.Label lblKeybScenB;
        private System.Windows.Forms.CheckBox chkZoneEsclusioneTamper;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.DataGridView dgZoneSirene;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private Dotnetrix.Controls.TabPageEX tabPageSirene;
        private Bik3.MyUserControls.QCheckedListBox chkSireneAbil;
        private System.Windows.Forms.GroupBox grpSireneProp;
        private System.Windows.Forms.GroupBox lblTastA600;
        private Bik3.MyUserControls.QCheckedListBox chkLstTastParA600;
        private System.Windows.Forms.ComboBox cmbKeyFascia2;
        private System.Windows.Forms.ComboBox cmbKeyFascia1;
        private System.Windows.Forms.Label lblKeybFascia1;
        private System.Windows.Forms.Label lblKeybFascia2;
        /// <summary>
        /// groupBoxTmpSirena is a Dotnetrix GroupBoxEX, not a standard GroupBox, like groupBoxEX1
        /// to groupBoxEX5.
        /// </summary>
        private Dotnetrix.Controls.GroupBoxEX groupBoxTmpSirena;
        private Bik3.MyUserControls.QTime qTimeTempoSirena;
        private System.Windows.Forms.GroupBox grpSireneLed;
        private System.Windows.Forms.Button btnSirCfgLedG;
        private System.Windows.Forms.Label lblSirLedGreen;
        private System.Windows.Forms.PictureBox pctSirLedGreen;
        private System.Windows.Forms.Button btnSirCfgLedR;
        private System.Windows.Forms.Label lblSirLedRed;
        private System.Windows.Forms.PictureBox pctSirLedRed;
        private System.Windows.Forms.Label lblSirenePar1;
        private System.Windows.Forms.ComboBox cmbSirPar1;
        private System.Windows.Forms.Label lblSirenePar2;
        private System.Windows.Forms.NumericUpDown numSirParTon2;
        private System.Windows.Forms.Label lblSirenePar3;
        private System.Windows.Forms.Label lblSirenePar4;
        private System.Windows.Forms.ComboBox cmbSirParFlash;
        private System.Windows.Forms.Label lblSirenePar5;
        private System.Windows.Forms.ComboBox cmbSirParStc;
        private System.Windows.Forms.CheckBox chkSirPar3;
        private System.Windows.Forms.CheckBox chkSirPar2;
        private System.Windows.Forms.CheckBox chkSirPar1;
        private System.Windows.Forms.Label lblSirenePar6;
        private System.Windows.Forms.ComboBox cmbSirParLed;
        private System.Windows.Forms.Label lblSirenePar7;
        private System.Windows.Forms.NumericUpDown numSirParDurata;
        private System.Windows.Forms.Label lblSirenePar11;
        private System.Windows.Forms.Label lblSirenePar12;
        private System.Windows.Forms.ComboBox cmbSirParCadenza;
        private System.Windows.Forms.GroupBox grpSireneTamp;
        private System.Windows.Forms.CheckBox chkSirFire;
        private System.Windows.Forms.CheckBox chkSirTamper;
        private System.Windows.Forms.CheckBox chkSirAntimask;
        private Dotnetrix.Controls.TabPageEX tabPageInseritori;
        private Dotnetrix.Controls.TabControlEX tabSubAttivatori;
        private Dotnetrix.Controls.TabPageEX tabPageEX31;
        private System.Windows.Forms.CheckBox chkAttZoneAccPO;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.ComboBox cmbAttivatoriZoneAcc;
        private Dotnetrix.Controls.TabPageEX tabPageEX32;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.ListBox lstAttA600;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.NumericUpDown numA600Em;
        private System.Windows.Forms.NumericUpDown numA600Codice;
        private System.Windows.Forms.Label lbl_a600_cod;
        private System.Windows.Forms.Label lbl_a600_em;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.CheckBox chkAttA600Dis;
        private System.Windows.Forms.CheckBox chkAttA600PE;
        private System.Windows.Forms.CheckBox chkAttA600HO;
        private System.Windows.Forms.CheckBox chkAttA600AR;
        private System.Windows.Forms.CheckBox chkAttA600ON;
        private System.Windows.Forms.GroupBox groupBox27;
        private Bik3.MyUserControls.QCheckedListBox chkAttA600Opz;
        private System.Windows.Forms.ComboBox cmbAttA600Modo;
        /// <summary>
        /// tabTelTipoAccount is a standard WinForms TabControl with standard TabPages, unlike the
        /// Dotnetrix tab controls elsewhere.
        /// </summary>
        private System.Windows.Forms.TabControl tabTelTipoAccount;
        private System.Windows.Forms.TabPage tabProto1;
        private System.Windows.Forms.GroupBox groupBox31;
        /// <summary>
        /// txtNtelAccS1..S8, chkTelVocSett1..8, chkTelVovNumS1..S8, cmbTelVocF1..F8 and
        /// cmbTelVocFS1..FS8 are sets of eight fields with matching suffixes; code that indexes
        /// them must keep the sets aligned.
        /// </summary>
        private System.Windows.Forms.TextBox txtNtelAccS8;
        private System.Windows.Forms.TextBox txtNtelAccS7;
        private System.Windows.Forms.TextBox txtNtelAccS6;
        private System.Windows.Forms.TextBox txtNtelAccS5;
        private System.Windows.Forms.TextBox txtNtelAccS4;
        private System.Windows.Forms.TextBox txtNtelAccS3;
        private System.Windows.Forms.TextBox txtNtelAccS2;
        private System.Windows.Forms.TextBox txtNtelAccS1;
        private System.Windows.Forms.Label lblTelNumSett8;
        private System.Windows.Forms.Label lblTelNumSett7;
        private System.Windows.Forms.Label lblTelNumSett6;
        private System.Windows.Forms.Label lblTelNumSett5;
        private System.Windows.Forms.Label lblTelNumSett4;
        private System.Windows.Forms.Label lblTelNumSett3;
        private System.Windows.Forms.Label lblTelNumSett2;
        private System.Windows.Forms.Label lblTelNumSett1;
        private System.Windows.Forms.TabPage tabProtoVoc;
        private System.Windows.Forms.CheckBox chkTelVocSett1;
        private System.Windows.Forms.CheckBox chkTelVocSett8;
        private System.Windows.Forms.CheckBox chkTelVocSett7;
        private System.Windows.Forms.CheckBox chkTelVocSett6;
        private System.Windows.Forms.CheckBox chkTelVocSett5;
        private System.Windows.Forms.CheckBox chkTelVocSett4;
        private System.Windows.Forms.CheckBox chkTelVocSett3;
        private System.Windows.Forms.CheckBox chkTelVocSett2;
        private System.Windows.Forms.CheckBox chkTelVovNumS8;
        private System.Windows.Forms.CheckBox chkTelVovNumS7;
        private System.Windows.Forms.CheckBox chkTelVovNumS6;
        private System.Windows.Forms.CheckBox chkTelVovNumS5;
        private System.Windows.Forms.CheckBox chkTelVovNumS4;
        private System.Windows.Forms.CheckBox chkTelVovNumS3;
        private System.Windows.Forms.CheckBox chkTelVovNumS2;
        private System.Windows.Forms.CheckBox chkTelVovNumS1;
        private System.Windows.Forms.ComboBox cmbTelVocFS8;
        private System.Windows.Forms.ComboBox cmbTelVocFS7;
        private System.Windows.Forms.ComboBox cmbTelVocFS6;
        private System.Windows.Forms.ComboBox cmbTelVocFS5;
        private System.Windows.Forms.ComboBox cmbTelVocFS4;
        private System.Windows.Forms.ComboBox cmbTelVocFS3;
        private System.Windows.Forms.ComboBox cmbTelVocFS2;
        private System.Windows.Forms.ComboBox cmbTelVocFS1;
        private System.Windows.Forms.ComboBox cmbTelVocF8;
        private System.Windows.Forms.ComboBox cmbTelVocF7;
        private System.Windows.Forms.ComboBox cmbTelVocF6;
        private System.Windows.Forms.ComboBox cmbTelVocF5;
        private System.Windows.Forms.ComboBox cmbTelVocF4;
        private System.Windows.Forms.ComboBox cmbTelVocF3;
        private System.Windows.Forms.ComboBox cmbTelVocF2;
        private System.Windows.Forms.ComboBox cmbTelVocF1;
        private System.Windows.Forms.Label lblNumSettFonia;
        private System.Windows.Forms.Label lblfoniasett;
        private System.Windows.Forms.Label lblFoniaPres;
        private System.Windows.Forms.GroupBox grpXWebWifi;
        private System.Windows.Forms.Label lblXWifiAut;
        private System.Windows.Forms.ComboBox cmbXWifiOpt;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtXWifiSsid;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txtXWifiKey;
        private System.Windows.Forms.GroupBox grpXwebServer;
        /// <summary>
        /// Port boxes are NumericUpDown controls, so their values come out as decimal and need a
        /// cast to an int port; the range they allow depends on the Minimum and Maximum set on each
        /// control.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numPortHttps;
        private System.Windows.Forms.Label labelporthttps;
        private System.Windows.Forms.Label lblPwdUser;
        private System.Windows.Forms.TextBox txtPwUser;
        private System.Windows.Forms.Label lblPwdInst;
        private System.Windows.Forms.TextBox txtPwInst;
        private System.Windows.Forms.NumericUpDown numPortWeb;
        private System.Windows.Forms.NumericUpDown numPortSock;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.CheckBox chkDhcp;
        private System.Windows.Forms.GroupBox grpTcp;
        private System.Windows.Forms.Label lblDns2;
        private System.Windows.Forms.Label lblDns1;
        private System.Windows.Forms.TextBox txtDns2;
        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.TextBox txtDns1;
        private System.Windows.Forms.TextBox txtGW;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblGw;
        private System.Windows.Forms.Label lblSubnet;
        private System.Windows.Forms.TextBox txtSubNet;
        private System.Windows.Forms.GroupBox grpDns;
        private System.Windows.Forms.Label lblProvider;
        private System.Windows.Forms.ComboBox cmbDsnProvider;
        private System.Windows.Forms.Label lblXwebPw;
        private System.Windows.Forms.TextBox txtDnsPass;
        private System.Windows.Forms.Label lblXwebUser;
        private System.Windows.Forms.TextBox txtDnsUser;
        private System.Windows.Forms.Label lblXwebHost;
        private System.Windows.Forms.TextBox txtDnsHost;
        private System.Windows.Forms.Label lblTampConn;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox cmbTamperConn;
        private System.Windows.Forms.ComboBox cmbSirParTon1;
        private System.Windows.Forms.ComboBox cmbSirParLivSon;
        private System.Windows.Forms.GroupBox grpZoneA500Plus;
        private System.Windows.Forms.CheckBox chkZonaA500ComStato;
        private System.Windows.Forms.CheckBox chkZonaA500ComZona;
        private System.Windows.Forms.CheckBox chkCodeAbilitUtente;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel pnlOrologioTz;
        private System.Windows.Forms.Label label74lblOrologioTz;
        private System.Windows.Forms.ComboBox CmbCfgOrologioTz;
        private System.Windows.Forms.Label lblOrologio;
        private System.Windows.Forms.ComboBox cmbCfgOrologio;
        private System.Windows.Forms.Button btnTestSoundSirena;
        private System.Windows.Forms.Button btnEraseCodes;
        private System.Windows.Forms.CheckBox chkTempBuzerIn;
        private System.Windows.Forms.CheckBox chkTempBuzerOut;
        private System.Windows.Forms.CheckBox chkOcComunicaStato;
        private System.Windows.Forms.Button btnZoneSettori;
        private System.Windows.Forms.Button btnDeleteCode;
        private Dotnetrix.Controls.TabPageEX tabPgInsSeriali;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Panel pnlInseritori;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.NumericUpDown numAccInsOC2;
        private System.Windows.Forms.NumericUpDown numAccInsOC1;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label lblOcApriporta;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.CheckBox chkAccInsSPEGN;
        private System.Windows.Forms.CheckBox chkAccInsPE;
        private System.Windows.Forms.CheckBox chkAccInsHO;
        private System.Windows.Forms.CheckBox chkAccInsAR;
        private System.Windows.Forms.CheckBox chkAccInsON;
        private System.Windows.Forms.GroupBox groupBox9;
        private Bik3.MyUserControls.QCheckedListBox chkLstOpzIns;
        private System.Windows.Forms.ComboBox cmbOpzIns;
        private Bik3.MyUserControls.QCheckedListBox chkLstSettIns;
        private Bik3.MyUserControls.QCheckedListBox chkLstInseritori;
        private Dotnetrix.Controls.TabPageEX tpZoneSensRadio;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPZW;
        private System.Windows.Forms.ListBox lstZoneLogicheW;
        private System.Windows.Forms.Panel pnlZoneW;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutSensW;
        private System.Windows.Forms.Panel pnlSensWAcc;
        private System.Windows.Forms.CheckBox chkZoneWAcc;
        private System.Windows.Forms.Label lblZoneWAcc;
        private System.Windows.Forms.Panel pnlSensWBassoC;
        private System.Windows.Forms.Label lblZoneWRispBatt;
        private System.Windows.Forms.CheckBox chkZoneWRIspBatt;
        private System.Windows.Forms.Panel pnlSensWAntiMaskSens;
        private System.Windows.Forms.ComboBox cmbZoneWSensAnt;
        private System.Windows.Forms.Label lblZoneWSensAnt;
        private System.Windows.Forms.Panel pnlSensWIrSens;
        private System.Windows.Forms.Label lblZoneWAllInfSens;
        private System.Windows.Forms.ComboBox cmbZoneWAllInfSens;
        private System.Windows.Forms.Panel pnlSensWIrSemionda;
        private System.Windows.Forms.ComboBox cmbZoneWAllInfr;
        private System.Windows.Forms.Label lblZoneWAllaInfr;
        private System.Windows.Forms.Panel pnlSensWMicroSens;
        private System.Windows.Forms.ComboBox cmbZoneWSensMicro;
        private System.Windows.Forms.Label lblZoneWRidSensMicro;
        private System.Windows.Forms.Panel pnlSensWAbilMors;
        private System.Windows.Forms.Label lblZoneWMorsm1;
        private System.Windows.Forms.CheckBox chkZoneWMorsm1;
        private System.Windows.Forms.Panel pnlSensWImpulsInerz;
        private System.Windows.Forms.Label lblZoneWImpulsi;
        private System.Windows.Forms.ComboBox chkZoneWImpulsi;
        private System.Windows.Forms.Panel pnlSensWAbilSensVibr;
        private System.Windows.Forms.CheckBox chkZoneWAbSensVib;
        private System.Windows.Forms.Label lblZoneWAbSensVib;
        private System.Windows.Forms.Panel pnlSensWSensVibr;
        private System.Windows.Forms.Label lblZoneWSensVib;
        private System.Windows.Forms.ComboBox chkZoneWSensVibr;
        private System.Windows.Forms.Panel pnlSensWNumImpVib;
        private System.Windows.Forms.Label lblZoneWNumImpVib;
        private System.Windows.Forms.ComboBox chkZoneWNumImpulsiVib;
        private System.Windows.Forms.Label lblTipoSensoreRadio;
        private System.Windows.Forms.ComboBox cmbTipoSensoreRadio;
        private Dotnetrix.Controls.TabPageEX tabPageSireneRadio;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.ListBox lstSireneRadio;
        private Dotnetrix.Controls.TabControlEX tabCtrlSireneW;
        private Dotnetrix.Controls.TabPageEX tabPageEX22;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblInfoTempoSirenaRadio;
        private System.Windows.Forms.CheckBox chkSirenaRadioAttivaAntim;
        private System.Windows.Forms.CheckBox chkSirenaRadioAttivaFire;
        private System.Windows.Forms.CheckBox chkSirenaRadioAttivatamper;
        private Dotnetrix.Controls.GroupBoxEX grpTempoSirenaRadio;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel pnlSirWAttivaAcc;
        private System.Windows.Forms.CheckBox chkParamSirWAttivaAcc;
        private System.Windows.Forms.Label lblPSireneWAttivaAcc;
        private System.Windows.Forms.Panel pnlSirWTempo;
        private System.Windows.Forms.ComboBox cmbPSireneWTempoSuonata;
        private System.Windows.Forms.Label lblPSireneWTempoSuonata;
        private System.Windows.Forms.Panel pnlSirWIntens;
        private System.Windows.Forms.Label lblPSireneWIntensSuono;
        private System.Windows.Forms.ComboBox cmdPSireneWIntensSuono;
        private System.Windows.Forms.Panel pnlSirWTipoSuono;
        private System.Windows.Forms.Button btnTestSooundSR;
        private System.Windows.Forms.ComboBox cmbPSireneWTipoSuono;
        private System.Windows.Forms.Label lblPSireneWTipoSuono;
        private System.Windows.Forms.Panel pnlSirWAlim;
        private System.Windows.Forms.ComboBox cmbPSireneWAlimentazione;
        private System.Windows.Forms.Label lblPSireneWAlimentazione;
        private System.Windows.Forms.Panel pnlSirWTamper;
        private System.Windows.Forms.Label lblPSireneWTamper;
        private System.Windows.Forms.CheckBox chkParamSirWTamper;
        private System.Windows.Forms.Panel pnlSirWFlash;
        private System.Windows.Forms.Label lblPSireneWFlash;
        private System.Windows.Forms.CheckBox chkParamSirWFlash;
        private System.Windows.Forms.Panel pnlSirWAttivaSensV;
        private System.Windows.Forms.CheckBox chkParamSirWAbilitaSensVibr;
        private System.Windows.Forms.Label lblPSireneWAbilitaSensVibr;
        private System.Windows.Forms.Panel pnlSirWSensVibr;
        private System.Windows.Forms.Label lblPSireneWSensVibr;
        private System.Windows.Forms.ComboBox cmbPSireneWSensVibr;
        private System.Windows.Forms.Panel pnlSirWNumImp;
        private System.Windows.Forms.Label lblPSireneWNumImp;
        private System.Windows.Forms.ComboBox cmbPSireneWNumImp;
        private System.Windows.Forms.Label lblTipoParamSirW;
        private System.Windows.Forms.ComboBox cmbTipoSirenaRadio;
        private System.Windows.Forms.ErrorProvider warningMonitor;
        private Bik3.MyUserControls.QTime qTimeSirenaEadio;
        private System.Windows.Forms.Label lblInstAccCond;
        private System.Windows.Forms.CheckBox chkInstAccSoprav;
        private Dotnetrix.Controls.TabPageEX tabPageTelecamere;
        private Dotnetrix.Controls.TabControlEX tabCtrlTelecamere;
        private Dotnetrix.Controls.TabPageEX tabPageTelecamereInfo;
        private System.Windows.Forms.TableLayoutPanel tblLytTelInfo;
        private System.Windows.Forms.ListBox lstTelecamere;
        private System.Windows.Forms.Panel pnlTelecamereInfo;
        private System.Windows.Forms.GroupBox grpTelecamereZone;
        private Bik3.MyUserControls.QCheckedListBox qChkTelecamereZone;
        private System.Windows.Forms.GroupBox grpTelecamereEvt;
        private Dotnetrix.Controls.TabPageEX tabPageTelecamereIstituto;
        private System.Windows.Forms.Panel pnlTelecamereIstituto;
        private System.Windows.Forms.Label lblTelecameraNumeroTel;
        private System.Windows.Forms.Label lblTelecameraModoInvio;
        private System.Windows.Forms.Label lblTelecameraServer;
        private System.Windows.Forms.TextBox txtTelecameraServer;
        private System.Windows.Forms.Label lblXWifiType;
        private System.Windows.Forms.ComboBox cmbXWifiReteType;
        private System.Windows.Forms.Label lblXwbSysHost;
        private System.Windows.Forms.TextBox txtXwebSysHost;
        private System.Windows.Forms.NumericUpDown numTelecameraAccountTel;
        private System.Windows.Forms.Label lblTelecameraPort;
        private System.Windows.Forms.CheckBox chkEvtCamTamper;
        private System.Windows.Forms.GroupBox grpEvtCamNoPush;
        private System.Windows.Forms.CheckBox chkEvtCamDispFuoco;
        private System.Windows.Forms.CheckBox chkEvtCamDispMedico;
        private System.Windows.Forms.CheckBox chkEvtCamDispPanico;
        private System.Windows.Forms.CheckBox chkEvtCamCodFalso;
        private System.Windows.Forms.CheckBox chkEvtCamCodEmergenza;
        private System.Windows.Forms.CheckBox chkEvtCamCodUtente;
        private System.Windows.Forms.CheckBox chkEvtCamSpentoPE;
        private System.Windows.Forms.CheckBox chkEvtCamSpentoAR;
        private System.Windows.Forms.CheckBox chkEvtCamSpentoHO;
        private System.Windows.Forms.CheckBox chkEvtCamSpentoON;
        private System.Windows.Forms.CheckBox chkEvtCamAccPE;
        private System.Windows.Forms.CheckBox chkEvtCamAccAR;
        private System.Windows.Forms.CheckBox chkEvtCamAccHO;
        private System.Windows.Forms.CheckBox chkEvtCamAccON;
        private System.Windows.Forms.NumericUpDown numIntervalloLinkTestIp;
        private System.Windows.Forms.Label lblIntervalloLinkTestIp;
        private System.Windows.Forms.Label lblCamWarning;
        /// <summary>
        /// grpGprsWebIpSia2, grpGprsWebIpSia3 and grpGprsWebIpSia4 repeat the fields of
        /// grpGprsWebIpSia with suffixes 2, 3 and 4. A change to one group's handling usually has
        /// to be repeated for the others so the four stay consistent.
        /// </summary>
        private System.Windows.Forms.GroupBox grpGprsWebIpSia2;
        private System.Windows.Forms.NumericUpDown numIntervalloLinkTestIp2;
        private System.Windows.Forms.Label lblIntervalloLinkTestIp__2;
        private System.Windows.Forms.TextBox txtOpzPwIP2;
        private System.Windows.Forms.Label lblOpzPassw__2;
        private System.Windows.Forms.NumericUpDown numOpzPortB2;
        private System.Windows.Forms.Label lblOpzPortB__2;
        private System.Windows.Forms.TextBox txtOpzIPB2;
        private System.Windows.Forms.Label lblOpzIPB__2;
        private System.Windows.Forms.NumericUpDown numOpzPortA2;
        private System.Windows.Forms.Label lblOpzPortA__2;
        private System.Windows.Forms.TextBox txtOpzIPA2;
        private System.Windows.Forms.Label lblOpzIPA__2;
        private System.Windows.Forms.GroupBox grpGprsWebIpSia3;
        private System.Windows.Forms.NumericUpDown numIntervalloLinkTestIp3;
        private System.Windows.Forms.Label lblIntervalloLinkTestIp__3;
        private System.Windows.Forms.TextBox txtOpzPwIP3;
        private System.Windows.Forms.Label lblOpzPassw__3;
        private System.Windows.Forms.NumericUpDown numOpzPortB3;
        private System.Windows.Forms.Label lblOpzPortB__3;
        private System.Windows.Forms.TextBox txtOpzIPB3;
        private System.Windows.Forms.Label lblOpzIPB__3;
        private System.Windows.Forms.NumericUpDown numOpzPortA3;
        private System.Windows.Forms.Label lblOpzPortA__3;
        private System.Windows.Forms.TextBox txtOpzIPA3;
        private System.Windows.Forms.Label lblOpzIPA__3;
        private System.Windows.Forms.GroupBox grpGprsWebIpSia4;
        private System.Windows.Forms.NumericUpDown numIntervalloLinkTestIp4;
        private System.Windows.Forms.Label lblIntervalloLinkTestIp__4;
        private System.Windows.Forms.TextBox txtOpzPwIP4;
        private System.Windows.Forms.Label lblOpzPassw__4;
        private System.Windows.Forms.NumericUpDown numOpzPortB4;
        private System.Windows.Forms.Label lblOpzPortB__4;
        private System.Windows.Forms.TextBox txtOpzIPB4;
        private System.Windows.Forms.Label lblOpzIPB__4;
        private System.Windows.Forms.NumericUpDown numOpzPortA4;
        private System.Windows.Forms.Label lblOpzPortA__4;
        private System.Windows.Forms.TextBox txtOpzIPA4;
        private System.Windows.Forms.Label lblOpzIPA__4;
        private System.Windows.Forms.TextBox txtTelecameraServer2;
        private System.Windows.Forms.TextBox txtTelecameraArcID;
        private System.Windows.Forms.Label lblCostiGestore;
        private System.Windows.Forms.Panel pnlSensWAbilitaImmagini;
        private System.Windows.Forms.CheckBox chkZoneWAbilitaImmagini;
        private System.Windows.Forms.Label lblZoneWAbilitaImmagini;
        private System.Windows.Forms.Panel pnlSensWAbilitaAudio;
        private System.Windows.Forms.CheckBox chkZoneWAbilitaAudio;
        private System.Windows.Forms.Label lblZoneWAbilitaAudio;
        private System.Windows.Forms.PictureBox showtxtPwUser;
        private System.Windows.Forms.PictureBox showtxtPwInst;
        private System.Windows.Forms.PictureBox showtxtXWifiKey;
        private System.Windows.Forms.PictureBox showTxtDnsPass;
        private System.Windows.Forms.PictureBox showtxtGprsEmailPassw;
        private System.Windows.Forms.Label lblOcScenario;
        private System.Windows.Forms.CheckBox chkZoneOcScenario;
        private System.Windows.Forms.CheckBox chkOpzTelBit6;
        private System.Windows.Forms.Label lblOpzTelBit6;
        private System.Windows.Forms.Label lblAppManagerBkGprs;
        private System.Windows.Forms.CheckBox chkAppManagerBkGprs;
        private System.Windows.Forms.GroupBox grpAssDom;
        private System.Windows.Forms.Label lblAssDomotica;
        private System.Windows.Forms.ComboBox cmbAssDomotica;
        private Dotnetrix.Controls.TabPageEX tabPageDomotica;
        private Dotnetrix.Controls.TabControlEX tabCtrlDomotica;
        private Dotnetrix.Controls.TabPageEX tabPageSubDomotica;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.ListBox lstUsciteDom;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label lblDomIco;
        private System.Windows.Forms.Label lblDomTypeDom;
        private System.Windows.Forms.ComboBox cmbDomTypeDom;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Label lblNumModulo;
        private System.Windows.Forms.Panel panel27;
        private Bik3.MyUserControls.QTime qTimeDom;
        private Bik3.MyUserControls.QCheckedListBox chkLstDomAssStanze;
        private System.Windows.Forms.GroupBox grpDomInfoIN;
        private System.Windows.Forms.PictureBox pctDom;
        private System.Windows.Forms.ComboBox cmDomI2Num;
        private System.Windows.Forms.Label lblDomIN3Num;
        private System.Windows.Forms.ComboBox cmbDomIN2Type;
        private System.Windows.Forms.ComboBox cmDomI3Num;
        private System.Windows.Forms.Label lblDomIN2;
        private System.Windows.Forms.Label lblDomIN3;
        private System.Windows.Forms.Label lblDomIN2Num;
        private System.Windows.Forms.ComboBox cmbDomIN3Type;
        private System.Windows.Forms.GroupBox grpDomAppComando;
        private System.Windows.Forms.ComboBox cmbDomAppComando3;
        private System.Windows.Forms.ComboBox cmbDomAppComando2;
        private System.Windows.Forms.ComboBox cmbDomAppComando1;
        private System.Windows.Forms.Label lblDomAppComandoI3;
        private System.Windows.Forms.Label lblDomAppComandoI2;
        private System.Windows.Forms.Label lblDomAppComandoI1;
        private System.Windows.Forms.TextBox txtStringaDom;
        private System.Windows.Forms.Label lblStringaDom;
        private System.Windows.Forms.Label lblDomAssStanze;
        private System.Windows.Forms.CheckBox chkDomComunicaStato;
        private Dotnetrix.Controls.TabPageEX tabPageSubStanze;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.ListBox lstDomStanze;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Label lblNomeStanza;
        private System.Windows.Forms.TextBox txtDomStringaStanza;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Panel panel30;
        private Bik3.MyUserControls.QCheckedListBox chkLstDomStanzeOc;
        private Dotnetrix.Controls.TabPageEX tabPageSubImpostazioni;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.ListBox lstDomParam;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Label lblDomType;
        private System.Windows.Forms.ComboBox cmbModuloDomType;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDOM;
        private System.Windows.Forms.Panel pnlDomParamModoI1;
        private System.Windows.Forms.ComboBox cmbParamDomModI1;
        private System.Windows.Forms.Label lblParamDomModI1;
        private System.Windows.Forms.Panel pnlDomParamModoI2;
        private System.Windows.Forms.Label lblParamDomModI2;
        private System.Windows.Forms.ComboBox cmbParamDomModI2;
        private System.Windows.Forms.Panel pnlDomParamModoI3;
        private System.Windows.Forms.ComboBox cmbParamDomModI3;
        private System.Windows.Forms.Label lblParamDomModI3;
        private System.Windows.Forms.Panel pnlDomParamIngressoI1;
        private System.Windows.Forms.ComboBox cmbParamDomIn1;
        private System.Windows.Forms.Label lblParamDomIngressoI1;
        private System.Windows.Forms.Panel pnlDomParamIngressoI2;
        private System.Windows.Forms.ComboBox cmbParamDomIn2;
        private System.Windows.Forms.Label lblParamDomIngressoI2;
        private System.Windows.Forms.Panel pnlDomParamIngressoI3;
        private System.Windows.Forms.ComboBox cmbParamDomIn3;
        private System.Windows.Forms.Label lblParamDomIngressoI3;
        private System.Windows.Forms.Panel pnlDomParamUscita1;
        private System.Windows.Forms.ComboBox cmbParamDomOut1;
        private System.Windows.Forms.Label lblParamDomUscita1;
        private System.Windows.Forms.Panel pnlDomParamI1forzastatoU1;
        private System.Windows.Forms.Label lblParamDomI1forzaU1;
        private System.Windows.Forms.CheckBox chkParamDomI1forzaU1;
        private System.Windows.Forms.Panel pnlDomParamStatoRipristino;
        private System.Windows.Forms.Label lblParamDomStatoRipristino;
        private System.Windows.Forms.CheckBox chkParamDomStatoRipristino;
        private System.Windows.Forms.Panel pnlDomParamRipetitore;
        private System.Windows.Forms.Label lblParamDomRipetitore;
        private System.Windows.Forms.CheckBox chkParamDomRipetitore;
        private System.Windows.Forms.Panel pnlDomParamOffsetTemp;
        private System.Windows.Forms.ComboBox cmbParamDomOffsetTemp;
        private System.Windows.Forms.Label lblParamDomOffsetTemp;
        private System.Windows.Forms.Panel pnlDomParamSogliaConsumo;
        private System.Windows.Forms.ComboBox cmbParamDomSogliaConsumo;
        private System.Windows.Forms.Label lblParamDomSogliaPotenza;
        private System.Windows.Forms.Panel pnlDomParamCorrenteContinua;
        private System.Windows.Forms.Label lblParamCorrenteContinua;
        private System.Windows.Forms.CheckBox chkParamDomCorrenteContinua;
        private System.Windows.Forms.Panel pnlDomParam5060Hz;
        private System.Windows.Forms.Label lblParam5060Hz;
        private System.Windows.Forms.CheckBox chkParamDom5060Hz;
        private System.Windows.Forms.Panel pnlDomParamU1segueStatoI1;
        private System.Windows.Forms.Label lblParamDomU1SegueI1;
        private System.Windows.Forms.CheckBox chkParamDomU1segueI1;
        private System.Windows.Forms.Panel pnlDomParamU2segueStatoI2;
        private System.Windows.Forms.Label lblParamDomU2SegueI2;
        private System.Windows.Forms.CheckBox chkParamDomU2segueI2;
        private System.Windows.Forms.Panel pnlDomParamUscita2;
        private System.Windows.Forms.ComboBox cmbParamDomOut2;
        private System.Windows.Forms.Label lblParamDomUscita2;
        private System.Windows.Forms.Panel pnlDomParamModoTap;
        private System.Windows.Forms.ComboBox cmbParamDomModoTap;
        private System.Windows.Forms.Label lblParamDomModoTap;
        private System.Windows.Forms.Panel pnlDomParamTempoMov;
        private System.Windows.Forms.ComboBox cmbParamDomTempoMov;
        private System.Windows.Forms.Label lblParamDomTempoMov;
        private System.Windows.Forms.Panel pnlDomParamAngoloVen;
        private System.Windows.Forms.ComboBox cmbParamDomAngoloVen;
        private System.Windows.Forms.Label lblParamDomAngoloVen;
        private System.Windows.Forms.Panel pnlDomParamLivelloAlzata;
        private System.Windows.Forms.ComboBox cmbParamDomLivelloAlzata;
        private System.Windows.Forms.Label lblParamDomLivelloAlzata;
        private System.Windows.Forms.Panel pnlDomParamModoI;
        private System.Windows.Forms.ComboBox cmbParamDomModI;
        private System.Windows.Forms.Label lblParamDomModI;
        private System.Windows.Forms.Panel pnlDomParamLivDimmer;
        private System.Windows.Forms.ComboBox cmbParamDomLivDimmer;
        private System.Windows.Forms.Label lblParamDomLivDimmer;
        private Dotnetrix.Controls.TabPageEX tabPageSubScenari;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.ListBox lstDomNumScenario;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Label lblDomNumScenario;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.GroupBox grpDomScen;
        private System.Windows.Forms.Label lblScenarioDomOp8;
        private System.Windows.Forms.Label lblScenarioDomOp7;
        private System.Windows.Forms.Label lblScenarioDomOp6;
        private System.Windows.Forms.Label lblScenarioDomOp5;
        private System.Windows.Forms.Label lblScenarioDomOp4;
        private System.Windows.Forms.Label lblScenarioDomOp3;
        private System.Windows.Forms.Label lblScenarioDomOp2;
        private System.Windows.Forms.NumericUpDown numScenarioDomOp8;
        private System.Windows.Forms.NumericUpDown numScenarioDomOp7;
        private System.Windows.Forms.NumericUpDown numScenarioDomOp6;
        private System.Windows.Forms.NumericUpDown numScenarioDomOp5;
        private System.Windows.Forms.NumericUpDown numScenarioDomOp4;
        private System.Windows.Forms.NumericUpDown numScenarioDomOp3;
        private System.Windows.Forms.NumericUpDown numScenarioDomOp2;
        private System.Windows.Forms.ComboBox cmbScenarioDomOp8;
        private System.Windows.Forms.ComboBox cmbScenarioDomOp7;
        private System.Windows.Forms.ComboBox cmbScenarioDomOp6;
        private System.Windows.Forms.ComboBox cmbScenarioDomOp5;
        private System.Windows.Forms.ComboBox cmbScenarioDomOp4;
        private System.Windows.Forms.ComboBox cmbScenarioDomOp3;
        private System.Windows.Forms.ComboBox cmbScenarioDomOp2;
        private System.Windows.Forms.NumericUpDown numScenarioDomOp1;
        private System.Windows.Forms.Label lblNumDomScen;
        private System.Windows.Forms.Label lblDomScen;
        private System.Windows.Forms.ComboBox cmbScenarioDomOp1;
        private System.Windows.Forms.Label lblScenarioDomOp1;
        private Dotnetrix.Controls.TabPageEX tabPageSubRegole;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.ListBox lstDomBlocchiRegole;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.Panel panel39;
        private System.Windows.Forms.Panel panel40;
        private System.Windows.Forms.DataGridView dgDomRegole;
        private System.Windows.Forms.Button btnDomRulesSave;
        private Dotnetrix.Controls.TabPageEX tabPageSubTermo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.ListBox lstDomTermoZona;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.Panel panel42;
        private System.Windows.Forms.Label lblDomZonaTermostato;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.Button btnDomTermoCopyLunDom;
        private System.Windows.Forms.Button btnDomTermoCopyLunVen;
        private System.Windows.Forms.DataGridView dgDomTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.GroupBox grpDomTempRif;
        private System.Windows.Forms.ComboBox cmbDomTempComfort;
        private System.Windows.Forms.Label label31lblDomTempComfort;
        private System.Windows.Forms.ComboBox cmbDomTempNormal;
        private System.Windows.Forms.Label lblDomTempNormal;
        private System.Windows.Forms.ComboBox cmbDomTempEco;
        private System.Windows.Forms.Label lblDomTempEco;
        private System.Windows.Forms.GroupBox grpDomTermo;
        private System.Windows.Forms.Panel pnlDomTermoOffsetT;
        private System.Windows.Forms.ComboBox cmbDomTempOffsetT;
        private System.Windows.Forms.Label lblDomTempOffsetT;
        private System.Windows.Forms.CheckBox chkDomTermoEstate;
        private System.Windows.Forms.ComboBox cmbDomModuloAttivaTemp;
        private System.Windows.Forms.Label lblDomTermoModuloAttiva;
        private System.Windows.Forms.ComboBox cmbDomModuloLetturaTemp;
        private System.Windows.Forms.Label lblDomTermoModuloLettura;
        private Dotnetrix.Controls.TabPageEX tabPageSubParam;
        private System.Windows.Forms.Panel pnlDomParam;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.ListBox lstDomModuloParam;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.Label lblDomParam;
        private System.Windows.Forms.Panel panel37;
        private Bik3.MyUserControls.QCheckedListBox chkDomTipologia_3;
        private Bik3.MyUserControls.QCheckedListBox chkDomTipologia_2;
        private Bik3.MyUserControls.QCheckedListBox chkDomTipologia_1;
        private Bik3.MyUserControls.QCheckedListBox chkDomTipologia_0;
        private System.Windows.Forms.Label lblDomParamAttiv;
        private Dotnetrix.Controls.TabPageEX tabOageSubCtrlCarichi;
        private System.Windows.Forms.DataGridView dgDomCarico;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCaricoNum;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcCaricoOc;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcCaricoTemp;
        private System.Windows.Forms.GroupBox grpDomCarichi;
        private System.Windows.Forms.NumericUpDown numDomCarico;
        private System.Windows.Forms.Label lblDomCaricoInfo;
        private System.Windows.Forms.Label lblDomCarichiImp;
        /// <summary>
        /// QComboBoxImage comes from Bik3.MyUserControls.
        /// </summary>
        private Bik3.MyUserControls.QComboBoxImage qcmbDomIco;
        /// <summary>
        /// ImageList images are reached by index or key; an index past Images.Count - 1 throws, so
        /// every image index stored for an item has to stay inside the list.
        /// </summary>
        private System.Windows.Forms.ImageList imgListOcType;
        private Bik3.MyUserControls.QComboBoxImage qcmbOcIco;
        private System.Windows.Forms.Label lblDomIco_0;
        private System.Windows.Forms.Panel pnlSensWAbilitaAllarmeTemp;
        private System.Windows.Forms.CheckBox chkZoneWAbilitaAllarmeTemp;
        private System.Windows.Forms.Label lblZoneWAbilitaAllarmeTemp;
        private System.Windows.Forms.Panel pnlSensWAllarmeBassaTemp;
        private System.Windows.Forms.CheckBox chkZoneWAllarmeBassaTemp;
        private System.Windows.Forms.Label lblZoneWAllarmeBassaTemp;
        private System.Windows.Forms.Panel pnlSensWOffsetTemp;
        private System.Windows.Forms.ComboBox cmbZoneWOffsetTemp;
        private System.Windows.Forms.Label lblZoneWOffsetTemp;
        private System.Windows.Forms.Panel pnlSensWSogliaAllarmeTemp;
        private System.Windows.Forms.ComboBox cmbZoneWSogliaAllarmeTemp;
        private System.Windows.Forms.Label lblZoneWSogliaAllarmeTemp;
        private System.Windows.Forms.CheckBox chkZoneInMD;
        private System.Windows.Forms.Label lblScenarioDomStr;
        private System.Windows.Forms.TextBox txtScenarioDomStr;
        private System.Windows.Forms.ComboBox cmbDomModuloAssociaStanza;
        private System.Windows.Forms.Label lblDomTermoAssociaStanza;
        /// <summary>
        /// rdbTermoPdc1..7 give seven radio buttons that behave as one exclusive choice only if
        /// they share a parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbTermoPdc7;
        private System.Windows.Forms.RadioButton rdbTermoPdc6;
        private System.Windows.Forms.RadioButton rdbTermoPdc5;
        private System.Windows.Forms.RadioButton rdbTermoPdc4;
        private System.Windows.Forms.RadioButton rdbTermoPdc3;
        private System.Windows.Forms.RadioButton rdbTermoPdc2;
        private System.Windows.Forms.RadioButton rdbTermoPdc1;
        private System.Windows.Forms.CheckBox chkDomTermoZonaTWS4;
        private System.Windows.Forms.ComboBox cmbProfUtenteResetMem;
        private System.Windows.Forms.Label lblProfUtenteResetmem;
        private System.Windows.Forms.Panel pnlInstallBlg;
        private System.Windows.Forms.Panel pnlKeybBelgio;
        private System.Windows.Forms.Panel pnlZoneBelgio;
        private System.Windows.Forms.GroupBox grpZoneSett;
        private Bik3.MyUserControls.QCheckedListBox chkZoneSett;
        private System.Windows.Forms.CheckBox chkTastieraAudioBelgio;
        private System.Windows.Forms.Label lblZoneSettBelgio;
        private System.Windows.Forms.CheckBox chkCodiciBelgioMasterUser;
        private System.Windows.Forms.GroupBox grpViewMode;
        /// <summary>
        /// rdbViewModeExpert and rdbViewModeSimply behave as a two-way switch only if they share a
        /// parent, such as grpViewMode.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbViewModeExpert;
        private System.Windows.Forms.RadioButton rdbViewModeSimply;
        private System.Windows.Forms.Label lblWizDom;
        /// <summary>
        /// dgDomWiz is followed by a text column, a check box column and a combo column; a check
        /// box cell holds a bool unless ThreeState is set.
        /// </summary>
        private System.Windows.Forms.DataGridView dgDomWiz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgdomNumMod;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgdomwModulo;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgdomwOc;
        /// <summary>
        /// A DataGridViewButtonColumn raises no Click per button. Presses arrive through the grid's
        /// CellContentClick or CellClick with a ColumnIndex and RowIndex, and RowIndex is -1 for
        /// the header row, so a handler must check both values before acting.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn dgcDomRegDel;
        /// <summary>
        /// dgcDomRegOpLogic, dgcDomRegSel and dgcDomRegObj are combo columns, so each cell value
        /// must match an entry in its column's items, or the grid raises DataError when the cell is
        /// drawn.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcDomRegOpLogic;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcDomRegSel;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcDomRegObj;
    }
}
