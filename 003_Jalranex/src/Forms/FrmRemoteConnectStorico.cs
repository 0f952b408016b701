/*
 * Shows the history of remote reprogramming entries stored in the log_remote_r table, filtered by
 * one calendar day and optionally by client code. The constructor fills the client combo with the
 * distinct codes plus an "all" item whose key is "0". Search builds a query for that day range and
 * lists the rows. Rows whose description starts with "@@" are highlighted, and double-clicking one
 * reads the file named between angle brackets, turns each line into an event and opens a modal
 * detail form. One query object is shared by every query and is closed when the form closes.
 */
using static CoreLib.Class.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Jalranex.Forms
{
	public class FrmRemoteConnectStorico : Form
	{
		/// <summary>
		/// Returns the translation of s from the program-wide language manager.
		/// </summary>
		private string _TL(string s)
		{
			return Program.gestoreLingua.GetStaticTranslation(s);
		}
		/// <summary>
		/// Reused for the combo fill and for every search, since each SetQuery replaces the
		/// previous query. It is closed in FrmRemoteConnectStorico_FormClosed.
		/// </summary>
		private CalvaTix.QDB3.QDB qdb = new CalvaTix.QDB3.QDB();

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Combo-box per selezionare il Cliente da interrogare
		/// </summary>
		private System.Windows.Forms.ComboBox cmbCliente;

		private System.Windows.Forms.Label lblCodeCli;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.MonthCalendar calDate;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.ListView lstData;
		private System.Windows.Forms.ColumnHeader colCodCli;
		private System.Windows.Forms.ColumnHeader colTs;
		private System.Windows.Forms.ColumnHeader colDesc;

		/// <summary>
		/// Form per consultare lo storico delle riprogrammazioni remote
		/// </summary>
		public FrmRemoteConnectStorico()
		{
			InitializeComponent();

			// Must run after InitializeComponent, which creates cmbCliente.
			InitComboClienti();

			this.Text = _TL("Storico riprogrammazioni remote");
		}

		private void InitComboClienti()
		{
			// Codes of zero or less are left out, so the key "0" of the first item can stand for
			// all clients.
			qdb.SetQuery("select distinct CodiceCliente from log_remote_r where CodiceCliente>0");

			cmbCliente.Items.Clear();
			cmbCliente.Items.Add(new CmbItem("0", _TL("<tutti>")));
			foreach (var row in qdb.GetDataTable().Rows)
			{
				cmbCliente.Items.Add(new CmbItem(((DataRow)row)["CodiceCliente"].ToString(), ((DataRow)row)["CodiceCliente"].ToString()));
			}

			// Preselecting "<tutti>" keeps SelectedItem non-null when Search is clicked, because
			// the DropDownList style allows no free text.
			cmbCliente.SelectedIndex = 0;
		}

		private void FrmRemoteConnectStorico_FormClosed(object sender, FormClosedEventArgs e)
		{
			qdb.Close();
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			// Costruisco la query

			string CodiceCliente = ((CmbItem)cmbCliente.SelectedItem).chiave.ToString();
			string DataInizio, DataFine, SQL;

			// Timestamps are compared as strings, a date in yyyyMMdd followed by nine zeros. The
			// upper bound is the next day, so the half-open range covers the whole selected day,
			// and AddDays carries month and year ends over.
			DataInizio = calDate.SelectionStart.ToString("yyyyMMdd") + "000000000";
			DataFine = calDate.SelectionStart.AddDays(1).ToString("yyyyMMdd") + "000000000";

			SQL = "select * from log_remote_r where " +
				"timestamp>='" + DataInizio + "' and " +
				"timestamp < '" + DataFine + "' ";

			// Key "0" means no client filter. Otherwise single quotes are doubled inside the
			// literal.
			if (CodiceCliente != "0")
				SQL += " and CodiceCliente='" + CodiceCliente.Replace("'", "''") + "' ";

			qdb.SetQuery(SQL);

			MostraRisultati(qdb.GetDataTable().Rows);
		}

		private void MostraRisultati(DataRowCollection dataRowCollection)
		{
			lstData.Items.Clear();

			foreach (DataRow row in dataRowCollection)
			{
				string codcli = row["CodiceCliente"].ToString();
				string codc = row["CodiceCentrale"].ToString();
				// Characters 0-7 of the timestamp hold the date, 8-9 the hours, 10-11 the minutes
				// and 12-13 the seconds.
				string date = CalvaTix.QConvert.GetDateTimeFromString8(row["timestamp"].ToString().Substring(0, 8)).ToShortDateString();
				string time = row["timestamp"].ToString().Substring(8, 2) + ":" +
							  row["timestamp"].ToString().Substring(10, 2) + ":" +
							  row["timestamp"].ToString().Substring(12, 2);
				string desc = row["descrizione"].ToString();
				ListViewItem itm = new ListViewItem(codcli);
				itm.SubItems.Add(date + " " + time);
				itm.SubItems.Add(desc);
				lstData.Items.Add(itm);

				// Distinguo la riga: se è un evento dal log mostro lo zoom eventi

				if (desc.StartsWith("@@"))
				{
					itm.BackColor = Color.LightYellow;
					itm.Tag = codcli + "#" + codc;
				}
			}
		}

		private void lstData_DoubleClick(object sender, EventArgs e)
		{
			// Eseguo lo zoom solo per cella evento

			if (lstData.SelectedItems.Count > 0)
			{
				ListViewItem itm = lstData.SelectedItems[0];
				// Index 2 is the description column.
				string desc = itm.SubItems[2].Text;

				if (desc.StartsWith("@@"))
				{
					string codcc = (string)itm.Tag;
					string codcli = "";
					string codc = "";
					// Without '#' both codes stay empty.
					if (codcc.Contains("#"))
					{
						codcli = codcc.Split('#')[0];
						codc = codcc.Split('#')[1];
					}

					// <C:\LocalData\config_local50\Jalranex\00010001002_c5bfa2482c56ed799f0448d75e23e179.xcf>
					int SelBeg = desc.IndexOf("<") + 1;
					int SelEnd = desc.IndexOf(">") - 1;
					string fileName = desc.Substring(SelBeg, SelEnd - SelBeg + 1);

					List<CoreLib.Connections.ProtocolloA4.EventoMemoria> evs = new List<CoreLib.Connections.ProtocolloA4.EventoMemoria>();
					// A missing file leaves evs empty, so no form opens. Lines that fail to
					// deserialize are skipped.
					if (File.Exists(fileName))
					{
						using (StreamReader sw = new StreamReader(fileName))
						{
							string rigaLetta;
							while ((rigaLetta = sw.ReadLine()) != null)
							{
								CoreLib.Connections.ProtocolloA4.EventoMemoria em =
									new CoreLib.Connections.ProtocolloA4.EventoMemoria();
								if (em.DeserializeFromString(rigaLetta))
									evs.Add(em);
							}
						}
					}

					if (evs.Count > 0)
					{
						// Trovati eventi: zoom
						FrmRemoteConnectStoricoEventi frm = new FrmRemoteConnectStoricoEventi(evs.ToArray(), codcli, codc);

						// The form is translated and skinned before it is shown modally.
						Program.gestoreLingua.TranslateForm(frm);
						Program.gestoreSkin.ApplyToForm(frm);

						frm.ShowDialog();
					}
				}
			}
		}
		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		/// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbCliente = new System.Windows.Forms.ComboBox();
			this.lblCodeCli = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.calDate = new System.Windows.Forms.MonthCalendar();
			this.btnSearch = new System.Windows.Forms.Button();
			this.lstData = new System.Windows.Forms.ListView();
			this.colCodCli = new System.Windows.Forms.ColumnHeader();
			this.colTs = new System.Windows.Forms.ColumnHeader();
			this.colDesc = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// cmbCliente
			// 
			this.cmbCliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCliente.FormattingEnabled = true;
			this.cmbCliente.Location = new System.Drawing.Point(12, 50);
			this.cmbCliente.Name = "cmbCliente";
			this.cmbCliente.Size = new System.Drawing.Size(227, 21);
			this.cmbCliente.TabIndex = 0;
			// 
			// lblCodeCli
			// 
			this.lblCodeCli.AutoSize = true;
			this.lblCodeCli.Location = new System.Drawing.Point(12, 34);
			this.lblCodeCli.Name = "lblCodeCli";
			this.lblCodeCli.Size = new System.Drawing.Size(75, 13);
			this.lblCodeCli.TabIndex = 1;
			this.lblCodeCli.Text = "Codice Cliente";
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Location = new System.Drawing.Point(12, 116);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(30, 13);
			this.lblDate.TabIndex = 2;
			this.lblDate.Text = "Data";
			// 
			// calDate
			// 
			this.calDate.Location = new System.Drawing.Point(12, 138);
			this.calDate.MaxSelectionCount = 1;
			this.calDate.Name = "calDate";
			this.calDate.TabIndex = 4;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(12, 326);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(227, 35);
			this.btnSearch.TabIndex = 5;
			this.btnSearch.Text = "Cerca";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lstData
			// 
			this.lstData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCodCli,
            this.colTs,
            this.colDesc});
			this.lstData.FullRowSelect = true;
			this.lstData.Location = new System.Drawing.Point(245, 12);
			this.lstData.Name = "lstData";
			this.lstData.Size = new System.Drawing.Size(527, 538);
			this.lstData.TabIndex = 6;
			this.lstData.UseCompatibleStateImageBehavior = false;
			this.lstData.View = System.Windows.Forms.View.Details;
			this.lstData.DoubleClick += new System.EventHandler(this.lstData_DoubleClick);
			// 
			// colCodCli
			// 
			this.colCodCli.Text = "Codice Cliente";
			this.colCodCli.Width = 80;
			// 
			// colTs
			// 
			this.colTs.Text = "Data / Ora";
			this.colTs.Width = 80;
			// 
			// colDesc
			// 
			this.colDesc.Text = "Descrizione";
			this.colDesc.Width = 400;
			// 
			// FrmRemoteConnectStorico
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Controls.Add(this.lstData);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.calDate);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.lblCodeCli);
			this.Controls.Add(this.cmbCliente);
			this.Name = "FrmRemoteConnectStorico";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Storico riprogrammazioni remote";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRemoteConnectStorico_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
