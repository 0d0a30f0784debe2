using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using PelbeFen.baseclass;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Windows.Forms;


namespace PelbeFen
{
    public partial class RadForm1 : Telerik.WinControls.UI.RadForm
    {
        public RadForm1()
        {
            InitializeComponent();
            // EPPlus refuses to create an ExcelPackage until a license context is set. Setting it
            // once in the constructor covers every export button on this form.
            ExcelPackage.LicenseContext = LicenseContext.Commercial;
        }


        private readonly DBconnect db = new DBconnect();

        private void RadForm1_Load(object sender, EventArgs e)
        {
            // Start state: only the selectors are visible. The export panel and the tabs appear
            // once a trophy is chosen, and the specialità selector only on the somma-specialità
            // tab.
            rddl_specialita.Visible = false;
            radPanel2.Visible = false;
            radPageView1.Visible = false;

            // Attached here rather than in InitializeComponent, so the designer's SelectedPage
            // assignment does not run this handler before any season, sector or trophy exists.
            radPageView1.SelectedPageChanged += RadPageView_SelectedPageChanged;
        }

        /// <summary>
        /// Every click on the season list empties the dependent lists. The user must go through
        /// sector and trophy again after changing season.
        /// </summary>
        private void rddl_stagione_Click(object sender, EventArgs e)
        {
            // Pulisci i RadDropDownList
            rddl_categoria.Items.Clear();
            rddl_trofeo.Items.Clear();
            rddl_settore.Items.Clear();

            PopolaStagioni();
        }

