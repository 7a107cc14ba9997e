/*
 * Looks up an installation folder in the local-machine registry under a per-year subkey, builds a
 * Jet OLEDB 4.0 connection string for an .mdb file with a database password, and declares entry
 * points imported from a native library. The two lookup methods report failure by returning a
 * message string, and report success by returning null with the path in the out parameter. The
 * path they find can then be passed as the folder argument when building the connection string.
 */
using Microsoft.Win32;
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Talvifen.EspInfo
{
	public class DbInfo
	{
		/// <summary>
		/// 対象年度のレジストリよりインストール先を取得する
		/// </summary>
		public static  string GetInstallPath( string Year, string YearName , out string InstallPath)
		{
			StringBuilder sb = new StringBuilder();

			string ProductKeyPath = "SOFTWARE\\株式会社 quavolin\\SUPER ESCON 業務積算\\";

			sb.Length = 0;
			sb.Append(ProductKeyPath);
			sb.Append(Year);
			sb.Append("\\Install");

			string InstallKeyPath = sb.ToString();

			// OpenSubKey opens the key read-only and returns null when it is absent, so a missing
			// year key leads to the failure message rather than an exception.
			RegistryKey installKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( InstallKeyPath );
			if( installKey == null )
			{
				sb.Length = 0;
				sb.Append( YearName );
				sb.Append( "のインストール先取得に失敗" );
				InstallPath = null;
				return sb.ToString();
			}
			// The cast throws if "Path" holds a non-string value. If the value is missing,
			// InstallPath becomes null while the method still returns null, meaning success.
			InstallPath = ( string )( installKey.GetValue( "Path" ) );
			installKey.Close();

			return null;

		}

		/// <summary>
		/// Performs the same lookup as GetInstallPath under a separate product key, with the same
		/// return conventions.
		/// </summary>
		public static  string GetInstallPathTrail(string Year, string YearName, out string InstallPath)
		{
			StringBuilder sb = new StringBuilder();

			string ProductKeyPath = "SOFTWARE\\株式会社 quavolin\\SUPER ESCON 業務積算 試用版\\";

			sb.Length = 0;
			sb.Append(ProductKeyPath);
			sb.Append(Year);
			sb.Append("\\Install");

			string InstallKeyPath = sb.ToString();

			RegistryKey installKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(InstallKeyPath);
			if (installKey == null)
			{
				sb.Length = 0;
				sb.Append(YearName);
				sb.Append("のインストール先取得に失敗");
				InstallPath = null;
				return sb.ToString();
			}
			InstallPath = (string)(installKey.GetValue("Path"));
			installKey.Close();

			return null;
		}

		public static string GetEspConnectionString( string DbPath , string dbFileName, string PassValue)
		{
			StringBuilder sb = new StringBuilder();
			sb.Length = 0;
			sb.Append("Jet OLEDB:Database Password=");
			sb.Append(PassValue);
			sb.Append(";");
			string PasswordPart;
			PasswordPart = sb.ToString();

			string DbFilePath;

			sb.Length = 0;
			// DbPath is joined without a separator, so it must end with a backslash; for example,
			// "C:\Data\" and "main" give "C:\Data\main.mdb".
			sb.Append( DbPath );
			sb.Append( dbFileName );
			sb.Append( ".mdb" );

			DbFilePath = sb.ToString();

			sb.Length = 0;
			sb.Append( "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " );
			sb.Append( DbFilePath );
			sb.Append( ";" );
			sb.Append( PasswordPart );

			return sb.ToString();

		}
	}

	public class EswX
	{
		[DllImport("EswX")]
		public static extern Int32 GetDbName([MarshalAs(UnmanagedType.LPStr)] ref string DbName);

		[DllImport("EswX")]
		public static extern Int32 GetPass([MarshalAs(UnmanagedType.LPStr)] ref string DbPass);

		[DllImport("EswX")]
		public static extern Int32 GetDbKey([MarshalAs(UnmanagedType.LPStr)] ref string DbKey);

		[DllImport("EswX")]
		public static extern Int32 GetExPass([MarshalAs(UnmanagedType.LPStr)] ref string ExPass);

		/// <summary>
		/// These variants have the native side write into a caller-supplied StringBuilder, with
		/// nSize passed as the buffer capacity.
		/// </summary>
		[DllImport("EswX")]
		public static extern Int32 GetDbNameV( StringBuilder DbName, UInt32 nSize);

		[DllImport("EswX")]
		public static extern Int32 GetPassV(StringBuilder DbPass , UInt32 nSize);

		[DllImport("EswX")]
		public static extern Int32 GetExPassV(StringBuilder ExPass, UInt32 nSize);

		[DllImport("EswX")]
		public static extern Int32 GetDbKeyV(StringBuilder DbKey, UInt32 nSize);



	}

}
