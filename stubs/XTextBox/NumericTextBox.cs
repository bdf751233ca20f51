// Stand-in for the outside numeric text box control library (namespace XTextBox, not in the repository):
// a TextBox that takes numbers only, written from its callers in GUI/FrmRptDetails.cs (the range, decimals
// and sign the Designer sets, Single, TextForDBNull).
using System;
using System.Globalization;
using System.Windows.Forms;

namespace XTextBox
{
    /// <summary>
    /// 숫자만 입력받는 텍스트박스.
    /// 숫자가 아닌 글, 자릿수를 넘는 글, 범위를 벗어난 값은 받아들이지 않고 앞의 글로 되돌린다.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        private bool m_bAllowNegative = true;
        private int m_nDigitsInGroup;            // 천단위 구분 자릿수 (0 = 구분 없음)
        private int m_nFlags;                    // 추가 옵션 비트 (0 = 기본 동작)
        private int m_nMaxDecimalPlaces = 2;
        private int m_nMaxWholeDigits = 10;
        private string m_sPrefix = "";
        private double m_dRangeMax = double.MaxValue;
        private double m_dRangeMin = double.MinValue;

        private string m_sLastText = "";         // 마지막으로 받아들인 글 (입력 중인 "-", "1." 포함)
        private string m_sLastValid = "";        // 마지막으로 범위 안에 있던 글
        private bool m_bReverting;

        public NumericTextBox()
        {
        }

        #region 속성
        public bool AllowNegative
        {
            get { return m_bAllowNegative; }
            set { m_bAllowNegative = value; }
        }

        public int DigitsInGroup
        {
            get { return m_nDigitsInGroup; }
            set { m_nDigitsInGroup = value; }
        }

        public int Flags
        {
            get { return m_nFlags; }
            set { m_nFlags = value; }
        }

        public int MaxDecimalPlaces
        {
            get { return m_nMaxDecimalPlaces; }
            set { m_nMaxDecimalPlaces = value; }
        }

        public int MaxWholeDigits
        {
            get { return m_nMaxWholeDigits; }
            set { m_nMaxWholeDigits = value; }
        }

        public string Prefix
        {
            get { return m_sPrefix; }
            set { m_sPrefix = value == null ? "" : value; }
        }

        public double RangeMax
        {
            get { return m_dRangeMax; }
            set { m_dRangeMax = value; }
        }

        public double RangeMin
        {
            get { return m_dRangeMin; }
            set { m_dRangeMin = value; }
        }

        /// <summary>
        /// 입력된 값. 비어 있거나 숫자가 아니면 0.
        /// </summary>
        public float Single
        {
            get
            {
                double d;
                return TryGetValue(Text, out d) ? (float)d : 0f;
            }
            set { Text = Format(value); }
        }

        /// <summary>
        /// 셀 값을 보여준다. DBNull(또는 null)이면 빈칸, 아니면 그 숫자.
        /// 읽으면 빈칸은 DBNull, 아니면 값.
        /// </summary>
        public object TextForDBNull
        {
            get
            {
                if (Normalize(Text).Length == 0) return DBNull.Value;
                return Single;
            }
            set
            {
                if (value == null || value is DBNull)
                    Text = "";
                else
                    Text = Format(Convert.ToDouble(value));
            }
        }

