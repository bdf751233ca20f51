// Stand-in for the Access OLE DB provider (System.Data.OleDb) over SQLite: a command parameter.
// As with Access, the name does not matter: parameters bind to the markers by position.
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbParameter : DbParameter
	{
		public OleDbParameter() { }

		public OleDbParameter(string name, object value)
		{
			ParameterName = name;
			Value = value;
		}

		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get; set; }

		public override void ResetDbType()
		{
			DbType = DbType.Object;
		}
	}
}
