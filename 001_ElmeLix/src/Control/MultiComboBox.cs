using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElmeLix.Control
{
	/// <summary>
	/// 여러 열을 보여주는 콤보박스.
	/// DataTable을 DataSource로 묶으면 드롭다운의 각 항목에 그 행의 열 값들(최대 MaxColCnt개)을
	/// 나란히 그린다. 편집 부분에는 DisplayMember 값만 보인다.
	/// 호출하는 쪽에서 DrawMode = OwnerDrawVariable로 설정한다.
	/// </summary>
	public class MultiComboBox : ComboBox
	{
		private const int ColGap = 6;		//열 사이 간격

		private int m_nMaxColCnt = 7;		//드롭다운에 보여줄 최대 열 수
		private int[] m_arrColWidth = new int[0];	//열마다 가장 긴 값의 폭

		public MultiComboBox()
		{
		}

		public int MaxColCnt
		{
			get { return m_nMaxColCnt; }
			set { m_nMaxColCnt = value; }
		}

		/// <summary>
		/// 데이터가 묶이면 열 폭을 재고, 모든 열이 보이도록 드롭다운 폭을 넓힌다.
		/// </summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			base.OnDataSourceChanged(e);
			SetDropDownWidth();
		}

		/// <summary>
		/// 드롭다운을 열 때 (그 사이 행이 바뀌었을 수 있으므로) 다시 잰다.
		/// </summary>
		protected override void OnDropDown(EventArgs e)
		{
			SetDropDownWidth();
			base.OnDropDown(e);
		}

		private void SetDropDownWidth()
		{
			CalcColWidths();

			int nWidth = 0;
			foreach (int w in m_arrColWidth) nWidth += w + ColGap;
			nWidth += SystemInformation.VerticalScrollBarWidth;
			this.DropDownWidth = Math.Max(this.Width, nWidth);
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			e.ItemHeight = this.ItemHeight;
			base.OnMeasureItem(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < this.Items.Count)
			{
				object item = this.Items[e.Index];
				DataRowView drv = item as DataRowView;
				Color foreColor = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SystemColors.HighlightText : this.ForeColor;

				//편집 부분이나 DataRowView가 아닌 항목은 표시값 하나만
				if (drv == null || (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
				{
					TextRenderer.DrawText(e.Graphics, this.GetItemText(item), this.Font, e.Bounds, foreColor,
						TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
				}
				else
				{
					int nColCnt = Math.Min(drv.Row.Table.Columns.Count, m_nMaxColCnt);
					if (m_arrColWidth.Length != nColCnt) CalcColWidths();

					int x = e.Bounds.Left;
					for (int i = 0; i < nColCnt; i++)
					{
						Rectangle rc = new Rectangle(x, e.Bounds.Top, m_arrColWidth[i] + ColGap, e.Bounds.Height);
						TextRenderer.DrawText(e.Graphics, GetColText(drv, i), this.Font, rc, foreColor,
							TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
						x += rc.Width;

						//열 구분선
						if (i < nColCnt - 1)
						{
							using (Pen pen = new Pen(SystemColors.ControlLight))
								e.Graphics.DrawLine(pen, x - ColGap / 2, e.Bounds.Top, x - ColGap / 2, e.Bounds.Bottom);
						}
					}
				}
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}

		/// <summary>
		/// 묶인 행들에서 열마다(최대 MaxColCnt개) 가장 긴 값의 폭을 잰다.
		/// </summary>
		private void CalcColWidths()
		{
			DataTable dt = null;
			foreach (object item in this.Items)
			{
				DataRowView drv = item as DataRowView;
				if (drv != null)
				{
					dt = drv.Row.Table;
					break;
				}
			}
			if (dt == null)
			{
				m_arrColWidth = new int[0];
				return;
			}

			int nColCnt = Math.Min(dt.Columns.Count, m_nMaxColCnt);
			int[] arrWidth = new int[nColCnt];
			foreach (object item in this.Items)
			{
				DataRowView drv = item as DataRowView;
				if (drv == null) continue;
				for (int i = 0; i < nColCnt; i++)
				{
					int w = TextRenderer.MeasureText(GetColText(drv, i), this.Font).Width;
					if (w > arrWidth[i]) arrWidth[i] = w;
				}
			}
			m_arrColWidth = arrWidth;
		}

		private static string GetColText(DataRowView drv, int nCol)
		{
			object value = drv.Row[nCol];
			if (value is DateTime) return ((DateTime)value).ToShortDateString();
			return Convert.ToString(value);
		}
	}
}
