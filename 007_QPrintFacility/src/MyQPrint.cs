/*
 * Builds printed reports as pages of tables whose rows and cells are sized in millimetres, and
 * sends them to a printer, a print preview, in-memory bitmaps or a multi-page TIFF. QPrint owns a
 * PrintDocument and an ordered list of QPage objects. Each QPage holds static tables, redrawn on
 * every sheet, and dynamic tables, which continue across sheets from the row where they stopped.
 * The PrintPage handler and PrintToBitmap both call QPage.RenderNextPage once per sheet until it
 * reports nothing left, then call ResetPrint on every page so the job can be rendered again. Cell
 * text is expanded at draw time from the static variable table in QPrintVariables and from
 * QPrint's static page counters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

namespace QPrintFacility {

	/// <summary>
	/// Holds named text values substituted into cell text. The table is static, so every instance
	/// shares the same set, including the one inside each QTable.
	/// </summary>
	public class QPrintVariables {

		public static Hashtable variabili=new Hashtable();
		public static string var_delimeter="~";

		/// <summary>
		/// A name already present keeps its first value; a second Add with the same name is ignored
		/// rather than replacing it or throwing.
		/// </summary>
		public void Add(string chiave,object valore) {
			if (!variabili.Contains(chiave))
				variabili.Add(chiave,valore);
		}

		/// <summary>
		/// Returns the empty string for an unknown name, so a missing variable cannot be told apart
		/// from one set to an empty value.
		/// </summary>
		public static string Get(string chiave) {
			if (variabili.Contains(chiave))
				return variabili[chiave].ToString();
			return "";
		}

		public void ClearAll() {
			variabili.Clear();
		}

		/// <summary>
		/// Replaces each occurrence of the delimiter followed by a name with that value's ToString.
		/// For example, with variable "n" = 5, "Total ~n" becomes "Total 5". Names are visited in
		/// Hashtable order, which is not defined, and text with no known marker comes back
		/// unchanged.
		/// </summary>
		public string RenderText(string testo) {
			string rv=testo;
			foreach (string nome in variabili.Keys) {
				rv=rv.Replace(var_delimeter+nome,variabili[nome].ToString());
			}
			return rv;
		}

		/// <summary>
		/// Builds the marker to put in cell text so that RenderText replaces it later.
		/// </summary>
		public static string InsertVariabile(string nome_variabile) {
			return var_delimeter+nome_variabile;
		}
	}

	/// <summary>
	/// Owns one PrintDocument and the ordered list of QPage objects printed on it; current_page
	/// remembers, between PrintPage calls, which QPage is being rendered.
	/// </summary>
	public class QPrint {
		
		private PrintDocument printDocument;
		/// <summary>
		/// Shared by all instances: once set, every new QPrint starts from a clone of these
		/// settings with OriginAtMargins on.
		/// </summary>
		static PageSettings page_settings=null;
		private ArrayList lista_pagine;
		private int current_page;
      
		/// <summary>
		/// Sheet counters substituted for $PAGE$ and $RELATIVE_PAGE$ in cell text. They are static,
		/// so all QPrint objects share them.
		/// </summary>
		public static int pagina_corrente_label=0;
		public static int pagina_corrente_relativa_label=0;
		
		public QPrint() {
			InitQPrint(true);
		}

		public QPrint(bool scelta_stampante) {
			InitQPrint(scelta_stampante);
		}

		/// <summary>
		/// The shared settings are cloned so later margin changes on this document do not reach the
		/// shared copy. The printer dialog's result is not checked, so the object is built whatever
		/// the user picks.
		/// </summary>
		private void InitQPrint(bool mostra_scelta_stampanta) {
			printDocument=new PrintDocument();
			printDocument.OriginAtMargins=false;
			printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
			if (page_settings!=null) {
				printDocument.OriginAtMargins=true;
				printDocument.DefaultPageSettings=(PageSettings)page_settings.Clone();
			}
			if (mostra_scelta_stampanta) {
				PrintDialog pd=new PrintDialog();
				pd.Document=printDocument;
				pd.ShowDialog();
			}
			lista_pagine=new ArrayList();	
		}

		public static void SetStaticSettings(PageSettings ps) {
			page_settings=ps;
		}
	
		/// <summary>
		/// Takes margins in millimetres and stores them in PageSettings' hundredths of an inch at
		/// 3.9 per millimetre, so 10 mm becomes 39. OriginAtMargins makes drawing start at the
		/// top-left margin. Returns the document's own settings object, which LoadXMLSettings makes
		/// the shared default.
		/// </summary>
		public PageSettings SetMargini(int left, int right, int top, int bottom) {
			printDocument.OriginAtMargins=true;
			PageSettings page_settings=printDocument.DefaultPageSettings;
			page_settings.Margins.Left=Convert.ToInt32(left * 3.9f);
			page_settings.Margins.Right=Convert.ToInt32(right * 3.9f);
			page_settings.Margins.Top=Convert.ToInt32(top * 3.9f);
			page_settings.Margins.Bottom=Convert.ToInt32(bottom * 3.9f);
			printDocument.DefaultPageSettings=page_settings;
			return page_settings;
		}

		public void StampaOrrizzontale(bool stampa_o) {
			printDocument.DefaultPageSettings.Landscape=stampa_o;
		}

		public bool PaginOrrizzontale
		{
			get
			{ return printDocument.DefaultPageSettings.Landscape; }
		
			set
			{ 	printDocument.DefaultPageSettings.Landscape=value; }
		}
	
		/// <summary>
		/// Printable height in millimetres: the paper height from Bounds, which already reflects
		/// landscape, less both margins, divided by 3.9 and truncated. For example, 1169 with 39
		/// for each margin gives (1169-78)/3.9 = 279.
		/// </summary>
		public int GetAltezzaPagina() {
			int top=printDocument.DefaultPageSettings.Margins.Top;
			int bottom=printDocument.DefaultPageSettings.Margins.Bottom;
			return (int)((printDocument.DefaultPageSettings.Bounds.Height-top-bottom) / 3.9f);
		}
	
		/// <summary>
		/// Same calculation across the width, removing the left and right margins.
		/// </summary>
		public int GetLarghezzaPagina() {
			int right=printDocument.DefaultPageSettings.Margins.Right;
			int left=printDocument.DefaultPageSettings.Margins.Left;
			return (int)((printDocument.DefaultPageSettings.Bounds.Width-right-left) / 3.9f);
		}
	
		public PageSettings pageSettings
		{ 
			get
			{ return printDocument.DefaultPageSettings; }
		
			set
			{ printDocument.DefaultPageSettings=value; }
		}

		public string PrinterName
		{ 
			get
			{ return printDocument.PrinterSettings.PrinterName; }
		
		}

		/// <summary>
		/// Edits a clone, so a cancelled dialog leaves the document unchanged. Before the dialog
		/// each margin is divided by 0.39 (about 2.56 times larger), so 39 becomes 100; the values
		/// the dialog returns are stored as they are. On OK the settings become both this
		/// document's and the shared default for later QPrint objects.
		/// </summary>
		public bool ShowPageSetup() {
			PageSetupDialog psd=new PageSetupDialog();
			PageSettings origina_settings=printDocument.DefaultPageSettings;
			PageSettings page_settings=(PageSettings)origina_settings.Clone();
			page_settings.Margins.Left=Convert.ToInt32(origina_settings.Margins.Left/0.39f);
			page_settings.Margins.Right=Convert.ToInt32(origina_settings.Margins.Right/0.39f);
			page_settings.Margins.Top=Convert.ToInt32(origina_settings.Margins.Top/0.39f);
			page_settings.Margins.Bottom=Convert.ToInt32(origina_settings.Margins.Bottom/0.39f);
			psd.PageSettings=page_settings;
			psd.AllowOrientation=true;
			psd.AllowMargins=true;
			if (psd.ShowDialog()==System.Windows.Forms.DialogResult.Cancel)
				return false;
			origina_settings = page_settings;
			printDocument.DefaultPageSettings=page_settings;
			QPrint.page_settings=page_settings;
			return true;
		}

		/// <summary>
		/// Reads millimetre margins from the first row of a table named QPrint in a DataSet XML
		/// file and makes them the shared default. A QPrint without printer dialog is built only to
		/// convert them through SetMargini. Any failure, such as a missing file, table, row or
		/// column or a non-numeric value, is written to the console and the previous default is
		/// kept.
		/// </summary>
		public static void LoadXMLSettings(string xml_file) {
			try {
				DataSet ds=new DataSet();
				ds.ReadXml(xml_file);
				int left=Convert.ToInt32(ds.Tables["QPrint"].Rows[0]["left"]);
				int right=Convert.ToInt32(ds.Tables["QPrint"].Rows[0]["right"]);
				int top=Convert.ToInt32(ds.Tables["QPrint"].Rows[0]["top"]);
				int bottom=Convert.ToInt32(ds.Tables["QPrint"].Rows[0]["bottom"]);
				QPrint p=new QPrint(false);
				SetStaticSettings(p.SetMargini(left,right,top,bottom));
			} catch {
				Console.WriteLine("Impossibile caricare settings QPrint dal file "+xml_file);
			}
		}
		
		/// <summary>
		/// Converts margins back to whole millimetres on a clone, so the live settings stay
		/// untouched; for example, 39/3.9 = 10. The file is read first and only the four margin
		/// values in the first QPrint row are replaced, so that table and row must already exist.
		/// Errors go to the console instead of being thrown.
		/// </summary>
		public void SaveXMLSettings(string xml_file) {
			try {
				PageSettings ps=(PageSettings)printDocument.DefaultPageSettings.Clone();
				ps.Margins.Left=Convert.ToInt32(ps.Margins.Left/3.9f);
				ps.Margins.Right=Convert.ToInt32(ps.Margins.Right/3.9f);
				ps.Margins.Top=Convert.ToInt32(ps.Margins.Top/3.9f);
				ps.Margins.Bottom=Convert.ToInt32(ps.Margins.Bottom/3.9f);
				
				DataSet ds=new DataSet();
				ds.ReadXml(xml_file);
				ds.Tables["QPrint"].Rows[0]["left"]=ps.Margins.Left.ToString();
				ds.Tables["QPrint"].Rows[0]["right"]=ps.Margins.Right.ToString();
				ds.Tables["QPrint"].Rows[0]["top"]=ps.Margins.Top.ToString();
				ds.Tables["QPrint"].Rows[0]["bottom"]=ps.Margins.Bottom.ToString();
				ds.WriteXml(xml_file);
			} catch {
				Console.WriteLine("Impossibile salvare settings QPrint sul file "+xml_file);
			}
		}
				
		/// <summary>
		/// Pages print in insertion order; the caller fills the returned QPage with tables.
		/// </summary>
		public QPage InsertPage() {
			QPage p=new QPage();
			lista_pagine.Add(p);
			return p;
		}

		public void Print() {
			Print(true);
		}

		/// <summary>
		/// The preview renders through the same PrintPage handler as direct printing; errors from
		/// either path are written to the console, not thrown.
		/// </summary>
		public void Print(bool mostra_preview) {
			try {
				if (mostra_preview) {
					PrintPreviewDialog dia=new PrintPreviewDialog();
					dia.Document=printDocument;
					dia.Height=600;
					dia.Width=800;
					dia.ShowDialog();
				} else {
					printDocument.Print();
				} 
			} catch(Exception ex) {
				Console.WriteLine("Errore durante la stampa: "+ex.Message);
			}
		}

		/// <summary>
		/// Renders each QPage into bitmaps, one per sheet, calling RenderNextPage on a bitmap
		/// Graphics until the page reports no more sheets. Each QPage therefore starts on a fresh
		/// bitmap. At the end, pages and counters are rewound as the print handler does.
		/// </summary>
		public Bitmap[] PrintToBitmap() {
			ArrayList bitmal_list=new ArrayList();
			foreach (QPage pagina in lista_pagine) {
               PrintPageEventArgs ppea=null;
               bool has_more_pages=false;

               do {
					// Counters are raised before drawing, so $PAGE$ on the first sheet reads 1.
					pagina_corrente_label ++;
					pagina_corrente_relativa_label ++;
					Bitmap tmp_bitmap;
               Graphics memory_g;
					// At 96 pixels per inch these sizes are about 290 by 209 mm. A PageScale of 96
					// over DpiX makes a millimetre cover as many pixels as at 96 dpi, whatever the
					// bitmap's own resolution.
					if (PaginOrrizzontale) {
						tmp_bitmap = new Bitmap(1096,790);
						memory_g = Graphics.FromImage(tmp_bitmap);
						memory_g.PageScale=96/memory_g.DpiX;
						memory_g.FillRectangle(Brushes.White,0,0,1096,790);
					} else {
						tmp_bitmap = new Bitmap(790,1096);
						memory_g = Graphics.FromImage(tmp_bitmap);
						memory_g.PageScale=96/memory_g.DpiX;
						memory_g.FillRectangle(Brushes.White,0,0,790,1096);
					}
					memory_g.FillRectangle(Brushes.White,0,0,790,1096);
					memory_g.PageUnit=GraphicsUnit.Millimeter;
					memory_g.TranslateClip(500,500);
					Console.WriteLine(memory_g.VisibleClipBounds);
					// Shifts all drawing 10 mm right and down; DisegnaTesto reads this transform
					// to place text.
					memory_g.TranslateTransform(10,10);
					
					// The bounds rectangles are empty and the settings are the shared default,
					// which may be null; the table code uses only the Graphics.
					ppea=new PrintPageEventArgs(memory_g,new Rectangle(), new Rectangle(), QPrint.page_settings);
					// The bitmap is stored before rendering, so a sheet is kept even when a table
					// breaks off on it.
					bitmal_list.Add(tmp_bitmap);
               
					// True means a dynamic table broke off and needs another sheet.
					has_more_pages=pagina.RenderNextPage(ppea);
               } while (ppea != null && has_more_pages != false);
			}
			// Rewinds all tables and counters so the same QPrint can be printed or rendered again
			// from the first row.
			foreach (QPage pagina in lista_pagine)
				pagina.ResetPrint();
			pagina_corrente_label=0;
			pagina_corrente_relativa_label=0;
			return (Bitmap[])bitmal_list.ToArray(typeof(Bitmap));
		}

		/// <summary>
		/// Writes all rendered sheets as frames of one TIFF: the first bitmap is saved with
		/// MultiFrame, each later one is appended with FrameDimensionPage, and a final Flush closes
		/// the file. Returns false when there are no sheets or on any error other than
		/// NotImplementedException.
		/// </summary>
		public bool PrintToMultiPageTiff(string out_file) {
			Bitmap[] bitmap_array=PrintToBitmap();
			if (bitmap_array==null || bitmap_array.Length<=0) return false;
			StreamWriter fs=null;
			try {
				fs=new StreamWriter(out_file);
				ImageCodecInfo info=null;
				Encoder enc=Encoder.SaveFlag;
				// If several encoders report the TIFF MIME type, the last one wins; info stays
				// null if none does.
				foreach (ImageCodecInfo ice in ImageCodecInfo.GetImageEncoders()) 
            {
					if (ice.MimeType == "image/tiff") 
               {
						info = ice;
               }
            }
				EncoderParameters ep=new EncoderParameters(1);
				ep.Param[0]=new EncoderParameter(enc,(long)EncoderValue.MultiFrame);
				ep.Param[0]=new EncoderParameter(enc,(long)EncoderValue.MultiFrame);
				int index=0;
				// Every frame is added through the first bitmap, which holds the open multi-frame
				// encoder; the loop's first pass saves that same bitmap.
				Bitmap save_bmap=bitmap_array[0];
				foreach(Bitmap bmap in bitmap_array) {
					index++;
					if (index==1) {
						save_bmap.Save(fs.BaseStream,info,ep);
						ep.Param[0]=new EncoderParameter(enc, (long)EncoderValue.FrameDimensionPage);
					} else
						save_bmap.SaveAdd(bmap, ep); 
				}
				ep.Param[0]=new EncoderParameter(enc, (long)EncoderValue.Flush);
				save_bmap.SaveAdd(ep);
				fs.Close();
            return true;
			} catch(NotImplementedException) {
				// Mono's GDI+ cannot add frames to a TIFF (SaveAdd): the pages are written here
				// instead, uncompressed.
				fs.Close();
				// The stream is closed first because the writer recreates the file from scratch
				// with File.Create.
				ScriviTiffMultiPagina(out_file, bitmap_array);
				return true;
			} catch(Exception x) {
				Console.WriteLine("Errore su stampa PrintToMultiPageTiff: "+x.Message);
            return false;
         }
		}
		
		/// <summary>
		/// A baseline TIFF (little-endian, 8-bit RGB, one strip) with one image per page.
		/// </summary>
		private static void ScriviTiffMultiPagina(string out_file, Bitmap[] pagine) {
			// Each page is laid out as its IFD (a 2-byte count, ten 12-byte entries and a 4-byte
			// next offset), then the three BitsPerSample values, then the pixel strip, then a pad
			// byte when needed.
			using (BinaryWriter w=new BinaryWriter(File.Create(out_file))) {
				// Byte order II (little-endian) and the magic number 42, then the offset of the
				// first IFD, which follows right after this 8-byte header.
				w.Write(new byte[] { 0x49, 0x49, 42, 0 });
				w.Write(8);
				for (int p=0; p<pagine.Length; p++) {
					Bitmap b=pagine[p];
					// Asking for 24bpp RGB makes GDI+ return three bytes per pixel whatever the
					// bitmap's own format.
					BitmapData dati=b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
					byte[] riga=new byte[b.Width*3];
					// Offset of the first byte after this IFD: the current position plus 2 for the
					// count, 120 for ten entries and 4 for the next link. For the first page this
					// gives 8+2+120+4 = 134, so BitsPerSample occupies 134 to 139 and the strip
					// starts at 140.
					long inizio=w.BaseStream.Position+2+12*10+4;
					// The IFD: tag, type (3 SHORT, 4 LONG), count, value or offset.
					int[,] voci={ {256,4,1,b.Width}, {257,4,1,b.Height}, {258,3,3,(int)inizio}, {259,3,1,1}, {262,3,1,2},
						{273,4,1,(int)inizio+6}, {277,3,1,3}, {278,4,1,b.Height}, {279,4,1,riga.Length*b.Height}, {284,3,1,1} };
					// Entries are in ascending tag order as TIFF requires: width, height,
					// BitsPerSample at inizio, no compression, RGB, strip offset, three samples
					// per pixel, the whole image in one strip, its byte count, and chunky planar
					// layout.
					w.Write((short)10);
					for (int i=0; i<10; i++) {
						w.Write((short)voci[i,0]); w.Write((short)voci[i,1]); w.Write(voci[i,2]);
						// A single SHORT fits in the 4-byte field and is written left-justified
						// with two zero bytes; LONG values, and the three BitsPerSample SHORTs
						// that need an offset, fill the field as an int.
						if (voci[i,1]==3 && voci[i,2]==1) { w.Write((short)voci[i,3]); w.Write((short)0); }
						else w.Write(voci[i,3]);
					}
					// The next IFD starts on an even offset.
					long successivo=inizio+6+(long)riga.Length*b.Height;
					// For example, a first page three pixels wide and one high ends its strip at
					// 140+9 = 149, so the next IFD goes at 150.
					successivo+=successivo%2;
					// The last IFD links to 0, which ends the chain.
					w.Write(p<pagine.Length-1 ? (int)successivo : 0);
					// These BitsPerSample values land exactly at inizio, since the IFD has just
					// ended.
					w.Write((short)8); w.Write((short)8); w.Write((short)8);
					for (int y=0; y<b.Height; y++) {
						// Rows are read at Scan0 plus y times Stride, and only Width*3 bytes are
						// taken, because Stride can include padding.
						System.Runtime.InteropServices.Marshal.Copy(dati.Scan0+y*dati.Stride, riga, 0, riga.Length);
						// GDI+ rows are BGR.
						for (int x=0; x<riga.Length; x+=3) { byte t=riga[x]; riga[x]=riga[x+2]; riga[x+2]=t; }
						w.Write(riga);
					}
					b.UnlockBits(dati);
					// The single pad byte brings the stream up to the even offset already written
					// as the next IFD.
					if (w.BaseStream.Position<successivo) w.Write((byte)0);
				}
			}
		}

      /// <summary>
      /// Called once per sheet for both preview and printing. Each call renders one sheet of the
      /// current QPage; when that page finishes, the next QPage starts on the following sheet,
      /// never on the same one. After the last QPage the handler clears HasMorePages and rewinds
      /// everything, so a preview followed by a real print starts from the first row again. With no
      /// pages, nothing is drawn and HasMorePages keeps its default false.
      /// </summary>
      private void printDocument_PrintPage(object sender, PrintPageEventArgs e) {
			// The tables give every coordinate in millimetres.
			e.Graphics.PageUnit=GraphicsUnit.Millimeter;
			pagina_corrente_label ++;
			pagina_corrente_relativa_label ++;
			if (current_page<lista_pagine.Count) {
				QPage corrente_pagina=(QPage)lista_pagine[current_page];
				if (!corrente_pagina.RenderNextPage(e)) {
					current_page++;
					// Set to 0 so the increment on the next sheet makes the new QPage's first
					// sheet number 1.
					pagina_corrente_relativa_label=0;
				}
				e.HasMorePages=true;
				if (current_page >= lista_pagine.Count) {
					e.HasMorePages=false;
					foreach (QPage pagina in lista_pagine)
						pagina.ResetPrint();
					current_page=0;
					pagina_corrente_label=0;
					pagina_corrente_relativa_label=0;
				}
			}
      }
	}

	/// <summary>
	/// One logical page that may spread over several sheets: static tables are redrawn whole on
	/// every sheet, while dynamic tables print one after another and resume on the next sheet where
	/// they stopped.
	/// </summary>
	public class QPage {
		
		private ArrayList tabelle_statiche;
		private ArrayList tabelle_dinamiche;
		/// <summary>
		/// Index of the dynamic table in progress; it survives between sheets until ResetPrint.
		/// </summary>
		private int current_table;
		
		public QPage() {
			tabelle_dinamiche=new ArrayList();
			tabelle_statiche=new ArrayList();
		}
		
		public void ResetPrint() {
			foreach (QTable t in tabelle_statiche)
				t.ResetPrint();
			foreach (QTable t in tabelle_dinamiche)
				t.ResetPrint();
			current_table=0;
		}

		/// <summary>
		/// Draws one sheet and returns true while a dynamic table still has rows for another sheet.
		/// Static tables draw first, so a dynamic table linked to one reads a fresh fineY. When a
		/// dynamic table finishes, the next one continues on the same sheet; a table that breaks
		/// off stops the loop and resumes from its saved row on the next call.
		/// </summary>
		public bool RenderNextPage(PrintPageEventArgs e) {
			foreach (QTable t in tabelle_statiche)
				t.RenderTable(e);
			while (current_table < tabelle_dinamiche.Count) {
				QTable t=(QTable)tabelle_dinamiche[current_table];
				if (t.RenderTable(e)==false) {
					current_table++;
				} else {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Placed at an absolute position in millimetres, with one width in millimetres for each
		/// column.
		/// </summary>
		public QTable InsertStaicTable(int mmX, int mmY, params int[] mm_dimensioni) {
			QTable q=new QTable(true,mmX,mmY,mm_dimensioni);
			tabelle_statiche.Add(q);
			return q;
		}

		public QTable InsertDinamicTable(int mmX, int mmY, params int[] mm_dimensioni) {
			QTable q=new QTable(false,mmX,mmY,mm_dimensioni);
			tabelle_dinamiche.Add(q);
			return q;
		}

		/// <summary>
		/// Placed relative to linked_table: deltaX from its startX and deltaY below where it last
		/// finished (its fineY). linked_table should therefore render earlier on the sheet.
		/// </summary>
		public QTable InsertDinamicTable(QTable linked_table, int deltaX, int deltaY, params int[] mm_dimensioni) {
			QTable q=new QTable(false,linked_table,deltaX,deltaY,mm_dimensioni);
			tabelle_dinamiche.Add(q);
			return q;
		}		
	}

	/// <summary>
	/// A grid of rows and cells with fixed column widths in millimetres. A dynamic table keeps
	/// current_row between calls so it can resume on the next sheet, and fineY records where its
	/// last complete render ended, for tables linked to it.
	/// </summary>
	public class QTable {
   
      /// <summary>
      /// L"altezza massima della tabella oltre la quale viene interrotta
      /// la stampa e si va a capo pagina
      /// </summary>
      public int altezza_massima_tabella = 290;
      /// <summary>
      /// Si parte a stampare con Y tabella rispetto all"inizio del foglio
      /// comportamento ben diverso dalle tabelle statiche
      /// </summary>
      public int partenza_nuova_tabella_Y = 5;

		/// <summary>
		/// Row of cells with a height in millimetres; tipo_bordo above 0 draws its outline and cell
		/// separators, 0 draws none.
		/// </summary>
		public class QRiga
		{
			public int mm_altezza_riga;
         public bool printOnNewPage=false;
			public ArrayList qCelle=new ArrayList();
			public int tipo_bordo=1;
		}

      /// <summary>
      /// Rows repeated at the top of a continuation sheet. RenderTable picks the nearest listed row
      /// at or above the resume point, so a header row added here is redrawn on each following
      /// sheet.
      /// </summary>
      public List<QRiga> printOnNextPageList = new List<QRiga>();

		/// <summary>
		/// cell_spanning is the number of columns covered. A null font, format or brush becomes
		/// Arial 10, a default StringFormat or black at first render. img sizes are in millimetres,
		/// with -1 for both meaning the image's own physical size. The mm_delta values move the
		/// background and border's top-left corner, and the mm_fine values are taken off their
		/// width and height.
		/// </summary>
		public class QCella
		{
			public const float _DEFAULT_TEXT_SIZE = 10f;
			public int cell_spanning = 1;
			public Font font = null;
			public Brush brush = null;
			public Brush back_color = null;
			public StringFormat string_format = null;
			public string testo = "";
			public bool center_vertical = false;
			public Image img = null;
			public int img_width;
			public int img_height;
			public int image_row_span = 1;
			public int image_col_span = 1;
			public bool bordo = false;
			public int mm_delta_bordo_x = 0;
			public int mm_delta_bordo_y = 0;
			public int mm_fine_bordo_x = 0;
			public int mm_fine_bordo_y = 0;
         public void SetBackColor(Brush b)
         {
            back_color = b;
         }
         public void SetFont(Font f)
         {
            font = f;
         }
         public void SetStringForma(StringFormat sf)
         {
            string_format = sf;
         }
		}

		/// <summary>
		/// Absolute placement: mmX and mmY are millimetres from the drawing origin.
		/// </summary>
		public QTable(bool tabella_statica, int mmX, int mmY, params int[] dimensioni) {
			static_table=tabella_statica;
			startX=mmX;
			startY=mmY;
			dimensione_colonna=dimensioni;
			qRighe=new ArrayList();
		}

		/// <summary>
		/// Linked placement: deltaX and deltaY are offsets, resolved against link_to_table at draw
		/// time.
		/// </summary>
		public QTable(bool tabella_statica, QTable link_to_table, int deltaX, int deltaY, params int[] dimensioni) {
			static_table=tabella_statica;
			startX=deltaX;
			startY=deltaY;
			dimensione_colonna=dimensioni;
			linked_table=link_to_table;
			qRighe=new ArrayList();
		}

		private bool static_table;
      /// <summary>
      /// Its variable table is static, so every table sees the same values.
      /// </summary>
      private QPrintVariables qv = new QPrintVariables();
		private int startX;
		private int startY;
		private int[] dimensione_colonna;
		private ArrayList qRighe;
		private int current_row;
		private QTable linked_table;
		/// <summary>
		/// Y where the last complete render ended; set only when RenderTable reaches the final row.
		/// </summary>
		private int fineY;
      /// <summary>
      /// Set when the previous sheet broke off, so the next call first repeats a row from
      /// printOnNextPageList.
      /// </summary>
      private bool request_render_default_row = false;

		public void ResetPrint() {
			current_row=0;
		}

		/// <summary>
		/// Rows are bordered by default (tipo_bordo 1), and later cells are added to the most
		/// recent row.
		/// </summary>
		public QRiga InsertRow(int mm_altezza_riga) {
			QRiga riga=new QRiga();
			riga.mm_altezza_riga=mm_altezza_riga;
			qRighe.Add(riga);
			return riga;
		}

		public QRiga InsertRow(int mm_altezza_riga, bool mostra_bordo) {
			QRiga riga=new QRiga();
			if (!mostra_bordo)
				riga.tipo_bordo=0;
			riga.mm_altezza_riga=mm_altezza_riga;
			qRighe.Add(riga);
			return riga;
		}

		/// <summary>
		/// Appends to the last row; returns null and adds nothing when the table has no rows.
		/// </summary>
		public QCella InsertCell(int cell_span) {
			if (qRighe.Count==0)
				return null;
			QCella cella=new QCella();
			cella.cell_spanning=cell_span;
			((QRiga)qRighe[qRighe.Count-1]).qCelle.Add(cella);
			return cella;
		}

		/// <summary>
		/// The text goes left-aligned into the cell just added; with no rows both calls do nothing
		/// and c is null.
		/// </summary>
		public QCella InsertCell(int cell_span, string testo) {
			QCella c=InsertCell(cell_span);
			AddLeftText(testo);
			return c;
		}

      /// <summary>
      /// The alignment is horizontal (Near, Center or Far); text, font, format and brush all go to
      /// the last cell of the last row through AddText.
      /// </summary>
      public QCella AddLeftText(string testo, Font font, Brush br) {
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Near;
			return AddText(testo,font,sf,br);
		}
		
      public QCella AddLeftText(string testo, Font font) {
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Near;
			return AddText(testo,font,sf,null);
		}
		
      public QCella AddLeftText(string testo) {
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Near;
			return AddText(testo,null,sf,null);
		}

		public QCella AddCenterText(string testo, Font font, Brush br) {
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Center;
			return AddText(testo,font,sf,br);
		}
		
      public QCella AddCenterText(string testo, Font font) {
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Center;
			return AddText(testo,font,sf,null);
		}
		
      public QCella AddCenterText(string testo) {
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Center;
			return AddText(testo,null,sf,null);
		}

		public QCella AddRightText(string testo, Font font, Brush br) {
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Far;
			return AddText(testo,font,sf,br);
		}
		
      public QCella AddRightText(string testo, Font font) {
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Far;
			return AddText(testo,font,sf,null);
		}
		
      public QCella AddRightText(string testo) {
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Far;
			return AddText(testo,null,sf,null);
		}
		
		/// <summary>
		/// Overwrites the last cell of the last row, replacing its text, font, format and brush;
		/// nulls get defaults at render time. Returns null when there is no row or the row has no
		/// cell.
		/// </summary>
		public QCella AddText(string testo, Font font, StringFormat str_format, Brush brush) {
			if (qRighe.Count==0)
				return null;
			if (((QRiga)qRighe[qRighe.Count-1]).qCelle.Count>=1) {
				QCella cella=(QCella)(((QRiga)qRighe[qRighe.Count-1]).qCelle[((QRiga)qRighe[qRighe.Count-1]).qCelle.Count-1]);
				cella.testo=testo;
				cella.font=font;
				cella.string_format=str_format;
				cella.brush=brush;
				return cella;
			}
			return null;
		}
		
		public void AddText(string testo, Font font, StringFormat str_format) {
			AddText(testo,font,str_format,null);
		}
		
		public void AddText(string testo, Font font) {
			AddText(testo,font,null,null);
		}
		
		/// <summary>
		/// dimensione is the Arial size in points, the Font constructor's default unit.
		/// </summary>
		public void AddText(string testo, float dimensione) {
			Font f=new Font("Arial",dimensione);
			AddText(testo,f,null,null);
		}
		
		public void AddText(string testo) {
			AddText(testo,null,null,null);
		}
		
		/// <summary>
		/// The image sizes stay 0, so the image is stretched over the cell width and row height.
		/// </summary>
		public void AddImage(Image img) {
			if (qRighe.Count==0)
				return;
			if (((QRiga)qRighe[qRighe.Count-1]).qCelle.Count>=1) {
				QCella cella=(QCella)(((QRiga)qRighe[qRighe.Count-1]).qCelle[((QRiga)qRighe[qRighe.Count-1]).qCelle.Count-1]);
				cella.img=img;
			}
		}
		
		/// <summary>
		/// row_span multiplies the row height, so the image extends over the following rows' area;
		/// for example, 2 with an 8 mm row draws it 16 mm tall.
		/// </summary>
		public void AddImage(Image img, int row_span) {
			if (qRighe.Count==0)
				return;
			if (((QRiga)qRighe[qRighe.Count-1]).qCelle.Count>=1) {
				QCella cella=(QCella)(((QRiga)qRighe[qRighe.Count-1]).qCelle[((QRiga)qRighe[qRighe.Count-1]).qCelle.Count-1]);
				cella.img=img;
				cella.image_row_span=row_span;
			}
		}
		
		/// <summary>
		/// Width and height are in millimetres; -1 for both draws the image at its own size, taken
		/// from its resolution.
		/// </summary>
		public void AddImage(Image img, int image_heigth_mm, int image_width_mm) {
			if (qRighe.Count==0)
				return;
			if (((QRiga)qRighe[qRighe.Count-1]).qCelle.Count>=1) {
				QCella cella=(QCella)(((QRiga)qRighe[qRighe.Count-1]).qCelle[((QRiga)qRighe[qRighe.Count-1]).qCelle.Count-1]);
				cella.img=img;
				cella.img_height=image_heigth_mm;
				cella.img_width=image_width_mm;
			}
		}

		/// <summary>
		/// Insets all sides equally. With 1 and 1 on a 30 mm column and an 8 mm row, the rectangle
		/// starts 1 mm in and measures 28 by 6.
		/// </summary>
		public void AddBordo(int mmDeltaX, int mmDeltaY) {
			if (qRighe.Count==0)
				return;
			if (((QRiga)qRighe[qRighe.Count-1]).qCelle.Count>=1) {
				QCella cella=(QCella)(((QRiga)qRighe[qRighe.Count-1]).qCelle[((QRiga)qRighe[qRighe.Count-1]).qCelle.Count-1]);
				cella.bordo=true;
				cella.mm_delta_bordo_x=mmDeltaX;
				cella.mm_delta_bordo_y=mmDeltaY;
				cella.mm_fine_bordo_x=2*mmDeltaX;
				cella.mm_fine_bordo_y=2*mmDeltaY;
			}
		}

		/// <summary>
		/// The end values are amounts taken off the width and height, not coordinates: start 1 and
		/// end 3 on a 30 mm column give a rectangle from 1 to 28 mm.
		/// </summary>
		public void AddBordo(int mmStartX, int mmStartY, int mmEndX, int mmEndY) {
			if (qRighe.Count==0)
				return;
			if (((QRiga)qRighe[qRighe.Count-1]).qCelle.Count>=1) {
				QCella cella=(QCella)(((QRiga)qRighe[qRighe.Count-1]).qCelle[((QRiga)qRighe[qRighe.Count-1]).qCelle.Count-1]);
				cella.bordo=true;
				cella.mm_delta_bordo_x=mmStartX;
				cella.mm_delta_bordo_y=mmStartY;
				cella.mm_fine_bordo_x=mmEndX;
				cella.mm_fine_bordo_y=mmEndY;
			}
		}

		/// <summary>
		/// Draws rows until the table ends or a sheet break is needed; returns true when rows
		/// remain, false when done. A static table always restarts at row 0 and startY, so it is
		/// redrawn whole each sheet. A dynamic table starts at startY, plus linked_table.fineY if
		/// linked, on its first sheet, and at partenza_nuova_tabella_Y on continuation sheets.
		/// </summary>
		public bool RenderTable(PrintPageEventArgs e) {
			Graphics g=e.Graphics;
			Pen current_pen=new Pen(Brushes.Black,0.1f);
			int tWidth=0;
			foreach (int dim in dimensione_colonna)
				tWidth+=dim;
			int cur_startY;
         // Se la tabella che sto stampando non è "presa da un altra"
         if (current_row == 0 || static_table)
         {
            cur_startY = startY;
            if (linked_table != null)
               cur_startY += linked_table.fineY;
         }
         else
         { // altrimenti la faccio partire dall"altezza minima
            cur_startY = partenza_nuova_tabella_Y;
         }
			if (static_table)
				current_row=0;

         // Searches backwards from the resume row for the closest row listed in
         // printOnNextPageList and draws it first; setting i to 0 and breaking ends both loops
         // after the first match.
         if (!static_table && request_render_default_row)
         {
            QRiga defaultRow = null;
            for (int i = current_row; i >= 0; i--)
            {
               for (int j = printOnNextPageList.Count - 1; j >= 0; j--)
               {
                  if (printOnNextPageList[j] == ((QRiga)qRighe[i]))
                  {
                     defaultRow = printOnNextPageList[j];
                     i = 0;
                     break;
                  }
               }
            }
            if (defaultRow != null)
            {
               RenderdTableRow(g, current_pen, defaultRow, ref cur_startY);
            }
            request_render_default_row = false;
         }

			while (current_row < qRighe.Count) {
            // current_row is advanced before the row is drawn, so inside RenderdTableRow it
            // already names the next row and the break test can see whether one remains.
            request_render_default_row = this.RenderdTableRow(g, current_pen, (QRiga)qRighe[current_row++], ref cur_startY);
            if (request_render_default_row)
               return true;
			}

			// Updated only on completion, so a linked table placed below this one starts where
			// this one ended.
			fineY=cur_startY;
			return false;
		}

      /// <summary>
      /// Draws one row at cy, advances cy by its height, and returns true when another row remains
      /// and a row of this same height would pass altezza_massima_tabella.
      /// </summary>
      private bool RenderdTableRow(Graphics g, Pen current_pen, QRiga qr, ref int cy)
      {
         int tWidth = 0;
         foreach (int dim in dimensione_colonna)
            tWidth += dim;
         // The linked table contributes only its own startX, not any offset from its own link.
         int x0 = startX + (linked_table != null ? linked_table.startX : 0);
         if (qr.tipo_bordo > 0)
            g.DrawLine(current_pen, x0, cy, x0 + tWidth, cy);
         // Disegno il bordo di sinistra
         if (qr.tipo_bordo > 0)
            g.DrawLine(current_pen, x0, cy, x0, cy + qr.mm_altezza_riga);
         int cx = startX;
         if (linked_table != null)
            cx += linked_table.startX;

         int current_col = 0;
         // Rendo tutte le celle della stessa altezza della riga corrente
         foreach (QCella qc in qr.qCelle)
         {
            int colspan = 0;
            // Adds the widths of the spanned columns, stopping at the last column. With columns
            // 20, 30 and 40, a span of 2 at column 1 gives 70, and a span of 3 there still gives
            // 70.
            for (int c = 0; c < qc.cell_spanning && (c + current_col) < dimensione_colonna.Length; c++)
               colspan += dimensione_colonna[c + current_col];
            current_col += qc.cell_spanning;

            // Background goes first so the border and the content draw on top of it.
            if (qc.back_color != null)
            {
               g.FillRectangle(qc.back_color,
                 cx + qc.mm_delta_bordo_x,
                 cy + qc.mm_delta_bordo_y,
                 colspan - qc.mm_fine_bordo_x,
                 qr.mm_altezza_riga - qc.mm_fine_bordo_y);
            }

            if (qc.bordo)
               g.DrawRectangle(current_pen,
                 cx + qc.mm_delta_bordo_x,
                 cy + qc.mm_delta_bordo_y,
                 colspan - qc.mm_fine_bordo_x,
                 qr.mm_altezza_riga - qc.mm_fine_bordo_y);

            if (qc.img == null)
            {
               if (qc.font == null)
                  qc.font = new Font("Arial", 10);
               if (qc.string_format == null)
                  qc.string_format = new StringFormat();
               if (qc.brush == null)
                  qc.brush = Brushes.Black;
               // renderizzo le variabili
               string tmp_string = qv.RenderText(qc.testo);
               // renderizzo le label
               tmp_string = tmp_string.Replace("$PAGE$", QPrint.pagina_corrente_label.ToString());
               tmp_string = tmp_string.Replace("$RELATIVE_PAGE$", QPrint.pagina_corrente_relativa_label.ToString());

               // center_vertical puts the text in the lower three quarters of the row: an 8 mm row
               // gives a box starting 2 mm down and 6 mm tall.
               if (!qc.center_vertical)
                  DisegnaTesto(g, tmp_string, qc.font, qc.brush, new Rectangle(cx, cy, colspan, qr.mm_altezza_riga), qc.string_format);
               else
                  DisegnaTesto(g, tmp_string, qc.font, qc.brush, new Rectangle(cx, cy + qr.mm_altezza_riga / 4, colspan, qr.mm_altezza_riga * 3 / 4), qc.string_format);
            }
            else if (qc.img != null)
            { // immagine
               // Errors while drawing an image are swallowed, so the rest of the row still prints.
               try
               {
                  // Physical size is pixels divided by dpi, times 25.4; 300 px at 150 dpi gives 50
                  // mm after truncation.
                  if (qc.img_height == -1 && qc.img_width == -1)
                  {
                     // Se non ho specificato la dimensione della stampa, la prendo dalla risoluzione dell"immagine
                     g.DrawImage(qc.img, new Rectangle(cx, cy, (int)(qc.img.Width / (float)qc.img.HorizontalResolution * 25.4), (int)(qc.img.Height / (float)qc.img.VerticalResolution * 25.4)));
                  }
                  else if (qc.img_height > 0 && qc.img_width > 0)
                  {
                     // C'è un height e un width predefinito nella stampa
                     g.DrawImage(qc.img, new Rectangle(cx, cy, qc.img_width, qc.img_height));
                  }
                  else
                  {
                     // Any other size pair, including the default 0 and 0, fills the cell width
                     // and the row height times image_row_span.
                     g.DrawImage(qc.img, new Rectangle(cx, cy, colspan, qr.mm_altezza_riga * qc.image_row_span));
                  }
               }
               catch
               {
               }
            }
            // Disegno il bordo destro della cella
            // Ridisegno il bordo di destra
            cx = cx + colspan;
            // The right edge of each cell doubles as the separator before the next one.
            if (qr.tipo_bordo > 0)
               g.DrawLine(current_pen, cx, cy, cx, cy + qr.mm_altezza_riga);
         }
         // Poi aumento l"altezza di stampa
         cy = cy + qr.mm_altezza_riga;
         // Ridisegno il bordo di sotto
         if (qr.tipo_bordo > 0)
            g.DrawLine(current_pen, x0, cy, x0 + tWidth, cy);

         // se sono in altezza massima stampabile interrompo la stampa quì
         // e ritorno true per segnalare che c'è ancora roba da stampare
         if (current_row < qRighe.Count && cy + qr.mm_altezza_riga > altezza_massima_tabella)
            return true;
         // Reached when this was the last row or the next one would still fit. For example, with
         // the limit at 290, a cy of 285 after an 8 mm row gives 293, so the branch above breaks
         // the sheet instead.
         return false;
      }

      /// <summary>
      /// Mono's GDI+ places text in the surface's own units whatever the PageUnit (pixels on a
      /// bitmap, points on the PostScript page Mono prints on), but clips it to the rectangle in
      /// millimetres, so a cell's text fell outside its own cell and was lost. The cell (mm, through
      /// the world transform) is turned into those units and drawn in them, as GDI+ draws it too.
      /// </summary>
      private static void DisegnaTesto(Graphics g, string testo, Font font, Brush brush, Rectangle mm, StringFormat sf)
      {
         // The millimetre corners pass through a copy of the world transform, picking up offsets
         // such as PrintToBitmap's 10 mm shift while leaving g unchanged.
         PointF[] p = { new PointF(mm.Left, mm.Top), new PointF(mm.Right, mm.Bottom) };
         g.Transform.TransformPoints(p);
         // Mono's PostScript page is the surface without clip bounds; its DpiX is the printer's.
         bool ps = g.VisibleClipBounds.IsEmpty;
         // Converts millimetres to device units: DpiX/25.4 pixels or 72/25.4 points per
         // millimetre, times PageScale. At 96 dpi and scale 1, a corner at 30 mm lands at 113.4
         // px. This must run before PageScale is reset below.
         float kx = g.PageScale * (ps ? 72 : g.DpiX) / 25.4f, ky = g.PageScale * (ps ? 72 : g.DpiY) / 25.4f;
         // Save and Restore bring back the transform, PageUnit and PageScale, so the following
         // cells draw in millimetres again.
         System.Drawing.Drawing2D.GraphicsState stato = g.Save();
         g.ResetTransform();
         g.PageUnit = ps ? GraphicsUnit.Point : GraphicsUnit.Pixel;
         g.PageScale = 1;
         g.DrawString(testo, font, brush, RectangleF.FromLTRB(p[0].X * kx, p[0].Y * ky, p[1].X * kx, p[1].Y * ky), sf);
         g.Restore(stato);
      }
	}
}
