/*
 * Windows Forms window that searches an FTP server for files and downloads one that was found.
 * Each search or download gets a new FTPClient through setClient, which sets its transfer mode and
 * message callback and keeps it in the client field so Stop can clear its Szukaj and Pobieraj
 * flags. Found paths reach the two lists through client events.
 */
using System;
using System.Windows.Forms;

namespace FTPSmartSearch
{
    /// <summary>
    /// main window: searches an FTP server and downloads a found file
    /// </summary>
    public partial class glowna : Form
    {
        /// <summary>
        /// Only the most recent client is kept, so Stop affects just the latest search or download.
        /// </summary>
        private FTPClient client;//running search or download

        public glowna()
        {
            InitializeComponent();
        }

        //message from FTPClient on screan
        private void screanPrint(string message)
        {
            listBoxMessages.Items.Add(message);
        }

        //transfer mode and messages of a new search or download
        private FTPClient setClient(FTPClient aclient)
        {
            // Passive mode is used only when index 1 is selected; any other index, including -1
            // for no selection, leaves it off.
            aclient.UsePassiveMode = radioButtonGroupMode.SelectedIndex == 1;
            aclient.exceptionScreanPrint = screanPrint;
            client = aclient;
            return aclient;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Both lists are cleared so results of an earlier search don't mix with this one.
            listBoxDirectories.Items.Clear();
            radioButtonsListFiles.Items.Clear();
            FTPClient search = setClient(new FTPClient(textBoxHost.Text, textBoxUser.Text, textBoxPassword.Text, numericUpDownDepth.Value, textBoxPattern.Text));
            search.finddirEvent += client_finddir;
            search.findFileEvent += client_findFile;
            try
            {
                // After an FTPException the summary below still prints the counts gathered up to
                // the failure.
                search.rekurencja(search.GetDirectories());
            }
            catch (FTPException)
            {
                //message is on screan already
            }
            screanPrint(String.Format("Found {0} files and {1} directories.", search.FileFound.Count, search.DirFound.Count));
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (client != null)
            {
                client.Szukaj = false;
                client.Pobieraj = false;
            }
        }

        private void client_finddir(Directory d)
        {
            listBoxDirectories.Items.Add(d.Path + "/" + d.Name);
            // DoEvents repaints the list and lets clicks such as Stop be handled while
            // buttonSearch_Click is still running the search.
            Application.DoEvents();
        }

        private void client_findFile(Directory d)
        {
            radioButtonsListFiles.Items.Add(d.Path + "/" + d.Name);
            Application.DoEvents();
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            if (radioButtonsListFiles.SelectedItem == null)
            {
                return;
            }
            // The file to fetch is the selected entry, the same Path + "/" + Name string that
            // client_findFile added.
            FTPClient download = setClient(new FTPClient(textBoxUser.Text, textBoxPassword.Text));
            download.DownloadProgressChangedEvent += client_DownloadProgressChanged;
            download.DownloadCompletedEvent += client_DownloadCompleted;
            download.DownloadFileAsync(radioButtonsListFiles.SelectedItem.ToString(), textBoxDestination.Text);
        }

        private void client_DownloadProgressChanged(azDownloadProgressChangedEventArgs e)
        {
            // Maximum is set before Value because a Value above Maximum throws; with a total of
            // 500 and 200 received, the bar shows 40%.
            progressBarDownload.Maximum = e.bytesTotal;
            progressBarDownload.Value = e.bytesReceived;
        }

        private void client_DownloadCompleted(string downloadFile, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            screanPrint("Download ended: " + downloadFile);
        }
    }
}