        /// <summary>
        /// Rebuilds the season list on each call, so the current selection is lost and must be
        /// picked again. Only seasons with id_comitato = 1 are listed, highest first. Items carry
        /// only text, which later code parses as an integer.
        /// </summary>
        private void PopolaStagioni()
        {
            try
            {
                // Query SQL per ottenere le stagioni disponibili
                string query = "SELECT DISTINCT stagione FROM FISIDB_trofei_comitati where id_comitato=1 ORDER BY stagione desc";

                // Esegui la query utilizzando la classe DBconnect
                DataTable dati = db.ExecuteQuery(query);

                // Pulisci il RadDropDownList prima di aggiungere nuovi dati
                rddl_stagione.Items.Clear();

                // Aggiungi le stagioni nel RadDropDownList
                foreach (DataRow row in dati.Rows)
                {
                    string stagione = row["stagione"].ToString(); // Assicurati che "stagione" sia il nome corretto della colonna
                    // No Value is stored. Code that reads the season uses SelectedItem.Text.
                    rddl_stagione.Items.Add(new Telerik.WinControls.UI.RadListDataItem(stagione));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore durante il caricamento delle stagioni: " + ex.Message);
            }
        }


        /// <summary>
        /// Needs a season first. The trophy selection is reset, and trophy and category are
        /// cleared, because they depend on the sector about to be chosen.
        /// </summary>
        private void rddl_settore_Click(object sender, EventArgs e)
        {
            try
            {
                // Verifica se la stagione è stata selezionata
                if (rddl_stagione.SelectedItem == null)
                {
                    MessageBox.Show("Seleziona una stagione prima di scegliere un settore!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Deseleziona il trofeo prima di cambiare il settore (per evitare problemi di selezione errata)
                rddl_trofeo.SelectedIndex = -1;

                // Pulisce i controlli
                rddl_settore.Items.Clear();
                rddl_categoria.Items.Clear();
                rddl_trofeo.Items.Clear();

                // Popola la lista dei settori di gara
                PopolaSettori(rddl_stagione.SelectedItem.Text);

                // Abilita la dropdown del Trofeo solo dopo aver selezionato un settore
                rddl_trofeo.Enabled = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei settori: " + ex.Message);
                MessageBox.Show("Errore durante il caricamento dei settori: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PopolaSettori(string stagioneSelezionata)
        {
            try
            {
                // Verifica che la stagione sia valida
                if (string.IsNullOrEmpty(stagioneSelezionata))
                {
                    MessageBox.Show("Seleziona una stagione!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Convertiamo la stagione in un intero per evitare errori di conversione
                int stagioneInt;
                // The season text must parse as an integer. Only the parsed value is placed in the
                // query text, never the raw item text.
                if (string.IsNullOrEmpty(stagioneSelezionata) || !int.TryParse(stagioneSelezionata, out stagioneInt))
                {
                    MessageBox.Show("La stagione selezionata non è valida.");
                    return;
                }

                // Query SQL per ottenere i settori disponibili
                string query = $"SELECT DISTINCT id_settore, descrizione FROM view_lista_trofei WHERE stagione = {stagioneInt} ORDER BY descrizione";


                Console.WriteLine("Esecuzione query: " + query);

                // Esegui la query
                DataTable dati = db.ExecuteQuery(query);

                // Pulisci il RadDropDownList prima di popolarlo
                rddl_settore.Items.Clear();

                // Popola la lista con i risultati
                foreach (DataRow row in dati.Rows)
                {
                    string idSettore = row["id_settore"].ToString();
                    string descrizione = row["descrizione"].ToString();

                    // Text is the description and Value the sector id as a string. Later code
                    // converts it with Convert.ToInt32.
                    RadListDataItem item = new RadListDataItem(descrizione, idSettore);
                    rddl_settore.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei settori: " + ex.Message);
                MessageBox.Show("Errore durante il caricamento dei settori: " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the trophy list on every click. The panels are hidden and the ranking grids
        /// unbound first, so the previous trophy's rankings are not shown while no trophy is
        /// selected.
        /// </summary>
        private void rddl_trofeo_Click(object sender, EventArgs e)
        {
            // Pulisce il RadDropDownList
            rddl_trofeo.Items.Clear();
            rddl_categoria.Items.Clear();
            rddl_specialita.Items.Clear();

            try
            {
                // Nascondi temporaneamente le grid per evitare visualizzazioni errate
                radPanel2.Visible = false;
                radPanel2.Refresh();
                radPageView1.Visible = false;
                radPageView1.Refresh();  // Assicuriamoci che aggiorni l'interfaccia
                grd_individuale.DataSource = null;
                grd_individuale.Refresh();
                grd_societa.DataSource = null;
                grd_societa.Refresh();

                // Deregistra temporaneamente l'evento per evitare aggiornamenti errati
                rddl_trofeo.SelectedIndexChanged -= rddl_trofeo_SelectedIndexChanged;

                // Pulisci la lista dei trofei
                rddl_trofeo.Items.Clear();

                // Recupera la stagione selezionata
                string stagioneSelezionata = null;
                if (rddl_stagione.SelectedItem != null)
                {
                    stagioneSelezionata = rddl_stagione.SelectedItem.Text;
                }
                else
                {
                    MessageBox.Show("Seleziona una stagione prima di scegliere un trofeo!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Recupera il settore selezionato
                string idSettore = null;
                if (rddl_settore.SelectedItem != null && rddl_settore.SelectedItem.Value != null)
                {
                    idSettore = rddl_settore.SelectedItem.Value.ToString();
                }
                else
                {
                    MessageBox.Show("Seleziona un settore prima di scegliere un trofeo!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Esegui il refresh solo se ci sono dati validi
                PopolaTrofei(stagioneSelezionata, idSettore);
            }
            finally
            {
                // Riaggiungi l'evento dopo l'aggiornamento
                rddl_trofeo.SelectedIndexChanged += rddl_trofeo_SelectedIndexChanged;
            }
        }
        private void PopolaTrofei(string stagioneSelezionata, string idSettore)
        {
            try
            {
                // Verifica che la stagione e il settore siano validi
                int stagioneInt, settoreInt;
                // Both season and sector must parse as integers. Only the parsed numbers reach the
                // query.
                if (string.IsNullOrEmpty(stagioneSelezionata) || !int.TryParse(stagioneSelezionata, out stagioneInt) ||
                    string.IsNullOrEmpty(idSettore) || !int.TryParse(idSettore, out settoreInt))
                {
                    MessageBox.Show("I dati selezionati non sono validi.");
                    return;
                }

                // Query SQL per ottenere i trofei in base alla stagione e al settore
                string query = $"SELECT DISTINCT id_trofeo, denominazione FROM FISIDB_trofei_comitati WHERE stagione = {stagioneInt} AND id_settore = {settoreInt}";

                Console.WriteLine("Esecuzione query: " + query);

                // Esegui la query
                DataTable dati = db.ExecuteQuery(query);

                // Pulisci il RadDropDownList prima di popolarlo
                rddl_trofeo.Items.Clear();

                // Popola il RadDropDownList con i risultati (mettendo l'ID come valore)
                foreach (DataRow row in dati.Rows)
                {
                    RadListDataItem item = new RadListDataItem(row["denominazione"].ToString())
                    {
                        Value = row["id_trofeo"]  // Salviamo l'ID trofeo come Value
                    };
                    rddl_trofeo.Items.Add(item);
                }

                // Assicura che la dropdown usi l'ID Trofeo come ValueMember
                rddl_trofeo.ValueMember = "Value";
                rddl_trofeo.DisplayMember = "Text";
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il caricamento dei trofei: " + ex.Message);
                MessageBox.Show("Errore durante il caricamento dei trofei: " + ex.Message);
            }
        }


        /// <summary>
        /// Loads all three tabs for the whole trophy, then shows the export panel and the tabs,
        /// which stay hidden until a trophy is picked. It refills the categories and reads the
        /// last-update date. Every id comes from the current selections, so season and sector must
        /// still be selected.
        /// </summary>
        private void rddl_trofeo_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Nessun trofeo selezionato (elenco svuotato o deselezionato), esce subito
            if (rddl_trofeo.SelectedValue == null)
            {
                return;
            }

            // Ottieni l'ID del trofeo selezionato (invece del testo!)
            int idTrofeoSelezionata = Convert.ToInt32(rddl_trofeo.SelectedValue);
            // The season items carry only text (see PopolaStagioni), so the season is parsed from
            // Text. Convert.ToInt32 throws FormatException on non-numeric text, and this handler
            // has no catch.
            int stagioneSelezionata = Convert.ToInt32(rddl_stagione.SelectedItem.Text);
            // The sector Value is the id string stored by PopolaSettori. Convert.ToInt32 parses
            // it.
            int IdSettore = Convert.ToInt32(rddl_settore.SelectedItem.Value);

            // Carica dati nella tab individuale
            ClassificheTrofeiLoader loader = new ClassificheTrofeiLoader();
            DataTable dataIndividule = loader.CaricaCLassificaIndividualeTrofeo(stagioneSelezionata, IdSettore, idTrofeoSelezionata);
            ConfiguraTabellaIndividuale(dataIndividule);
            grd_individuale.DataSource = dataIndividule;
            grd_individuale.Refresh();

            // Carica dati nella tab societaria
            DataTable dataSocieta = loader.CaricaCLassificaSocietaTrofeo(stagioneSelezionata, IdSettore, idTrofeoSelezionata);
            ConfiguraTabellaSocieta(dataSocieta);
            grd_societa.DataSource = dataSocieta;
            grd_societa.Refresh();

            DataTable dataSommaSpec = loader.CaricaSommaSpecTrofeo(stagioneSelezionata, IdSettore, idTrofeoSelezionata);
            ConfiguraTabellaSommaSpec(dataSommaSpec);
            grd_sommaSpec.DataSource = dataSommaSpec;
            grd_sommaSpec.Refresh();

            // Rendi visibile i pannelli ancora prima nascosti
            radPanel2.Visible = true;
            radPageView1.Visible = true;

            // popola rddl_categoria
            PopolaCategoria(idTrofeoSelezionata, stagioneSelezionata, IdSettore);

            // solo se c'è qualche categoria
            bool elencoPopolato = rddl_categoria.Items.Count > 0;
            // The category selector is hidden when the trophy has no categories, so an empty list
            // is never offered.
            rddl_categoria.Visible = elencoPopolato;

            //update
            lastupdate();
        }

        /// <summary>
        /// Fills the category list with "categoria - sesso" keys for the chosen trophy, season and
        /// sector. The text shown is reshaped, while Value keeps the raw key.
        /// rddl_categoria_SelectedIndexChanged splits that Value on '-'.
        /// </summary>
        private void PopolaCategoria(int idTrofeo, int stagioneSelezionata, int idSettore)
        {
            try
            {
                // Query SQL per ottenere le categorie del trofeo in base all'ID, alla stagione e al settore
                string query = $@"SELECT DISTINCT categoria + ' - ' + sesso AS categoria_sesso 
                                   FROM final_classifiche_trofei 
                                   WHERE id_trofeo = {idTrofeo} 
                                   AND stagione = {stagioneSelezionata} 
                                   AND id_settore = {idSettore} 
                                   ORDER BY categoria_sesso";

                // Eseguo la query
                DataTable dati = db.ExecuteQuery(query);

                // Pulisco il RadDropDownList prima di popolarlo
                rddl_categoria.Items.Clear();
                rddl_specialita.Items.Clear();

                // Popolo il RadDropDownList con i risultati (mettendo categoria e sesso come valore)
                foreach (DataRow row in dati.Rows)
                {
                    string categoriaSesso = row["categoria_sesso"].ToString();

                    string modificato = categoriaSesso;

                    // Trova il primo "_" e rimuove tutto ciò che lo precede
                    int primoUnderscore = modificato.IndexOf('_');
                    if (primoUnderscore >= 0)
                    {
                        modificato = modificato.Substring(primoUnderscore + 1); // Tiene solo il testo dopo il primo "_"
                    }

                    // Rendi tutto il testo maiuscolo
                    modificato = char.ToUpper(modificato[0]) + modificato.Substring(1).ToUpper();

                    // Crea la voce nella dropdown dell'RDD categoria
                    RadListDataItem item = new RadListDataItem(modificato)
                    {
                        Value = categoriaSesso  // Mantengo il valore originale per riferimenti interni
                    };
                    rddl_categoria.Items.Add(item);
                }

                // Assicura che la dropdown usi il valore originale come ValueMember
                rddl_categoria.ValueMember = "Value";
                rddl_categoria.DisplayMember = "Text";
            }
            catch (Exception ex)
            {
                // Gestisco eventuali errori
                Console.WriteLine("Errore durante il caricamento delle categorie: " + ex.Message);
                MessageBox.Show("Errore durante il caricamento delle categorie: " + ex.Message);
            }

        }

        private void rddl_categoria_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Cleared first so that a specialità chosen under the previous category is not applied
            // to the new one.
            rddl_specialita.Items.Clear();
            // Also reached when PopolaCategoria or a tab change clears the list. The selection is
            // null then, so nothing is reloaded.
            if (rddl_categoria.SelectedValue == null || string.IsNullOrEmpty(rddl_categoria.SelectedValue.ToString()))
            {
                return;
            }

            // Ottiengo il Value selezionato della categoria da rddl_categoria
            var comboChiave = rddl_categoria.SelectedValue.ToString();

            // Divido il valore in categoria e sesso
            var parti = comboChiave.Split('-');

            // Verifico che le parti siano valide
            if (parti.Length < 2)
            {
                MessageBox.Show("I dati della categoria sono invalidi.");
                return;
            }

            string categoria = parti[0].Trim();
            string sessoAtleta = parti[1].Trim();

            // Ottengo i valori dalle selezioni correnti
            int trofeoSelezionato = Convert.ToInt32(rddl_trofeo.SelectedValue);
            int stagioneSelezionata = Convert.ToInt32(rddl_stagione.SelectedItem.Text);
            int idSettore = Convert.ToInt32(rddl_settore.SelectedItem.Value);

            // istanzio la classe
            ClassificheTrofeiLoader loader = new ClassificheTrofeiLoader();

            // Popolo la griglia della tab attiva
            if (radPageView1.SelectedPage == radPageViewPage1)
            {
                // Chiamo il metodo per caricare i dati nella tab individuale
                DataTable dataIndividule = loader.CaricaCLassificaIndividualeTrofeoCategoria(stagioneSelezionata, idSettore, trofeoSelezionato, categoria, sessoAtleta);
                ConfiguraTabellaIndividuale(dataIndividule);
                grd_individuale.DataSource = dataIndividule;
                grd_individuale.Refresh();
            }
            else if (radPageView1.SelectedPage == radPageViewPage3)
            {
                DataTable dataSommaSpec = loader.CaricaSommaSpecTrofeo_categoria(stagioneSelezionata, idSettore, trofeoSelezionato, categoria, sessoAtleta);
                ConfiguraTabellaSommaSpec(dataSommaSpec);
                grd_sommaSpec.DataSource = dataSommaSpec;
                grd_sommaSpec.Refresh();
            }
        }


        // specialità
        private void PopolaSpecialita(int idTrofeo, int stagioneSelezionata)
        {
            // The specialità list comes from final_somma_specialita_inTrofei filtered by trophy.
            // Text and Value are the same specialità string.
            try
            {
                // query
                string query = $@"SELECT DISTINCT specialita 
                                   FROM final_somma_specialita_inTrofei
                                   WHERE id_trofeo = {idTrofeo} 
                                   ORDER BY specialita";

                // esecuzione query
                DataTable dati = db.ExecuteQuery(query);

                // pulisci il dropdownlist
                rddl_specialita.Items.Clear();

                // popola
                foreach (DataRow row in dati.Rows)
                {
                    RadListDataItem item = new RadListDataItem(row["specialita"].ToString())
                    {
                        Value = row["specialita"]  
                    };
                    rddl_specialita.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // Gestisco eventuali errori
                Console.WriteLine("Errore durante il caricamento delle categorie: " + ex.Message);
                MessageBox.Show("Errore durante il caricamento delle categorie: " + ex.Message);
            }
        }

        /// <summary>
        /// Acts only on the somma-specialità tab and only with a trophy and a category chosen. The
        /// category key is split like in rddl_categoria_SelectedIndexChanged.
        /// </summary>
        private void rddl_specialita_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            try
            {
                // Controlla se la pagina attiva è quella corretta
                if (radPageView1.SelectedPage != radPageViewPage3)
                {
                    return; // Esce se non siamo nella pagina giusta
                }

                // Controlli per evitare errori
                if (rddl_trofeo.SelectedValue == null)
                {
                    return; // Nessun trofeo selezionato, esce subito
                }

                // Controlla se la categoria è stata selezionata
                if (rddl_categoria.SelectedValue == null)
                {
                    MessageBox.Show("Seleziona prima una categoria.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Recupera il valore (String) di RadDropDownList (categoria e sesso)
                var comboChiave = rddl_categoria.SelectedValue.ToString();

                // Divide la chiave in categoria e sesso
                var parti = comboChiave.Split('-');

                // Assicurati che comboChiave sia nel formato corretto "Categoria-Sesso"
                if (parti.Length < 2)
                {
                    MessageBox.Show("I dati della categoria sono invalidi.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string categoria = parti[0].Trim();
                string sessoAtleta = parti[1].Trim();

                // Verifica che la specialità sia selezionata
                if (rddl_specialita.SelectedValue == null)
                {
                    // Reached when the list is cleared. With no specialità there is nothing to
                    // filter, and the grid keeps its current rows.
                    return;
                }

                string specialitaSelezionata = rddl_specialita.SelectedValue.ToString();

                // Ottiene ID trofeo, stagione e settore dalle selezioni
                int idTrofeoSelezionata = Convert.ToInt32(rddl_trofeo.SelectedValue ?? 0);
                int stagioneSelezionata = Convert.ToInt32(rddl_stagione.SelectedItem?.Value ?? 0);
                int IdSettore = Convert.ToInt32(rddl_settore.SelectedItem?.Value ?? 0);

                // Carica i dati della tab somma-specialità
                ClassificheTrofeiLoader loader = new ClassificheTrofeiLoader();
                DataTable dataSommaSpec = loader.CaricaSommaSpecTrofeo_categoriaspecialita(IdSettore, idTrofeoSelezionata, categoria, sessoAtleta, specialitaSelezionata);
                ConfiguraTabellaSommaSpec(dataSommaSpec);

                // Aggiorna il DataSource della griglia solo dopo che tutto è stato verificato
                grd_sommaSpec.DataSource = dataSommaSpec;
                grd_sommaSpec.Refresh();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante la selezione della specialità: " + ex.Message);
                MessageBox.Show("Errore durante la selezione della specialità: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The list is reloaded on each click, so a previous specialità choice is cleared. Season
        /// and trophy must be selected.
        /// </summary>
        private void rddl_specialita_Click(object sender, EventArgs e)
        {
            // pulisco il control box
            rddl_specialita.Items.Clear();

            try
            {
                // controllo se la stagione e il trofeo sono stati selezionati
                if (rddl_stagione.SelectedItem == null)
                {
                    MessageBox.Show("Seleziona una stagione prima di scegliere una specialità.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (rddl_trofeo.SelectedItem == null)
                {
                    MessageBox.Show("Seleziona un trofeo prima di scegliere una specialità.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // recupero i valori selezionati
                int idTrofeoSel = Convert.ToInt32(rddl_trofeo.SelectedItem.Value);
                int stagioneSel = Convert.ToInt32(rddl_stagione.SelectedItem.Value);

                // carico la lista delle specialità
                PopolaSpecialita(idTrofeoSel, stagioneSel);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante la selezione della specialità: " + ex.Message);
                MessageBox.Show("Errore durante la selezione della specialità: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds a derived NomeCompleto column to the DataTable itself, not only to the grid.
        /// ConfiguraExcelTabellaIndividuale later reads "NomeCompleto" from the same bound table,
        /// so the individual export depends on this method having run on it. Example: Cognome " abc
        /// ", Nome "DEF GHI" gives "ABC Def Ghi".
        /// </summary>
        private void ConfiguraTabellaIndividuale(DataTable data)
        {
            // Creazione dinamica della colonna 'NomeCompleto' se non esiste
            if (!data.Columns.Contains("NomeCompleto"))
            {
                data.Columns.Add("NomeCompleto", typeof(string));
            }

            // Riempire la colonna con 'Cognome' e 'Nome' trasformati
            foreach (DataRow row in data.Rows)
            {
                // The table must contain Cognome and Nome columns, or the DataRow indexer throws.
                // A NULL value arrives as DBNull, not null, so `?.` does not trigger. ToString
                // turns it into "", and the result has a trailing space, e.g. "ABC ".
                string cognome = row["Cognome"]?.ToString().Trim().ToUpper();
                string nome = row["Nome"]?.ToString().Trim();
                // ToTitleCase follows the current UI culture and capitalises each word. It is
                // applied after ToLower, because ToTitleCase leaves words that are already all
                // upper case unchanged.
                nome = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(nome.ToLower());

                row["NomeCompleto"] = cognome + " " + nome;
            }

            // Configura colonne nella tabella
            grd_individuale.AutoGenerateColumns = false;
            grd_individuale.Columns.Clear();

            AddColumn("Posizione", "Posizione", "posizione_classifica_trofeo");
            AddColumn("CodiceDALNERIA", "Codice DALNERIA", "codicefisi");
            AddColumn("NomeCompleto", "Atleta", "NomeCompleto");
            AddColumn("DataNascita", "Anno \n Nascita", "data_nascita");
            AddColumn("cod_affiliazione", "Codice\nAffiliazione", "cod_affiliazione");
            AddColumn("AcronimoSocieta", "Acronimo\nSocietà", "acronimo_societa");
            AddColumn("Somma_Punteggio", "Totale Punti", "somma_punteggio");
            AddColumn("Scarto", "Totale Scarto", "somma_scarto");
            AddColumn("Punteggio", "Punteggio\nClassifica", "risultato");

            // Collega i dati alla tabella
            grd_individuale.DataSource = data;
            grd_individuale.BestFitColumns();
            grd_individuale.Refresh();
        }

        /// <summary>
        /// Adds to grd_individuale only. AddColumnSoc and AddColumnSommaSpec differ only in the
        /// grid they target.
        /// </summary>
        private void AddColumn(string name, string header, string fieldName)
        {
            GridViewTextBoxColumn column = new GridViewTextBoxColumn
            {
                Name = name,
                HeaderText = header,
                FieldName = fieldName,
                AutoSizeMode = BestFitColumnMode.DisplayedCells
            };
            grd_individuale.Columns.Add(column);
        }

        private void ConfiguraTabellaSocieta(DataTable data)
        {
            grd_societa.AutoGenerateColumns = false;
            grd_societa.Columns.Clear();

            AddColumnSoc("Posizione", "Posizione", "posizione_classifica_trofeo_societa");
            AddColumnSoc("cod_affiliazione", "Codice Affiliazione", "cod_affiliazione");
            AddColumnSoc("AcronimoSocieta", "Acronimo Società", "acronimo_societa");
            AddColumnSoc("Punteggio", "Punteggio Classifica", "risultato");

            // Collega i dati alla tabella
            grd_societa.DataSource = data;
            grd_societa.BestFitColumns();
            grd_societa.Refresh();
        }

        private void AddColumnSoc(string name, string header, string fieldName)
        {
            GridViewTextBoxColumn column = new GridViewTextBoxColumn
            {
                Name = name,
                HeaderText = header,
                FieldName = fieldName,
                AutoSizeMode = BestFitColumnMode.DisplayedCells
            };
            grd_societa.Columns.Add(column);
        }

        /// <summary>
        /// Like the individual table, this adds a derived Atleta column to the bound DataTable. It
        /// needs Cognome and Nome. The ?? guards never apply to DBNull, which becomes "".
        /// </summary>
        private void ConfiguraTabellaSommaSpec(DataTable data)
        {
            // Configura colonne nella tabella
            grd_sommaSpec.AutoGenerateColumns = false;
            grd_sommaSpec.Columns.Clear();

            AddColumnSommaSpec("Specialita", "Specialita", "specialita");
            AddColumnSommaSpec("Codice_dalneria", "Codice\nDalneria", "codicefisi");

            // Creazione dinamica della colonna 'Atleta' se non esiste
            if (!data.Columns.Contains("Atleta"))
            {
                data.Columns.Add("Atleta", typeof(string));
            }

            // Riempire la colonna 'Atleta' con 'Cognome' e 'Nome' trasformati
            foreach (DataRow row in data.Rows)
            {
                string cognome = row["Cognome"]?.ToString().Trim().ToUpper() ?? string.Empty;
                string nome = row["Nome"]?.ToString().Trim() ?? string.Empty;
                nome = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(nome.ToLower());
                row["Atleta"] = cognome + " " + nome;
            }

            AddColumnSommaSpec("Atleta", "Atleta", "Atleta");
            AddColumnSommaSpec("Anno", "Anno", "data_nascita");
            AddColumnSommaSpec("Societa", "Società", "acronimo_societa");
            AddColumnSommaSpec("Comitato", "Comitato", "siglacomitato");
            AddColumnSommaSpec("Somma Specialità", "Somma\nSpecialità", "somma_punteggio");

            // Collega i dati alla tabella
            grd_sommaSpec.DataSource = data;
            grd_sommaSpec.BestFitColumns();
            grd_sommaSpec.Refresh();
        }

        private void AddColumnSommaSpec(string name, string header, string fieldName)
        {
            GridViewTextBoxColumn column = new GridViewTextBoxColumn
            {
                Name = name,
                HeaderText = header,
                FieldName = fieldName,
                AutoSizeMode = BestFitColumnMode.DisplayedCells
            };
            grd_sommaSpec.Columns.Add(column);
        }

        /// <summary>
        /// Opening this page clears the categories and shows the specialità selector. The
        /// selected-page handler then refills the categories.
        /// </summary>
        private void radPageViewPage3_Click(object sender, EventArgs e)
        {
            rddl_categoria.Items.Clear();

            rddl_specialita.Visible = true;
        }

        /// <summary>
        /// Each tab resets the category filter. The individual and somma-specialità tabs reload
        /// their grid with the unfiltered trophy and refill the categories. The society tab hides
        /// the filters, because it has none.
        /// </summary>
        private void RadPageView_SelectedPageChanged(object sender, EventArgs e)
        {
            // limitazione dei ritorni in base allla tab selezionata

            // tab classifica individuale
            if (radPageView1.SelectedPage == radPageViewPage1)
            {
                // Emptied before the reload because the grid goes back to the whole trophy, and a
                // stale category would no longer match what is shown.
                rddl_categoria.Items.Clear();
                rddl_categoria.Visible = true;
                rddl_specialita.Visible = false;

                // Ottieni l'ID del trofeo selezionato (invece del testo!)
                int idTrofeoSelezionata = Convert.ToInt32(rddl_trofeo.SelectedValue);
                int stagioneSelezionata = Convert.ToInt32(rddl_stagione.SelectedItem?.Text);
                int IdSettore = Convert.ToInt32(rddl_settore.SelectedItem?.Value);

                // Carica dati nella tab individuale
                ClassificheTrofeiLoader loader = new ClassificheTrofeiLoader();
                DataTable dataIndividule = loader.CaricaCLassificaIndividualeTrofeo(stagioneSelezionata, IdSettore, idTrofeoSelezionata);
                ConfiguraTabellaIndividuale(dataIndividule);
                grd_individuale.DataSource = dataIndividule;
                grd_individuale.Refresh();

                // popola rddl_categoria
                PopolaCategoria(idTrofeoSelezionata, stagioneSelezionata, IdSettore);

            }

            // tab classifica societaria
            if (radPageView1.SelectedPage == radPageViewPage2)
            {
                // The society ranking has no category or specialità filter, so both selectors are
                // hidden on this tab.
                rddl_categoria.Items.Clear();
                rddl_categoria.Visible = false;
                rddl_specialita.Visible = false;
            }

            // tab somma specialita
            if (radPageView1.SelectedPage == radPageViewPage3)
            {
                rddl_categoria.Items.Clear();
                rddl_categoria.Visible = true;
                rddl_specialita.Visible = true;

                // Ottieni l'ID del trofeo selezionato (invece del testo!)
                int idTrofeoSelezionata = Convert.ToInt32(rddl_trofeo.SelectedValue);
                int stagioneSelezionata = Convert.ToInt32(rddl_stagione.SelectedItem?.Text);
                int IdSettore = Convert.ToInt32(rddl_settore.SelectedItem?.Value);

                // popola rddl_categoria
                PopolaCategoria(idTrofeoSelezionata, stagioneSelezionata, IdSettore);

                // Carica dati nella tab somma-specialità
                ClassificheTrofeiLoader loader = new ClassificheTrofeiLoader();
                DataTable dataSommaSpec = loader.CaricaSommaSpecTrofeo(stagioneSelezionata, IdSettore, idTrofeoSelezionata);
                ConfiguraTabellaSommaSpec(dataSommaSpec);
                grd_sommaSpec.DataSource = dataSommaSpec;
                grd_sommaSpec.Refresh();
            }
        }

        /// <summary>
        /// Exports the DataTable bound to the grid, not the grid view. The file therefore holds the
        /// rows currently loaded, category filter included, in the table's own order, whatever
        /// sorting the user applied in the grid.
        /// </summary>
        private void btn_expindi_Click(object sender, EventArgs e)
        {
            // Ottieni il DataTable dal DataSource come DataTable
            var dataSource = grd_individuale.DataSource as DataTable;

            // Verifica se ci sono dati da esportare
            if (dataSource == null || dataSource.Rows.Count == 0)
            {
                MessageBox.Show("Nessun dato da esportare!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Recupera il valore della colonna 'denominazione' dalla prima riga
            string trofeo = dataSource.Rows[0]["denominazione"].ToString();

            // Crea la finestra di dialogo per specificare il percorso del file
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel files (*.xlsx)|*.xlsx";
                sfd.FileName = "ClassificaIndividuale_" + trofeo + ".xlsx";  // Imposta il nome predefinito del file

                // Se l'utente seleziona un percorso, esporta i dati
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (var package = new ExcelPackage())
                    {
                        // Crea un foglio di lavoro
                        var worksheet = package.Workbook.Worksheets.Add("Classifica Individuale");

                        // Configura la tabella e le intestazioni
                        ConfiguraExcelTabellaIndividuale(worksheet, dataSource);

                        // Salva il file nel percorso selezionato
                        try
                        {
                            package.SaveAs(new FileInfo(sfd.FileName));

                            MessageBox.Show("Esportazione completata con successo!", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Errore durante l'esportazione: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// headers and columnNames are parallel arrays: header i labels the data column i. They
        /// must stay the same length and in the same order. Each name must exist in the table, or
        /// the DataRow indexer throws.
        /// </summary>
        private void ConfiguraExcelTabellaIndividuale(ExcelWorksheet worksheet, DataTable data)
        {
            // Colonne desiderate con nuovi nomi
            var headers = new string[]
            {
                "Stagione",
                "Trofeo",
                "Categoria",
                "sesso",
                "Posizione",
                "Codice DALNERIA",
                "Atleta",
                "Data Nascita",
                "Codice Affiliazione",
                "Acronimo Società",
                "Totale Punti",
                "Totale Scarto",
                "Punteggio Classifica"
            };

            // Le colonne corrispondenti nel DataTable
            var columnNames = new string[]
            {
                "Stagione",
                "denominazione",
                "categoria",
                "sesso",
                "posizione_classifica_trofeo",
                "codicefisi",
                "NomeCompleto",
                "data_nascita",
                "cod_affiliazione",
                "acronimo_societa",
                "somma_punteggio",
                "somma_scarto",
                "risultato"
            };

            // Scrivo le intestazioni delle colonne
            for (int col = 0; col < headers.Length; col++)
            {
                // EPPlus cells are 1-based. Row 1 holds the headers and data starts at row 2, so
                // data row 0, column 0 lands in A2.
                worksheet.Cells[1, col + 1].Value = headers[col];
                worksheet.Cells[1, col + 1].Style.Font.Bold = true;
                worksheet.Cells[1, col + 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                worksheet.Cells[1, col + 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.LightGray);
            }

            // Scrivo i dati nelle righe
            for (int row = 0; row < data.Rows.Count; row++)
            {
                for (int col = 0; col < columnNames.Length; col++)
                {
                    // Raw cell objects are written as they are, so numbers and dates keep their
                    // type in the sheet instead of becoming text.
                    worksheet.Cells[row + 2, col + 1].Value = data.Rows[row][columnNames[col]];
                }
            }

            // Auto-adatta la larghezza delle colonne
            worksheet.Cells.AutoFitColumns();
        }

        private void btn_expsoc_Click(object sender, EventArgs e)
        {
            // Ottieni il DataTable dal DataSource come DataTable
            var dataSource = grd_societa.DataSource as DataTable;

            // Verifica se ci sono dati da esportare
            if (dataSource == null || dataSource.Rows.Count == 0)
            {
                MessageBox.Show("Nessun dato da esportare!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Recupera il valore della colonna 'denominazione' dalla prima riga
            string trofeo = dataSource.Rows[0]["denominazione"].ToString();

            // Crea la finestra di dialogo per specificare il percorso del file
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel files (*.xlsx)|*.xlsx";
                sfd.FileName = "ClassificaSocieta_" + trofeo + ".xlsx";  // Imposta il nome predefinito del file

                // Se l'utente seleziona un percorso, esporta i dati
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (var package = new ExcelPackage())
                    {
                        // Crea un foglio di lavoro
                        var worksheet = package.Workbook.Worksheets.Add("Classifica Società");

                        // Configura la tabella e le intestazioni
                        ConfiguraExcelTabellaSocieta(worksheet, dataSource);

                        // Salva il file nel percorso selezionato
                        try
                        {
                            package.SaveAs(new FileInfo(sfd.FileName));

                            MessageBox.Show("Esportazione completata con successo!", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Errore durante l'esportazione: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void ConfiguraExcelTabellaSocieta(ExcelWorksheet worksheet, DataTable data)
        {
            // Colonne desiderate con nuovi nomi
            var headers = new string[]
            {
                "Stagione",
                "Trofeo",
                "Posizione",
                "Codice Affiliazione",
                "Acronimo Società",
                "Punteggio Classifica"
            };

            // Le colonne corrispondenti nel DataTable
            var columnNames = new string[]
            {
                "Stagione",
                "denominazione",
                "posizione_classifica_trofeo_societa",
                "cod_affiliazione",
                "acronimo_societa",
                "risultato"
            };

            // Scrivo le intestazioni delle colonne
            for (int col = 0; col < headers.Length; col++)
            {
                worksheet.Cells[1, col + 1].Value = headers[col];
                worksheet.Cells[1, col + 1].Style.Font.Bold = true;
                worksheet.Cells[1, col + 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                worksheet.Cells[1, col + 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.LightGray);
            }

            // Scrivo i dati nelle righe
            for (int row = 0; row < data.Rows.Count; row++)
            {
                for (int col = 0; col < columnNames.Length; col++)
                {
                    worksheet.Cells[row + 2, col + 1].Value = data.Rows[row][columnNames[col]];
                }
            }

            // Auto-adatta la larghezza delle colonne
            worksheet.Cells.AutoFitColumns();
        }

        /// <summary>
        /// Unlike the ranking exports, this fetches fresh detail rows from the loader and ignores
        /// the grids and the category filter. It exports the whole trophy.
        /// </summary>
        private void btn_expdetind_Click(object sender, EventArgs e)
        {
            // Verifica che siano stati selezionati stagione, settore e trofeo
            if (rddl_stagione.SelectedItem == null || rddl_settore.SelectedItem == null || rddl_trofeo.SelectedItem == null)
            {
                MessageBox.Show("Seleziona stagione, settore e trofeo prima di esportare!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Recupera i valori selezionati
            int stagioneSelezionata = Convert.ToInt32(rddl_stagione.SelectedItem.Text);
            int IdSettore = Convert.ToInt32(rddl_settore.SelectedItem.Value);
            int idTrofeoSelezionata = Convert.ToInt32(rddl_trofeo.SelectedValue);

            // Carica i dati dalla query tramite la classe ClassificheTrofeiLoader
            ClassificheTrofeiLoader loader = new ClassificheTrofeiLoader();
            DataTable dataDettaglio = loader.CaricaCLassificaIndividualeTrofeoDettaglioGara(stagioneSelezionata, IdSettore, idTrofeoSelezionata);

            // Verifica se ci sono dati da esportare
            if (dataDettaglio == null || dataDettaglio.Rows.Count == 0)
            {
                MessageBox.Show("Nessun dato da esportare!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Nome predefinito per il file Excel
            string idTrofeo = dataDettaglio.Rows[0]["id_trofeo"].ToString();

            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel files (*.xlsx)|*.xlsx";
                sfd.FileName = "DettaglioIndividualeIDTrofeo_" + idTrofeo + ".xlsx";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (var package = new ExcelPackage())
                    {
                        // Crea un foglio di lavoro
                        var worksheet = package.Workbook.Worksheets.Add("Dettaglio Individuale");

                        // Configura la tabella e le intestazioni
                        ConfiguraExcelTabellaDettagliIndividuale(worksheet, dataDettaglio);

                        // Salva il file nel percorso selezionato
                        try
                        {
                            package.SaveAs(new FileInfo(sfd.FileName));

                            MessageBox.Show("Esportazione completata con successo!", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Errore durante l'esportazione: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void ConfiguraExcelTabellaDettagliIndividuale(ExcelWorksheet worksheet, DataTable data)
        {
            // Colonne desiderate con nuovi nomi
            var headers = new string[]
            {
                "Stagione",
                "ID Trofeo",
                "Data Gara",
                "Luogo",
                "Organizzatore",
                "ID Gara DALNERIA",
                "Codex",
                "Categoria",
                "Specialità",
                "Sequenza Gara",
                "Posizione",
                "Codice DALNERIA",
                "Cognome",
                "Nome",
                "Sesso",
                "Data Nascita",
                "Cod Associzione",
                "Società",
                "Punteggio"
            };

            // Le colonne corrispondenti nel DataTable
            var columnNames = new string[]
            {
                "Stagione",
                "id_trofeo",
                "data_inizio_gara",
                "luogo",
                "Organizzatore",
                "id_perfsn",
                "codex",
                "categorie",
                "specialita",
                "sequenza_gara",
                "posizione",
                "codicefisi",
                "cognome",
                "nome",
                "sesso",
                "data_nascita",
                "cod_affiliazione",
                "acronimo_societa",
                "punteggio"
            };

            // Scrivo le intestazioni delle colonne
            for (int col = 0; col < headers.Length; col++)
            {
                worksheet.Cells[1, col + 1].Value = headers[col];
                worksheet.Cells[1, col + 1].Style.Font.Bold = true;
                worksheet.Cells[1, col + 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                worksheet.Cells[1, col + 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.LightGray);
            }

            // Scrivo i dati nelle righe
            for (int row = 0; row < data.Rows.Count; row++)
            {
                for (int col = 0; col < columnNames.Length; col++)
                {
                    worksheet.Cells[row + 2, col + 1].Value = data.Rows[row][columnNames[col]];
                }
            }

            // Auto-adatta la larghezza delle colonne
            worksheet.Cells.AutoFitColumns();
        }

        /// <summary>
        /// Same flow as the individual detail export, but uses the society detail query and its
        /// columns.
        /// </summary>
        private void btn_expdetsoc_Click(object sender, EventArgs e)
        {
            // Verifica che siano stati selezionati stagione, settore e trofeo
            if (rddl_stagione.SelectedItem == null || rddl_settore.SelectedItem == null || rddl_trofeo.SelectedItem == null)
            {
                MessageBox.Show("Seleziona stagione, settore e trofeo prima di esportare!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Recupera i valori selezionati
            int stagioneSelezionata = Convert.ToInt32(rddl_stagione.SelectedItem.Text);
            int IdSettore = Convert.ToInt32(rddl_settore.SelectedItem.Value);
            int idTrofeoSelezionata = Convert.ToInt32(rddl_trofeo.SelectedValue);

            // Carica i dati dalla query tramite la classe ClassificheTrofeiLoader
            ClassificheTrofeiLoader loader = new ClassificheTrofeiLoader();
            DataTable dataDettaglio = loader.CaricaCLassificaIndividualeTrofeoDettaglioGaraSocieta(stagioneSelezionata, IdSettore, idTrofeoSelezionata);

            // Verifica se ci sono dati da esportare
            if (dataDettaglio == null || dataDettaglio.Rows.Count == 0)
            {
                MessageBox.Show("Nessun dato da esportare!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Nome predefinito per il file Excel
            string idTrofeo = dataDettaglio.Rows[0]["id_trofeo"].ToString();

            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel files (*.xlsx)|*.xlsx";
                sfd.FileName = "DettaglioSocietaIDTrofeo_" + idTrofeo + ".xlsx";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (var package = new ExcelPackage())
                    {
                        // Crea un foglio di lavoro
                        var worksheet = package.Workbook.Worksheets.Add("Dettaglio Societa");

                        // Configura la tabella e le intestazioni
                        ConfiguraExcelTabellaDettagliSocieta(worksheet, dataDettaglio);

                        // Salva il file nel percorso selezionato
                        try
                        {
                            package.SaveAs(new FileInfo(sfd.FileName));

                            MessageBox.Show("Esportazione completata con successo!", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Errore durante l'esportazione: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void ConfiguraExcelTabellaDettagliSocieta(ExcelWorksheet worksheet, DataTable data)
        {
            // Colonne desiderate con nuovi nomi
            var headers = new string[]
            {
                "Stagione",
                "ID Trofeo",
                "ID Gara DALNERIA",
                "Sequenza Gara",
                "Cod Associzione",
                "Società",
                "Punteggio"
            };

            // Le colonne corrispondenti nel DataTable
            var columnNames = new string[]
            {
                "Stagione",
                "id_trofeo",
                "id_perfsn",
                "sequenza_gara",
                "cod_affiliazione",
                "acronimo_societa",
                "punteggio_societa"
            };

            // Scrivo le intestazioni delle colonne
            for (int col = 0; col < headers.Length; col++)
            {
                worksheet.Cells[1, col + 1].Value = headers[col];
                worksheet.Cells[1, col + 1].Style.Font.Bold = true;
                worksheet.Cells[1, col + 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                worksheet.Cells[1, col + 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.LightGray);
            }

            // Scrivo i dati nelle righe
            for (int row = 0; row < data.Rows.Count; row++)
            {
                for (int col = 0; col < columnNames.Length; col++)
                {
                    worksheet.Cells[row + 2, col + 1].Value = data.Rows[row][columnNames[col]];
                }
            }

            // Auto-adatta la larghezza delle colonne
            worksheet.Cells.AutoFitColumns();
        }

        /// <summary>
        /// Reloads the unfiltered somma-specialità data for the trophy instead of taking what
        /// grd_sommaSpec shows. Category and specialità filters do not affect the file.
        /// </summary>
        private void btn_exportspec_Click(object sender, EventArgs e)
        {
            // Verifica che siano stati selezionati stagione, settore e trofeo
            if (rddl_stagione.SelectedItem == null || rddl_settore.SelectedItem == null || rddl_trofeo.SelectedItem == null)
            {
                MessageBox.Show("Seleziona stagione, settore e trofeo prima di esportare!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Recupera i valori selezionati
            int stagioneSelezionata = Convert.ToInt32(rddl_stagione.SelectedItem.Text);
            int IdSettore = Convert.ToInt32(rddl_settore.SelectedItem.Value);
            int idTrofeoSelezionata = Convert.ToInt32(rddl_trofeo.SelectedValue);

            // Carica i dati dalla query tramite la classe ClassificheTrofeiLoader
            ClassificheTrofeiLoader loader = new ClassificheTrofeiLoader();
            DataTable dataDettaglio = loader.CaricaSommaSpecTrofeo(stagioneSelezionata, IdSettore, idTrofeoSelezionata);

            // Verifica se ci sono dati da esportare
            if (dataDettaglio == null || dataDettaglio.Rows.Count == 0)
            {
                MessageBox.Show("Nessun dato da esportare!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Nome predefinito per il file Excel
            string idTrofeo = dataDettaglio.Rows[0]["id_trofeo"].ToString();

            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel files (*.xlsx)|*.xlsx";
                sfd.FileName = "SommaSpecialitaIDTrofeo_" + idTrofeo + ".xlsx";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (var package = new ExcelPackage())
                    {
                        // Crea un foglio di lavoro
                        var worksheet = package.Workbook.Worksheets.Add("Somma Specialita");

                        // Configura la tabella e le intestazioni
                        ConfiguraExcelTabellaSommaSpec(worksheet, dataDettaglio);

                        // Salva il file nel percorso selezionato
                        try
                        {
                            package.SaveAs(new FileInfo(sfd.FileName));

                            MessageBox.Show("Esportazione completata con successo!", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Errore durante l'esportazione: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Column names here are looked up in the loader's raw table, so they must match its field
        /// names, e.g. "stagione" and "cognome". The derived Atleta column is not used.
        /// </summary>
        private void ConfiguraExcelTabellaSommaSpec(ExcelWorksheet worksheet, DataTable data)
        {
            // Colonne desiderate con nuovi nomi
            var headers = new string[]
            {
                            "Stagione",
                            "ID Trofeo",
                            "Trofeo",
                            "Specialita",
                            "Categoria",
                            "Sesso",
                            "Codice DALNERIA",
                            "Cognome",
                            "Nome",
                            "Società",
                            "Comitato",
                            "Somma Specialita"
            };

            // Le colonne corrispondenti nel DataTable
            var columnNames = new string[]
            {
                            "stagione",
                            "id_trofeo",
                            "denominazione",
                            "specialita",
                            "categoria",
                            "sesso",
                            "codicefisi",
                            "cognome",
                            "nome",
                            "acronimo_societa",
                            "siglacomitato",
                            "somma_punteggio"
            };

            // Scrivo le intestazioni delle colonne
            for (int col = 0; col < headers.Length; col++)
            {
                worksheet.Cells[1, col + 1].Value = headers[col];
                worksheet.Cells[1, col + 1].Style.Font.Bold = true;
                worksheet.Cells[1, col + 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                worksheet.Cells[1, col + 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.LightGray);
            }

            // Scrivo i dati nelle righe
            for (int row = 0; row < data.Rows.Count; row++)
            {
                for (int col = 0; col < columnNames.Length; col++)
                {
                    worksheet.Cells[row + 2, col + 1].Value = data.Rows[row][columnNames[col]];
                }
            }

            // Auto-adatta la larghezza delle colonne
            worksheet.Cells.AutoFitColumns();
        }

        // update
        private void lastupdate()
        {
            int stagioneSel = Convert.ToInt32(rddl_stagione.SelectedItem.Text);
            int idSettore = Convert.ToInt32(rddl_settore.SelectedItem.Value);
            int idTrofeo = Convert.ToInt32(rddl_trofeo.SelectedValue);

            // In view_lista_trofei the trophy is matched on the column named id.
            string query = "SELECT ultimo_aggiornamento FROM view_lista_trofei WHERE stagione = @stagione AND id_settore = @idSettore AND id = @idTrofeo";
            try
            {
                // The using disposes the connection, so GetConnection must return a new connection
                // on each call. ExecuteScalar needs it already open.
                using (SqlConnection conn = db.GetConnection())
                {
                    using (SqlCommand cmd = new SqlCommand(query, conn))
                    {
                        // Aggiungiamo i parametri per evitare SQL Injection
                        cmd.Parameters.AddWithValue("@stagione", stagioneSel);
                        cmd.Parameters.AddWithValue("@idSettore", idSettore);
                        cmd.Parameters.AddWithValue("@idTrofeo", idTrofeo);

                        // Eseguiamo la query e otteniamo la data
                        object result = cmd.ExecuteScalar();
                        // ExecuteScalar returns null when no row matches and DBNull when the
                        // column is NULL. Both cases show the "no update" text.
                        if (result != null && result != DBNull.Value)
                        {
                            rlabel_update.Text = "Ultimo aggiornamento: " + result.ToString();
                        }
                        else
                        {
                            rlabel_update.Text = "Nessun aggiornamento disponibile.";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the status label instead of a message box, so a failed lookup does
                // not interrupt the ranking display.
                rlabel_update.Text = "Errore: " + ex.Message;
            }
        }
        private void btn_exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
