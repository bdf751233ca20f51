// Stand-in for the program's updater (AutoUpdate.exe), an outside program of the product that
// FrmMain.CheckUpdate starts beside the program with "<ServerIP>#<version>#<LocalLang>" before the
// program exits. It reads, on the MySQL server at that address (Constant's port and account), the
// newest Sicasmaster.updatefile row of that language above that version, brings the program to it
// by writing that regdate as the first line of version.dat beside itself, prints what it did and
// starts the program again. No file is downloaded: there is no file server here, only the version
// moves. With nothing newer it changes nothing.
//
//   mono AutoUpdate.exe <ServerIP>#<version>#<LocalLang>
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using ElmeLix.Common;
using MySql.Data.MySqlClient;

namespace AutoUpdate
{
    class Updater
    {
        static int Main(string[] args)
        {
            string[] arFields = (args.Length > 0 ? args[0] : "").Split(Constant.Delimiter);
            if (arFields.Length < 3)
            {
                Console.Error.WriteLine("usage: AutoUpdate.exe <ServerIP>#<version>#<LocalLang>");
                return 2;
            }
            string sServer = arFields[0], sVersion = arFields[1];
            string sAppPath = AppDomain.CurrentDomain.BaseDirectory;

            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder();
            csb.Server = sServer;
            csb.Port = UInt32.Parse(Constant.DBServerPort);
            csb.UserID = Constant.AdminID;
            csb.Password = Constant.AdminPwd;
            csb.Database = Constant.AdminDB;

            object objNewest;
            using (MySqlConnection conn = new MySqlConnection(csb.ConnectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT MAX(regdate) FROM updatefile WHERE lang = @lang AND regdate > @version", conn);
                cmd.Parameters.AddWithValue("@lang", Int32.Parse(arFields[2], CultureInfo.InvariantCulture));
                cmd.Parameters.AddWithValue("@version", Decimal.Parse(sVersion, CultureInfo.InvariantCulture));
                objNewest = cmd.ExecuteScalar();
            }

            if (objNewest == null || objNewest is DBNull)
            {
                Console.WriteLine("AutoUpdate: version {0} is the newest; nothing changed", sVersion);
            }
            else
            {
                string sNewest = Convert.ToDecimal(objNewest).ToString("0.##", CultureInfo.InvariantCulture);
                string sDatPath = Path.Combine(sAppPath, "version.dat");
                string[] arLines = File.Exists(sDatPath) ? File.ReadAllLines(sDatPath) : new string[0];
                if (arLines.Length == 0)
                    arLines = new string[1];
                arLines[0] = sNewest;
                File.WriteAllLines(sDatPath, arLines);
                Console.WriteLine("AutoUpdate: version {0} -> {1} (version.dat; no files downloaded: there is no file server here)", sVersion, sNewest);
            }

            Process.Start(new ProcessStartInfo(Path.Combine(sAppPath, "ElmeLix.exe")) { UseShellExecute = false });
            return 0;
        }
    }
}
