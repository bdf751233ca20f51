/*
 * Drives the login, new-report and business-details forms through their own controls against a
 * fresh project copy per test. A DialogAnswerer is opened around each form so the message boxes
 * and modal forms that a click raises are answered and recorded. The tests then check three
 * things: the messages collected in Seen, the state the form is left in, and, where a row is
 * added, the project database read through m_project.Gate.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.GUI;
using ElmeLix.Net;
using Xunit;
using static ElmeLix.Tests.TestSupport;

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
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own ProjectFile;
        /// the constructor's Open and Dispose bracket that one test.
        /// </summary>
        private readonly ProjectFile m_project = new ProjectFile();

        public FormTests()
        {
            m_project.Open();
        }

        public void Dispose()
        {
            m_project.Dispose();
        }

        [Fact]
        public void LoginRefusesAnEmptyID()
        {
            // Seeds the shared client's credentials before the form exists, so the first assertion
            // can prove FrmLogin copies the stored ID into txtUserID when shown.
            NetClient.Instance.UserID = "demo";
            NetClient.Instance.UserPwd = "demo1234";
            FrmLogin frm = new FrmLogin();
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                frm.Show();
                Assert.Equal("demo", Field<TextBox>(frm, "txtUserID").Text);

                // Clearing the ID and clicking OK is the case under test: the form must refuse it.
                Field<TextBox>(frm, "txtUserID").Text = "";
                Field<Button>(frm, "btnOK").PerformClick();

                // The refusal is exactly one message; the form stays shown without an OK result,
                // and NetClient's UserID keeps "demo", so an empty entry never replaces the stored
                // ID.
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
            // R1 belongs to B1 while the dialog is opened for B2, so the duplicate check is proven
            // to look at the report numbers of every business, not just the current one.
            m_project.AddBiz("B1", "사업 B1", "서울시");
            m_project.AddReport("B1", "R1", "합류", 50f, 42.5f);
            m_project.AddBiz("B2", "사업 B2", "서울시");
            // FKCode names B2 as the business that receives the new report; the final count looks
            // for R2 under B2.
            FrmWork work = new FrmWork(null) { FKCode = "B2", FKTitle = "B2" };
            work.Show();
            FrmRptNew frm = new FrmRptNew(work);
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                frm.Show();
                Field<TextBox>(frm, "txtRptNo").Text = "R1";
                Field<Button>(frm, "btnOK").PerformClick();
                // The duplicate number gives one message and leaves the dialog open for another
                // try.
                Assert.Equal(new[] { ResStrMsg.SameRptExit }, answerer.Seen);
                Assert.True(frm.Visible);

                // A number that no business uses is accepted and the dialog closes with OK.
                Field<TextBox>(frm, "txtRptNo").Text = "R2";
                Field<Button>(frm, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // FrmWork.AddRpt put the row into B2's grid, whose autosave wrote it
            Assert.Equal(1, m_project.Gate.GetDataCount("보고서정보", "WHERE 사업코드='B2' AND 보고서번호='R2'"));
            frm.Dispose();
            work.Close();
        }

        [Fact]
        public void BizAddsABusinessThroughFrmBizDetails()
        {
            FrmBiz frm = new FrmBiz(null);
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                // OnForm sees each form the answerer meets; it returns false for any form but
                // FrmBizDetails, and for that one fills the code and name and clicks OK as a user
                // would.
                answerer.OnForm = f =>
                {
                    if (!(f is FrmBizDetails)) return false;
                    Field<TextBox>(f, "txtPKColNameBiz").Text = "B9";
                    Field<TextBox>(f, "txt사업명").Text = "하수관로 정비";
                    Field<Button>(f, "btnOK").PerformClick();
                    return true;
                };
                frm.Show();
                // The handler above answers the details dialog that this call opens, so the new
                // business is added before the call returns.
                frm.ShowFrmBizDetails(FormMode.Add);
            }
            Assert.Equal(1, m_project.Gate.GetDataCount("사업정보", "WHERE 사업코드='B9' AND 사업명='하수관로 정비'"));
            frm.Close();
        }
    }
}
