/*
 * Runs FTPClient against the test server tree: how depth and a bar-joined pattern limit the files
 * collected, which FaultId each failing step throws with the single sentence it passes to
 * exceptionScreanPrint, and that a download with Pobieraj false leaves an empty file. It also
 * gives single listing lines in Unix and Windows form to Directory through its Name setter and
 * checks the parsed name, size and type. Searches call GetDirectories first and pass its result to
 * rekurencja.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace FTPSmartSearch.Tests
{
    /// <summary>
    /// the rules and error paths of FTPClient, and Directory's listing parser
    /// </summary>
    public class FTPClientTests
    {
        /// <summary>
        /// Gathers every sentence the client prints, so a test can assert exactly one was printed.
        /// </summary>
        private readonly List<string> screan = new List<string>();

        private FTPClient Client(string host, string user, decimal depth, string pattern)
        {
            // The password is always empty here.
            FTPClient client = new FTPClient(host, user, "", depth, pattern);
            client.exceptionScreanPrint = screan.Add;
            return client;
        }

        private string[] Found(decimal depth, string pattern)
        {
            FTPClient client = Client(TestServer.Host, "anonymous", depth, pattern);
            client.rekurencja(client.GetDirectories());
            // Path + "/" + Name is compared with full ftp URIs, so Path holds the URI of the
            // entry's directory.
            return TestServer.Sorted(client.FileFound.Select(d => d.Path + "/" + d.Name));
        }

        private FTPClient Downloader()
        {
            // Only user and password: downloadFile gets the full file URI, so no host, depth or
            // pattern is needed.
            FTPClient client = new FTPClient("anonymous", "");
            client.exceptionScreanPrint = screan.Add;
            return client;
        }

        [Fact]
        public void DepthLimitsTheLevelsSearched()
        {
            // Depth 1 searches the root alone; depth 2 adds docs and music but not music/rock,
            // whose track.MP3 appears only at depth 3 below.
            Assert.Equal(TestServer.Uris("/readme.txt"), Found(1, "*.mp3|*.txt"));
            Assert.Equal(TestServer.Uris("/docs/manual.txt", "/music/song.mp3", "/readme.txt"), Found(2, "*.mp3|*.txt"));

            // Ten files come back from the tree under .deep, and Depth reads 1 once rekurencja
            // returns, not the 10 given to the constructor.
            FTPClient deep = Client(TestServer.Host + "/.deep", "anonymous", 10, "*.txt");
            deep.rekurencja(deep.GetDirectories());
            Assert.Equal(10, deep.FileFound.Count);
            Assert.Equal(1, deep.Depth);
        }

        [Fact]
        public void PatternsJoinedByBarMatchWildcardsIgnoringCase()
        {
            // Spaces around the bar are ignored, case is ignored both ways, so *.MP3 matches
            // song.mp3 and track.MP3, and ? matches one character, so readm?.TXT matches
            // readme.txt.
            Assert.Equal(TestServer.Uris("/music/rock/track.MP3", "/music/song.mp3", "/readme.txt"), Found(3, "*.MP3 | readm?.TXT"));
        }

        [Fact]
        public void EmptyUserNameGivesFault1WithTheSentenceOfGlowna()
        {
            // An empty user name fails with FaultId 1 and exactly one sentence, including its
            // trailing space.
            FTPException e = Assert.Throws<FTPException>(() => Client(TestServer.Host, "", 1, "*").GetDirectories());

            Assert.Equal(1, e.FaultId);
            Assert.Equal("Host name or user name is empty. ", Assert.Single(screan));
        }

        [Fact]
        public void PortWithNoServerGivesFault2OnScrean()
        {
            // Nothing listens on port 1, so reading the listing fails with FaultId 2 and one
            // sentence starting with that prefix.
            FTPException e = Assert.Throws<FTPException>(() => Client("127.0.0.1:1", "anonymous", 1, "*").GetDirectories());

            Assert.Equal(2, e.FaultId);
            Assert.StartsWith("Cannot read the directory list: ", Assert.Single(screan));
        }

        [Fact]
        public void FileNotOnTheServerGivesFault13()
        {
            // A missing file gives FaultId 13 and one sentence with the download prefix.
            FTPException e = Assert.Throws<FTPException>(() => Downloader().downloadFile(TestServer.Uris("/missing.mp3")[0], TestServer.NewFolder()));

            Assert.Equal(13, e.FaultId);
            Assert.StartsWith("Cannot download the file: ", Assert.Single(screan));
        }

        [Fact]
        public void StoppedDownloadWritesNoBytes()
        {
            FTPClient client = Downloader();
            // With Pobieraj false before the call, song.mp3 is still created, named after the last
            // URI segment, but holds 0 bytes.
            client.Pobieraj = false;
            string folder = TestServer.NewFolder();
            client.downloadFile(TestServer.Uris("/music/song.mp3")[0], folder);

            Assert.Equal(0, new FileInfo(Path.Combine(folder, "song.mp3")).Length);
        }

        [Fact]
        public void UnixListingLinesAreReadByColumn()
        {
            // The size, 123456789, is read after the link, owner and group columns, and the name
            // is the rest of the line after the time or year, so "my  music" keeps its double
            // space; a leading d marks a directory.
            Directory big = new Directory { Name = "-rw-r--r--    1 1000     1000     123456789 Dec 11 19:35 big.iso" };
            Directory narrow = new Directory { Name = "drwxr-xr-x 2 ftp ftp 4096 Dec 11  2025 my  music" };

            Assert.Equal("big.iso", big.Name);
            Assert.Equal(123456789, big.Size);
            Assert.Equal(registryType.directory, narrow.registryType);
            Assert.Equal("my  music", narrow.Name);
        }

        [Fact]
        public void WindowsListingLines()
        {
            // <DIR> marks a directory and otherwise the number before the name is the size, 5000;
            // the . and .. entries and a "total" line give unknown.
            Directory dir = new Directory { Name = "12-11-26  01:34AM       <DIR>          music" };
            Directory file = new Directory { Name = "12-11-26  01:34AM                 5000 song.mp3" };

            Assert.Equal(registryType.directory, dir.registryType);
            Assert.Equal("music", dir.Name);
            Assert.Equal(registryType.file, file.registryType);
            Assert.Equal(5000, file.Size);
            Assert.Equal("song.mp3", file.Name);
            Assert.Equal(registryType.unknown, new Directory { Name = "12-11-26  01:34AM       <DIR>          ." }.registryType);
            Assert.Equal(registryType.unknown, new Directory { Name = "12-11-26  01:34AM       <DIR>          .." }.registryType);
            Assert.Equal(registryType.unknown, new Directory { Name = "total 8" }.registryType);
        }
    }
}
