/*
 * Shows a list of devices as clickable rows and records which one the user picks. LoadButton turns
 * each "code~version" string into one row, using a description looked up in the centrali table for
 * the latest version EEProm reports. Clicking a row stores that row's original string in
 * key_pressed, sets premuto_ok and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CoreLib.EEProm;
using CalvaTix.QDB3;

namespace Jalranex.Forms
	{
	public class FrmSceltaCentrale : Form
		{
		const int BTN_H = 60;
		/// <summary>
		/// Set only by a row click; stays false if the form is closed any other way.
		/// </summary>
		public bool premuto_ok;

		private IContainer components;
		private DataGridView dg;
		private DataGridViewButtonColumn dgc_btn;
		
		string _TL(string s)
			{
			return Program.gestoreLingua.GetStaticTranslation(s);
			}

		/// <summary>
		/// Holds the clicked row's Tag, the unchanged list string; empty until a click.
		/// </summary>
		public string key_pressed = "";
		public FrmSceltaCentrale()
			{
			InitializeComponent();			
			this.Text = _TL("SELEZIONA IL DISPOSITIVO");
			}

		public void LoadButton(int codiceCliente, List<string> lst_centrali)
			{
			int height = 0;
			// Sorts the caller's list in place, so rows appear in string order.
			lst_centrali.Sort();
			Dictionary<string, bool> dic = new Dictionary<string, bool>();
			using (QDB db = new QDB())
				{
				
				foreach (string s in lst_centrali)
					{
					//118~0 119~0 177~0
					string[] aS = s.Trim().Split('~');
					// Entries with no '~' get no row.
					if (aS.Length > 1)
						{
						string s_dic = s;
						//fanno riferimento entrambe alla stessa icona
						if (s.StartsWith("178~")) s_dic = "178";
						if (s.StartsWith("180~")) s_dic = "180";
						if (!dic.ContainsKey(s_dic))
							{
							dic.Add(s_dic, true);
							// A failed parse leaves the value at 0.
							Int32.TryParse(aS[0].Trim(), out int codice);
							Int32.TryParse(aS[1].Trim(), out int versione);
							int lastVersion = EEProm.GetLastVersion(codiceCliente, codice);
							if (lastVersion == 0) lastVersion = versione;
							// If the query fails or finds no record, no row is added.
							if (db.SetQuery("select descrizione from centrali where codice=" + codice + " and versione=" + lastVersion + " order by codice") && db.GetDataTable().Rows.Count > 0)
								{
								string descrizione = db.GetRecordString(0, "descrizione");

								if ((aS[0] != "119") && (aS[0] != "140") && (aS[0] != "118"))
									{
									if (lastVersion == 256 && (aS[0] == "177" || aS[0] == "179")) descrizione += " [ <= V. 1.1.0.9 ]";
									else if (lastVersion == 512 && (aS[0] == "177" || aS[0] == "179")) descrizione += " [ >= V. 1.1.1.0 ]";

									else if (lastVersion == 256 && (aS[0] == "117" || aS[0] == "116" || aS[0] == "115" || aS[0] == "114")) descrizione += " [ <= V. 1.2T9 ]";
									else if (lastVersion == 512 && (aS[0] == "117" || aS[0] == "116" || aS[0] == "115" || aS[0] == "114")) descrizione += " [ >= V. 1.2U0 ]";

									else if (lastVersion == 256 && (aS[0] == "164" || aS[0] == "163" || aS[0] == "162" || aS[0] == "161" || aS[0] == "160")) descrizione += " [ <= V. 1.1.1.1 ]";
									else if (lastVersion == 512 && (aS[0] == "164" || aS[0] == "163" || aS[0] == "162" || aS[0] == "161" || aS[0] == "160")) descrizione += " [ >= V. 1.1.1.2 ]";
									}
								var row = dg.Rows[dg.Rows.Add(descrizione)];
								row.Tag = s;
								row.Height = BTN_H;
								height += BTN_H;
								}

							}
						}
					}
				}
			// With three rows, height 180 makes the form 230 tall; it never grows.
			if(height > 0 && height< this.Height)
				{
				this.Height = height + 50;
				}

			}

		private void dg_CellContentClick(object sender, DataGridViewCellEventArgs e)
			{
			// A header click gives RowIndex -1 and is ignored.
			if (e.RowIndex >= 0)
				{
				this.key_pressed = dg.Rows[e.RowIndex].Tag.ToString();
				premuto_ok = true;
				this.Close();
				}
			}

		protected override void Dispose(bool disposing)
			{
			if (disposing && components != null)
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{
			this.dg = new DataGridView();
			this.dgc_btn = new DataGridViewButtonColumn();
			((ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			// 
			// dg
			// 
			this.dg.AllowUserToAddRows = false;
			this.dg.AllowUserToDeleteRows = false;
			this.dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dg.ColumnHeadersVisible = false;
			this.dg.Columns.AddRange(new DataGridViewColumn[] { this.dgc_btn });
			this.dg.Dock = DockStyle.Fill;
			this.dg.Location = new Point(0, 0);
			this.dg.MultiSelect = false;
			this.dg.Name = "dg";
			this.dg.ReadOnly = true;
			this.dg.RowHeadersVisible = false;
			this.dg.Size = new Size(349, 337);
			this.dg.TabIndex = 0;
			this.dg.CellContentClick += new DataGridViewCellEventHandler(this.dg_CellContentClick);
			// 
			// dgc_btn
			// 
			this.dgc_btn.HeaderText = "Column1";
			this.dgc_btn.Name = "dgc_btn";
			this.dgc_btn.ReadOnly = true;
			// 
			// FrmSceltaCentrale
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(349, 337);
			this.Controls.Add(this.dg);
			this.Name = "FrmSceltaCentrale";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "SELEZIONA IL DISPOSITIVO";
			((ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);
			}

		}
	}
