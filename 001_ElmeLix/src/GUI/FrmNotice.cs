using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using ElmeLix.Common;
using fenriza.daolib.bbs;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 공지사항 (서버 Sicasmaster.Notice)
    /// </summary>
    public partial class FrmNotice : Form
    {
        private int m_nCurUID = -1;    // 현재 보여주는 공지사항 번호

        public FrmNotice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists every notice, newest first, and shows the newest. A server error is shown and
        /// leaves the list empty.
        /// </summary>
        private void FrmNotice_Load(object sender, EventArgs e)
        {
            try
            {
                BindLvNotice();
                if (lvNotice.Items.Count > 0)
                    ShowNotice((int)lvNotice.Items[0].Tag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 공지사항 목록
        /// </summary>
        private void BindLvNotice()
        {
            lvNotice.Items.Clear();
            List<NoticeBean> items = NoticeMgr.GetItemList("1=1 ORDER BY UID DESC");
            foreach (NoticeBean item in items)
            {
                ListViewItem lvi = new ListViewItem(item.UID.ToString());
                lvi.SubItems.Add(item.Title);
                lvi.SubItems.Add(item.UserID);
                lvi.SubItems.Add(item.RegDate);
                lvi.Tag = item.UID;
                lvNotice.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Shows one notice in full and selects it in the list. HTML notices are shown as their
        /// text: line breaks kept, tags removed, entities decoded.
        /// </summary>
        private void ShowNotice(int nUID)
        {
            NoticeBean item = NoticeMgr.GetItem("UID=" + nUID);
            if (item == null)
                return;

            m_nCurUID = item.UID;
            lblTitle.Text = item.Title;
            lblInfo.Text = item.UserID + "  " + item.RegDate;
            if (item.Html == 1)
            {
                string sText = Regex.Replace(item.Content, @"<br\s*/?>|</p>", "\r\n", RegexOptions.IgnoreCase);
                sText = Regex.Replace(sText, "<[^>]*>", "");
                txtContent.Text = HttpUtility.HtmlDecode(sText);
            }
            else
            {
                txtContent.Text = item.Content;
            }

            foreach (ListViewItem lvi in lvNotice.Items)
            {
                lvi.Selected = ((int)lvi.Tag == m_nCurUID);
            }
        }

        private void lvNotice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ShowNotice selects the item itself, so the current notice is not read again.
            if (lvNotice.SelectedItems.Count > 0 && (int)lvNotice.SelectedItems[0].Tag != m_nCurUID)
            {
                try
                {
                    ShowNotice((int)lvNotice.SelectedItems[0].Tag);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 이전글: the notice with the next lower number.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            try
            {
                NoticeBean item = NoticeMgr.GetPrevItem(m_nCurUID.ToString());
                if (item == null || item.UID == 0)
                {
                    MessageBox.Show("이전 공지사항이 없습니다.", ResStrMsg.OK);
                    return;
                }
                ShowNotice(item.UID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 다음글: the notice with the next higher number. NoticeMgr answers an empty bean (UID 0)
        /// when there is none.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                NoticeBean item = NoticeMgr.GetNextItem(m_nCurUID.ToString());
                if (item == null || item.UID == 0)
                {
                    MessageBox.Show("다음 공지사항이 없습니다.", ResStrMsg.OK);
                    return;
                }
                ShowNotice(item.UID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
