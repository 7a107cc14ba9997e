/*
 * Loads CSV master data into an installed database. It finds the install path for a year and its
 * name (full edition, else trial), opens the database named by EswX, and runs the statements
 * CreateQuery builds. The WK_ワーク1 statements from ProductNo, year and Dver go first, then each CSV
 * line in file order, its first field naming the CreateQuery method that turns it into statements.
 * It returns 0 once every line has run, and it writes a message to standard error before each
 * return of 1.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using Talvifen.EspInfo;

namespace AutoDset
{
    /// <summary>
    /// マスタデータ自動設定
    /// </summary>
    public class Program
    {
        /// <summary>
        /// AutoDset.exe 年度 年度名 ProductNo Dver Csvファイル...
        /// </summary>
        public static int Main(string[] args)
        {
            // The four fixed arguments plus at least one CSV path make five.
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: AutoDset.exe <年度> <年度名> <ProductNo> <Dver> <CSV file>...");
                return 1;
            }

            //インストール先取得(製品版、なければ試用版)
            string InstallPath;
            // A non-null message means this lookup failed. The trial lookup then runs and its
            // message replaces the first, so the message printed is the trial lookup's.
            string message = DbInfo.GetInstallPath(args[0], args[1], out InstallPath);
            if (message != null)
            {
                message = DbInfo.GetInstallPathTrail(args[0], args[1], out InstallPath);
            }
            if (InstallPath == null)
            {
                Console.Error.WriteLine(message);
                return 1;
            }

            //データベース名とパスワード取得(グローバルなEswXと同じもの)
            string DbName = "";
            string DbPass = "";
            Talvifen.EspInfo.EswX.GetDbName(ref DbName);
            Talvifen.EspInfo.EswX.GetPass(ref DbPass);

            using (OleDbConnection conn = new OleDbConnection(
                DbInfo.GetEspConnectionString(InstallPath, DbName, DbPass)))
            {
                conn.Open();
                // args[2] becomes 識別連番, args[3] 数字列 and args[0] 文字列, so 12, 3 and 2024 give values
                // (12,3,'2024').
                foreach (string query in CreateQuery.WK_ワーク1(args[2], args[0], args[3]))
                {
                    new OleDbCommand(query, conn).ExecuteNonQuery();
                }

                //Csvの1項目目のテーブル名のクエリ作成メソッドで登録
                for (int i = 4; i < args.Length; i++)
                {
                    foreach (string line in File.ReadLines(args[i]))
                    {
                        // A method qualifies only if it is public, static, declared on CreateQuery
                        // and takes one string parameter, and it receives the whole line,
                        // table-name field included.
                        MethodInfo method = typeof(CreateQuery).GetMethod(CsvIo.Csv.GetCsvData(line, 1),
                            BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly,
                            null, new Type[] { typeof(string) }, null);
                        if (method == null)
                        {
                            // Statements from earlier lines and files have already run when this
                            // stops the load.
                            Console.Error.WriteLine(line);
                            return 1;
                        }
                        foreach (string query in (System.Collections.Generic.IEnumerable<string>)method.Invoke(null, new object[] { line }))
                        {
                            new OleDbCommand(query, conn).ExecuteNonQuery();
                        }
                    }
                }
            }
            return 0;
        }
    }
}
