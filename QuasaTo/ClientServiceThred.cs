/*
 * Serves one accepted TCP connection. It reads a text command line, answers it with an XML
 * document built from FreeMode, CommonData and RaceConfig, and then closes the stream. Commands
 * carry query-style parameters that getRequestParam parses, and threadFuncMain dispatches each
 * command to one do* handler. FreeLapRealTime instead keeps the connection open: it sends a
 * snapshot, then streams the lap additions and removals that FreeMode reports through AddFreeLap
 * and removeFreeLap into lapQueue. start runs threadFunc on its own thread, and when the loop ends
 * the owning ClientThred is told to drop this instance, while stop can end it early from another
 * thread.
 */
namespace QuasaTo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public class ClientServiceThred
    {
        private Thread mainThread;

        private TcpClient tcpClient;

        private CommonData commonData;

        private FreeMode freeMode;

        private ClientThred clientThred;

        private RaceConfig raceConfig;

        /// <summary>
        /// Kept in fields so that threadFunc can unsubscribe the same delegate instances; setting
        /// them to null afterwards marks them as already removed.
        /// </summary>
        private AddFreeLapDelegate addFreeLapDelegate;

        private RemoveFreeLapDelegate removeFreeLapDelegate;

        /// <summary>
        /// lapQueue is also the lock that guards realMode, so the FreeMode event thread and the
        /// service thread see the queue and the mode switch consistently.
        /// </summary>
        private Queue<LapQueueBean> lapQueue;

        /// <summary>
        /// Loop flag for both threadFuncMain and doRealTimeLapMain; stop clears it from another
        /// thread, and threadFuncMain sets it back to true on entry.
        /// </summary>
        private bool doFlg = true;

        /// <summary>
        /// Sent as the version attribute of the Pcname reply.
        /// </summary>
        private int serviceVersion = 3;

        /// <summary>
        /// While false, lap events from FreeMode are dropped instead of queued; only doRealTimeLap
        /// sets it to true, between sending its snapshot and leaving.
        /// </summary>
        private bool realMode = false;

        public ClientServiceThred(ClientThred clientThred, CommonData commonData, RaceConfig raceConfig, FreeMode freeMode, TcpClient tcpClient)
        {
            this.clientThred = clientThred;
            this.tcpClient = tcpClient;
            // Disables Nagle's algorithm so the small XML replies and streamed fragments are sent
            // without waiting to be coalesced.
            this.tcpClient.NoDelay = true;
            this.commonData = commonData;
            this.raceConfig = raceConfig;
            this.freeMode = freeMode;
            lapQueue = new Queue<LapQueueBean>();
            // The handlers stay subscribed for the life of the connection but enqueue nothing
            // until realMode is on; threadFunc removes them when the connection ends.
            addFreeLapDelegate = new AddFreeLapDelegate(AddFreeLap);
            freeMode.AddFreeLap += addFreeLapDelegate;
            removeFreeLapDelegate = new RemoveFreeLapDelegate(removeFreeLap);
            freeMode.RemoveFreeLap += removeFreeLapDelegate;
        }

        /// <summary>
        /// FreeMode calls this when a lap is recorded; the entry is queued for doRealTimeLapMain to
        /// send as an entrys fragment.
        /// </summary>
        private void AddFreeLap(FreeTableBean freeTableBean)
        {
            lock (lapQueue)
            {
                if (realMode)
                {
                    LapQueueBean bean = new LapQueueBean(LapQueueType.add, freeTableBean);
                    lapQueue.Enqueue(bean);
                }
            }
        }

        /// <summary>
        /// Queues a removal that carries only the tag id; doRealTimeLapMain turns it into a remove
        /// element.
        /// </summary>
        private void removeFreeLap(string tagid)
        {
            lock (lapQueue)
            {
                if (realMode)
                {
                    FreeTableBean bean = new FreeTableBean();
                    bean.Tagid = tagid;
                    LapQueueBean queueBean = new LapQueueBean(LapQueueType.remove, bean);
                    lapQueue.Enqueue(queueBean);
                }
            }
        }

        /// <summary>
        /// The new thread is not marked as background, so it keeps the process alive until
        /// threadFunc returns.
        /// </summary>
        public void start()
        {
            mainThread = new Thread(threadFunc);
            mainThread.Start();
        }

        /// <summary>
        /// Clearing doFlg only ends the loops between reads and writes. The stream is therefore
        /// also closed, so that a blocked ReadLine or Write fails; after a 100 ms join the thread
        /// is aborted if it is still running. Exceptions at each step are logged and swallowed so
        /// shutdown carries on.
        /// </summary>
        public void stop()
        {
            if (mainThread != null && mainThread.IsAlive)
            {
                try
                {
                    doFlg = false;

                    try
                    {
                        NetworkStream st = tcpClient.GetStream();

                        if (st != null)
                        {
                            st.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                    }

                    mainThread.Join(100);
                }
                catch (Exception e)
                {
                    log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
                }
                finally
                {
                    if (mainThread.IsAlive)
                    {
                        try
                        {
                            mainThread.Abort();
                        }
                        catch (Exception ex)
                        {
                            log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                        }
                    }
                }
            }

            // The field is cleared even when the thread was no longer alive, so a later stop call
            // does nothing.
            mainThread = null;
        }

        /// <summary>
        /// Splits on both '&amp;' and '?'. For example, "FreeLapRang?tagid=5&amp;start=3&amp;end=7"
        /// yields tagid 5, start 3 and end 7; the leading command token has no '=' and is skipped.
        /// A token whose '=' is at index 0 is also skipped. Only the text between the first and
        /// second '=' becomes the value, and values are not URL-decoded. A repeated key makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, string> getRequestParam(string cmd)
        {
            string[] paramArray = cmd.Split(new char[] { '&', '?' });
            Dictionary<string, string> paramMap = new Dictionary<string, string>();

            foreach (string s in paramArray)
            {
                if (s.IndexOf('=') > 0)
                {
                    string[] keyval = s.Split('=');
                    paramMap.Add(keyval[0], keyval[1]);
                }
            }

            return paramMap;
        }

        /// <summary>
        /// Owns the stream for the whole connection. Whatever threadFuncMain does or throws, the
        /// stream is closed and both FreeMode handlers are unsubscribed, so FreeMode stops calling
        /// into this instance. Exceptions other than IOException that come from the command
        /// handlers end up logged here.
        /// </summary>
        public void threadFunc()
        {
            NetworkStream st = tcpClient.GetStream();

            try
            {
                threadFuncMain(st);
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
            }
            finally
            {
                if (st != null)
                {
                    try
                    {
                        st.Close();
                        st = null;
                    }
                    catch (Exception)
                    {
                    }
                }

                try
                {
                    if (addFreeLapDelegate != null)
                    {
                        freeMode.AddFreeLap -= addFreeLapDelegate;
                        addFreeLapDelegate = null;
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    if (removeFreeLapDelegate != null)
                    {
                        freeMode.RemoveFreeLap -= removeFreeLapDelegate;
                        removeFreeLapDelegate = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reads one line per pass of the loop. Every recognised command writes its answer, closes
        /// the stream and breaks, so a connection serves one recognised command. Because
        /// ClientThred sets a 5 s receive timeout, an idle client makes ReadLine throw IOException,
        /// which is handled below.
        /// </summary>
        public void threadFuncMain(NetworkStream st)
        {
            StreamReader sr = new StreamReader(st);

            doFlg = true;

            while (doFlg)
            {
                try
                {
                    string rxCmd = sr.ReadLine();

                    // A null line means the peer closed its side before sending a command.
                    if (rxCmd == null)
                    {
                        doFlg = false;
                        break;
                    }
                    else if (rxCmd.StartsWith("Pcname"))
                    {// check PC name
                        doHostname(st);
                        st.Close();
                        break;
                    }
                    else if (rxCmd.StartsWith("Status"))
                    {// request status
                        doStatus(st);
                        st.Close();
                        break;
                    }
                    else if (rxCmd.StartsWith("keyCmd"))
                    {// remote key command
                        // doKeyCmd reads the key parameter by indexer, so a keyCmd line without
                        // key= throws KeyNotFoundException.
                        Dictionary<string, string> paramMap = getRequestParam(rxCmd);
                        doKeyCmd(paramMap, st);
                        st.Close();
                        break;
                    }
                    else if (rxCmd.StartsWith("FreeLaplist"))
                    {// request FreeLaplist
                        doFreeLaplist(st);
                        st.Close();
                        break;
                    }
                    else if (rxCmd.StartsWith("FreeLapRang"))
                    {// request FreeLapRang
                        // If start and end are absent, both stay 0, so only a lap numbered 0 can
                        // fall in the inclusive range.
                        string tagid = null;
                        int startlap = 0;
                        int endlap = 0;
                        Dictionary<string, string> paramMap = getRequestParam(rxCmd);

                        if (paramMap.ContainsKey("tagid"))
                        {
                            tagid = paramMap["tagid"];
                        }

                        if (paramMap.ContainsKey("start"))
                        {
                            // A non-numeric value makes int.Parse throw FormatException. This loop
                            // does not catch it, so threadFunc logs it.
                            startlap = int.Parse(paramMap["start"]);
                        }

                        if (paramMap.ContainsKey("end"))
                        {
                            endlap = int.Parse(paramMap["end"]);
                        }

                        doFreeLaplist(st, tagid, startlap, endlap);
                        st.Close();
                        break;
                    }
                    else if (rxCmd.StartsWith("FreeLapSet"))
                    {// request FreeLapSet
                        string tagid = null;
                        // intervalTime defaults to 300 and is compared directly with LapBean.Time
                        // when doFreeLapSetlist splits laps into runs.
                        int intervalTime = 300;
                        int count = 10;
                        Dictionary<string, string> paramMap = getRequestParam(rxCmd);

                        if (paramMap.ContainsKey("tagid"))
                        {
                            tagid = paramMap["tagid"];
                        }

                        if (paramMap.ContainsKey("time"))
                        {
                            intervalTime = int.Parse(paramMap["time"]);
                        }

                        if (paramMap.ContainsKey("count"))
                        {
                            count = int.Parse(paramMap["count"]);
                        }

                        doFreeLapSetlist(st, tagid, intervalTime, count);
                        st.Close();
                        break;
                    }
                    else if (rxCmd.StartsWith("FreeLapRealTime"))
                    {// request FreeLapRealTime
                        log4net.LogManager.GetLogger(GetType()).Info("FreeLapRealTime Start");
                        // Unlike the other commands, this call blocks for the rest of the
                        // connection, streaming until stop or disconnect.
                        doRealTimeLap(st);
                        st.Close();
                        break;
                    }
                    else if (rxCmd.StartsWith("ClearBestLap"))
                    {// request ClearBestLap
                        log4net.LogManager.GetLogger(GetType()).Info("ClearBestLap Start");
                        string tagid = null;
                        Dictionary<string, string> paramMap = getRequestParam(rxCmd);

                        if (paramMap.ContainsKey("tagid"))
                        {
                            tagid = paramMap["tagid"];
                        }

                        doClearBestLap(st, tagid);
                        st.Close();
                        break;
                    }
                    else if (rxCmd.StartsWith("UpdateEntry"))
                    {// request UpdateEntry
                        log4net.LogManager.GetLogger(GetType()).Info("UpdateEntry Start");
                        string tagid = null;
                        string name = null;
                        // no defaults to "0", while a missing tagid or name stays null and is
                        // passed on as it is.
                        string no = "0";
                        Dictionary<string, string> paramMap = getRequestParam(rxCmd);

                        if (paramMap.ContainsKey("tagid"))
                        {
                            tagid = paramMap["tagid"];
                        }

                        if (paramMap.ContainsKey("name"))
                        {
                            name = paramMap["name"];
                        }

                        if (paramMap.ContainsKey("no"))
                        {
                            no = paramMap["no"];
                        }

                        doUpdateEntry(st, tagid, name, no);
                        st.Close();
                        break;
                    }
                    else
                    {
                        // An unknown command gets an error document that echoes the received line.
                        // Closing the XmlTextWriter also closes the underlying stream.
                        XmlDocument doc = new XmlDocument();
                        XmlDeclaration docec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                        doc.AppendChild(docec);
                        XmlElement el = doc.CreateElement("error");
                        XmlNode node = doc.CreateTextNode("not found command[" + rxCmd + "]");
                        el.AppendChild(node);
                        doc.AppendChild(el);
                        XmlWriter xmlWriter = new XmlTextWriter(st, Encoding.UTF8);
                        doc.WriteTo(xmlWriter);
                        xmlWriter.Flush();
                        xmlWriter.Close();
                    }

                }
                catch (IOException iox)
                {
                    // On an I/O failure, including a read timeout, the code tries to send an
                    // exception document on the same stream. A second IOException while writing it
                    // is ignored, and the loop ends either way.
                    log4net.LogManager.GetLogger(GetType()).Error(iox.Message, iox);

                    try
                    {
                        if (st != null)
                        {
                            XmlDocument doc = new XmlDocument();
                            XmlDeclaration docec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                            doc.AppendChild(docec);
                            XmlElement el = doc.CreateElement("exception");
                            XmlNode node = doc.CreateTextNode(iox.Message);
                            el.AppendChild(node);
                            doc.AppendChild(el);
                            XmlWriter xmlWriter = new XmlTextWriter(st, Encoding.UTF8);
                            doc.WriteTo(xmlWriter);
                            xmlWriter.Flush();
                            xmlWriter.Close();
                        }
                    }
                    catch (IOException)
                    {
                    }

                    break;
                }
            }

            // Reached when the loop ends on a null line, a recognised command or an IOException,
            // so that ClientThred removes this instance from its list.
            if (clientThred != null)
            {
                clientThred.ClientServiceThredStop(this);
            }
        }

        /// <summary>
        /// The Pcname reply holds one entry with the configured network name, serviceVersion and
        /// the RemoteClient setting as text. The writer is flushed but not closed, because the
        /// caller closes the stream.
        /// </summary>
        private void doHostname(NetworkStream st)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration docec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(docec);
            XmlElement ens = doc.CreateElement("entrys");
            XmlElement en = doc.CreateElement("entry");
            en.SetAttribute("name", raceConfig.RemoteConfig.NetworkName);
            en.SetAttribute("version", serviceVersion.ToString());
            en.SetAttribute("remoteClient", raceConfig.RemoteConfig.RemoteClient.ToString());
            ens.AppendChild(en);
            doc.AppendChild(ens);
            XmlWriter xmlWriter = new XmlTextWriter(st, Encoding.UTF8);
            doc.WriteTo(xmlWriter);
            xmlWriter.Flush();
        }

        /// <summary>
        /// The Status reply reports CommonData's MainMode and MainStatus through ToString.
        /// </summary>
        private void doStatus(NetworkStream st)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration docec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(docec);
            XmlElement ens = doc.CreateElement("entrys");
            XmlElement en = doc.CreateElement("entry");
            en.SetAttribute("mode", commonData.MainMode.ToString());
            en.SetAttribute("status", commonData.MainStatus.ToString());
            ens.AppendChild(en);
            doc.AppendChild(ens);
            XmlWriter xmlWriter = new XmlTextWriter(st, Encoding.UTF8);
            doc.WriteTo(xmlWriter);
            xmlWriter.Flush();
        }

        /// <summary>
        /// Looks the key name up in the parallel arrays ClientKeyMap.MapVals and MapKeys, ignoring
        /// case, and queues one key event for every matching index. "ok" and "cancel" also queue
        /// their own events, even if they appear in the map as well. The reply is always one empty
        /// entry, whether or not anything matched.
        /// </summary>
        private void doKeyCmd(Dictionary<string, string> paramMap, NetworkStream st)
        {
            string key = paramMap["key"];

            for (int i = 0; i < ClientKeyMap.MapVals.Length; i++)
            {
                string ckey = ClientKeyMap.MapVals[i];
                Keys keyid = ClientKeyMap.MapKeys[i];

                if (ckey.Equals(key, StringComparison.CurrentCultureIgnoreCase))
                {
                    ClientEvent ce = new ClientEvent();
                    ce.OnKey = true;
                    ce.Keyid = keyid;
                    commonData.AddClientEvent(ce);
                }
            }

            if ("ok".Equals(key, StringComparison.CurrentCultureIgnoreCase))
            {
                ClientEvent ce = new ClientEvent();
                ce.OnOk = true;
                commonData.AddClientEvent(ce);
            }
            else if ("cancel".Equals(key, StringComparison.CurrentCultureIgnoreCase))
            {
                ClientEvent ce = new ClientEvent();
                ce.Oncalcel = true;
                commonData.AddClientEvent(ce);
            }

            XmlDocument doc = new XmlDocument();
            XmlDeclaration docec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(docec);
            XmlElement ens = doc.CreateElement("entrys");
            XmlElement en = doc.CreateElement("entry");
            ens.AppendChild(en);
            doc.AppendChild(ens);
            XmlWriter xmlWriter = new XmlTextWriter(st, Encoding.UTF8);
            doc.WriteTo(xmlWriter);
            xmlWriter.Flush();
        }

        /// <summary>
        /// Full snapshot with one element per FreeMode entry, in the order GetEntryLapDatas returns
        /// them. Entries without a lap are included, unlike in doRealTimeLapNow.
        /// </summary>
        private void doFreeLaplist(NetworkStream st)
        {
            List<FreeTableBean> rec = freeMode.GetEntryLapDatas();
            XmlDocument doc = new XmlDocument();
            XmlDeclaration docec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(docec);
            XmlElement ens = doc.CreateElement("entrys");
            doc.AppendChild(ens);

            foreach (FreeTableBean bean in rec)
            {
                XmlElement en = bean.getXmlElement(doc);
                ens.AppendChild(en);
            }

            XmlWriter xmlwriter = new XmlTextWriter(st, Encoding.UTF8);
            doc.WriteTo(xmlwriter);
            xmlwriter.Flush();
        }

        /// <summary>
        /// Groups one tag's laps into runs separated by laps longer than intervalTime. For each run
        /// it reports the lap count, total and average time, best lap, lap number range and the
        /// Timedate of the lap that closed it.
        /// </summary>
        private void doFreeLapSetlist(NetworkStream st, string tagid, int intervalTime, int count)
        {
            List<LapBean> lapData = freeMode.GetLapData(tagid);
            List<LapSetBean> setData = new List<LapSetBean>();

            // After Reverse, the loop visits laps in the opposite of GetLapData's order. Example
            // with intervalTime 300, visiting lap:time pairs 10:40, 9:45, 8:400, 7:50, 6:500:
            // reaching lap 8 emits a run with StartLap 9, EndLap 10, Lap 2, Time 85, Ave 42.5 and
            // Best 40. Lap 6 then closes a run from lap 7 to lap 7.
            lapData.Reverse();
            int lapcount = 0;
            int laplastnum = 0;
            double timecount = 0.0d;
            // NaN means no lap has been counted in the current run yet, so the first lap within
            // the interval becomes best without a comparison.
            double best = Double.NaN;
            LapBean lastLab = null;

            foreach (LapBean lap in lapData)
            {
                // A run ends at its newest lap within the interval; a break lap ends none.
                if (laplastnum == 0 && lap.Time <= intervalTime)
                {
                    laplastnum = lap.Lap;
                }

                lastLab = lap;

                if (lap.Time > intervalTime)
                {// longer than the interval
                    // A long lap with no open run, such as two long laps in a row, produces no
                    // run.
                    if (lapcount > 0)
                    {
                        LapSetBean lapset = new LapSetBean();
                        // The run is stamped with the Timedate of the long lap that closes it, and
                        // it starts at the lap after that one.
                        lapset.Timedate = lap.Timedate;
                        lapset.StartLap = lap.Lap + 1;
                        lapset.EndLap = laplastnum;
                        lapset.Lap = lapcount;
                        lapset.Time = timecount;
                        lapset.Ave = timecount / lapcount;
                        lapset.Best = best;
                        setData.Add(lapset);
                        lapset = null;
                        lapcount = 0;
                        laplastnum = 0;
                        timecount = 0.0d;
                        best = Double.NaN;
                    }
                }
                else
                {// within the interval
                    lapcount++;
                    timecount += lap.Time;

                    if (Double.IsNaN(best))
                    {
                        best = lap.Time;
                    }
                    else if (lap.Time < best)
                    {
                        best = lap.Time;
                    }
                }
            }

            // A run that is still open after the last lap is closed here. It can only be open if
            // that last visited lap was within the interval, so lastLab is set and its number is
            // the run's StartLap.
            if (lapcount > 0)
            {
                LapSetBean lapset = new LapSetBean();
                lapset.Timedate = lastLab.Timedate;
                lapset.Lap = lapcount;
                lapset.StartLap = lastLab.Lap;
                lapset.EndLap = laplastnum;
                lapset.Time = timecount;
                lapset.Ave = timecount / lapcount;
                lapset.Best = best;
                setData.Add(lapset);
            }

            XmlDocument doc = new XmlDocument();
            XmlDeclaration docec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(docec);
            XmlElement ens = doc.CreateElement("entrys");
            doc.AppendChild(ens);

            foreach (LapSetBean rec in setData)
            {
                XmlElement en = doc.CreateElement("entry");
                ens.AppendChild(en);
                en.SetAttribute("lap", rec.Lap.ToString("0"));
                // Time is taken as seconds and converted to ticks, at 10,000,000 per second.
                // "mm:ss" drops hours, so 85 gives "01:25" and 3,700 gives "01:40".
                DateTime datetime = new DateTime((long)(rec.Time * 10000000L));
                en.SetAttribute("time", datetime.ToString("mm:ss"));
                // Timedate is read as a tick count and shown as time of day only.
                en.SetAttribute("date", new DateTime(rec.Timedate).ToString("HH:mm:ss"));
                en.SetAttribute("ave", rec.Ave.ToString("0.000"));
                en.SetAttribute("best", rec.Best.ToString("0.000"));
                en.SetAttribute("startlap", rec.StartLap.ToString("0"));
                en.SetAttribute("endlap", rec.EndLap.ToString("0"));
            }

            XmlWriter xmlwriter = new XmlTextWriter(st, Encoding.UTF8);
            doc.WriteTo(xmlwriter);
            xmlwriter.Flush();
        }

        /// <summary>
        /// Returns one tag's laps whose number lies within startlap..endlap, both ends inclusive,
        /// in GetLapData's order; for example, start 3 and end 5 keep laps 3, 4 and 5. An empty
        /// result still sends an empty entrys element.
        /// </summary>
        private void doFreeLaplist(NetworkStream st, string tagid, int startlap, int endlap)
        {
            List<LapBean> lapData = freeMode.GetLapData(tagid);
            List<LapBean> outData = new List<LapBean>();
            System.Diagnostics.Trace.WriteLine("startlap:" + startlap.ToString("0"));
            System.Diagnostics.Trace.WriteLine("endlap:" + endlap.ToString("0.000"));

            foreach (LapBean bean in lapData)
            {
                if (bean.Lap >= startlap && bean.Lap <= endlap)
                {
                    outData.Add(bean);
                }
            }

            XmlDocument doc = new XmlDocument();
            XmlDeclaration docec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(docec);
            XmlElement ens = doc.CreateElement("entrys");
            doc.AppendChild(ens);

            foreach (LapBean rec in outData)
            {
                XmlElement en = doc.CreateElement("entry");
                ens.AppendChild(en);
                en.SetAttribute("lap", rec.Lap.ToString("0"));
                en.SetAttribute("time", rec.Time.ToString("0.000"));
                en.SetAttribute("hit", rec.Hit.ToString());
                System.Diagnostics.Trace.WriteLine("lap:" + rec.Lap.ToString("0"));
                System.Diagnostics.Trace.WriteLine("time:" + rec.Time.ToString("0.000"));
                System.Diagnostics.Trace.WriteLine("hit:" + rec.Hit.ToString());
            }

            XmlWriter xmlwriter = new XmlTextWriter(st, Encoding.UTF8);
            doc.WriteTo(xmlwriter);
            xmlwriter.Flush();
        }

        /// <summary>
        /// Wraps the whole real-time session in a hand-written pulldata element, with each snapshot
        /// or change written inside it as its own XML fragment without a declaration. The queue is
        /// cleared with realMode off before the snapshot, and realMode is then switched on so new
        /// events start to queue. The finally block writes the closing tag and switches realMode
        /// off again, even when streaming ended with an exception.
        /// </summary>
        private void doRealTimeLap(NetworkStream st)
        {
            byte[] dataStart;
            byte[] dataEnd;
            Queue<LapQueueBean> queue;

            try
            {
                // The mode flag and the queue are only changed under the lapQueue lock, the same
                // lock that AddFreeLap and removeFreeLap take.
                queue = lapQueue;

                lock (queue)
                {
                    realMode = false;
                    lapQueue.Clear();
                }

                dataStart = Encoding.UTF8.GetBytes("<pulldata>\n");
                st.Write(dataStart, 0, dataStart.Length);
                st.Flush();

                doRealTimeLapNow(st);

                queue = lapQueue;

                lock (queue)
                {
                    realMode = true;
                }

                doRealTimeLapMain(st);
            }
            finally
            {
                dataEnd = Encoding.UTF8.GetBytes("</pulldata>");
                st.Write(dataEnd, 0, dataEnd.Length);
                st.Flush();

                queue = lapQueue;

                lock (queue)
                {
                    realMode = false;
                }
            }
        }

        /// <summary>
        /// Initial snapshot for the stream. It is like the FreeLaplist reply but has no XML
        /// declaration, and entries whose Lap is null are left out.
        /// </summary>
        private void doRealTimeLapNow(NetworkStream st)
        {
            List<FreeTableBean> rec = freeMode.GetEntryLapDatas();
            XmlDocument doc = new XmlDocument();
            XmlElement ens = doc.CreateElement("entrys");
            doc.AppendChild(ens);

            foreach (FreeTableBean bean in rec)
            {
                if (bean.Lap != null)
                {
                    XmlElement en = bean.getXmlElement(doc);
                    ens.AppendChild(en);
                }
            }

            XmlWriter xmlwriter = new XmlTextWriter(st, Encoding.UTF8);
            doc.WriteTo(xmlwriter);
            xmlwriter.Flush();
        }

        /// <summary>
        /// Stores the new name and number in CommonData, then runs freeMode.UpdateEntry on the
        /// owner form's UI thread. Control.Invoke blocks until that call finishes, so the entry
        /// read back afterwards already reflects the change. The reply holds that entry, or an
        /// empty entrys element when the tag is unknown or has no lap.
        /// </summary>
        private void doUpdateEntry(NetworkStream st, string tagid, string name, string no)
        {
            Form form = freeMode.OwnerFrom;

            commonData.UpdateCarName(tagid, name, no, null, null, null);

            form.Invoke(new UpdateEntry(freeMode.UpdateEntry), tagid, name, no);
            XmlDocument doc = new XmlDocument();
            XmlElement ens = doc.CreateElement("entrys");
            doc.AppendChild(ens);
            FreeTableBean en = freeMode.GetEntryData(tagid);

            if (en != null && en.Lap != null)
            {
                XmlElement e = en.getXmlElement(doc);
                ens.AppendChild(e);
            }

            XmlWriter xmlwriter = new XmlTextWriter(st, Encoding.UTF8);
            doc.WriteTo(xmlwriter);
            xmlwriter.Flush();
        }

        /// <summary>
        /// Clears the best lap on the UI thread in the same blocking way, then replies with the
        /// refreshed entry or an empty entrys element.
        /// </summary>
        private void doClearBestLap(NetworkStream st, string tagid)
        {
            Form form = freeMode.OwnerFrom;

            form.Invoke(new DeleteBestLapData(freeMode.DeleteBestLapData), tagid);
            XmlDocument doc = new XmlDocument();
            XmlElement ens = doc.CreateElement("entrys");
            doc.AppendChild(ens);
            FreeTableBean en = freeMode.GetEntryData(tagid);

            if (en != null && en.Lap != null)
            {
                XmlElement e = en.getXmlElement(doc);
                ens.AppendChild(e);
            }

            XmlWriter xmlwriter = new XmlTextWriter(st, Encoding.UTF8);
            doc.WriteTo(xmlwriter);
            xmlwriter.Flush();
        }

        /// <summary>
        /// These signatures match FreeMode.DeleteBestLapData and FreeMode.UpdateEntry, so those
        /// methods can be passed to Form.Invoke and run on the UI thread.
        /// </summary>
        private delegate void DeleteBestLapData(string tagid);

        private delegate void UpdateEntry(string tagid, string name, string no);

        /// <summary>
        /// Polls lapQueue until stop clears doFlg or the socket reports that it is no longer
        /// connected. Each removal is written as a remove element and each addition as an entrys
        /// fragment. The count check and the dequeue take the lock separately; the count cannot
        /// drop in between, because in this class only this thread removes items. The loop waits 10
        /// ms after sending an item and 200 ms when the queue is empty, and an IOException from a
        /// write ends streaming.
        /// </summary>
        private void doRealTimeLapMain(NetworkStream st)
        {
            bool doAct = true;

            try
            {
                while (doFlg)
                {
                    // Socket.Connected reflects the last send or receive, so a peer that has gone
                    // away is often noticed only when a write fails.
                    if (!tcpClient.Client.Connected)
                    {// disconnect?
                        break;
                    }

                    doAct = false;
                    Queue<LapQueueBean> queue = lapQueue;

                    lock (queue)
                    {
                        if (lapQueue.Count > 0)
                        {
                            doAct = true;
                        }
                    }

                    if (doAct)
                    {
                        LapQueueBean lapBean = null;
                        queue = lapQueue;

                        lock (queue)
                        {
                            lapBean = lapQueue.Dequeue();
                        }

                        if (lapBean != null)
                        {
                            FreeTableBean freeTableBean = lapBean.FreeTableBean;

                            if (lapBean.LapQueueType == LapQueueType.remove)
                            {
                                XmlDocument doc = new XmlDocument();
                                XmlElement ens = doc.CreateElement("remove");
                                doc.AppendChild(ens);
                                ens.SetAttribute("tagid", freeTableBean.Tagid);
                                XmlWriter xmlwriter = new XmlTextWriter(st, Encoding.UTF8);
                                doc.WriteTo(xmlwriter);
                                xmlwriter.Flush();
                            }
                            else if (lapBean.LapQueueType == LapQueueType.add)
                            {
                                XmlDocument doc = new XmlDocument();
                                XmlElement ens = doc.CreateElement("entrys");
                                doc.AppendChild(ens);
                                XmlElement e = freeTableBean.getXmlElement(doc);
                                ens.AppendChild(e);
                                XmlWriter xmlwriter = new XmlTextWriter(st, Encoding.UTF8);
                                doc.WriteTo(xmlwriter);
                                xmlwriter.Flush();
                            }
                        }

                        Thread.Sleep(10);
                    }
                    else
                    {
                        Thread.Sleep(200);
                    }
                }
            }
            catch (IOException iox)
            {
                log4net.LogManager.GetLogger(GetType()).Error(iox.Message, iox);
            }
        }
    }
}
