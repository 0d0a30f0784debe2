/*
 * Opens SQL Server connections from the dalneria_trofei connection string and runs queries into
 * DataTables. ExecuteQuery opens, fills and closes its own connection, so its callers never hold
 * one. GetConnection instead returns an open connection that the caller must close, for example
 * with CloseConnection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace PelbeFen.baseclass
{
    internal class DBconnect
    {
        private readonly string connectionString;

        public DBconnect()
        {
            // If the configuration has no such entry, the indexer returns null and reading
            // ConnectionString throws a NullReferenceException.
            connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["dalneria_trofei"].ConnectionString;
        }

        public SqlConnection GetConnection()
        {
            try
            {
                var connection = new SqlConnection(connectionString);
                connection.Open();
                return connection;
            }
            catch (Exception ex)
            {
                // Any failure to open is rethrown with a generic message, and the original error
                // is kept as InnerException.
                throw new Exception("Errore durante l'apertura della connessione al database.", ex);
            }
        }

        public void CloseConnection(SqlConnection connection)
        {
            if (connection != null && connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
        }

        public DataTable ExecuteQuery(string query)
        {
            return ExecuteQuery(query, new SqlParameter[0]);
        }

        public DataTable ExecuteQuery(string query, params SqlParameter[] parameters)
        {
            DataTable dataTable = new DataTable();
            SqlConnection connection = null;

            try
            {
                connection = GetConnection();
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    if (parameters != null)
                    {
                        command.Parameters.AddRange(parameters);
                    }
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        adapter.Fill(dataTable);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure to open is wrapped twice: first by GetConnection, then here.
                throw new Exception("Errore durante l'esecuzione della query.", ex);
            }
            finally
            {
                // This runs even when Fill throws, so a failed query does not leave the connection
                // open.
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }

            return dataTable;
        }
    }
}