        /// <summary>
        /// 코드에서 넣은 숫자가 소수 자릿수를 넘으면(예: Convert.ToString(50f - 47.6f)) 자릿수에 맞춰
        /// 반올림해서 보여준다. 숫자가 아닌 글은 OnTextChanged에서 되돌린다.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                double d;
                if (value != null && !IsShapeOK(Normalize(value)) &&
                    double.TryParse(Normalize(value), NumberStyles.Float, CultureInfo.CurrentCulture, out d))
                {
                    value = Format(d);
                }
                base.Text = value;
            }
        }
        #endregion

        #region 입력 검사
        protected override void OnTextChanged(EventArgs e)
        {
            if (m_bReverting) return;

            string s = base.Text;
            if (!IsAcceptable(s))
            {
                // 받아들이지 않은 글: 앞의 글로 되돌리고 커서는 입력하던 자리에 둔다.
                int nCaret = SelectionStart - (s.Length - m_sLastText.Length);
                m_bReverting = true;
                base.Text = m_sLastText;
                m_bReverting = false;
                SelectionStart = Math.Max(0, Math.Min(nCaret, m_sLastText.Length));
                return;
            }

            m_sLastText = s;
            double d;
            if (Normalize(s).Length == 0 || (TryGetValue(s, out d) && InRange(d)))
                m_sLastValid = s;

            base.OnTextChanged(e);
        }

        /// <summary>
        /// 포커스를 잃을 때 값이 범위 밖이거나 덜 입력된 글("-" 등)이면 마지막으로 맞았던 값으로 되돌린다.
        /// Leave 처리기보다 먼저 하므로 처리기는 맞는 값을 읽는다.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            double d;
            string s = Normalize(Text);
            if (s.Length > 0 && !(TryGetValue(Text, out d) && InRange(d)))
                Text = m_sLastValid;
            base.OnLeave(e);
        }

        /// <summary>
        /// 입력 중에도 받아들일 글인가: 숫자 모양이 맞고, 더 입력해도 범위 안으로 돌아올 수 없을 만큼
        /// 넘친 값이 아니면 된다 (범위 [10, 100]에서 "5"는 "50"이 될 수 있으므로 받는다).
        /// </summary>
        private bool IsAcceptable(string text)
        {
            string s = Normalize(text);
            if (!IsShapeOK(s)) return false;

            double d;
            if (!double.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out d))
                return true;    // "", "-", "." 처럼 아직 덜 입력된 글
            if (d >= 0 && d > m_dRangeMax) return false;
            if (d <= 0 && d < m_dRangeMin) return false;
            return true;
        }

        /// <summary>
        /// 부호, 정수부 자릿수, 소수점, 소수 자릿수를 본다.
        /// </summary>
        private bool IsShapeOK(string s)
        {
            NumberFormatInfo nfi = NumberFormatInfo.CurrentInfo;
            int i = 0;
            if (s.StartsWith(nfi.NegativeSign, StringComparison.Ordinal))
            {
                if (!m_bAllowNegative) return false;
                i = nfi.NegativeSign.Length;
            }

            int nWhole = 0, nDecimal = 0;
            bool bPoint = false;
            for (; i < s.Length; i++)
            {
                char c = s[i];
                if (c >= '0' && c <= '9')
                {
                    if (bPoint) nDecimal++;
                    else nWhole++;
                }
                else if (!bPoint && m_nMaxDecimalPlaces > 0 &&
                    string.CompareOrdinal(s, i, nfi.NumberDecimalSeparator, 0, nfi.NumberDecimalSeparator.Length) == 0)
                {
                    bPoint = true;
                    i += nfi.NumberDecimalSeparator.Length - 1;
                }
                else
                    return false;
            }
            return nWhole <= m_nMaxWholeDigits && nDecimal <= m_nMaxDecimalPlaces;
        }

        private bool InRange(double d)
        {
            return d >= m_dRangeMin && d <= m_dRangeMax;
        }

        private bool TryGetValue(string text, out double d)
        {
            string s = Normalize(text);
            d = 0;
            return double.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out d);
        }

        /// <summary>
        /// 앞붙이(Prefix)와 천단위 구분자를 뺀 숫자 부분.
        /// </summary>
        private string Normalize(string text)
        {
            string s = text == null ? "" : text;
            if (m_sPrefix.Length > 0 && s.StartsWith(m_sPrefix, StringComparison.Ordinal))
                s = s.Substring(m_sPrefix.Length);
            if (m_nDigitsInGroup > 0)
                s = s.Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, "");
            return s;
        }

        /// <summary>
        /// 값을 앞붙이, 천단위 구분, 소수 자릿수(끝의 0은 뺌)에 맞춰 글로 만든다. 예: 7.5 → "7.5", 50 → "50".
        /// </summary>
        private string Format(double d)
        {
            NumberFormatInfo nfi = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
            string sFormat = "0";
            if (m_nDigitsInGroup > 0)
            {
                nfi.NumberGroupSizes = new int[] { m_nDigitsInGroup };
                sFormat = "#,0";
            }
            if (m_nMaxDecimalPlaces > 0)
                sFormat += "." + new string('#', m_nMaxDecimalPlaces);
            return m_sPrefix + d.ToString(sFormat, nfi);
        }
        #endregion
    }
}
