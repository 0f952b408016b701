/*
 * Checks QPrint by rendering a two-cell text table to bitmaps, and by loading margins from an XML
 * file into instances created afterwards.
 */
using System.Drawing;
using System.IO;
using QPrintFacility;
using Xunit;

namespace Tests
{
    public class QPrintTests
    {
        [Fact]
        public void Una_tabella_di_testo_stampata_su_bitmap_lascia_inchiostro()
        {
            QPrint stampa = new QPrint(false);
            QTable t = stampa.InsertPage().InsertStaicTable(10, 10, 60, 60);
            t.InsertRow(10);
            t.AddLeftText("CENTRALE");
            t.AddLeftText("CLIENTE");
            Bitmap[] pagine = stampa.PrintToBitmap();
            Assert.NotEmpty(pagine);

            int scuri = 0;
            // Counts pixels darker than half brightness in the top-left 400x200. More than 20
            // means text was drawn there.
            for (int x = 0; x < 400; x++)
                for (int y = 0; y < 200; y++)
                    if (pagine[0].GetPixel(x, y).GetBrightness() < 0.5f) scuri++;
            Assert.True(scuri > 20, "pixel scuri: " + scuri);
        }

        [Fact]
        public void LoadXMLSettings_prende_i_margini()
        {
            string f = Path.GetTempFileName();
            File.WriteAllText(f, "<?xml version=\"1.0\"?><root><QPrint><left>10</left><right>10</right><top>20</top><bottom>5</bottom></QPrint></root>");
            // Static, so it applies to QPrint objects created afterwards. Margins are in
            // hundredths of an inch: 10 becomes 39 and 20 becomes 78, as millimetres converted and
            // truncated would.
            QPrint.LoadXMLSettings(f);
            QPrint p = new QPrint(false);
            Assert.Equal(39, p.pageSettings.Margins.Left);
            Assert.Equal(78, p.pageSettings.Margins.Top);
        }
    }
}
