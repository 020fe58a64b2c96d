/*
 * Accepts lap-monitor clients on TCP port 16402 and answers UDP discovery datagrams on port 16464.
 * Each accepted connection gets its own ClientServiceThred, which stays in clientServices until it
 * reports its end through ClientServiceThredStop. Start opens the listener and the UDP thread;
 * Stop closes the listener, stops every live service and ends the UDP thread.
 */
namespace QuasaTo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class ClientThred
    {
        private CommonData commonData;
 
        private RaceConfig raceConfig;

        private FreeMode freeMode;

        public ClientThred.ICTagEventDelegate StartEvent;

        public ClientThred.ICTagEventDelegate StopEvent;

        private TcpListener tcpListener;

        private Thread mainUdpThread;

        private int listenerPort = 16402;

        /// <summary>
        /// Loop flag of the UDP thread; Stop clears it.
        /// </summary>
        private bool doFlg = true;

        /// <summary>
        /// Guarded by locking the list itself, because the accept callback, Stop and the service
        /// threads all change or read it.
        /// </summary>
        private LinkedList<ClientServiceThred> clientServices;

        public delegate void ICTagEventDelegate();

        public ClientThred(CommonData commonData, RaceConfig raceConfig, FreeMode freeMode)
        {
            this.commonData = commonData;
            this.raceConfig = raceConfig;
            this.freeMode = freeMode;

            clientServices = new LinkedList<ClientServiceThred>();
        }

        /// <summary>
        /// Returns 0 on success or when already listening, and -1 after logging a failure such as
        /// the port being in use.
        /// </summary>
        public int Start()
        {
            try
            {
                if (tcpListener != null)
                {
                    return 0;
                }

                tcpListener = new TcpListener(IPAddress.Any, listenerPort);
                tcpListener.Start();
                // Accepting is asynchronous: tcpListenerAccept handles one client and then arms
                // the next accept.
                tcpListener.BeginAcceptTcpClient(tcpListenerAccept, tcpListener);

                mainUdpThread = new Thread(udpThreadFunc);
                mainUdpThread.Start();

                return 0;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                return -1;
            }
        }

        public void Stop()
        {
            try
            {
                if (tcpListener == null)
                {
                    return;
                }

                // Setting the field to null stops tcpListenerAccept from arming another accept.
                tcpListener.Stop();
                tcpListener = null;

                List<ClientServiceThred> services;

                lock (clientServices)
                {
                    // The list is copied under the lock and iterated without it, because each
                    // service's thread removes itself through ClientServiceThredStop as it ends.
                    services = new List<ClientServiceThred>(clientServices);
                }

                foreach (ClientServiceThred st in services)
                {
                    st.stop();
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }

            try
            {
                if (mainUdpThread != null)
                {
                    doFlg = false;

                    if (mainUdpThread.IsAlive)
                    {
                        mainUdpThread.Abort();
                    }

                    mainUdpThread = null;
                }
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
            }

            // StopEvent is raised after teardown, even if parts of the teardown failed and were
            // logged.
            if (StopEvent != null)
                StopEvent();
        }

        /// <summary>
        /// If port 16464 cannot be bound, the thread logs the error and ends. The loop polls
        /// Available and sleeps 100 ms when nothing is waiting, so doFlg is rechecked about every
        /// 100 ms instead of blocking in Receive.
        /// </summary>
        private void udpThreadFunc()
        {
            Encoding getEncording = Encoding.UTF8;
            UdpClient udpClient;
            try
            {
                udpClient = new UdpClient(16464);
            }
            catch (SocketException sox)
            {
                log4net.LogManager.GetLogger(GetType()).Error(sox.Message, sox);
                return;
            }
            udpClient.Client.ReceiveTimeout = 1000;
            udpClient.Client.SendTimeout = 1000;
            udpClient.EnableBroadcast = true;

            doFlg = true;

            try
            {
                while (doFlg)
                {
                    try
                    {
                        IPEndPoint ipEndPoint = null;
                        byte[] rxByte = null;

                        if (udpClient.Available > 0)
                        {
                            rxByte = udpClient.Receive(ref ipEndPoint);
                        }
                        else
                        {
                            Thread.Sleep(100);
                            continue;
                        }

                        string rxstring = getEncording.GetString(rxByte);
                        System.Diagnostics.Trace.WriteLine("受信したデータ:" + rxstring);
                        System.Diagnostics.Trace.WriteLine("送信元アドレス:" + ipEndPoint.Address?.ToString() + "/ポート番号:" + ipEndPoint.Port.ToString());

                        // Only a datagram whose whole text equals FindLapMonitor, ignoring case
                        // and without trimming, gets an answer. The reply is the configured
                        // network name, sent from a new socket to the sender's address and port
                        // after a 100 ms pause.
                        if (rxstring.Equals("FindLapMonitor", StringComparison.InvariantCultureIgnoreCase))
                        {
                            UdpClient sendclient = new UdpClient();
                            byte[] sendByte = getEncording.GetBytes(raceConfig.RemoteConfig.NetworkName);
                            Thread.Sleep(100);
                            sendclient.Send(sendByte, sendByte.Length, ipEndPoint);
                            sendclient.Close();
                        }
                    }
                    catch (SocketException sox)
                    {
                        // Timeouts are routine and retried at once. Other socket and I/O errors
                        // are logged and followed by a 500 ms pause before the next poll.
                        if (sox.SocketErrorCode == SocketError.TimedOut)
                        {
                            continue;
                        }

                        log4net.LogManager.GetLogger(GetType()).Error(sox.Message, sox);
                        Thread.Sleep(500);
                    }
                    catch (ThreadInterruptedException)
                    {
                        break;
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (IOException iox)
                    {
                        log4net.LogManager.GetLogger(GetType()).Error(iox.Message, iox);
                        Thread.Sleep(500);
                    }
                }
            }
            finally
            {
                udpClient.Close();
            }
        }

        /// <summary>
        /// Callback for BeginAcceptTcpClient, run once for each accepted client.
        /// </summary>
        private void tcpListenerAccept(IAsyncResult ar)
        {
            try
            {
                TcpListener listener = (TcpListener)(ar.AsyncState);
                TcpClient client = listener.EndAcceptTcpClient(ar);
                // The 5 s timeouts make a silent client's ReadLine in ClientServiceThred fail with
                // IOException, which ends that connection.
                client.Client.SendTimeout = 5000;
                client.Client.ReceiveTimeout = 5000;

                ClientServiceThred clientServiceThred = new ClientServiceThred(this, commonData, raceConfig, freeMode, client);

                // The service is added before start, so its removal when it ends always finds it
                // in the list.
                lock (clientServices)
                {
                    clientServices.AddLast(clientServiceThred);
                }

                clientServiceThred.start();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
            finally
            {
                // Acceptance is re-armed after both success and failure; once Stop has set the
                // field to null, no further accepts are started.
                if (tcpListener != null)
                {
                    tcpListener.BeginAcceptTcpClient(tcpListenerAccept, tcpListener);
                }
            }

        }

        /// <summary>
        /// Called from the service's own thread when its command loop ends. Removing an instance
        /// that is not in the list does nothing.
        /// </summary>
        public void ClientServiceThredStop(ClientServiceThred clientServiceThred)
        {
            lock (clientServices)
            {
                clientServices.Remove(clientServiceThred);
            }
        }
    }
}
