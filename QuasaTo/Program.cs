/*
 * Keeps the application to a single instance with a named system mutex, then runs FrmMain until
 * that form closes.
 */
using System;

using FTD2XX_NET;
using System.Windows.Forms;
using System.Threading;
namespace QuasaTo
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 二重起動防止
            string mutexName = "ICTaglap Counter";
            Mutex mutex = new Mutex(false, mutexName);
            bool hasHandle = false;
            try
            {
                try
                {
                    // A zero timeout makes WaitOne return at once. An AbandonedMutexException
                    // means an earlier holder ended without releasing, which leaves this thread
                    // owning the mutex.
                    hasHandle = mutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    hasHandle = true;
                }
                if (!hasHandle)
                {
                    MessageBox.Show("多重起動はできません。");
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmMain());
            }
            finally
            {
                // 多重起動防止用Mutexの開放
                if (hasHandle)
                {
                    // Only an owned mutex is released, because releasing one that is not owned
                    // throws.
                    mutex.ReleaseMutex();
                }
                mutex.Close();
            }
        }
    }
}
