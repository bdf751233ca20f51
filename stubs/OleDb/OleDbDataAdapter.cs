// Stand-in for the Access OLE DB provider (System.Data.OleDb) over SQLite: the data adapter.
// Fill and Update are the framework's DbDataAdapter over these classes; Update takes its INSERT,
// UPDATE and DELETE from an OleDbCommandBuilder, which hooks RowUpdating.
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbDataAdapter : DbDataAdapter
	{
		internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

		public OleDbDataAdapter() { }

		public new OleDbCommand SelectCommand
		{
			get { return (OleDbCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}

		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			EventHandler<RowUpdatingEventArgs> handler = RowUpdating;
			if (handler != null) handler(this, value);
		}
	}
}
