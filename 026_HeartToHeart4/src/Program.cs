/*
 * Starts the main form only when no other copy is running, checked two ways: a named mutex taken
 * without waiting, then a byte lock on a file in the temporary folder. If the mutex can't be
 * created or either check fails, an error message is shown instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

namespace HeartToHeart4
{
    static class Program
    {
        static string strAppConstName = "HeartToHeart 4";

        /// <summary>
        /// アプリケーションの多重起動を防ぐミューテックスです。
        /// </summary>
        static Mutex mutexObject;

        /// <summary>
        /// Mono shares a named mutex only inside one process, so a lock held on a file in the
        /// temporary folder for the whole session also refuses a second copy.
        /// </summary>
        static FileStream lockFile;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT && os.Version.Major >= 5) //WindowsNT 5.0(Windows 2000)以降なら
            {
                // The "Global\" prefix lets the mutex be seen across all logon sessions, not just
                // the current one.
                strAppConstName = "Global\\" + strAppConstName;
            }

            try
            {
                mutexObject = new Mutex(false, strAppConstName);
            }
            catch
            {
                MessageBox.Show(Properties.Resources.ErrorMultipleRunApplication, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // WaitOne(0) returns at once, and LockSession runs only if the mutex was acquired.
            if (mutexObject.WaitOne(0, false) && LockSession())
            {
                Application.Run(new MainForm(args));
                mutexObject.ReleaseMutex();
            }
            else
            {
                MessageBox.Show(Properties.Resources.ErrorMultipleRunApplication, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            mutexObject.Close();
        }

        static bool LockSession()
        {
            try
            {
                // GetFileName drops the "Global\" prefix, giving "HeartToHeart 4.lock".
                lockFile = new FileStream(Path.Combine(Path.GetTempPath(), Path.GetFileName(strAppConstName) + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                // Throws IOException if another process holds byte 0. The stream is never closed,
                // so the lock lasts until the process exits.
                lockFile.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
