/*
 * Builds an exception whose text comes from a localized resource entry chosen by fault id, with
 * optional extra text appended, and reports it at once to any mix of console, message box, a
 * screen callback and a log file. Every constructor sends its arguments to doExceptionAction,
 * which stores the id and text for FaultId and FTPMessage. The log path rebuilds a fuller line
 * with timestamp, code, class, function and the base Message, and appends it to log.txt beside the
 * application.
 */
#region Using Directives
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Threading;
#endregion
namespace FTPSmartSearch
{
    /// <summary>
    /// FTPException - custom exception for FTP module
    /// </summary>
    class FTPException: Exception
    {
        /// <summary>
        /// storage for private fault message
        /// </summary>
        private string ftpmessage;
        /// <summary>
        /// storage for private faultid
        /// </summary>
        private int faultid;
        /// <summary>
        /// FTP message when exception is invoked
        /// </summary>
        public string FTPMessage
        {
            get { return ftpmessage; }
        }
        /// <summary>
        /// FaultId returned when exception is invoked
        /// </summary>
        public int FaultId
        {
            get { return faultid; }
        }
        /// <summary>
        /// Main procedure for exception fire
        /// </summary>
        private void doExceptionAction(int faultId, string className, string functName, exceptionTarget target, 
            sendToScreanDelegate screanPrint, string addedMessage)
        {
            // Set before the lookup, so FaultId holds the id even when the resource lookup fails.
            faultid = faultId;
            string returnException = "";
            string ErrorMessageReturn = "";
            ResourceManager resources = new ResourceManager("FTPSmartSearch.glowna", typeof(glowna).Assembly);
            try
            {
                // The key is "faultId" plus the number, so fault 12 reads "faultId12" for the
                // current UI culture. A missing key gives null, which leaves just a space and the
                // added text.
                ErrorMessageReturn = resources.GetString("faultId" + faultId.ToString(), Thread.CurrentThread.CurrentUICulture);
                returnException = ErrorMessageReturn + " " + addedMessage;
            }
            catch (Exception ex)
            {
                // Any failure in the lookup becomes a fixed notice plus that error's message, so
                // the constructor does not throw here.
                returnException = "Error during fault message from resources." + ex.Message;

            }
                ftpmessage = returnException;

            // target is a flag set tested bit by bit, so console and logFile together print and
            // log the same fault.
            if ((target & exceptionTarget.console) > 0)
            {
                System.Console.WriteLine(returnException);
            }
            if ((target & exceptionTarget.messageBox) > 0)
            {
                System.Windows.Forms.MessageBox.Show(returnException);
            }
            // Screen output needs a callback too. Constructors without one pass null, so the
            // screen flag alone does nothing.
            if ((target & exceptionTarget.screan) > 0 && screanPrint != null)
            {
                screanPrint(returnException);
            }
            if ((target & exceptionTarget.logFile) > 0)
            {
                // returnException is reused for the log line only after ftpmessage has been
                // stored, so FTPMessage keeps the short form.
                returnException = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()+
                    ", errorcode[" + faultId.ToString() + "], " + className + ", " + functName + ", " +
                    ErrorMessageReturn + " " + addedMessage + ", " + this.Message;
                writeLog(returnException);
            }

        }
        /// <summary>
        /// Main constructor for FTP exception
        /// </summary>
        public FTPException(int faultId,string className, string functName, exceptionTarget target)
        {
            // The overloads without addedMessage pass an empty string and keep the base
            // exception's default Message.
            doExceptionAction(faultId, className, functName, target, null, String.Empty);
        }

        public FTPException(int faultId, string className, string functName, 
            exceptionTarget target, sendToScreanDelegate screanPrint)
        {
            doExceptionAction(faultId, className, functName, target, screanPrint, String.Empty);
        }
        public FTPException(int faultId, string className, string functName, 
            exceptionTarget target, string addedMessage):base(addedMessage)
        {
            doExceptionAction(faultId, className, functName, target, null, addedMessage);
        }
        public FTPException(int faultId, string className, string functName, exceptionTarget target,
            sendToScreanDelegate screanPrint, string addedMessage)
            :base(addedMessage)
        {
            doExceptionAction(faultId, className, functName, target, screanPrint, addedMessage);
        }
        /// <summary>
        /// Write message to log.txt file
        /// </summary>
        /// <param name="message"></param>
        private void writeLog(string message)
        {

            // Append mode creates the file if needed. Opening sits outside the try, so an error
            // while opening leaves the constructor.
            FileStream fs = System.IO.File.Open(Application.StartupPath + "/log.txt", FileMode.Append);
            StreamWriter Writer = new StreamWriter(fs);
            try
            {
                Writer.WriteLine(message);
                // Close flushes the writer and closes the underlying stream.
                Writer.Close();
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Cant write log message into log file " + e);
            }
            


        }
    }
}
