/*
 * Path and conversion helpers for licensing code; directory paths gain a trailing platform
 * separator, and other work is forwarded to LorsaRix.Common utilities.
 */
using System;
using System.IO;

namespace LorsaRix.Licensing
{
    internal static class Util
    {
        public static string GetCurrentDirectory()
        {
            // Passed through PathSlash so that a file name can be appended directly.
            return PathSlash(AppDomain.CurrentDomain.BaseDirectory);
        }

        public static string PathSlash(string path)
        {
            string ds = Convert.ToString(Path.DirectorySeparatorChar);
            // Empty input stays empty instead of becoming a lone separator; on Windows "C:\app"
            // becomes "C:\app\".
            if (path.Length == 0)
            {
                return path;
            }
            else if (path.EndsWith(ds))
            {
                return path;
            }
            else
                return path + ds;
        }

        public static bool Writable(string path)
        {
            return LorsaRix.Common.FileUtil.Writable(path);
        }

        public static DateTime cDate(object value)
        {
            return LorsaRix.Common.ConvertUtil.cDate(value);
        }

        public static int cInt(object value)
        {
            return LorsaRix.Common.ConvertUtil.cInt(value);
        }

        public static string ExtractPath(string fullPath)
        {
            return LorsaRix.Common.FileUtil.ExtractPath(fullPath);
        }
    }

    /// <summary>
    /// Underlying values follow declaration order, from DES as 0 through RC4 as 4.
    /// </summary>
    internal enum EncryptionProvider
    {
        DES,
        RC2,
        Rijndael,
        TripleDES,
        RC4
    }

}
