// Stand-in per SQL Server, che qui non si può avere: ascolta su 127.0.0.1:1433, parla il TDS
// che System.Data.SqlClient di Mono invia (prelogin, login, batch SQL, sp_executesql) e passa
// ogni istruzione, con i suoi parametri, a SQLite, caricato da db/schema.sql e da dati.sql.
// L'accesso di SQL Server non è ricostruito: ogni login è accettato.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Serves an in-memory SQLite database, filled at start from schema.sql and then dati.sql, to TDS
// clients on loopback port 1433, with one background thread per connection and every statement run
// under a lock on the one shared connection. Unlike SQL Server, nothing is written to disk, so
// every change is lost when the process ends.
var db = new SqliteConnection("Data Source=:memory:");
db.Open();
foreach (var file in new[] { "schema.sql", "dati.sql" })
{
    using var carica = db.CreateCommand();
    carica.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file));
    carica.ExecuteNonQuery();
}

var listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
Console.WriteLine("Stand-in di SQL Server in ascolto su 127.0.0.1:1433");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Tds.Servi(client, db)) { IsBackground = true }.Start();
}

static class Tds
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public static void Servi(TcpClient client, SqliteConnection db)
    {
        using var stream = client.GetStream();
        try
        {
            while (true)
            {
                var (tipo, dati) = Leggi(stream);
                var risposta = new Risposta();
                switch (tipo)
                {
                    case 0x12: Prelogin(risposta); break;
                    case 0x10: Login(risposta, dati); break;
                    case 0x01:
                        int h = BitConverter.ToInt32(dati, 0);
                        Esegui(risposta, db, Encoding.Unicode.GetString(dati, h, dati.Length - h), new List<SqliteParameter>(), false);
                        break;
                    case 0x03: Rpc(risposta, db, dati); break;
                    default: risposta.Done(0xFD, 0x20, 0, 0); break;
                }
                risposta.Invia(stream);
            }
        }
        catch (EndOfStreamException) { }
        catch (IOException) { }
    }

    // un messaggio può arrivare in più pacchetti: si legge fino a quello con lo stato EOM
    static (byte, byte[]) Leggi(Stream stream)
    {
        var dati = new MemoryStream();
        var intestazione = new byte[8];
        do
        {
            stream.ReadExactly(intestazione);
            var corpo = new byte[(intestazione[2] << 8 | intestazione[3]) - 8];
            stream.ReadExactly(corpo);
            dati.Write(corpo);
        }
        while ((intestazione[1] & 0x01) == 0);
        return (intestazione[0], dati.ToArray());
    }

    static void Prelogin(Risposta r)
    {
        // VERSION, ENCRYPTION = 2 (non supportata), INSTOPT, MARS = 0
        byte[] opzioni = { 0, 1, 2, 4 };
        byte[][] valori = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        int offset = opzioni.Length * 5 + 1;
        for (int i = 0; i < opzioni.Length; i++)
        {
            r.W.Write(opzioni[i]);
            r.W.Write((byte)(offset >> 8)); r.W.Write((byte)offset);
            r.W.Write((byte)0); r.W.Write((byte)valori[i].Length);
            offset += valori[i].Length;
        }
        r.W.Write((byte)0xFF);
        foreach (var v in valori) r.W.Write(v);
    }

    static void Login(Risposta r, byte[] login)
    {
        // Only the database name is read from the login record, and user name and password are not
        // checked as SQL Server would check them. The previous database is always reported as
        // master.
        string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), BitConverter.ToUInt16(login, 70) * 2);
        r.EnvChange(1, BVarChar(database), BVarChar("master"));
        r.EnvChange(7, [5, .. Collation], [0]);
        r.EnvChange(4, BVarChar("4096"), BVarChar("4096"));
        var prog = BVarChar("Microsoft SQL Server");
        r.W.Write((byte)0xAD);
        r.W.Write((ushort)(1 + 4 + prog.Length + 4));
        r.W.Write((byte)1);
        r.W.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        r.W.Write(prog);
        r.W.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        r.Done(0xFD, 0, 0, 0);
    }

    // sp_executesql: l'istruzione, le dichiarazioni, poi ogni valore con nome
    static void Rpc(Risposta r, SqliteConnection db, byte[] d)
    {
        int p = BitConverter.ToInt32(d, 0);
        int nome = BitConverter.ToUInt16(d, p);
        p += nome == 0xFFFF ? 4 : 2 + nome * 2;
        p += 2;
        var valori = new List<(string, object)>();
        while (p < d.Length)
        {
            string nomeParametro = Encoding.Unicode.GetString(d, p + 1, d[p] * 2);
            p += 1 + d[p] * 2 + 1;
            byte tipo = d[p++];
            object valore;
            if (tipo == 0x26)
            {
                // INTN: lunghezza massima, lunghezza (0 = NULL), valore
                int lunghezza = d[p + 1];
                p += 2;
                valore = lunghezza == 0 ? DBNull.Value : lunghezza == 8 ? BitConverter.ToInt64(d, p) : BitConverter.ToInt32(d, p);
                p += lunghezza;
            }
            else if (tipo == 0xE7)
            {
                // NVARCHAR: lunghezza massima, collation, lunghezza (0xFFFF = NULL), testo
                int lunghezza = BitConverter.ToUInt16(d, p + 7);
                p += 9;
                valore = lunghezza == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(d, p, lunghezza);
                p += lunghezza == 0xFFFF ? 0 : lunghezza;
            }
            else
            {
                throw new NotSupportedException("Tipo di parametro TDS non gestito: 0x" + tipo.ToString("X2"));
            }
            valori.Add((nomeParametro, valore));
        }
        // The first two RPC parameters, the statement and its declarations, are not passed on, and
        // the procedure name in the request is skipped unread, so any RPC is run as if it were
        // sp_executesql.
        var parametri = valori.Skip(2).Select(v => new SqliteParameter(v.Item1, v.Item2)).ToList();
        Esegui(r, db, (string)valori[0].Item2, parametri, true);
    }

    static void Esegui(Risposta r, SqliteConnection db, string sql, List<SqliteParameter> parametri, bool rpc)
    {
        // l'unica riscrittura: il + tra stringhe di T-SQL è || in SQLite
        sql = Regex.Replace(sql, @"'\s*\+|\+\s*'", m => m.Value.Replace("+", "||"));
        Console.WriteLine("Esecuzione: " + Regex.Replace(sql.Trim(), @"\s+", " "));
        long righe = 0;
        ushort stato = 0x10;
        try
        {
            lock (db)
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddRange(parametri);
                using var reader = cmd.ExecuteReader();
                if (reader.FieldCount > 0)
                {
                    var tabella = new List<object[]>();
                    while (reader.Read())
                    {
                        var riga = new object[reader.FieldCount];
                        reader.GetValues(riga);
                        tabella.Add(riga);
                    }
                    Risultato(r, reader, tabella);
                    righe = tabella.Count;
                }
                else
                {
                    righe = Math.Max(0, reader.RecordsAffected);
                }
            }
        }
        catch (SqliteException ex)
        {
            Console.WriteLine("Errore: " + ex.Message);
            var testo = Encoding.Unicode.GetBytes(ex.Message);
            var server = BVarChar("127.0.0.1");
            r.W.Write((byte)0xAA);
            r.W.Write((ushort)(4 + 1 + 1 + 2 + testo.Length + server.Length + 1 + 4));
            // Every SQLite failure is reported with error number 50000, state 1 and class 16,
            // rather than the number SQL Server would give for that error.
            r.W.Write(50000);
            r.W.Write((byte)1);
            r.W.Write((byte)16);
            r.W.Write((ushort)(testo.Length / 2));
            r.W.Write(testo);
            r.W.Write(server);
            r.W.Write((byte)0);
            r.W.Write(1);
            stato = 0x02;
        }
        if (rpc)
        {
            r.Done(0xFF, stato, 0xC1, righe);
            r.W.Write((byte)0x79);
            r.W.Write(0);
            r.Done(0xFE, (ushort)(stato & 0x02), 0xE0, 0);
        }
        else
        {
            r.Done(0xFD, stato, 0xC1, righe);
        }
    }

    // il tipo di ogni colonna viene dai suoi valori: interi, reali, altrimenti testo
    static void Risultato(Risposta r, SqliteDataReader reader, List<object[]> tabella)
    {
        var tipi = new byte[reader.FieldCount];
        r.W.Write((byte)0x81);
        r.W.Write((ushort)reader.FieldCount);
        for (int c = 0; c < reader.FieldCount; c++)
        {
            var valori = tabella.Select(t => t[c]).Where(v => v != DBNull.Value).ToList();
            bool numeri = valori.Count > 0 && valori.All(v => v is long || v is double);
            // Types come from the returned values, not from declared column types as in SQL
            // Server, so a column holding only NULLs, or a result with no rows, is sent as
            // nvarchar.
            tipi[c] = !numeri ? (byte)0xE7 : valori.All(v => v is long) ? (byte)0x26 : (byte)0x6D;
            r.W.Write(0);
            r.W.Write((ushort)0x0001);
            r.W.Write(tipi[c]);
            if (tipi[c] == 0xE7) { r.W.Write((ushort)8000); r.W.Write(Collation); }
            else r.W.Write((byte)8);
            r.W.Write(BVarChar(reader.GetName(c)));
        }
        foreach (var riga in tabella)
        {
            r.W.Write((byte)0xD1);
            for (int c = 0; c < riga.Length; c++)
            {
                if (riga[c] == DBNull.Value)
                {
                    if (tipi[c] == 0xE7) r.W.Write((ushort)0xFFFF); else r.W.Write((byte)0);
                }
                else if (tipi[c] == 0x26) { r.W.Write((byte)8); r.W.Write((long)riga[c]); }
                else if (tipi[c] == 0x6D) { r.W.Write((byte)8); r.W.Write(Convert.ToDouble(riga[c])); }
                else
                {
                    var testo = Encoding.Unicode.GetBytes(Convert.ToString(riga[c], CultureInfo.InvariantCulture));
                    r.W.Write((ushort)testo.Length);
                    r.W.Write(testo);
                }
            }
        }
    }

    static byte[] BVarChar(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];

    class Risposta
    {
        readonly MemoryStream corpo = new MemoryStream();
        public readonly BinaryWriter W;

        public Risposta() { W = new BinaryWriter(corpo); }

        public void EnvChange(byte tipo, byte[] nuovo, byte[] vecchio)
        {
            W.Write((byte)0xE3);
            W.Write((ushort)(1 + nuovo.Length + vecchio.Length));
            W.Write(tipo);
            W.Write(nuovo);
            W.Write(vecchio);
        }

        public void Done(byte token, ushort stato, ushort comando, long righe)
        {
            W.Write(token);
            W.Write(stato);
            W.Write(comando);
            W.Write(righe);
        }

        // pacchetti di tipo 4 da al più 4096 byte, l'ultimo con lo stato EOM
        public void Invia(Stream stream)
        {
            var dati = corpo.ToArray();
            byte numero = 1;
            int p = 0;
            do
            {
                int n = Math.Min(4088, dati.Length - p);
                bool ultimo = p + n == dati.Length;
                stream.Write([4, (byte)(ultimo ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, numero++, 0]);
                stream.Write(dati, p, n);
                p += n;
            }
            while (p < dati.Length);
        }
    }
}
