/*
 * Drives RadForm1 through Finestra as a user would, and checks what the form shows against the
 * rows of the test database. The checks cover lists filled on opening, warnings when an earlier
 * choice is missing, the three rankings of a trophy, category and specialty filters, Excel exports
 * and exit. Each test owns its Finestra in a using block, so the form is disposed at the end. The
 * assembly attribute turns off parallel tests, which matters because Risposte acts on every open
 * form other than its own.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelbeFen.Tests
{
    public class RadForm1Tests
    {
        /// <summary>
        /// Reads the DataTable bound to the grid, so tests see bound columns such as NomeCompleto
        /// or Atleta rather than displayed cells; a DataSource of another type makes the cast
        /// throw.
        /// </summary>
        private static DataTable Righe(Finestra finestra, string griglia)
        {
            return (DataTable)finestra.Controllo<RadGridView>(griglia).DataSource;
        }

        [Fact]
        public void J1_AvvioMostraGliElenchiENascondeSchedeEsportazioniESpecialita()
        {
            using (var finestra = new Finestra())
            {
                Assert.Equal("DALNERIA - Docu Trophy", finestra.Form.Text);
                Assert.All(new[] { "rddl_stagione", "rddl_settore", "rddl_trofeo", "rddl_categoria" }, n => Assert.True(finestra.Elenco(n).Visible));
                Assert.False(finestra.Controllo<RadPageView>("radPageView1").Visible);
                Assert.False(finestra.Controllo<RadPanel>("radPanel2").Visible);
                // The specialty list is the only dropdown hidden at start; J7 shows it appears
                // only on the third tab.
                Assert.False(finestra.Elenco("rddl_specialita").Visible);
            }
        }

        [Fact]
        public void J2_J3_J4_GliElenchiSiRiempionoAll_AperturaDalleRigheDelDatabase()
        {
            using (var finestra = new Finestra())
            {
                // Lists stay empty until opened: the press that Apri simulates is the Click on
                // which the form loads the seasons, here 2026 then 2025.
                finestra.Apri("rddl_stagione");
                Assert.Equal(new[] { "2026", "2025" }, finestra.Voci("rddl_stagione"));

                finestra.Scegli("rddl_stagione", "2026");
                finestra.Apri("rddl_settore");
                Assert.Equal(new[] { "Sci Alpino", "Sci Nordico" }, finestra.Voci("rddl_settore"));
                Assert.Equal(new object[] { "1", "2" }, finestra.Elenco("rddl_settore").Items.Select(i => i.Value));

                finestra.Scegli("rddl_settore", "Sci Alpino");
                finestra.Apri("rddl_trofeo");
                Assert.Equal(new[] { "Trofeo Valbella", "Coppa Pelbe" }, finestra.Voci("rddl_trofeo"));
                // Sector values are compared as the strings "1" and "2", while trophy values go
                // through Convert.ToInt32, so this check holds for any numeric type the trophy id
                // column has.
                Assert.Equal(new[] { 101, 102 }, finestra.Elenco("rddl_trofeo").Items.Select(i => Convert.ToInt32(i.Value)));
            }
        }

        [Fact]
        public void J3_J4_SenzaLaSceltaPrecedenteUnAvvisoPoiLaFinestraProsegue()
        {
            using (var finestra = new Finestra())
            {
                // Risposte records exactly one text, so opening a list without a season shows one
                // warning and nothing else; Apri then skips the release because the message count
                // grew.
                Assert.Equal(new[] { "Seleziona una stagione prima di scegliere un settore!" }, finestra.Risposte(() => finestra.Apri("rddl_settore")));
                Assert.Equal(new[] { "Seleziona una stagione prima di scegliere un trofeo!" }, finestra.Risposte(() => finestra.Apri("rddl_trofeo")));

                // dopo l'avviso nessuna tendina trattiene il mouse: la successiva si apre e si riempie
                Assert.False(finestra.Elenco("rddl_settore").Controls[0].Capture);
                Assert.False(finestra.Elenco("rddl_trofeo").Controls[0].Capture);
                finestra.Apri("rddl_stagione");
                Assert.Equal(new[] { "2026", "2025" }, finestra.Voci("rddl_stagione"));

                finestra.Scegli("rddl_stagione", "2026");
                // With a season but no sector, the trophy warning changes its text, and the trophy
                // list is still empty afterwards.
                Assert.Equal(new[] { "Seleziona un settore prima di scegliere un trofeo!" }, finestra.Risposte(() => finestra.Apri("rddl_trofeo")));
                Assert.Empty(finestra.Voci("rddl_trofeo"));
                Assert.False(finestra.Elenco("rddl_trofeo").Controls[0].Capture);
                finestra.Apri("rddl_settore");
                Assert.Equal(new[] { "Sci Alpino", "Sci Nordico" }, finestra.Voci("rddl_settore"));
            }
        }

        [Fact]
        public void J5_UnTrofeoMostraLeTreClassificheLeCategorieEL_Aggiornamento()
        {
            using (var finestra = new Finestra())
            {
                finestra.ScegliTrofeo("Trofeo Valbella");

                var individuale = finestra.Controllo<RadGridView>("grd_individuale");
                // Trofeo Valbella has six individual rows; the third column, headed Atleta, holds
                // surname then first name, as in ROSSI Anna.
                Assert.Equal(6, individuale.Rows.Count);
                Assert.Equal("Atleta", individuale.Columns[2].HeaderText);
                Assert.Equal("ROSSI Anna", individuale.Rows[0].Cells[2].Value);
                Assert.Equal(2, finestra.Controllo<RadGridView>("grd_societa").Rows.Count);
                Assert.Equal(5, finestra.Controllo<RadGridView>("grd_sommaSpec").Rows.Count);
                Assert.True(finestra.Controllo<RadPageView>("radPageView1").Visible);
                Assert.True(finestra.Controllo<RadPanel>("radPanel2").Visible);
                Assert.Equal(new[] { "RAGAZZI - F", "RAGAZZI - M", "ALLIEVI - F", "ALLIEVI - M" }, finestra.Voci("rddl_categoria"));
                // The label shows the trophy's last update; Coppa Pelbe, with one ranked athlete
                // and no update, gets the fallback text, so the previous trophy's time is not
                // kept.
                Assert.Equal("Ultimo aggiornamento: 2026-11-30 18:00:00", finestra.Controllo<RadLabel>("rlabel_update").Text);

                finestra.Apri("rddl_trofeo");
                finestra.Scegli("rddl_trofeo", "Coppa Pelbe");
                Assert.Equal(1, individuale.Rows.Count);
                Assert.Equal("Nessun aggiornamento disponibile.", finestra.Controllo<RadLabel>("rlabel_update").Text);
            }
        }

        [Fact]
        public void J6_UnaCategoriaRestringeLaClassificaIndividualeELaSommaSpecialita()
        {
            using (var finestra = new Finestra())
            {
                finestra.ScegliTrofeo("Trofeo Valbella");
                finestra.Scegli("rddl_categoria", "RAGAZZI - F");
                var individuale = Righe(finestra, "grd_individuale");
                Assert.Equal(new[] { "ROSSI Anna", "VERDI Giulia" }, individuale.Rows.Cast<DataRow>().Select(r => r["NomeCompleto"]));
                // RAGAZZI - F keeps only ROSSI Anna and VERDI Giulia, whose rows hold categoria
                // 01_ragazzi and sesso F; joining both fields with a space checks them in one
                // assertion.
                Assert.All(individuale.Rows.Cast<DataRow>(), r => Assert.Equal("01_ragazzi F", r["categoria"] + " " + r["sesso"]));

                finestra.Scheda("radPageViewPage3");
                finestra.Scegli("rddl_categoria", "RAGAZZI - M");
                // On the third tab, the category filters the specialty sum instead, whose name
                // column is Atleta: RAGAZZI - M leaves BIANCHI Luca, as the loader test finds for
                // 01_ragazzi M.
                Assert.Equal(new[] { "BIANCHI Luca" }, Righe(finestra, "grd_sommaSpec").Rows.Cast<DataRow>().Select(r => r["Atleta"]));
            }
        }

        [Fact]
        public void J7_IlCambioDiSchedaMostraGliElenchiERicaricaLeClassifiche()
        {
            using (var finestra = new Finestra())
            {
                finestra.ScegliTrofeo("Trofeo Valbella");
                finestra.Scegli("rddl_categoria", "ALLIEVI - M");

                finestra.Scheda("radPageViewPage2");
                Assert.False(finestra.Elenco("rddl_categoria").Visible);
                Assert.False(finestra.Elenco("rddl_specialita").Visible);

                finestra.Scheda("radPageViewPage3");
                Assert.True(finestra.Elenco("rddl_categoria").Visible);
                Assert.True(finestra.Elenco("rddl_specialita").Visible);
                Assert.Equal(4, finestra.Voci("rddl_categoria").Length);
                // Back on the specialty tab, the category list keeps its four entries, but the sum
                // is reloaded unfiltered: five rows as in J5, although ALLIEVI - M was chosen.
                Assert.Equal(5, Righe(finestra, "grd_sommaSpec").Rows.Count);

                finestra.Scheda("radPageViewPage1");
                Assert.False(finestra.Elenco("rddl_specialita").Visible);
                Assert.Equal(4, finestra.Voci("rddl_categoria").Length);
                // Page 1 likewise reloads the full individual ranking, six rows.
                Assert.Equal(6, Righe(finestra, "grd_individuale").Rows.Count);

                // un'altra stagione svuota settore e trofeo, anche nel testo; le schede restano e si possono cambiare
                finestra.Apri("rddl_stagione");
                finestra.Scegli("rddl_stagione", "2025");
                Assert.Equal(new[] { "", "" }, new[] { finestra.Elenco("rddl_settore").Text, finestra.Elenco("rddl_trofeo").Text });
                Assert.True(finestra.Controllo<RadPageView>("radPageView1").Visible);
                finestra.Scheda("radPageViewPage3");
                // With no trophy chosen, a tab change loads empty rankings with zero rows instead
                // of keeping the 2026 ones; in J9_J11, reopening the sectors leaves them in place.
                Assert.Equal(0, Righe(finestra, "grd_sommaSpec").Rows.Count);
                finestra.Scheda("radPageViewPage1");
                Assert.Equal(0, Righe(finestra, "grd_individuale").Rows.Count);
                finestra.Apri("rddl_settore");
                finestra.Scegli("rddl_settore", "Sci Alpino");
                finestra.Apri("rddl_trofeo");
                Assert.Equal(new[] { "Trofeo Valbella 2025" }, finestra.Voci("rddl_trofeo"));
            }
        }

        [Fact]
        public void J8_UnaSpecialitaRestringeLaSommaDellaCategoriaSceltaSoloDopoLaCategoria()
        {
            using (var finestra = new Finestra())
            {
                finestra.ScegliTrofeo("Trofeo Valbella");
                finestra.Scheda("radPageViewPage3");
                finestra.Apri("rddl_specialita");
                Assert.Equal(new[] { "Slalom Gigante", "Slalom Speciale" }, finestra.Voci("rddl_specialita"));
                // The specialty list fills without a category, but choosing in it before a
                // category gives this warning.
                Assert.Equal(new[] { "Seleziona prima una categoria." }, finestra.Risposte(() => finestra.Scegli("rddl_specialita", "Slalom Gigante")));

                finestra.Scegli("rddl_categoria", "RAGAZZI - F");
                finestra.Apri("rddl_specialita");
                finestra.Scegli("rddl_specialita", "Slalom Speciale");
                var somma = Righe(finestra, "grd_sommaSpec");
                // With RAGAZZI - F and Slalom Speciale, one row is left, ROSSI Anna, matching the
                // single Slalom Speciale row for ROSSI in the loader test.
                Assert.Equal(new[] { "ROSSI Anna" }, somma.Rows.Cast<DataRow>().Select(r => r["Atleta"]));
                Assert.Equal("Slalom Speciale", somma.Rows[0]["specialita"]);
            }
        }

        [Theory]
        [InlineData("btn_expindi", "ClassificaIndividuale_Trofeo Valbella.xlsx", "Classifica Individuale", "Punteggio Classifica", "ROSSI Anna")]
        [InlineData("btn_expsoc", "ClassificaSocieta_Trofeo Valbella.xlsx", "Classifica Società", "Punteggio Classifica", "760")]
        [InlineData("btn_expdetind", "DettaglioIndividualeIDTrofeo_101.xlsx", "Dettaglio Individuale", "Punteggio", "100")]
        [InlineData("btn_expdetsoc", "DettaglioSocietaIDTrofeo_101.xlsx", "Dettaglio Societa", "Punteggio", "200")]
        [InlineData("btn_exportspec", "SommaSpecialitaIDTrofeo_101.xlsx", "Somma Specialita", "Somma Specialita", "100")]
        public void J9_J13_OgniEsportazioneScriveIlSuoFoglioExcel(string pulsante, string nomeProposto, string foglio, string ultimaIntestazione, string primoValore)
        {
            string percorso = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var finestra = new Finestra())
            {
                finestra.ScegliTrofeo("Trofeo Valbella");

                // un file che non si può scrivere (qui in una cartella che non c'è): un errore, poi la finestra prosegue
                var errore = finestra.Risposte(() => finestra.Controllo<RadButton>(pulsante).PerformClick(), Path.Combine(percorso, "x.xlsx"));
                // The save dialog appears before the error, so errore[0] is the proposed name and
                // errore[1] the message; names can carry the trophy id, as in
                // DettaglioIndividualeIDTrofeo_101.xlsx for id 101.
                Assert.Equal(nomeProposto, errore[0]);
                Assert.StartsWith("Errore durante l'esportazione: ", errore[1]);
                var risposte = finestra.Risposte(() => finestra.Controllo<RadButton>(pulsante).PerformClick(), percorso);
                // The same button on the same form now succeeds, so the failed attempt left the
                // form usable.
                Assert.Equal(new[] { nomeProposto, "Esportazione completata con successo!" }, risposte);
            }
            using (var excel = new ExcelPackage(new FileInfo(percorso)))
            {
                var celle = excel.Workbook.Worksheets[foglio].Cells;
                // Dimension spans the used cells, so Columns is the last filled column and
                // celle[1, colonne] is the last header, for example Punteggio Classifica.
                int colonne = excel.Workbook.Worksheets[foglio].Dimension.Columns;
                Assert.Equal("Stagione", celle[1, 1].Text);
                Assert.Equal(ultimaIntestazione, celle[1, colonne].Text);
                Assert.Equal("2026", celle[2, 1].Text);
                // The individual export is checked at column 7, where ROSSI Anna sits; the others
                // are checked at their last column, for example 760 society points.
                Assert.Equal(primoValore, celle[2, pulsante == "btn_expindi" ? 7 : colonne].Text);
            }
            File.Delete(percorso);
        }

        [Fact]
        public void J9_J11_SenzaDatiOSenzaSceltaNienteDaEsportare()
        {
            using (var finestra = new Finestra())
            {
                // riaprire i settori azzera il trofeo senza caricare un trofeo vuoto: le classifiche restano
                finestra.ScegliTrofeo("Trofeo Valbella");
                finestra.Apri("rddl_settore");
                Assert.Equal(6, Righe(finestra, "grd_individuale").Rows.Count);
                Assert.Equal("Ultimo aggiornamento: 2026-11-30 18:00:00", finestra.Controllo<RadLabel>("rlabel_update").Text);
                Assert.Equal(new[] { "Seleziona stagione, settore e trofeo prima di esportare!" }, finestra.Risposte(() => finestra.Controllo<RadButton>("btn_expdetind").PerformClick()));

                // un trofeo senza classifica individuale
                finestra.ScegliTrofeo("Trofeo Valbella 2025", "2025");
                // Trofeo Valbella 2025 has no individual rows, so the only text is this warning:
                // no save dialog opens.
                Assert.Equal(new[] { "Nessun dato da esportare!" }, finestra.Risposte(() => finestra.Controllo<RadButton>("btn_expindi").PerformClick()));
            }
        }

        [Fact]
        public void J14_EsciChiudeIlProgramma()
        {
            // su un thread suo: Application.Exit ferma anche il ciclo dei messaggi del thread
            bool chiusa = false;
            var thread = new Thread(() =>
            {
                // The form is created on this thread, so this thread owns it; chiusa is written
                // here and read only after Join, once the thread has ended.
                var finestra = new Finestra();
                finestra.Controllo<RadButton>("btn_exit").PerformClick();
                chiusa = finestra.Form.IsDisposed;
            });
            thread.Start();
            thread.Join();
            Assert.True(chiusa);
        }
    }
}
