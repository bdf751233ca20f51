using System;
using System.Linq;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.GUI;
using ElmeLix.Net;
using Xunit;
using static ElmeLix.Tests.TestSupport;

namespace ElmeLix.Tests
{
    [CollectionDefinition("NetClient", DisableParallelization = true)]
    public class NetClientCollection
    {
    }

    /// <summary>
    /// Sign-in through the stand-in server (scripts/services.sh start_server) with the main form
    /// as NetClient's parent, as FrmMain sets it. Message boxes and the login re-prompt are
    /// answered from a timer.
    /// </summary>
    [Collection("NetClient")]
    public class NetClientTests : IDisposable
    {
        private const string ID = "nettest";
        private const string Pwd = "net1234";

        public NetClientTests()
        {
            Constant.ServerIP = "127.0.0.1";
            Constant.ShowBiz = false;
            Sql(Constant.AdminDB, ID, Pwd, "DELETE FROM Users WHERE UserID = @id", "INSERT INTO Users (UID, UserName, UserID, UserPwd, Company, Coin) VALUES (9001, '망조사', @id, @pwd, '시험조사', 12345)");
        }

        public void Dispose()
        {
            NetClient.Instance.Dispose();
            Sql(Constant.AdminDB, ID, Pwd, "DELETE FROM Users WHERE UserID = @id", "DROP DATABASE IF EXISTS `userid9001`", "DROP USER IF EXISTS 'nettest'@'%'");
        }

        [Fact]
        public void AcceptedLoginReachesUpdateConnected()
        {
            using (FrmMain frm = new FrmMain())
            using (DialogAnswerer dialogs = LoginAnswerer())
            {
                SignIn(frm, ID, Pwd);

                Assert.True(NetClient.Instance.IsConnected);
                Assert.Equal("망조사", NetClient.Instance.UserName);
                Assert.Equal(12345, NetClient.Instance.UserCoin);
                Assert.Equal("userid9001", NetClient.Instance.UserDB);   // "userid" + UID
                Assert.Equal("시험조사", NetClient.Instance.GetSurveryorName());
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedThenLoginIsAskedAgain()
        {
            using (FrmMain frm = new FrmMain())
            using (DialogAnswerer dialogs = LoginAnswerer())
            {
                // A handle lets NetClient's reader thread Invoke onto this thread.
                IntPtr handle = frm.Handle;

                NetClient.Instance.Connect(Constant.ServerIP, Constant.ServerPort, ID, "NET1234");
                Pump(() => dialogs.Seen.Contains("FrmLogin"));

                Assert.Equal(new[] { "로그인 인증 실패", "서버와의 연결이 끊겼습니다.", "FrmLogin" }, dialogs.Seen.Take(3));
                // The re-prompt was answered with the right password.
                Pump(() => frm.tslblNetwork.Text == "온라인 상태");
            }
        }

        /// <summary>
        /// Answers every message box (its text is recorded) and the login form, with the right
        /// password (recorded as "FrmLogin").
        /// </summary>
        private static DialogAnswerer LoginAnswerer()
        {
            DialogAnswerer dialogs = new DialogAnswerer();
            dialogs.OnForm = f =>
            {
                if (!(f is FrmLogin)) return false;
                dialogs.Seen.Add("FrmLogin");
                NetClient.Instance.UserPwd = Pwd;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            return dialogs;
        }
    }
}
