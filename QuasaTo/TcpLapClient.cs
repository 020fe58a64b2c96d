/*
 * Keeps two TCP connections to one device at IP from a background thread: a command connection on
 * port 6000 and a lap-data connection on port 6001. Start launches receiveTcpMain, which loops:
 * receiveTcpMain_Connect opens whichever socket is null, then the loop reads the lap socket,
 * splits the buffered ASCII text at newlines and hands each complete line to ReceiveLapEvent on
 * that thread. A disconnect or socket error closes and nulls both sockets, so the next pass
 * reconnects. LapInit, LapStart and LapStop run on the caller's thread and send two-letter
 * commands over the command socket, so they work only once the thread has connected it. Stop sets
 * bThreadStop, wakes the thread through tcpWaitEvent and closes both sockets.
 */
using log4net;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace QuasaTo
{
    public class TcpLapClient
    {
        #region const
        #endregion
        private ILog log;
        private System.Threading.Thread receiveTcpThread;
        /// <summary>
        /// Set by Stop to cut short the thread's 1000 ms reconnect wait or its 10 ms wait after
        /// each pass.
        /// </summary>
        private System.Threading.AutoResetEvent tcpWaitEvent;
        /// <summary>
        /// Invoked on the receive thread with each line, without its newline; when null, lines are
        /// dropped.
        /// </summary>
        public ReceiveLapDelegate ReceiveLapEvent;
        /// <summary>
        /// Command connection, written by both the receive thread and Stop and read by the Lap*
        /// methods; null means not connected.
        /// </summary>
        private System.Net.Sockets.Socket cmdSocket;
        /// <summary>
        /// Lap-data connection, read only by the receive thread.
        /// </summary>
        private System.Net.Sockets.Socket lapSocket;

        public string IP { get; set; } = "192.168.155.13";
        public TcpLapClient()
        {
            log = LogManager.GetLogger(this.GetType().Name);
        }
        public void Start()
        {
            log.Info("Start");
            try
            {
                // A running thread makes Start a no-op, so repeated calls never open a second pair
                // of connections.
                if (receiveTcpThread != null && receiveTcpThread.IsAlive) return;
                // Must be cleared before the thread starts, or its loop exits at once.
                bThreadStop = false;
                // A fresh event discards any signal left over from an earlier Stop that the thread
                // never consumed.
                tcpWaitEvent = new System.Threading.AutoResetEvent(false);
                receiveTcpThread = new System.Threading.Thread(receiveTcpMain);
                // A background thread does not keep the process alive at exit.
                receiveTcpThread.IsBackground = true;
                receiveTcpThread.Name = "Tcp  ";
                receiveTcpThread.Start();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                // Stop rolls back whatever part of the start succeeded before the exception is
                // rethrown.
                Stop();
                throw;
            }
        }
        /// <summary>
        /// Starts true so the loop never runs before Start; the loop continues while it is false.
        /// </summary>
        private bool bThreadStop = true;

        /// <summary>
        /// True while the thread is alive, including while it is still connecting or reconnecting,
        /// so it does not mean cmdSocket is usable.
        /// </summary>
        public bool IsStarted
        {
            get
            {
                if (receiveTcpThread == null) return false;
                return receiveTcpThread.IsAlive;
            }
        }
        public delegate void ReceiveLapDelegate(string lapcsv);

        /// <summary>
        /// Sends "IT\n" and blocks for the reply, up to the command socket's 3000 ms receive
        /// timeout. Only the first reply byte is checked, and it must be 0x06. Throws when
        /// cmdSocket is null, when the byte differs, or when zero bytes arrive; a timeout surfaces
        /// as a SocketException from Receive.
        /// </summary>
        public void LapInit()
        {
            byte[] buff = new byte[10];
            if (cmdSocket != null)
            {
                cmdSocket.Send(Encoding.ASCII.GetBytes("IT\n"));
                // Receive returns 0 when the device has closed the connection.
                int c = cmdSocket.Receive(buff);
                if (c > 0)
                {
                    if (buff[0] != 0x06)
                    {
                        throw new Exception(string.Format("初期化Error[{0}]", buff[0]));
                    }
                }
                else
                {
                    throw new Exception("応答がありません");
                }
            }
            else
            {
                throw new Exception("接続していません");
            }
        }
        /// <summary>
        /// Same exchange as LapInit, with "ST\n".
        /// </summary>
        public void LapStart()
        {
            byte[] buff = new byte[10];
            if (cmdSocket != null)
            {
                cmdSocket.Send(Encoding.ASCII.GetBytes("ST\n"));
                int c = cmdSocket.Receive(buff);
                if (c > 0)
                {
                    if (buff[0] != 0x06)
                    {
                        throw new Exception(string.Format("開始Error[{0}]", buff[0]));
                    }
                }
                else
                {
                    throw new Exception("応答がありません");
                }
            }
            else
            {
                throw new Exception("接続していません");
            }
        }
        /// <summary>
        /// Same exchange with "ED\n", but it also requires Connected, so it throws for a socket
        /// that exists but has dropped.
        /// </summary>
        public void LapStop()
        {
            byte[] buff = new byte[10];
            if (cmdSocket != null && cmdSocket.Connected)
            {
                cmdSocket.Send(Encoding.ASCII.GetBytes("ED\n"));
                int c = cmdSocket.Receive(buff);
                if (c > 0)
                {
                    if (buff[0] != 0x06)
                    {
                        throw new Exception(string.Format("停止Error[{0}]", buff[0]));
                    }
                }
                else
                {
                    throw new Exception("応答がありません");
                }
            }
            else
            {
                throw new Exception("接続していません");
            }
        }
        /// <summary>
        /// Sets the flag before waking the thread, so the thread leaves its loop instead of
        /// reconnecting. Calling it when Start was never run is harmless, because the null thread
        /// skips the event. All exceptions are swallowed.
        /// </summary>
        public void Stop()
        {
            try
            {
                bThreadStop = true;
                if (receiveTcpThread != null)
                {
                    tcpWaitEvent.Set();
                    // The thread may be blocked in Receive for up to the lap socket's 500 ms
                    // timeout, so the join is bounded by the same time.
                    if (receiveTcpThread.Join(500) == false)
                    {
                        receiveTcpThread.Abort();
                    }
                    // Clearing the field lets a later Start create a new thread.
                    receiveTcpThread = null;
                }
                // Disconnect can throw on a socket that is not connected; separate try blocks
                // ensure the lap socket is still closed.
                try { cmdSocket?.Disconnect(false); cmdSocket?.Close(); }
                catch (Exception ex) { }
                try { lapSocket?.Disconnect(false); lapSocket?.Close(); }
                catch (Exception ex) { }
                lapSocket = null;
                cmdSocket = null;
            }
            catch (Exception ex)
            {
            }
        }
        private void receiveTcpMain()
        {
            // buf takes at most 1024 bytes per read; sb_receive keeps any partial line between
            // reads.
            byte[] buf = new byte[1024];
            StringBuilder sb_receive = new StringBuilder();

            try
            {
                log.Info("Start TCP Receive Thread");

                //ネットワーク準備
                while (bThreadStop == false)
                {
                    // While the device is unreachable, each retry waits 1 s, or less if Stop
                    // signals the event.
                    if (receiveTcpMain_Connect() == false)
                    {
                        //切断中
                        try { tcpWaitEvent.WaitOne(1000); } catch { }
                        // After waking, the flag is checked again so that Stop ends the thread.
                        if (bThreadStop == false) continue;
                        break;
                    }

                    //受信
                    try
                    {
                        // The 500 ms receive timeout makes this throw periodically (error 10060),
                        // letting the loop re-check bThreadStop.
                        int length = lapSocket.Receive(buf, SocketFlags.None);
                        // Zero bytes means the device closed the link; both sockets are dropped so
                        // that the command link reconnects too.
                        if (length == 0)
                        {
                            //強制切断された
                            log.Info("Disconnected TCP");
                            try { cmdSocket?.Disconnect(false); cmdSocket?.Close(); }
                            catch (Exception ex) { }
                            try { lapSocket?.Disconnect(false); lapSocket?.Close(); }
                            catch (Exception ex) { }
                            lapSocket = null;
                            cmdSocket = null;
                            // continue still runs the finally block's 10 ms wait before
                            // reconnecting.
                            continue;
                        }
                        string buftxt = Encoding.ASCII.GetString(buf, 0, length);
                        sb_receive.Append(buftxt);
                        // Example: leftover "A,1" plus a new read of "23,4\nB,5" gives
                        // "A,123,4\nB,5", which emits "A,123,4" and keeps "B,5".
                        string bufText = sb_receive.ToString();
                        while (bufText.Length > 0)
                        {
                            // The builder is emptied on each pass; only a trailing fragment with
                            // no newline is put back.
                            sb_receive.Length = 0;
                            int i = bufText.IndexOf("\n");
                            if (i >= 0)
                            {
                                string lapcsv = bufText.Substring(0,i);
                                bufText = bufText.Substring(i+1);
                                ReceiveLapEvent?.Invoke(lapcsv);
                            }
                            else
                            {
                                sb_receive.Append(bufText);
                                break;
                            }
                        }
                    }
                    catch (ObjectDisposedException odex)
                    {
                        log.Error("ReceiveTcpMain ObjectDisposedException");
                        //強制切断された
                        log.Info("Disconnected TCP");
                        try { cmdSocket?.Disconnect(false); cmdSocket?.Close(); }
                        catch (Exception ex) { }
                        try { lapSocket?.Disconnect(false); lapSocket?.Close(); }
                        catch (Exception ex) { }
                        lapSocket = null;
                        cmdSocket = null;
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        // A timeout keeps both connections and just loops again.
                        if (sex.ErrorCode == 10060)
                        {
                            //receive timeout
                            continue;
                        }
                        log.Error(sex.Message, sex);

                        //強制切断された
                        try { cmdSocket?.Disconnect(false); cmdSocket?.Close(); }
                        catch (Exception ex) { }
                        try { lapSocket?.Disconnect(false); lapSocket?.Close(); }
                        catch (Exception ex) { }
                        lapSocket = null;
                        cmdSocket = null;
                        continue;
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex.Message);
                    }
                    finally
                    {

                        //切断命令受付
                        try { tcpWaitEvent.WaitOne(10); } catch { }

                    }
                }   //while endl
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {

                // Whatever ends the thread, both sockets are closed and nulled here.
                log.Info("End TCP");
                try { cmdSocket?.Disconnect(false); cmdSocket?.Close(); }
                catch (Exception ex) { }
                try { lapSocket?.Disconnect(false); lapSocket?.Close(); }
                catch (Exception ex) { }
                lapSocket = null;
                cmdSocket = null;
            }
        }
        /// <summary>
        /// Opens only the sockets that are null, command socket first. On any failure, including an
        /// IP that IPAddress.Parse rejects, it closes and nulls both sockets and returns false, so
        /// the next attempt opens both again.
        /// </summary>
        private bool receiveTcpMain_Connect()
        {
            try
            {
                if (cmdSocket == null)
                {
                    IPEndPoint cledp = new IPEndPoint(IPAddress.Parse(IP), 6000);
                    cmdSocket = new System.Net.Sockets.Socket(cledp.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                    // The 3000 ms receive timeout bounds how long the Lap* methods wait for a
                    // reply.
                    cmdSocket.ReceiveTimeout = 3000;
                    cmdSocket.SendTimeout = 500;
                    cmdSocket.Connect(cledp);
                }
                if (lapSocket == null)
                {
                    IPEndPoint csledp = new IPEndPoint(IPAddress.Parse(IP), 6001);
                    lapSocket = new System.Net.Sockets.Socket(csledp.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                    // A short timeout keeps Receive from blocking the stop check for long.
                    lapSocket.ReceiveTimeout = 500;
                    lapSocket.SendTimeout = 500;
                    lapSocket.Connect(csledp);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                if (cmdSocket != null)
                {
                    try { cmdSocket.Disconnect(false); cmdSocket.Close(); }
                    catch (Exception exe) { }
                    cmdSocket = null;
                }
                if (lapSocket != null)
                {
                    try { lapSocket.Disconnect(false); lapSocket.Close(); }
                    catch (Exception exe) { }
                    lapSocket = null;
                }
                return false;
            }
        }
    }
}
