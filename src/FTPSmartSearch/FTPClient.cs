using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace FTPSmartSearch
{
    class FTPClient:IDisposable
    {
        private string host;//host name
        private string user;//user
        private string password;//password
        private string ftpPath;//full ftp path
        /// <summary>
        /// Current recursion level; the constructor sets it to 1, and afterwards it changes only
        /// through the Depth property, one step at a time.
        /// </summary>
        private decimal depth;//current dept
        private decimal maxDepth;//max dept
        private bool usepassivemode;//pasive mode on server
        private FtpWebRequest request;
        private DateTime startmoment;
        /// <summary>
        /// Handed to each FTPException this class builds; it starts as null.
        /// </summary>
        public sendToScreanDelegate exceptionScreanPrint = null;

        //four events in class
        private findfileinfo findFileHandler;
        private findfileinfo findDirHandler;
        private azDownloadProgresChanged downloadProgressHandler;
        private azDownloadCompleted downloadCompletedHandler;

        /// <summary>
        /// Created only by the five-argument constructor, and the other constructors leave both
        /// lists null, so rekurencja needs an instance built that way; entries are appended in
        /// visit order.
        /// </summary>
        List<Directory> dirfound;//pointer to founded directories
        List<Directory> filefound;//pointer to founded files
        private bool szukaj;//false - stop searcher, true - searcher
        private bool pobieraj;//false - stop search file, true - search file
        private string pattern;//wzorzec

        /// <summary>
        /// Subscribers are kept in private delegate fields so methods can null-check and invoke
        /// them directly; findFileEvent and finddirEvent receive each Directory as it is added to
        /// its list.
        /// </summary>
        public event findfileinfo findFileEvent
        {
            add { findFileHandler += value; }   // use Delegate.Combine
            remove { findFileHandler -= value; } // use Delegate.Remove
        }

        public event findfileinfo finddirEvent
        {
            add { findDirHandler += value; }   // use Delegate.Combine
            remove { findDirHandler -= value; } // use Delegate.Remove
        }

        public event azDownloadProgresChanged DownloadProgressChangedEvent
        {
            add { downloadProgressHandler += value; }   // use Delegate.Combine
            remove { downloadProgressHandler -= value; } // use Delegate.Remove
        }

        public event azDownloadCompleted DownloadCompletedEvent
        {
            add { downloadCompletedHandler += value; }   // use Delegate.Combine
            remove { downloadCompletedHandler -= value; } // use Delegate.Remove
        }

        /// <summary>
        /// set method property should have host name only
        /// </summary>
        public string Host
        {
            get { return host; }
            set
            {
                host = value;
            }
        }

        /// <summary>
        /// set method and get method have::
        /// user name may have only on letter xor string
        /// </summary>
        public string UserName
        {
            get { return user; }
            set { user = value; }
        }

        /// <summary>
        /// set method and get method have::
        /// CurrentDirectory can read and change only on dept 1
        /// </summary>
        public string CurrentDirectory
        {
            get
            {
                if (ftpPath.StartsWith("ftp://"))
                { return ftpPath; }
                else
                { return "ftp://" + ftpPath; }
            }
            set
            {
                ftpPath = value;
            }
        }

        public List<Directory> DirFound
        {
            get { return dirfound; }
        }

        public List<Directory> FileFound
        {
            get { return filefound; }
        }

        public decimal Depth
        {
            get { return depth; }
            set
            {
                // Moves depth one step toward the assigned value whatever its size: with depth 2,
                // assigning 5 gives 3. An increase is allowed while depth is at most maxDepth, so
                // depth can reach maxDepth + 1, and decreases stop at 1; callers therefore use
                // Depth++ and Depth--.
                if (value > depth && depth <= maxDepth)
                { depth++; }
                else if (value < depth && depth > 1)
                { depth--; }
                
            }
        }

        public decimal MaxDepth
        {
            get { return maxDepth; }
            set
            {
                // Values outside 1..10 are ignored and the previous limit stays, which is 0 on a
                // fresh object, so rekurencja then rejects its first call with code 5.
                if (value <= 10 && value >= 1)
                {
                    maxDepth = value;
                }
            }
        }

        public bool Szukaj
        {
            get { return szukaj; }
            set { szukaj = value; }
        }

        public bool Pobieraj
        {
            get { return pobieraj; }
            set { pobieraj = value; }
        }

        public string Pattern
        {
            get { return pattern; }
            set 
            {
                // Null becomes empty; an empty pattern later turns into the expression ^$, which
                // matches no non-empty file name.
                if (value == null)
                { pattern = ""; }
                else
                { pattern = value; } 
            }
        }

        public bool UsePassiveMode
        {
            get { return usepassivemode; }
            set { usepassivemode = value; }
        }

        public DateTime StartMoment
        {
            get { return startmoment; }
        }

        private String fileNameDownloading = "";

        /// <summary>
        /// constructor creates empty FTPclient object
        /// </summary>
        public FTPClient()
        {
        }

        /// <summary>
        /// constructor creates FTPClient for downloading conection
        /// </summary>
        public FTPClient(string auser, string apassword)
        {
            user = auser;
            password = apassword;
            // Download-only setup: host, the result lists and depth stay unset, and Pobieraj
            // starts true so downloadFile reads until the end of the stream.
            usepassivemode = false;
            pobieraj = true;
        }

        /// <summary>
        /// construct FTPClient
        /// </summary>
        /// <param name="ahost"> host name</param>
        /// <param name="auser">user name</param>
        /// <param name="apassword">password of user</param>
        /// <param name="maxdepth">recursion size</param>
        /// <param name="pattern">pattern for searching</param>
        public FTPClient(string ahost, string auser, string apassword, decimal maxdepth, string pattern)
        {
            host = ahost;
            user = auser;
            password = apassword;
            ftpPath = "ftp://" + host;
            dirfound = new List<Directory>();
            filefound = new List<Directory>();
            depth = 1;
            // Assigned through the properties, so maxdepth is range-checked and a null pattern
            // becomes an empty string.
            MaxDepth = maxdepth;
            Szukaj = true;
            Pattern = pattern;
            usepassivemode = false;
            startmoment = DateTime.Now;
        }

        public void Dispose()
        {
            dirfound = null;
        }

        /// <summary>
        /// Return a list of of directories in current dir on current host
        /// </summary>
        /// <returns>list of directories</returns>
        public List<Directory> GetDirectories()
        {
            List<Directory> resonlist = new List<Directory>();
            // Checked before any request, so an empty path or user name raises code 1 without
            // contacting the server.
            if (ftpPath.Length == 0 || user.Length == 0)
            {
                throw new FTPException(1, this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().ToString(), exceptionTarget.screan, exceptionScreanPrint);
            }
            try
            {
                request = (FtpWebRequest)WebRequest.Create(ftpPath);
                // Each returned line becomes a Directory whose Name setter parses it, and Path
                // records the URL that was listed.
                request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                request.Credentials = new NetworkCredential(user, password);
                request.KeepAlive = true;
                request.UsePassive = usepassivemode;
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    Stream responseStream = response.GetResponseStream();
                    using(StreamReader reader = new StreamReader(responseStream))
                    {
                        string tmp;
                        while ((tmp = reader.ReadLine()) != null)
                        {
                            resonlist.Add(new Directory());
                            resonlist[resonlist.Count - 1].Name = tmp;
                            resonlist[resonlist.Count - 1].Path = ftpPath;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including parse exceptions thrown from the Name setter, is rethrown
                // as code 2 carrying the original message.
                throw new FTPException(2, this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().ToString(), exceptionTarget.screan, exceptionScreanPrint, ex.Message);
            }
            return resonlist;
        }

        /// <summary>
        /// downloads a file in Uri on the disk drive dastination
        /// </summary>
        public void downloadFile(string sFtpUri, string dastinationPath)
        {
            Uri ftpUri = new Uri(sFtpUri);
            String fileName = ftpUri.Segments[ftpUri.Segments.Length - 1];

            try
            {
                if (dastinationPath.LastIndexOf(Path.DirectorySeparatorChar) >= 0)
                {
                    dastinationPath += Path.DirectorySeparatorChar;
                }

                //get size of file
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(sFtpUri);
                request.Credentials = new NetworkCredential(user, password);
                request.UsePassive = UsePassiveMode;
                request.KeepAlive = true;
                request.UseBinary = true;
                // A separate size request supplies the total reported in every progress event;
                // ContentLength is cast to int.
                request.Method = WebRequestMethods.Ftp.GetFileSize;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                int len = (int)response.ContentLength;
                response.Close();

                //download file
                request = (FtpWebRequest)WebRequest.Create(sFtpUri);
                request.Credentials = new NetworkCredential(user, password);
                request.UsePassive = usepassivemode;
                request.KeepAlive = false;
                request.UseBinary = true;
                request.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;
                using (FtpWebResponse responseFile = (FtpWebResponse)request.GetResponse())
                {
                    using (Stream readStream = responseFile.GetResponseStream())
                    {
                        using (FileStream writeStream = new FileStream(dastinationPath + fileName, FileMode.Create, FileAccess.Write))
                        {
                            int Length = 0;
                            int bytesProcessed = 0;
                            byte[] buffer = new byte[1024];

                            // Pobieraj is checked before each 1024-byte read, so clearing it stops
                            // the copy and leaves a partial file. The final zero-length read
                            // writes nothing but still raises one more progress event with an
                            // unchanged count.
                            do
                            {
                                if (!pobieraj)
                                {
                                    
                                    break;
                                }

                                Length = readStream.Read(buffer, 0, buffer.Length);

                                bytesProcessed += Length;
                                
                                writeStream.Write(buffer, 0, Length);
                                
                                //wysylanie do drugiego zdarzenia
                                if (downloadProgressHandler != null)
                                {
                                    downloadProgressHandler.Invoke(new azDownloadProgressChangedEventArgs(fileName, len, bytesProcessed));
                                }

                                // Processes pending UI messages between chunks, so progress
                                // handlers can repaint and UI code can clear Pobieraj while this
                                // synchronous loop runs.
                                System.Windows.Forms.Application.DoEvents();
                            }
                            while (Length > 0);

                            readStream.Close();
                            responseFile.Close();
                            writeStream.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the size query, the download and the local file write all surface as
                // code 13.
                throw new FTPException(13, this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().ToString(), exceptionTarget.screan, exceptionScreanPrint, ex.Message);
            }
        }

        /// <summary>
        /// Walks one listing level. Directories are recorded, announced, listed and recursed into
        /// with ftpPath temporarily extended, and files are tested against each pattern. Depth
        /// rises on entry and falls on exit, and the limit check throws code 5 before any
        /// increment. With MaxDepth 2, files are matched in the starting listing and in its
        /// subdirectories; second-level subdirectories are still recorded and listed, but the call
        /// for their contents throws code 5, which is swallowed.
        /// </summary>
        public void rekurencja(List<Directory> adirectories)
        {
            if (!Szukaj)
            {        
                Depth--;
                throw new FTPException(9, this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().ToString(), exceptionTarget.screan, exceptionScreanPrint);
            }

            if (Depth > MaxDepth)
            {
                string first = "";
                if (adirectories.Count > 0)
                {
                    first = adirectories[0].Path;
                }

                throw new FTPException(5, this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().ToString(), exceptionTarget.screan, exceptionScreanPrint, first);
            }

            Depth++;
            String Upath = "";

            string[] patternArray;
            string filename;
            
            foreach (Directory d in adirectories)
            {
                if (!Szukaj)
                {
                    Depth--;
                    throw new FTPException(9, this.ToString(), System.Reflection.MethodBase.GetCurrentMethod().ToString(), exceptionTarget.screan, exceptionScreanPrint);
                }
                // Saved so the path extended for a subdirectory is restored at the end of the
                // iteration, even when listing or recursion fails.
                Upath = ftpPath;
         
                if (d.registryType == registryType.directory)
                {
                    dirfound.Add(d);
                    //wysylanie do drugiego zdarzenia
                    if (findDirHandler != null)
                    {
                        findDirHandler.Invoke(d);
                    }
                    
                    ftpPath = ftpPath + "/" + d.Name;//tworzenie nowej sciezki
                    // Every failure below, including the depth limit (code 5) and a stop (code 9),
                    // is swallowed so the remaining entries are still visited; a stop is raised
                    // again at the next entry that any enclosing level visits.
                    try
                    {                            
                        List<Directory> tmplist = GetDirectories();
                        rekurencja(tmplist);
                    }
                    catch (Exception)
                    {

                    }
                }
                else if (d.registryType == registryType.file)
                {
                    filename = d.Name;
                    // Each '|'-separated alternative is trimmed and tested on its own; a name
                    // matching several alternatives is added and reported once per match.
                    patternArray = Pattern.Split('|');
                    foreach (string ptrn in patternArray)
                    {
                        if (isMatches(filename, ptrn.Trim()))
                        {
                            filefound.Add(d);
                            //wysylanie do drugiego zdarzenia
                            if (findFileHandler != null)
                                findFileHandler.Invoke(d);
                        }
                    }
                }

                ftpPath = Upath;
            }
            Depth--;
        }

        /// <summary>
        /// downloads a file in Uri on the disk drive dastination(asynchronous)
        /// </summary>
        /// <param name="sFtpUri">uri for a file</param>
        /// <param name="dastinationPath">path for disk drive</param>
        public void DownloadFileAsync(string sFtpUri, string dastinationPath)
        {
            // Runs downloadFile on the calling thread and only then raises the completed event, so
            // this method returns after the transfer ends.
            Uri ftpUri = new Uri(sFtpUri);
            String fileName = ftpUri.Segments[ftpUri.Segments.Length - 1];

            //wysylanie do drugiego zdarzenia przez client_downloadFileCompleted(...)
            fileNameDownloading = fileName;

            if (dastinationPath.LastIndexOf(Path.DirectorySeparatorChar) >= 0)
            {
                dastinationPath += Path.DirectorySeparatorChar;
            }
            // On any exception the message is shown in a message box and the completed event is
            // not raised.
            try
            {
                 downloadFile(sFtpUri, dastinationPath);
                 // Cancelled is set to !pobieraj, so a download stopped by clearing Pobieraj is
                 // reported as cancelled; the handler receives the name stored in
                 // fileNameDownloading.
                 client_DownloadFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(null, !pobieraj, null));
            }
            catch (WebException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void client_DownloadProgressChanged(azDownloadProgressChangedEventArgs e)
        {
            //wysylanie do drugiego zdarzenia
            if (downloadProgressHandler != null)
            {
                downloadProgressHandler.Invoke(e);
            }
        }

        //podlaczony do event runing on download finished
        private void client_DownloadFileCompleted(object sender,
                              System.ComponentModel.AsyncCompletedEventArgs e)
        {
            //wysylanie do drugiego zdarzenia
            if (downloadCompletedHandler != null)
            {
                downloadCompletedHandler.Invoke(fileNameDownloading, e);
            }
        }

        /// <summary>
        /// Comparison filename and pattern
        /// </summary>
        /// <param name="filename">nazwa pliku do porownania z wzorcem</param>
        /// <param name="pattern">wzorzec</param>
        /// <returns>true if is compablic</returns>
        private bool isMatches(string filename, string pattern)
        {
            // Converts a shell-style wildcard into an anchored, case-insensitive regular
            // expression: '*' matches any run of characters, '?' matches one character, a space
            // matches any whitespace, and brackets, parentheses, braces, '^' and '$' are escaped.
            // Backslash is doubled first so later escapes are not doubled, and '.' is escaped
            // before '*' and '?' insert their own dots. "*.txt" becomes "^.*\.txt$", and "a?.c"
            // becomes "^a.\.c$".
            string tmp = pattern;

            tmp = tmp.Replace(@"\", @"\\");
            tmp = tmp.Replace("[", @"\[");
            tmp = tmp.Replace("]", @"\]");
            tmp = tmp.Replace(".", @"\.");
            tmp = tmp.Replace("*", ".*");
            tmp = tmp.Replace("?", ".");
            tmp = tmp.Replace("(", @"\(");
            tmp = tmp.Replace(")", @"\)");
            tmp = tmp.Replace("{", @"\{");
            tmp = tmp.Replace("}", @"\}");
            tmp = tmp.Replace(@"\*", @"\*");
            tmp = tmp.Replace(@"\?", @"\?");
            tmp = tmp.Replace("^", @"\^");
            tmp = tmp.Replace("$", @"\$");
            tmp = tmp.Replace(" ", @"\s");
            tmp = "^" + tmp + "$";

            return System.Text.RegularExpressions.Regex.IsMatch(filename, tmp,
            System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }
}
