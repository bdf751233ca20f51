// Stand-in for the Access OLE DB provider (System.Data.OleDb) over SQLite: the parameters of a
// command, kept in the order they are added, which is the order they bind in.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbParameterCollection : DbParameterCollection
	{
		private readonly List<OleDbParameter> m_list = new List<OleDbParameter>();

		internal OleDbParameterCollection() { }

		/// <summary>
		/// Neither Add checks for null or for a parameter already held by another collection; the
		/// real collection throws ArgumentNullException or ArgumentException there.
		/// </summary>
		public OleDbParameter Add(OleDbParameter value)
		{
			m_list.Add(value);
			return value;
		}

		public OleDbParameter AddWithValue(string parameterName, object value)
		{
			return Add(new OleDbParameter(parameterName, value));
		}

		public override int Add(object value)
		{
			m_list.Add((OleDbParameter)value);
			return m_list.Count - 1;
		}

		public override void AddRange(Array values)
		{
			foreach (object value in values) Add(value);
		}

		public override int Count
		{
			get { return m_list.Count; }
		}

		public override object SyncRoot
		{
			get { return ((ICollection)m_list).SyncRoot; }
		}

		public override void Clear()
		{
			m_list.Clear();
		}

		public override bool Contains(object value)
		{
			return m_list.Contains(value as OleDbParameter);
		}

		public override bool Contains(string value)
		{
			return IndexOf(value) >= 0;
		}

		public override void CopyTo(Array array, int index)
		{
			((ICollection)m_list).CopyTo(array, index);
		}

		public override IEnumerator GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		protected override DbParameter GetParameter(int index)
		{
			return m_list[index];
		}

		protected override DbParameter GetParameter(string parameterName)
		{
			// An unknown name gives IndexOf -1, so List throws ArgumentOutOfRangeException here,
			// where the real collection throws IndexOutOfRangeException.
			return m_list[IndexOf(parameterName)];
		}

		public override int IndexOf(object value)
		{
			return m_list.IndexOf(value as OleDbParameter);
		}

		public override int IndexOf(string parameterName)
		{
			return m_list.FindIndex(p => p.ParameterName == parameterName);
		}

		public override void Insert(int index, object value)
		{
			m_list.Insert(index, (OleDbParameter)value);
		}

		public override void Remove(object value)
		{
			m_list.Remove(value as OleDbParameter);
		}

		public override void RemoveAt(int index)
		{
			m_list.RemoveAt(index);
		}

		public override void RemoveAt(string parameterName)
		{
			m_list.RemoveAt(IndexOf(parameterName));
		}

		protected override void SetParameter(int index, DbParameter value)
		{
			m_list[index] = (OleDbParameter)value;
		}

		protected override void SetParameter(string parameterName, DbParameter value)
		{
			m_list[IndexOf(parameterName)] = (OleDbParameter)value;
		}
	}
}
