// Stand-in for the Access OLE DB provider (System.Data.OleDb) over SQLite: the error the provider
// raises, carrying SQLite's message.
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbException : DbException
	{
		internal OleDbException(Exception inner) : base(inner.Message, inner) { }
	}
}
