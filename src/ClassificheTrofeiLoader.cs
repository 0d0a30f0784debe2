/*
 * Loads trophy standings from the database into DataTables: individual standings, standings for
 * one category and sex, per-race detail, club standings, per-race club scores and specialty score
 * sums. Each method builds its SQL text, writes it to the console and passes it to the DBconnect
 * made in the constructor. That DBconnect opens and closes its own connection on every call.
 * Integer ids are written straight into the text, while category, sex and specialty strings are
 * sent as SqlParameters. Failures are logged and rethrown unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace PelbeFen.baseclass
{
    public class ClassificheTrofeiLoader
    {
        /// <summary>
        /// Shared by every method; it holds only the connection string, so each query runs on a
        /// fresh connection.
        /// </summary>
        private DBconnect dbConnect;

        public ClassificheTrofeiLoader()
        {
            // The configured connection string is read here, so a missing entry fails when the
            // loader is built, not on the first query.
            dbConnect = new DBconnect();
        }

        /// <summary>
        /// Rows come grouped by categoria, then sesso, with each group in ranking order. A caller
        /// can walk the single table and start a new section whenever either column changes.
        /// </summary>
        public DataTable CaricaCLassificaIndividualeTrofeo(int stagione, int idSettore, int idTrofeo)
        {
            try
            {
                string query = $"SELECT * FROM final_classifiche_trofei WHERE stagione = {stagione} AND id_settore = {idSettore} AND id_trofeo = {idTrofeo} ORDER BY categoria, sesso, posizione_classifica_trofeo";
                Console.WriteLine("Esecuzione query: " + query);
                return dbConnect.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                // When ExecuteQuery fails, ex.Message is DBconnect's generic wrapper text and the
                // real cause sits in InnerException, which is not printed. throw; keeps the
                // original stack trace.
                Console.WriteLine("Errore durante il caricamento dei dati del trofeo: " + ex.Message);
                throw;
            }
        }

        public DataTable CaricaCLassificaIndividualeTrofeoCategoria(int stagione, int idSettore, int idTrofeo, string categoria, string sesso)
        {
            try
            {
                // The filter fixes category and sex, so ordering by ranking position alone matches
                // the order of one group in the full standings.
                string query = $"SELECT * FROM final_classifiche_trofei WHERE stagione = {stagione} AND id_settore = {idSettore} AND id_trofeo = {idTrofeo} AND sesso=@sesso AND categoria=@categoria ORDER BY posizione_classifica_trofeo ";
                Console.WriteLine("Esecuzione query: " + query);
                // Null arguments become empty strings so every parameter carries a value. A null
                // filter then matches only rows whose column is an empty string.
                return dbConnect.ExecuteQuery(query,
                    new SqlParameter("@sesso", sesso ?? string.Empty),
                    new SqlParameter("@categoria", categoria ?? string.Empty));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei dati del trofeo: " + ex.Message);
                throw;
            }
        }

        public DataTable CaricaCLassificaIndividualeTrofeoDettaglioGara(int stagione, int idSettore, int idTrofeo)
        {
            try
            {
                // Per-race detail sorts on categorie rather than categoria, then by sex, race
                // sequence, codex and position.
                string query = $"SELECT * FROM [final_classifiche_gare] WHERE stagione = {stagione} AND id_settore = {idSettore} AND id_trofeo = {idTrofeo} ORDER BY categorie, sesso, sequenza_gara,codex, posizione";
                Console.WriteLine("Esecuzione query: " + query);
                return dbConnect.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei dati del trofeo: " + ex.Message);
                throw;
            }
        }

        public DataTable CaricaCLassificaSocietaTrofeo(int stagione, int idSettore, int idTrofeo)
        {
            try
            {
                // With no ORDER BY, the row order of the club standings is not fixed by this
                // query.
                string query = $"SELECT * FROM final_classifiche_societa WHERE stagione = {stagione} AND id_settore = {idSettore} AND id_trofeo = {idTrofeo}";
                Console.WriteLine("Esecuzione query: " + query);
                return dbConnect.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei dati del trofeo: " + ex.Message);
                throw;
            }
        }

        public DataTable CaricaCLassificaIndividualeTrofeoDettaglioGaraSocieta(int stagione, int idSettore, int idTrofeo)
        {
            try
            {
                // Within each race, clubs are listed from highest to lowest punteggio_societa.
                string query = $"SELECT * FROM final_classifiche_gare_societa WHERE stagione = {stagione} AND id_settore = {idSettore} AND id_trofeo = {idTrofeo} ORDER BY sequenza_gara, punteggio_societa desc";
                Console.WriteLine("Esecuzione query: " + query);
                return dbConnect.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei dati del trofeo: " + ex.Message);
                throw;
            }
        }

        public DataTable CaricaSommaSpecTrofeo(int stagione, int idSettore, int idTrofeo)
        {
            try
            {
                // Rows sort by specialty, then category and sex, with the highest somma_punteggio
                // first inside each group.
                string query = $"SELECT * FROM final_somma_specialita_inTrofei WHERE stagione = {stagione} AND id_settore = {idSettore} AND id_trofeo = {idTrofeo} ORDER BY specialita, categoria, sesso, somma_punteggio desc";
                Console.WriteLine("Esecuzione query: " + query);
                return dbConnect.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei dati del trofeo: " + ex.Message);
                throw;
            }
        }

        public DataTable CaricaSommaSpecTrofeo_categoria(int stagione, int idSettore, int idTrofeo, string categoria, string sesso)
        {
            try
            {
                // Categoria and sesso are fixed by the filter, so the ORDER BY in effect sorts by
                // specialita, then by somma_punteggio descending.
                string query = $"SELECT * FROM final_somma_specialita_inTrofei WHERE stagione = {stagione} AND id_settore = {idSettore} AND id_trofeo = {idTrofeo} AND sesso=@sesso AND categoria=@categoria ORDER BY specialita, categoria, sesso, somma_punteggio desc";
                Console.WriteLine("Esecuzione query: " + query);
                return dbConnect.ExecuteQuery(query,
                    new SqlParameter("@sesso", sesso ?? string.Empty),
                    new SqlParameter("@categoria", categoria ?? string.Empty));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei dati del trofeo: " + ex.Message);
                throw;
            }
        }

        public DataTable CaricaSommaSpecTrofeo_categoriaspecialita( int idSettore, int idTrofeo, string categoria, string sesso, string specialitaselezionata)
        {
            try
            {
                // This query has no stagione condition, so matching rows from every season come
                // back together. Since the filter fixes the other sort columns, they are ordered
                // only by score, highest first.
                string query = $"SELECT * FROM final_somma_specialita_inTrofei WHERE id_settore = {idSettore} AND id_trofeo = {idTrofeo} AND sesso=@sesso AND categoria=@categoria  AND specialita= @specialita ORDER BY specialita, categoria, sesso, somma_punteggio desc";
                Console.WriteLine("Esecuzione query: " + query);
                return dbConnect.ExecuteQuery(query,
                    new SqlParameter("@sesso", sesso ?? string.Empty),
                    new SqlParameter("@categoria", categoria ?? string.Empty),
                    new SqlParameter("@specialita", specialitaselezionata ?? string.Empty));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei dati del trofeo: " + ex.Message);
                throw;
            }
        }

    }
}
