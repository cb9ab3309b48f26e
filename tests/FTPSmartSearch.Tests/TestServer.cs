using System;
using System.Collections;
using System.Linq;

namespace FTPSmartSearch.Tests
{
    /// <summary>
    /// the vsftpd test server that tests/run.sh starts, and its tree
    /// </summary>
    static class TestServer
    {
        /// <summary>
        /// FTP_PORT and FTP_ROOT override the defaults. Tree holds the served files that downloads
        /// are compared with.
        /// </summary>
        public static readonly string Host = "127.0.0.1:" + (Environment.GetEnvironmentVariable("FTP_PORT") ?? "2121");
        public static readonly string Tree = (Environment.GetEnvironmentVariable("FTP_ROOT") ?? "/tmp/ftpsmartsearch") + "/tree";

        //full ftp URIs of paths in the tree
        public static string[] Uris(params string[] paths)
        {
            return paths.Select(p => "ftp://" + Host + p).ToArray();
        }

        //a fresh empty folder, without a trailing separator
        public static string NewFolder()
        {
            // A Guid name keeps the folders of different tests apart.
            return System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        //items as text, sorted
        public static string[] Sorted(IEnumerable items)
        {
            // Ordinal sorting does not depend on culture, so upper case sorts before lower case.
            return items.Cast<object>().Select(i => i.ToString()).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }
    }
}
