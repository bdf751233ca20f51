// Stand-in for the Access OLE DB provider (System.Data.OleDb) over SQLite: the connection.
// "Provider=...;Data Source=<file>" opens <file> as an SQLite database (an *.mdb project file is an
// SQLite file under that name); backslashes in the path become '/', and foreign keys are switched on
// so that deleting a row deletes its dependants (ON DELETE CASCADE), as the Access relationships do.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : DbConnection
	{
		private string m_sConnectionString = "";
		private SqliteConnection m_conn;

		public OleDbConnection() { }

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		internal SqliteConnection Inner
		{
			get { return m_conn; }
		}

		public override string ConnectionString
		{
			get { return m_sConnectionString; }
			set
			{
				m_sConnectionString = value ?? "";
				DbConnectionStringBuilder csb = new DbConnectionStringBuilder();
				csb.ConnectionString = m_sConnectionString;
				object path;
				SqliteConnectionStringBuilder scsb = new SqliteConnectionStringBuilder();
				scsb.DataSource = csb.TryGetValue("Data Source", out path) ? path.ToString().Replace('\\', '/') : "";
				scsb.FailIfMissing = true;
				m_conn = new SqliteConnection(scsb.ConnectionString);
			}
		}

		public override string Database
		{
			get { return ""; }
		}

		public override string DataSource
		{
			get { return m_conn.DataSource; }
		}

		public override string ServerVersion
		{
			get { return m_conn.ServerVersion; }
		}

		public override ConnectionState State
		{
			get { return m_conn == null ? ConnectionState.Closed : m_conn.State; }
		}

		public override void Open()
		{
			try
			{
				m_conn.Open();
				using (SqliteCommand cmd = m_conn.CreateCommand())
				{
					cmd.CommandText = "PRAGMA foreign_keys = ON";
					cmd.ExecuteNonQuery();
				}
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e);
			}
		}

		public override void Close()
		{
			if (m_conn != null) m_conn.Close();
		}

		public new OleDbTransaction BeginTransaction()
		{
			return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
		}

		public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
		{
			return (OleDbTransaction)BeginDbTransaction(isolationLevel);
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			try
			{
				// SQLite knows two levels: ReadCommitted begins deferred, the rest begin immediate.
				return new OleDbTransaction(this, m_conn.BeginTransaction(isolationLevel == IsolationLevel.ReadCommitted ?
					IsolationLevel.ReadCommitted : IsolationLevel.Serializable));
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e);
			}
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException();
		}

		protected override DbCommand CreateDbCommand()
		{
			return new OleDbCommand(null, this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_conn != null) m_conn.Dispose();
			base.Dispose(disposing);
		}
	}
}
