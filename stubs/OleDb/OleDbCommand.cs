// Stand-in for the Access OLE DB provider (System.Data.OleDb) over SQLite: a command.
// The Access SQL the code sends is handed to SQLite with the engine's rules kept: parameter markers
// (? or @name) bind by position whatever their names, SELECT TOP n becomes LIMIT n, and [bracket]
// names pass as they are (SQLite reads them).
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : DbCommand
	{
		private static readonly Regex s_top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*?)[\s;]*$",
			RegexOptions.IgnoreCase | RegexOptions.Singleline);

		private OleDbConnection m_conn;
		private OleDbTransaction m_tran;
		private readonly OleDbParameterCollection m_params = new OleDbParameterCollection();

		public OleDbCommand() { }

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			CommandText = cmdText;
			m_conn = connection;
		}

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; } = 30;
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		public new OleDbConnection Connection
		{
			get { return m_conn; }
			set { m_conn = value; }
		}

		public new OleDbParameterCollection Parameters
		{
			get { return m_params; }
		}

		public new OleDbTransaction Transaction
		{
			get { return m_tran; }
			set { m_tran = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return m_conn; }
			set { m_conn = (OleDbConnection)value; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return m_params; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return m_tran; }
			set { m_tran = (OleDbTransaction)value; }
		}

		public new OleDbDataReader ExecuteReader()
		{
			return ExecuteReader(CommandBehavior.Default);
		}

		public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			SqliteCommand cmd = CreateSqliteCommand();
			try
			{
				return new OleDbDataReader(cmd, cmd.ExecuteReader(behavior));
			}
			catch (SqliteException e)
			{
				cmd.Dispose();
				throw new OleDbException(e);
			}
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return ExecuteReader(behavior);
		}

		public override int ExecuteNonQuery()
		{
			using (SqliteCommand cmd = CreateSqliteCommand())
			{
				try
				{
					return cmd.ExecuteNonQuery();
				}
				catch (SqliteException e)
				{
					throw new OleDbException(e);
				}
			}
		}

		public override object ExecuteScalar()
		{
			using (OleDbDataReader reader = ExecuteReader())
			{
				return reader.Read() ? reader.GetValue(0) : null;
			}
		}

		/// <summary>
		/// Cancel and Prepare do nothing here; the real command cancels a running command and
		/// prepares the statement on the data source.
		/// </summary>
		public override void Cancel() { }

		public override void Prepare() { }

		protected override DbParameter CreateDbParameter()
		{
			return new OleDbParameter();
		}

		// The SQLite command for this text: TOP rewritten, every marker a '?' bound in order.
		private SqliteCommand CreateSqliteCommand()
		{
			string sql = CommandText ?? "";
			Match m = s_top.Match(sql);
			if (m.Success)
				sql = "SELECT " + m.Groups[2].Value + " LIMIT " + m.Groups[1].Value;

			// The Transaction set on the command is not passed on, and nothing checks that the
			// connection is set and open, where the real command throws InvalidOperationException.
			SqliteCommand cmd = m_conn.Inner.CreateCommand();
			cmd.CommandText = PositionalMarkers(sql);
			cmd.CommandTimeout = CommandTimeout;
			foreach (OleDbParameter p in m_params)
			{
				SqliteParameter sp = new SqliteParameter();
				// Only Value is passed on; DbType, Size and Direction are ignored, so output
				// parameters get nothing back, unlike the real provider.
				sp.Value = p.Value ?? DBNull.Value;
				cmd.Parameters.Add(sp);
			}
			return cmd;
		}

		// Replaces each @name marker by '?', outside quoted strings and [names].
		private static string PositionalMarkers(string sql)
		{
			StringBuilder sb = new StringBuilder(sql.Length);
			char close = '\0';
			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				if (close != '\0')
				{
					if (c == close) close = '\0';
					sb.Append(c);
				}
				else if (c == '\'' || c == '"')
				{
					close = c;
					sb.Append(c);
				}
				else if (c == '[')
				{
					close = ']';
					sb.Append(c);
				}
				else if (c == '@')
				{
					while (i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_')) i++;
					sb.Append('?');
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
	}
}
