// Stand-in for the Access OLE DB provider (System.Data.OleDb) over SQLite: a transaction on the
// connection's SQLite database.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbTransaction : DbTransaction
	{
		private readonly OleDbConnection m_conn;
		private readonly SqliteTransaction m_tran;

		internal OleDbTransaction(OleDbConnection conn, SqliteTransaction tran)
		{
			m_conn = conn;
			m_tran = tran;
		}

		protected override DbConnection DbConnection
		{
			get { return m_conn; }
		}

		public override IsolationLevel IsolationLevel
		{
			get { return m_tran.IsolationLevel; }
		}

		public override void Commit()
		{
			try
			{
				m_tran.Commit();
			}
			catch (SqliteException e)
			{
				// Errors come from SQLite, not Access, yet surface as OleDbException, as the real
				// provider's do.
				throw new OleDbException(e);
			}
		}

		public override void Rollback()
		{
			try
			{
				m_tran.Rollback();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e);
			}
		}
	}
}
