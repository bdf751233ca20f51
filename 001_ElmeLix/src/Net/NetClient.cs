using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ElmeLix.Common;
using ElmeLix.GUI;

namespace ElmeLix.Net
{
    /// <summary>
    /// 서버 통신 클라이언트 (싱글톤).
    /// Connect opens TCP to the server and sends the login; a background reader turns the
    /// server's replies into calls on the main form set by SetParent (UpdateConnected,
    /// ShowMsgBox, UpdateDisconnected, UpdateCoinStatus), and those methods marshal themselves
    /// onto the UI thread with Invoke. Messages are framed as Header describes.
    /// </summary>
    public class NetClient : IDisposable
    {
        private static readonly NetClient m_instance = new NetClient();

        /// <summary>
        /// 연결 하나. Closed is set when Disconnect or Dispose ends it, Silent when Dispose does
        /// (no call to the main form then).
        /// </summary>
        private class Session
        {
            public TcpClient Client = new TcpClient();
            public NetworkStream Stream;
            public bool Closed;
            public bool Silent;
        }

        private readonly object m_lock = new object();
        private FrmMain m_parent;
        private Session m_session;
        private volatile bool m_bConnected;

        private string m_sUserID = String.Empty;
        private string m_sUserPwd = String.Empty;
        private string m_sUserName = String.Empty;
        private int m_nUserCoin;
        private string m_sUserDB = String.Empty;
        private string m_sSurveyorName = String.Empty;

        private NetClient()
        {
        }

