using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.GUI;
using Xunit;

namespace ElmeLix.Tests
{
    /// <summary>
    /// 프로젝트 내보내기/합치기 (내컴퓨터): reports chosen in the current project go with their business and
    /// defects into another project file, and come back from it into a third one.
    /// </summary>
    [Collection("Project database")]
    public class ManageRptPCTests
    {
        [Fact]
        public void ExportsSelectedReportsSkipsExistingOnesAndMergesThemIntoAnotherProject()
        {
            string exchange = Path.Combine(Path.GetTempPath(), "exchange_" + Guid.NewGuid().ToString("N") + ".mdb");
            using (TestProject current = new TestProject())
            using (TestProject other = new TestProject())
            {
                current.Open();
                current.AddBiz("B1", "하수관거 정비", "서울시");
                current.AddReport("B1", "R1", "CD-01", 30f, 25f);
                current.AddReport("B1", "R2", "CD-02", 20f, 20f);
                current.AddReport("B1", "R3", "CD-03", 12.5f, 10f);
                current.AddDefects("R1", new[] { "이음부", "B" }, new[] { "침입수", "C" });
                current.AddDefects("R2", new[] { "부식", "A" });
                current.AddDefects("R3", new[] { "기타", "C" }, new[] { "관변형", "A" });

                using (FrmManageRptPC frm = new FrmManageRptPC())
                using (FormDialogs dialogs = new FormDialogs())
                {
                    // 프로젝트파일 생성: the save dialog is given the new file's name.
                    dialogs.Setup = dlg => SetFileName(dlg, exchange);
                    frm.Show();
                    TestProject.Click(frm, "btnCreateDBFile_Click");
                    Assert.Equal(exchange, TestProject.Ctl<TextBox>(frm, "txtOutProj").Text);

                    XDataGrid grid = TestProject.Field<XDataGrid>(frm, "m_dgvCurRpt");
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    grid.Rows[1].Selected = true;
                    TestProject.Click(frm, "btnExport_Click");
                    Assert.Equal(new[] { "내보내기 작업 완료." }, dialogs.Messages);
                    Assert.Equal(2, current.Count(exchange, "보고서정보", "사업코드='B1'"));
                    Assert.Equal(3, current.Count(exchange, "이상정보", "보고서번호 IN ('R1','R2')"));

                    // All three again: R1 and R2 are there already and are skipped with a warning.
                    dialogs.Messages.Clear();
                    TestProject.Invoke(frm, "lnkSelAllCurRpt_LinkClicked", null);
                    TestProject.Click(frm, "btnExport_Click");
                    string exists = "같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.";
                    Assert.Equal(new[] { exists, exists, "내보내기 작업 완료." }, dialogs.Messages);
                    Assert.Equal(3, current.Count(exchange, "보고서정보", ""));
                    Assert.Equal(5, current.Count(exchange, "이상정보", ""));
                    Assert.Equal(1, current.Count(exchange, "사업정보", "사업명='하수관거 정비' AND 발주처='서울시'"));
                }

                // 합치기 into another project, opened as the current one.
                other.Open();
                using (FrmManageRptPC frm = new FrmManageRptPC())
                using (FormDialogs dialogs = new FormDialogs())
                {
                    dialogs.Setup = dlg => SetFileName(dlg, exchange);
                    frm.Show();
                    TestProject.Click(frm, "btnOpenDBFile_Click");
                    Assert.Equal(3, TestProject.Field<XDataGrid>(frm, "m_dgvOutRpt").Rows.Count);

                    TestProject.Invoke(frm, "lnkSelAllOutRpt_LinkClicked", null);
                    TestProject.Click(frm, "btnMerge_Click");
                    Assert.Equal(new[] { "합치기 작업 완료." }, dialogs.Messages);
                    Assert.Equal(3, TestProject.Field<XDataGrid>(frm, "m_dgvCurRpt").Rows.Count);
                }
                Assert.Equal(1, other.Count(other.FileName, "사업정보", "사업코드='B1' AND 사업명='하수관거 정비'"));
                Assert.Equal(3, other.Count(other.FileName, "보고서정보", "사업코드='B1'"));
                Assert.Equal(2, other.Count(other.FileName, "이상정보", "보고서번호='R3'"));
                Assert.Equal(5, other.Count(other.FileName, "이상정보", ""));
            }
            File.Delete(exchange);
        }

        /// <summary>Types a file name into Mono's file dialog, as a user would before pressing its button.</summary>
        private static void SetFileName(CommonDialog dlg, string path)
        {
            ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            name.Text = path;
        }
    }
}
