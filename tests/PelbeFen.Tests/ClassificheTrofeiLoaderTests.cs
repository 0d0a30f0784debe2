/*
 * Runs ClassificheTrofeiLoader and DBconnect against the test database. The filtered loaders must
 * return only rows of the requested category, sex and specialty, in the query's order. A failing
 * query must surface as a wrapping Exception, and the connection must point at the configured
 * server and database.
 */
using System;
using System.Data;
using System.Linq;
using PelbeFen.baseclass;
using Xunit;

namespace PelbeFen.Tests
{
    public class ClassificheTrofeiLoaderTests
    {
        private readonly ClassificheTrofeiLoader loader = new ClassificheTrofeiLoader();

        private static string[] Colonna(DataTable dati, string nome)
        {
            return dati.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[nome])).ToArray();
        }

        [Fact]
        public void LeChiamateFiltrateRestituisconoSoloCategoriaESessoNell_OrdineDellaQuery()
        {
            var individuale = loader.CaricaCLassificaIndividualeTrofeoCategoria(2026, 1, 101, "02_allievi", "M");
            Assert.Equal(new[] { "MORO", "NERI" }, Colonna(individuale, "cognome"));
            Assert.Equal(new[] { "1", "2" }, Colonna(individuale, "posizione_classifica_trofeo"));

            var somma = loader.CaricaSommaSpecTrofeo_categoria(2026, 1, 101, "01_ragazzi", "F");
            // One row per athlete and specialty, so ROSSI appears twice, once for each specialty.
            Assert.Equal(new[] { "ROSSI", "VERDI", "ROSSI" }, Colonna(somma, "cognome"));
            Assert.Equal(new[] { "Slalom Gigante", "Slalom Gigante", "Slalom Speciale" }, Colonna(somma, "specialita"));

            var specialita = loader.CaricaSommaSpecTrofeo_categoriaspecialita(1, 101, "01_ragazzi", "M", "Slalom Speciale");
            Assert.Equal(new[] { "BIANCHI" }, Colonna(specialita, "cognome"));
        }

        [Fact]
        public void UnaQueryCheFallisceArrivaComeErroreDelCodice()
        {
            // Assert.Throws<Exception> needs exactly Exception, not a subclass; the database error
            // survives only as InnerException.
            var errore = Assert.Throws<Exception>(() => new DBconnect().ExecuteQuery("SELECT * FROM tabella_inesistente"));
            Assert.Equal("Errore durante l'esecuzione della query.", errore.Message);
            Assert.Contains("tabella_inesistente", errore.InnerException.Message);
        }

        [Fact]
        public void LaConnessioneVieneDall_ImpostazioneDelProgramma()
        {
            using (var connessione = new DBconnect().GetConnection())
            {
                Assert.Equal("127.0.0.1", connessione.DataSource);
                Assert.Equal("dalneria_trofei", connessione.Database);
            }
        }
    }
}
