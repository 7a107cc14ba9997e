/*
 * Declares calls into the native library EswX that return a database name, a password, a key and a
 * further password. Each value has two forms: a ref string form marshalled as an ANSI pointer, and
 * a V form that fills a caller-supplied StringBuilder.
 */
using System.Text;
using System.Runtime.InteropServices;

public class EswX
{
    [DllImport("EswX", EntryPoint = "GetDbName")]
    public static extern int GetDbName([MarshalAs(UnmanagedType.LPStr)]ref string DbName);

    [DllImport("EswX", EntryPoint = "GetPass")]
    public static extern int GetPass([MarshalAs(UnmanagedType.LPStr)]ref string DbPass);

    [DllImport("EswX", EntryPoint = "GetDbKey")]
    public static extern int GetDbKey([MarshalAs(UnmanagedType.LPStr)]ref string DbKey);

    [DllImport("EswX", EntryPoint = "GetExPass")]
    public static extern int GetExPass([MarshalAs(UnmanagedType.LPStr)]ref string ExPass);

    /// <summary>
    /// Set nSize to the StringBuilder's capacity, because the marshaller sizes the native buffer
    /// from that capacity.
    /// </summary>
    [DllImport("EswX", EntryPoint = "GetDbNameV")]
    public static extern int GetDbNameV(StringBuilder DbName, uint nSize);

    [DllImport("EswX", EntryPoint = "GetPassV")]
    public static extern int GetPassV(StringBuilder DbPass, uint nSize);

    [DllImport("EswX", EntryPoint = "GetExPassV")]
    public static extern int GetExPassV(StringBuilder ExPass, uint nSize);

    [DllImport("EswX", EntryPoint = "GetDbKeyV")]
    public static extern int GetDbKeyV(StringBuilder DbKey, uint nSize);
}