        /// <summary>
        /// 인스턴스
        /// </summary>
        public static NetClient Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// 로그인이 받아들여져 서버와 연결중인지
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return m_bConnected;
            }
        }

        /// <summary>
        /// 회원 아이디
        /// </summary>
        public string UserID
        {
            get
            {
                return m_sUserID;
            }
            set
            {
                m_sUserID = value;
            }
        }

        /// <summary>
        /// 회원 패스워드
        /// </summary>
        public string UserPwd
        {
            get
            {
                return m_sUserPwd;
            }
            set
            {
                m_sUserPwd = value;
            }
        }

        /// <summary>
        /// 회원 이름 (로그인 때 서버가 알려줌)
        /// </summary>
        public string UserName
        {
            get
            {
                return m_sUserName;
            }
        }

        /// <summary>
        /// 회원 코인 (로그인 때와 코인 상태를 받을 때 갱신)
        /// </summary>
        public int UserCoin
        {
            get
            {
                return m_nUserCoin;
            }
        }

        /// <summary>
        /// 회원 데이터베이스 이름 (로그인 때 서버가 알려줌)
        /// </summary>
        public string UserDB
        {
            get
            {
                return m_sUserDB;
            }
        }

        /// <summary>
        /// 전송 요청한 프로젝트 파일의 전체 경로
        /// </summary>
        public string SendProjName { get; set; }

        /// <summary>
        /// 전송 요청한 파일의 전체 경로
        /// </summary>
        public string SendFileName { get; set; }

        /// <summary>
        /// 서버의 호출을 받을 메인폼
        /// </summary>
        public void SetParent(FrmMain parent)
        {
            m_parent = parent;
        }

        /// <summary>
        /// 조사자(회사) 이름 (로그인 때 서버가 알려줌)
        /// </summary>
        public string GetSurveryorName()
        {
            return m_sSurveyorName;
        }

        /// <summary>
        /// 서버에 연결하고 로그인합니다. Returns at once; the outcome reaches the main form
        /// through UpdateConnected, or ShowMsgBox(LoginFail) and UpdateDisconnected.
        /// </summary>
        public void Connect(string serverIP, int port, string userID, string userPwd)
        {
            // A session still connecting is replaced without a call to the main form.
            Dispose();

            m_sUserID = userID;
            m_sUserPwd = userPwd;

            Session session = new Session();
            lock (m_lock)
            {
                m_session = session;
            }

            Thread thread = new Thread(delegate() { Run(session, serverIP, port, userID, userPwd); });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 서버 연결 종료. The reader then calls UpdateDisconnected.
        /// </summary>
        public void Disconnect()
        {
            Close(false);
        }

        /// <summary>
        /// 서버 연결을 닫습니다. Unlike Disconnect, the main form is not called.
        /// </summary>
        public void Dispose()
        {
            Close(true);
        }

        /// <summary>
        /// 메시지 하나를 서버로 보냅니다 (필드는 Constant.Delimiter로 구분).
        /// </summary>
        public void Write(string message)
        {
            Send(m_session, message);
        }

        private void Close(bool bSilent)
        {
            Session session;
            lock (m_lock)
            {
                session = m_session;
                m_session = null;
                m_bConnected = false;

                if (session == null)
                    return;

                session.Closed = true;
                session.Silent = bSilent;
            }

            session.Client.Close();
        }

        /// <summary>
        /// 연결, 로그인, 수신 (background thread). Every call to the main form is made from here.
        /// </summary>
        private void Run(Session session, string serverIP, int port, string userID, string userPwd)
        {
            string sMsg = ResStrTxt.Disconnected;
            try
            {
                IAsyncResult ar = session.Client.BeginConnect(serverIP, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(Constant.TimeOutConn))
                    throw new SocketException(10060);
                session.Client.EndConnect(ar);
                session.Stream = session.Client.GetStream();

                Send(session, ((int)Header.CLIENT_LOGIN_REQ).ToString() + Constant.Delimiter + userID + Constant.Delimiter + userPwd + Constant.Delimiter);

                bool bRefused = false;
                string sRecv;
                while (!bRefused && (sRecv = Receive(session.Stream)) != null)
                {
                    string[] arFields = sRecv.Split(Constant.Delimiter);
                    switch ((Header)Int32.Parse(arFields[0]))
                    {
                        case Header.SERVER_LOGIN_OK:
                            m_sUserName = arFields[1];
                            m_nUserCoin = Int32.Parse(arFields[2]);
                            m_sUserDB = arFields[3];
                            m_sSurveyorName = arFields[4];
                            m_bConnected = true;
                            m_parent.UpdateConnected(ResStrTxt.LoginOK);
                            break;

                        case Header.SERVER_LOGIN_FAIL:
                            m_parent.ShowMsgBox(ResStrTxt.LoginFail);
                            bRefused = true;
                            break;

                        case Header.SERVER_COIN_INFO:
                            m_nUserCoin = Int32.Parse(arFields[1]);
                            m_parent.UpdateCoinStatus(String.Format("{0:N0}", m_nUserCoin));
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // Never reached the server: 서버에 접속 할 수 없습니다.
                if (session.Stream == null)
                    sMsg = ResStrMsg.CannotConn;
            }
            finally
            {
                session.Client.Close();
            }

            bool bNotify;
            lock (m_lock)
            {
                if (m_session == session)
                {
                    m_session = null;
                    m_bConnected = false;
                }

                // Logged out by Disconnect: 접속 종료됐습니다.
                if (session.Closed)
                    sMsg = ResStrMsg.Disconnected;

                bNotify = !session.Silent;
            }

            if (bNotify)
                m_parent.UpdateDisconnected(sMsg);
        }

        /// <summary>
        /// 4-byte length (machine byte order) then the UTF-8 bytes of the message.
        /// </summary>
        private static void Send(Session session, string message)
        {
            byte[] arData = Encoding.UTF8.GetBytes(message);
            lock (session)
            {
                session.Stream.Write(BitConverter.GetBytes(arData.Length), 0, 4);
                session.Stream.Write(arData, 0, arData.Length);
            }
        }

        /// <summary>
        /// One message, or null when the connection has ended.
        /// </summary>
        private static string Receive(NetworkStream stream)
        {
            byte[] arLength = ReadBytes(stream, 4);
            if (arLength == null)
                return null;

            byte[] arData = ReadBytes(stream, BitConverter.ToInt32(arLength, 0));
            if (arData == null)
                return null;

            return Encoding.UTF8.GetString(arData);
        }

        private static byte[] ReadBytes(NetworkStream stream, int nCount)
        {
            byte[] arData = new byte[nCount];
            int nRead = 0;
            while (nRead < nCount)
            {
                int nByteRead = stream.Read(arData, nRead, nCount - nRead);
                if (nByteRead <= 0)
                    return null;
                nRead += nByteRead;
            }
            return arData;
        }
    }
}
