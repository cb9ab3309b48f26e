/*
 * Turns one line of an FTP directory listing into an entry object. Assigning the raw line to Name
 * classifies it as directory, link, file or unknown, then hands it to a Unix-style or a
 * fixed-column Windows-style parser that fills in the name and size. Path, the URL of the listing
 * the line came from, is set separately. The second class carries a file name with total and
 * received byte counts for download progress notifications.
 */
using System;

namespace FTPSmartSearch
{
    class Directory
    {
        private string path;//part to directory
        private string name;//name
        private decimal size;//size bytes
        private registryType type;//typ
        private DateTime creationDateTime;//creation time
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // A line ending in '.' (such as the "." and ".." entries) is marked unknown, and
                // name and size keep their defaults; an empty string throws
                // IndexOutOfRangeException here because the last-character index is -1.
                if (value[value.Length - 1] == '.' || (value[value.Length - 1] == '.' && value[value.Length - 2] == '.'))
                {
                    type = registryType.unknown;
                }
                else if (value[0] == 'd')
                {
                    //format linux
                    type = registryType.directory;
                    getLinuxName(value);
                }
                else if (value[0] == 'l')
                {
                    type = registryType.link;
                    getLinuxName(value);
                }
                else if (value.Contains("<dir>") || value.Contains("<DIR>"))
                {
                    type = registryType.directory;
                    getWindowsName(value);
                }
                else
                {
                    // Neither the Unix directory/link flag nor the <DIR> marker is present: a
                    // leading '-' selects the Unix parser, and anything else, including summary
                    // lines such as "total 8", goes to the Windows parser.
                    type = registryType.file;
                    //format linux
                    if (value[0].CompareTo('-') == 0)
                    { getLinuxName(value); }
                    else //format windows
                    {
                        getWindowsName(value);
                    }
                    
                }
            }
        }

        public registryType registryType
        { 
            get { return type; } 
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// return file size
        /// if object not have size property return -1
        /// </summary>
        public decimal Size
        {
            get { return size; }
        }

        public DateTime CreationDateTime
        {
            get { return creationDateTime; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public Directory()
        {
            name = "";
            type = registryType.unknown;
            // Records when the object was built; nothing here reads a date from the listing line,
            // so CreationDateTime is not the server's timestamp.
            creationDateTime = DateTime.Now;
        }

        //return data from specyfi position
        private string getSpecyficIndex(string words, char sign, int position)
        {
            if (position > words.Length)
            { throw new FormatException(); }

            string tmp = words;
            string fraze = "";
            for (int i = 0; tmp.Length > 0 && i < position; tmp = tmp.Substring(tmp.IndexOf(sign) + 1, tmp.Length - tmp.IndexOf(sign) - 1), i++)
            {
                fraze = tmp.Substring(0, tmp.IndexOf(sign));
            }
            return fraze;
        }

        //param value format linux(unix): size in column 5, name after column 8
        private void getLinuxName(string value)
        {
            // The split stops at 9 parts, so the ninth keeps everything after the eighth column,
            // spaces included. "-rw-r--r-- 1 u g 1024 Jan 01 12:00 my file.txt" gives columns[4]
            // "1024" and columns[8] "my file.txt", and a link's name keeps its "-> target" tail.
            // Fewer than nine columns throws IndexOutOfRangeException.
            string[] columns = value.Split(new char[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                size = Convert.ToDecimal(columns[4]);
            }
            catch (FormatException)
            {
                size = -1;                
            }
            name = columns[8].Trim();
        }

        //param value format Windows
        private void getWindowsName(string value)
        {
            // Size comes from characters 29 to 37 and the name from character 39 on, so a
            // 50-character line yields a name from its last 11 characters, trimmed;
            // Convert.ToDecimal accepts padding spaces, while a blank or non-numeric field sets
            // size to -1.
            if (value.Length < 39)
            {
                //no entry, as "total 8"
                type = registryType.unknown;
                return;
            }
            try
            {
                size = Convert.ToDecimal(value.Substring(29, 9));
            }
            catch (FormatException)
            {
                size = -1;
            }
            name = value.Substring(39, value.Length - 39).Trim();
        }

    }

    /// <summary>
    /// DownloadProgressChanged EventArgs class
    /// </summary>
    class azDownloadProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Total is the server's size reply and received is the running count so far, both held as
        /// int.
        /// </summary>
        private int m_bytesTotal;
        private int m_bytesReceived;
        private string m_fileName = "";

        public azDownloadProgressChangedEventArgs(string a_fileName, int a_bytesTotal, int a_bytesReceived)
        {
            m_fileName = a_fileName;
            m_bytesTotal = a_bytesTotal;
            m_bytesReceived = a_bytesReceived;            
        } // azDownloadProgressChangedEventArgs

        public string fileName
        {
            get { return m_fileName; }
        }

        public int bytesTotal
        {
            get { return m_bytesTotal; }
        }

        public int bytesReceived
        {
            get { return m_bytesReceived; }
        }
    } // azDownloadProgressChangedEventArgs
}
