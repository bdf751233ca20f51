using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// The forms of the login, business and report jobs, driven as a user would: fields filled,
    /// buttons clicked, message boxes and dialogs answered from a timer. Each test has its own copy
    /// of the project template as Constant.DataSource.
    /// </summary>
    [Collection("Project database")]
    public class FormTests : IDisposable
    {
        private const string Provider = "Microsoft.ACE.OLEDB.12.0";
        private readonly string m_sFile;
        private readonly string m_sOldProvider = Constant.Provider;
        private readonly string m_sOldDataSource = Constant.DataSource;

        public FormTests()
        {
            m_sFile = Path.Combine(Path.GetTempPath(), "cyvibex_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Path.Combine(Constant.DBFolder, "cyvibex.mdb.org"), m_sFile);
            foreach (IDictionary dic in new IDictionary[] { DBHelper.dicTables, DBHelper.dicColsString, DBHelper.dicColsString2,
                DBHelper.dicColsString3, DBHelper.dicCountQuery, DBHelper.dicSelectQuery, DBHelper.dicSelectQueryAll,
                DBHelper.dicInsertQuery, DBHelper.dicUpdateQuery, DBHelper.dicDeleteQuery })
                dic.Clear();
            DBHelper.LoadSQLColumnsType(Provider, m_sFile, new string[] { "사업정보", "보고서정보", "이상정보" });
            Constant.Provider = Provider;
            Constant.DataSource = m_sFile;
            OleGate.ResetInstance();
        }

        public void Dispose()
        {
            OleGate.ResetInstance();
            Constant.Provider = m_sOldProvider;
            Constant.DataSource = m_sOldDataSource;
            File.Delete(m_sFile);
        }

        [Fact]
        public void LoginRefusesAnEmptyID()
        {
            NetClient.Instance.UserID = "demo";
            NetClient.Instance.UserPwd = "demo1234";
            FrmLogin frm = new FrmLogin();
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                frm.Show();
                Assert.Equal("demo", Field<TextBox>(frm, "txtUserID").Text);

                Field<TextBox>(frm, "txtUserID").Text = "";
                Field<Button>(frm, "btnOK").PerformClick();

                Assert.Equal(new[] { ResStrMsg.IDNotExist }, answerer.Seen);
                Assert.True(frm.Visible);
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                Assert.Equal("demo", NetClient.Instance.UserID);
            }
            frm.Dispose();
        }

        [Fact]
        public void RptNewRefusesAReportNumberOfAnyBusinessAndAddsANewOne()
        {
            AddBizWithReport("B1", "R1");
            AddBizWithReport("B2", null);
            FrmWork work = new FrmWork(null) { FKCode = "B2", FKTitle = "B2" };
            work.Show();
            FrmRptNew frm = new FrmRptNew(work);
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                frm.Show();
                Field<TextBox>(frm, "txtRptNo").Text = "R1";
                Field<Button>(frm, "btnOK").PerformClick();
                Assert.Equal(new[] { ResStrMsg.SameRptExit }, answerer.Seen);
                Assert.True(frm.Visible);

                Field<TextBox>(frm, "txtRptNo").Text = "R2";
                Field<Button>(frm, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // FrmWork.AddRpt put the row into B2's grid, whose autosave wrote it
            Assert.Equal(1, OleGate.Instance(Provider, m_sFile).GetDataCount("보고서정보", "WHERE 사업코드='B2' AND 보고서번호='R2'"));
            frm.Dispose();
            work.Close();
        }

        [Fact]
        public void BizAddsABusinessThroughFrmBizDetails()
        {
            FrmBiz frm = new FrmBiz(null);
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                answerer.OnForm = f =>
                {
                    if (!(f is FrmBizDetails)) return;
                    Field<TextBox>(f, "txtPKColNameBiz").Text = "B9";
                    Field<TextBox>(f, "txt사업명").Text = "하수관로 정비";
                    Field<Button>(f, "btnOK").PerformClick();
                };
                frm.Show();
                frm.ShowFrmBizDetails(FormMode.Add);
            }
            Assert.Equal(1, OleGate.Instance(Provider, m_sFile).GetDataCount("사업정보", "WHERE 사업코드='B9' AND 사업명='하수관로 정비'"));
            frm.Close();
        }

        // 사업 sBiz (and report sRpt) saved through OleGate as the grids do
        private void AddBizWithReport(string sBiz, string sRpt)
        {
            OleGate gate = OleGate.Instance(Provider, m_sFile);
            DataTable biz = gate.ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
            biz.Rows.Add(sBiz, "사업 " + sBiz, "서울시", new DateTime(2024, 3, 1), new DateTime(2024, 12, 31));
            gate.SaveData("사업정보", DBHelper.dicColsString["사업정보"], "", biz);
            if (sRpt == null) return;
            string where = "WHERE 사업코드='" + sBiz + "'";
            DataTable rpt = gate.ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], where, 1, sBiz);
            DataRow r = rpt.NewRow();
            r["보고서번호"] = sRpt;
            rpt.Rows.Add(r);
            gate.SaveData("보고서정보", DBHelper.dicColsString["보고서정보"], where, rpt);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Closes every message box (its text is recorded) and hands any other new dialog to OnForm.
        /// </summary>
        private class DialogAnswerer : IDisposable
        {
            public readonly List<string> Seen = new List<string>();
            public Action<Form> OnForm;
            private readonly Timer m_timer = new Timer();
            private readonly HashSet<Form> m_handled = new HashSet<Form>();

            public DialogAnswerer()
            {
                m_timer.Interval = 100;
                m_timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            Seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.Close();
                        }
                        else if (OnForm != null && f.Modal && m_handled.Add(f))
                        {
                            OnForm(f);
                        }
                    }
                };
                m_timer.Start();
            }

            public void Dispose()
            {
                m_timer.Dispose();
            }
        }
    }
}
