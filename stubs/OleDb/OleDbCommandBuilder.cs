// Stand-in for the Access OLE DB provider (System.Data.OleDb) over SQLite: the command builder.
// The framework's DbCommandBuilder reads the key columns from the select command's schema and
// writes the INSERT, UPDATE and DELETE of one row with '?' markers, as the Access provider does.
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbCommandBuilder : DbCommandBuilder
	{
		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			QuotePrefix = "[";
			QuoteSuffix = "]";
			DataAdapter = adapter;
		}

		// SQLite binds each value with its own type, so a parameter needs nothing from the schema.
		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }

		protected override string GetParameterName(int parameterOrdinal)
		{
			return "p" + parameterOrdinal;
		}

		protected override string GetParameterName(string parameterName)
		{
			return "@" + parameterName;
		}

		protected override string GetParameterPlaceholder(int parameterOrdinal)
		{
			return "?";
		}

		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			if (adapter == DataAdapter)
				((OleDbDataAdapter)adapter).RowUpdating -= OnRowUpdating;
			else
				((OleDbDataAdapter)adapter).RowUpdating += OnRowUpdating;
		}

		private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
		{
			RowUpdatingHandler(e);
		}
	}
}
