// Stand-in for the Access OLE DB provider (System.Data.OleDb) over SQLite: a forward-only reader.
// Values keep the types Access gives: SQLite's 64-bit integers (COUNT(*) and the like) come back as
// Int32 (callers cast them with (int)); varchar, float, datetime and blob columns read as String,
// Double, DateTime and Byte[].
using System.Collections;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbDataReader : DbDataReader
	{
		private readonly SqliteCommand m_cmd;
		private readonly SqliteDataReader m_reader;

		internal OleDbDataReader(SqliteCommand cmd, SqliteDataReader reader)
		{
			m_cmd = cmd;
			m_reader = reader;
		}

		private static Type MapType(Type type)
		{
			return type == typeof(long) ? typeof(int) : type;
		}

		private static object MapValue(object value)
		{
			return value is long ? (object)Convert.ToInt32(value) : value;
		}

		public override int Depth
		{
			get { return m_reader.Depth; }
		}

		public override int FieldCount
		{
			get { return m_reader.FieldCount; }
		}

		public override int VisibleFieldCount
		{
			get { return m_reader.VisibleFieldCount; }
		}

		public override bool HasRows
		{
			get { return m_reader.HasRows; }
		}

		public override bool IsClosed
		{
			get { return m_reader.IsClosed; }
		}

		public override int RecordsAffected
		{
			get { return m_reader.RecordsAffected; }
		}

		public override object this[int ordinal]
		{
			get { return GetValue(ordinal); }
		}

		public override object this[string name]
		{
			get { return GetValue(GetOrdinal(name)); }
		}

		public override bool Read()
		{
			try
			{
				return m_reader.Read();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e);
			}
		}

		public override bool NextResult()
		{
			return m_reader.NextResult();
		}

		public override void Close()
		{
			m_reader.Close();
			m_cmd.Dispose();
		}

		public override DataTable GetSchemaTable()
		{
			DataTable schema = m_reader.GetSchemaTable();
			foreach (DataRow row in schema.Rows)
			{
				if (row["DataType"] is Type) row["DataType"] = MapType((Type)row["DataType"]);
			}
			return schema;
		}

		public override string GetName(int ordinal)
		{
			return m_reader.GetName(ordinal);
		}

		public override int GetOrdinal(string name)
		{
			return m_reader.GetOrdinal(name);
		}

		public override string GetDataTypeName(int ordinal)
		{
			return m_reader.GetDataTypeName(ordinal);
		}

		public override Type GetFieldType(int ordinal)
		{
			return MapType(m_reader.GetFieldType(ordinal));
		}

		public override object GetValue(int ordinal)
		{
			return MapValue(m_reader.GetValue(ordinal));
		}

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < n; i++) values[i] = GetValue(i);
			return n;
		}

		public override bool IsDBNull(int ordinal)
		{
			return m_reader.IsDBNull(ordinal);
		}

		public override bool GetBoolean(int ordinal)
		{
			return m_reader.GetBoolean(ordinal);
		}

		public override byte GetByte(int ordinal)
		{
			return m_reader.GetByte(ordinal);
		}

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			return m_reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		public override char GetChar(int ordinal)
		{
			return m_reader.GetChar(ordinal);
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			return m_reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		public override DateTime GetDateTime(int ordinal)
		{
			return m_reader.GetDateTime(ordinal);
		}

		public override decimal GetDecimal(int ordinal)
		{
			return m_reader.GetDecimal(ordinal);
		}

		public override double GetDouble(int ordinal)
		{
			return m_reader.GetDouble(ordinal);
		}

		public override float GetFloat(int ordinal)
		{
			return m_reader.GetFloat(ordinal);
		}

		public override Guid GetGuid(int ordinal)
		{
			return m_reader.GetGuid(ordinal);
		}

		public override short GetInt16(int ordinal)
		{
			return m_reader.GetInt16(ordinal);
		}

		/// <summary>
		/// Any value Convert.ToInt32 accepts is converted here, a Double or a numeric String
		/// included; the real reader throws InvalidCastException unless the column holds an Int32.
		/// </summary>
		public override int GetInt32(int ordinal)
		{
			return Convert.ToInt32(m_reader.GetValue(ordinal));
		}

		public override long GetInt64(int ordinal)
		{
			return m_reader.GetInt64(ordinal);
		}

		public override string GetString(int ordinal)
		{
			return m_reader.GetString(ordinal);
		}

		public override IEnumerator GetEnumerator()
		{
			return new DbEnumerator(this);
		}
	}
}
