// Stand-in for the company's sign-in server (the server NetClient connects to on
// Constant.ServerIP:2010). It answers the login NetClient sends by checking the user ID and
// password against Sicasmaster.Users, creates the member database ("userid" + Users.UID, as the
// library's projectb managers search them) with FrmManageRptNet.GetCreateDBQuery when it is
// missing, and replies with the member's name, coin count, member database and surveyor name
// (Users.Company); a wrong password is refused. While a member stays signed in it sends the coin
// count again whenever Users.Coin changes (checked every --refresh seconds). The work-group
// messages of FrmGroup get no answer.
//
//   mono ElmeLixServer.exe [--bind 127.0.0.1] [--port 2010] [--db-host 127.0.0.1] [--refresh 60]
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ElmeLix.Common;
using ElmeLix.Net;
using MySql.Data.MySqlClient;

namespace ElmeLixServer
{
    class SignInServer
    {
        private static string m_sConnString;
        private static int m_nRefresh = Constant.RefreshCoin;

        static void Main(string[] args)
        {
            string sBind = "127.0.0.1";
            int nPort = Constant.ServerPort;
            string sDBHost = "127.0.0.1";

            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--bind": sBind = args[i + 1]; break;
                    case "--port": nPort = Int32.Parse(args[i + 1]); break;
                    case "--db-host": sDBHost = args[i + 1]; break;
                    case "--refresh": m_nRefresh = Int32.Parse(args[i + 1]); break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }

            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder();
            csb.Server = sDBHost;
            csb.Port = UInt32.Parse(Constant.DBServerPort);
            csb.UserID = Constant.AdminID;
            csb.Password = Constant.AdminPwd;
            csb.Database = Constant.AdminDB;
            csb.CharacterSet = "utf8";
            m_sConnString = csb.ConnectionString;

            TcpListener listener = new TcpListener(IPAddress.Parse(sBind), nPort);
            listener.Start();
            Console.WriteLine("ElmeLixServer listening on {0}:{1}", sBind, nPort);

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(delegate() { Serve(client); });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// One client: waits for its login; everything else it sends is read and left unanswered.
        /// </summary>
        private static void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            Timer coinTimer = null;
            try
            {
                string sRecv;
                while ((sRecv = Receive(stream)) != null)
                {
                    string[] arFields = sRecv.Split(Constant.Delimiter);
                    if ((Header)Int32.Parse(arFields[0]) != Header.CLIENT_LOGIN_REQ || coinTimer != null)
                        continue;

                    coinTimer = Login(stream, arFields[1], arFields[2]);
                    if (coinTimer == null)
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
            finally
            {
                if (coinTimer != null)
                    coinTimer.Dispose();
                client.Close();
            }
        }

        /// <summary>
        /// Answers one login. Returns the timer that keeps the coin count up to date, or null when
        /// the login was refused.
        /// </summary>
        private static Timer Login(NetworkStream stream, string sUserID, string sUserPwd)
        {
            string sDBUserID = null, sUserName = null, sPwd = null, sCompany = null, sUserDB = null;
            int nCoin = 0;

            using (MySqlConnection conn = new MySqlConnection(m_sConnString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT UserID, UserName, UserPwd, Coin, Company, UID FROM Users WHERE UserID = @UserID", conn);
                cmd.Parameters.AddWithValue("@UserID", sUserID);
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        sDBUserID = reader.GetString(0);
                        sUserName = reader.GetString(1);
                        sPwd = reader.GetString(2);
                        nCoin = reader.GetInt32(3);
                        sCompany = reader.IsDBNull(4) ? "" : reader.GetString(4);
                        sUserDB = "userid" + reader.GetInt32(5);
                    }
                }
            }

            // The column's collation ignores case; the password must match exactly.
            if (sPwd == null || !String.Equals(sPwd, sUserPwd, StringComparison.Ordinal))
            {
                Console.WriteLine("login {0}: refused", sUserID);
                Send(stream, ((int)Header.SERVER_LOGIN_FAIL).ToString() + Constant.Delimiter);
                return null;
            }

            CreateMemberDB(sUserDB, sDBUserID, sPwd);

            Console.WriteLine("login {0}: accepted", sDBUserID);
            Send(stream, ((int)Header.SERVER_LOGIN_OK).ToString() + Constant.Delimiter + sUserName + Constant.Delimiter
                + nCoin + Constant.Delimiter + sUserDB + Constant.Delimiter + sCompany + Constant.Delimiter);

            int nLastCoin = nCoin;
            return new Timer(delegate(object state)
            {
                try
                {
                    int nNewCoin = ReadCoin(sDBUserID);
                    if (nNewCoin != nLastCoin)
                    {
                        nLastCoin = nNewCoin;
                        Send(stream, ((int)Header.SERVER_COIN_INFO).ToString() + Constant.Delimiter + nNewCoin + Constant.Delimiter);
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }, null, m_nRefresh * 1000, m_nRefresh * 1000);
        }

        private static int ReadCoin(string sUserID)
        {
            using (MySqlConnection conn = new MySqlConnection(m_sConnString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT Coin FROM Users WHERE UserID = @UserID", conn);
                cmd.Parameters.AddWithValue("@UserID", sUserID);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// The member database ("userid" + UID) is made with the program's own script when it
        /// does not exist yet.
        /// </summary>
        private static void CreateMemberDB(string sUserDB, string sUserID, string sUserPwd)
        {
            using (MySqlConnection conn = new MySqlConnection(m_sConnString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @DBName", conn);
                cmd.Parameters.AddWithValue("@DBName", sUserDB);
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    return;

                string sQuery = ElmeLix.GUI.FrmManageRptNet.GetCreateDBQuery(sUserDB, sUserID, sUserPwd);

                new MySqlCommand(sQuery, conn).ExecuteNonQuery();
                Console.WriteLine("created database {0}", sUserDB);
            }
        }

        /// <summary>
        /// Framing as NetClient's: 4-byte length (machine byte order) then the UTF-8 bytes.
        /// </summary>
        private static void Send(NetworkStream stream, string message)
        {
            byte[] arData = Encoding.UTF8.GetBytes(message);
            lock (stream)
            {
                stream.Write(BitConverter.GetBytes(arData.Length), 0, 4);
                stream.Write(arData, 0, arData.Length);
            }
        }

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
