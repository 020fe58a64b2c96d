/*
 * Collects timing-tag readings from other threads and turns them into one notification per car
 * passing. It also keeps the car list that maps a tag id to a name, an entry id and a class,
 * persisted as XML, and holds a few shared settings. SendICTagData queues raw readings. A worker
 * thread started by Start merges repeated readings of one tag into a single record, finalizes it
 * after about 200 ms, and optionally computes free-run lap times. It then raises ICTagRecive with
 * a named copy. A 10 ms timer wakes the worker so records are finalized even when no new readings
 * arrive. The car list is guarded by locking carNames, and the settings are read back by callers.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.Xml.Serialization;

namespace QuasaTo
{
    /// <summary>
    /// Holds the reading pipeline, the car list and the race entry list, plus a small FIFO of
    /// client events. The constructor registers the instance for GetInstance and loads the saved
    /// car list, but does not start the worker; Start and Stop control it.
    /// </summary>
    public class CommonData : ICTagRecvInf
    {
        /// <summary>
        /// Selects how finished passings are post-processed; in the code shown only FreeRun changes
        /// behaviour, by adding lap-time calculation.
        /// </summary>
        public enum ConvertPaternNum
        {
            FreeRun,
            ICTAGList,
            ID2BandNo,
            Non
        }

        /// <summary>
        /// Callback type for finished or pass-through readings; handlers run on the worker thread,
        /// not the caller's thread.
        /// </summary>
        public delegate void ICTagReciveDelegate(ICTagData data);

        /// <summary>
        /// Serial port used by WriteArc; writes happen only while this is set and arvEnable is
        /// true.
        /// </summary>
        private SerialPort arcPort = null;
        private bool arvEnable = false;

        private ConvertPaternNum convertPatern = ConvertPaternNum.FreeRun;

        /// <summary>
        /// Worker thread running icTagDataQueueThreadMain; null while stopped, which is how Start
        /// and Stop tell whether it is running.
        /// </summary>
        private Thread icTagDataQueueThread;
        /// <summary>
        /// Loop flag for the worker; cleared by Stop or by an interrupt/abort so the loop exits at
        /// its next check.
        /// </summary>
        private bool doICTagDataQueueThread;

        /// <summary>
        /// Periodic 10 ms wake-up for the worker so pending passings are aged out without new
        /// input.
        /// </summary>
        private System.Timers.Timer timeEventTimer;

        private RaceEntryData raceEntryData = null;

        private int mainMode;
        private int mainStatus;

        /// <summary>
        /// Fixed table of 20 entry numbers indexed by band; valid band indexes are 0 to 19.
        /// </summary>
        private int[] band2Entry = new int[20];
        private Queue<ClientEvent> clientEvents;

        /// <summary>
        /// Raised once per finished passing with a copy enriched with name and entry data, and
        /// directly for readings flagged Entrydel.
        /// </summary>
        public ICTagReciveDelegate ICTagRecive;
        /// <summary>
        /// Raised in FreeRun mode instead of ICTagRecive when a lap is shorter than MinLap, with
        /// the computed lap time on a copy.
        /// </summary>
        public ICTagReciveDelegate ICTagReciveDobon;

        /// <summary>
        /// Raw readings waiting for the worker; every access locks this queue because producers and
        /// the worker run on different threads.
        /// </summary>
        private Queue<ICTagData> icTagDataQueue = new Queue<ICTagData>();
        /// <summary>
        /// Wakes the worker; set by SendICTagData, the timer and Stop. Being auto-reset, several
        /// Sets before one wait count as one wake-up, which is fine because the worker drains the
        /// whole queue each time.
        /// </summary>
        private AutoResetEvent queueWait = new AutoResetEvent(false);

        /// <summary>
        /// Declared here but not touched by any code in this class.
        /// </summary>
        private Dictionary<string, EntryTagBand> entryTagBands = new Dictionary<string, EntryTagBand>();

        /// <summary>
        /// Per tag id, the reading whose Time marks the start of the current free-run lap.
        /// </summary>
        private Dictionary<string, ICTagData> freeLapEntry = new Dictionary<string, ICTagData>();
        /// <summary>
        /// Per tag id, the passing currently being merged or the last finished one; Delflg marks
        /// finished ones so the next reading replaces them.
        /// </summary>
        private Dictionary<string, ICTagData> lapEntry = new Dictionary<string, ICTagData>();

        /// <summary>
        /// Car list keyed by tag id; this is what is saved and loaded as XML, and its lock also
        /// guards carClasses.
        /// </summary>
        private Dictionary<string, Tag2Name> carNames = new Dictionary<string, Tag2Name>();
        /// <summary>
        /// Set of distinct entry class names, stored as key and value alike, rebuilt on load and
        /// extended on each update.
        /// </summary>
        private Dictionary<string, string> carClasses = new Dictionary<string, string>();
        /// <summary>
        /// Per-race entries by tag id; looked up before carNames when naming a passing.
        /// </summary>
        private Dictionary<string, Tag2Name> raceEntry = new Dictionary<string, Tag2Name>();

        private static CommonData commonDataInstance = null;

        /// <summary>
        /// Shortest accepted free-run lap, compared with the Time difference divided by 100.
        /// </summary>
        private double minLap = 6.0f;

        public ConvertPaternNum ConvertPatern
        {
            get { return convertPatern; }
            set { convertPatern = value; }
        }

        public RaceEntryData RaceEntryData
        {
            get { return raceEntryData; }
            set { raceEntryData = value; }
        }

        public int MainMode
        {
            get { return mainMode; }
            set { mainMode = value; }
        }

        public int MainStatus
        {
            get { return mainStatus; }
            set { mainStatus = value; }
        }

        public SerialPort ArcPort
        {
            get { return arcPort; }
            set { arcPort = value; }
        }

        public bool ArvEnable
        {
            get { return arvEnable; }
            set { arvEnable = value; }
        }

        public int[] Band2Entry
        {
            get { return band2Entry; }
            set { band2Entry = value; }
        }

        public double MinLap
        {
            get { return minLap; }
            set { minLap = value; }
        }

        /// <summary>
        /// Registers itself as the shared instance before loading the car list, so GetInstance
        /// works even if loading fails; load errors are only logged.
        /// </summary>
        public CommonData()
        {
            commonDataInstance = this;

            loadCarNames();

            timeEventTimer = new System.Timers.Timer();
            timeEventTimer.AutoReset = true;
            timeEventTimer.Elapsed += new ElapsedEventHandler(timeEventTimer_Elapsed);
            // Interval is in milliseconds; with AutoReset the timer keeps firing every 10 ms once
            // Start starts it.
            timeEventTimer.Interval = 10;

            clientEvents = new Queue<ClientEvent>();
        }

        /// <summary>
        /// Returns the most recently constructed instance, or null if none has been created yet.
        /// </summary>
        public static CommonData GetInstance()
        {
            return (commonDataInstance);
        }

        /// <summary>
        /// True when at least one client event is queued; the answer can be stale by the time the
        /// caller acts, so GetClientEvent still has to handle null.
        /// </summary>
        public bool IsClientEvent
        {
            get
            {
                bool ret = false;
                lock (clientEvents)
                {
                    if (clientEvents.Count > 0)
                    {
                        ret = true;
                    }
                }
                return (ret);
            }
        }

        /// <summary>
        /// Appends to the client-event FIFO under its lock; any failure is logged and not rethrown.
        /// </summary>
        public void AddClientEvent(ClientEvent clientEvent)
        {
            lock (clientEvents)
            {
                try
                {
                    clientEvents.Enqueue(clientEvent);
                    log4net.LogManager.GetLogger(GetType()).Info("clientEvent:Enqueue " + clientEvents.Count.ToString());
                }
                catch (Exception e)
                {
                    log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Removes and returns the oldest client event, or null when the queue is empty.
        /// </summary>
        public ClientEvent GetClientEvent()
        {
            ClientEvent clientEvent = null; ;
            lock (clientEvents)
            {
                if (clientEvents.Count > 0)
                {
                    clientEvent = clientEvents.Dequeue();
                }
            }
            return (clientEvent);
        }

        /// <summary>
        /// Writes the car list to the given file; unlike the parameterless saveCarNames, errors are
        /// rethrown to the caller.
        /// </summary>
        public void SaveTagList(string filename)
        {
            saveCarNames(filename);
        }

        /// <summary>
        /// Saves to CarNames.config in the per-user application data folder and swallows any error
        /// by writing it to Trace, so callers never see a failed save.
        /// </summary>
        public void saveCarNames()
        {
            try
            {
                saveCarNames(Application.LocalUserAppDataPath + @"\CarNames.config");
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        /// <summary>
        /// Snapshots the dictionary values into a list because XmlSerializer is given a
        /// List&lt;Tag2Name&gt;, deletes any existing file, and writes a fresh one. Errors are
        /// logged and rethrown, and the writer is closed in all cases.
        /// </summary>
        private void saveCarNames(string filename)
        {
            lock (carNames)
            {
                StreamWriter sw = null;
                try
                {
                    List<Tag2Name> updatingList = new List<Tag2Name>();
                    foreach (Tag2Name tag2Name in carNames.Values)
                    {
                        updatingList.Add(tag2Name);
                    }

                    FileInfo file = new FileInfo(filename);
                    if (file.Exists)
                    {
                        file.Delete();
                    }
                    System.Xml.Serialization.XmlSerializer xmls = new System.Xml.Serialization.XmlSerializer(typeof(List<Tag2Name>));
                    sw = new StreamWriter(filename, false);
                    xmls.Serialize(sw, updatingList);
                }
                catch (Exception e)
                {
                    log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
                    throw (e);
                }
                finally
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Imports a list from another file, replacing the current one, then stores it at the
        /// default location; a load failure propagates before anything is saved.
        /// </summary>
        public void LoadTagList(string filename)
        {
            loadCarNames(filename);
            saveCarNames();
        }

        /// <summary>
        /// Startup load from the default file; a missing file leaves the list empty and any load
        /// error is only logged.
        /// </summary>
        private void loadCarNames()
        {
            try
            {
                FileInfo file1 = new FileInfo(Application.LocalUserAppDataPath + @"\CarNames.config");
                if (file1.Exists)
                {
                    loadCarNames(file1.FullName);
                }
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
            }
        }

        /// <summary>
        /// Replaces carNames and carClasses with the file contents. Both are cleared only after a
        /// successful deserialize. A duplicate Tagid makes Dictionary.Add throw, which leaves the
        /// list partly filled, and the exception is rethrown.
        /// </summary>
        private void loadCarNames(string filename)
        {
            lock (carNames)
            {
                FileStream xfs = null;
                try
                {
                    System.Xml.Serialization.XmlSerializer xmls = new System.Xml.Serialization.XmlSerializer(
                        typeof(List<Tag2Name>));

                    FileInfo file = new FileInfo(filename);
                    xfs = file.OpenRead();

                    List<Tag2Name> loadList = (List<Tag2Name>)(xmls.Deserialize(xfs));

                    carNames.Clear();
                    carClasses.Clear();
                    foreach (Tag2Name tag in loadList)
                    {
                        // Keys by Tagid, so each tag id may appear only once in the file.
                        carNames.Add(tag.Tagid, tag);
                        if (!string.IsNullOrEmpty(tag.EntryClass))
                        {
                            if (!carClasses.ContainsKey(tag.EntryClass))
                            {
                                carClasses.Add(tag.EntryClass, tag.EntryClass);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
                    throw (e);
                }
                finally
                {
                    if (xfs != null)
                    {
                        xfs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Empties the car list and class set and immediately saves the empty list.
        /// </summary>
        public void ClearTagList()
        {
            carNames.Clear();
            carClasses.Clear();
            saveCarNames();
        }

        /// <summary>
        /// Starts the worker and the wake-up timer once; calling it again while running does
        /// nothing.
        /// </summary>
        public void Start()
        {
            if (icTagDataQueueThread == null)
            {
                doICTagDataQueueThread = true;
                icTagDataQueueThread = new Thread(icTagDataQueueThreadMain);
                icTagDataQueueThread.Start();
                timeEventTimer.Start();
            }
        }

        /// <summary>
        /// Forgets all pending passings and free-run lap starts, so the next passing of every tag
        /// begins a new lap with LapTime -1.
        /// </summary>
        public void Clear()
        {
            lapEntry.Clear();
            freeLapEntry.Clear();
        }

        /// <summary>
        /// Clears the flag and signals the event so a waiting worker wakes, sees the flag and
        /// exits. It waits up to one second, and the thread reference is reset so Start can create
        /// a new worker.
        /// </summary>
        public void Stop()
        {
            if (icTagDataQueueThread != null)
            {
                doICTagDataQueueThread = false;
                try
                {
                    queueWait.Set();
                    icTagDataQueueThread.Join(1000);
                }
                catch (Exception)
                {
                    icTagDataQueueThread.Abort();
                }
                finally
                {
                    icTagDataQueueThread = null;
                }
                timeEventTimer.Stop();
            }
        }

        /// <summary>
        /// Only signals the worker; all timing logic runs on the worker thread.
        /// </summary>
        private void timeEventTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                queueWait.Set();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Worker loop. Each wake-up first drains the queue into lapEntry and then scans lapEntry
        /// for passings to finish. The flag is checked again after waking because Stop signals the
        /// event to end the loop.
        /// </summary>
        private void icTagDataQueueThreadMain()
        {
            while (doICTagDataQueueThread == true)
            {
                try
                {
                    queueWait.WaitOne();
                    if (!doICTagDataQueueThread)
                    {
                        break;
                    }
                    // The count is re-read under the lock after each item, so items queued during
                    // processing are handled in the same pass.
                    int cnt;
                    lock (icTagDataQueue)
                    {
                        cnt = icTagDataQueue.Count;
                    }
                    while (cnt > 0)
                    {
                        ICTagData data;
                        lock (icTagDataQueue)
                        {
                            data = icTagDataQueue.Dequeue();
                        }

                        // Entrydel readings skip merging and timing and go straight to
                        // ICTagRecive.
                        if (data.Entrydel)
                        {
                            if (ICTagRecive != null)
                            {
                                ICTagRecive(data);
                            }
                        }
                        else
                        {
                            lock (lapEntry)
                            {
                                // First reading for this tag starts a new passing: Revflg marks it
                                // open, and TagType 0 readings start with one hit.
                                if (lapEntry.ContainsKey(data.Id) == false)
                                {
                                    data.Revflg = true;
                                    data.Delflg = false;
                                    if (data.TagType == 0)
                                    {
                                        data.Hit = 1; // 通過
                                    }

                                    lapEntry.Add(data.Id, data);
                                }
                                else
                                {
                                    ICTagData entryData = lapEntry[data.Id];
                                    // A finished record (Delflg) or an earlier Time replaces the
                                    // stored one, so the next passing always starts fresh with the
                                    // new reading.
                                    if (entryData.Delflg || (data.Time < entryData.Time))
                                    {
                                        lapEntry.Remove(data.Id);

                                        data.Revflg = true;
                                        data.Delflg = false;
                                        if (data.TagType == 0)
                                        {
                                            data.Hit = 1; // 通過
                                        }
                                        lapEntry.Add(data.Id, data);
                                    }
                                    else
                                    {
                                        // Same passing: for TagType 0, readings within 20 Time
                                        // units of the stored one only add a hit; the stored Time
                                        // and Revtime stay those of the first reading.
                                        if (data.TagType == 0)
                                        {
                                            if ((data.Time - entryData.Time) < 20)
                                            {
                                                entryData.Hit++;
                                            }
                                        }
                                        else if (data.TagType == 2)
                                        {
                                            // For TagType 2 a reading within 20 units that reports
                                            // more hits replaces Time, Revtime and Hit, and the
                                            // new Revtime delays finalization. Example: stored Hit
                                            // 3 at Time 1000, new Hit 5 at Time 1012 is adopted;
                                            // Hit 2 is ignored.
                                            if  (
                                                    ((data.Time - entryData.Time) < 20)
                                                    &&
                                                    (data.Hit > entryData.Hit)
                                                )
                                            {
                                                entryData.Time = data.Time;
                                                entryData.Revtime = data.Revtime;
                                                entryData.Hit = data.Hit;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        lock (icTagDataQueue)
                        {
                            cnt = icTagDataQueue.Count;
                        }
                    }

                    // Single reference time for this scan; Revtime is treated as a Stopwatch
                    // timestamp.
                    long nowStamp = Stopwatch.GetTimestamp();

                    lock (lapEntry)
                    {
                        foreach (ICTagData data in lapEntry.Values)
                        {
                            // Converts ticks to milliseconds. Example: with Frequency 10,000,000
                            // and a difference of 2,500,000 ticks this gives 250 ms, past the 200
                            // ms threshold.
                            long elapsedMSec = (nowStamp - data.Revtime) * 1000 / Stopwatch.Frequency;
                            if (data.TagType == 1)
                            {
                                // TagType 1 records are forced past the threshold, so they are
                                // finished on the first scan after arrival.
                                elapsedMSec = (long)250;
                            }

                            // A passing is finished once it is open (Revflg), not yet finished,
                            // and more than 200 ms old; the flags flip so it is reported only
                            // once.
                            if (
                                (data.Delflg == false) 
                                 &&
                                (elapsedMSec > 200) && (data.Revflg == true)
                            )
                            {
                                data.Delflg = true;
                                data.Revflg = false;

                                if (convertPatern == ConvertPaternNum.FreeRun)
                                {
                                    // Lap time is the Time difference divided by 100. Example: lap
                                    // start 12000, now 12750 gives 7.5; with MinLap 6.0 this is
                                    // accepted and 12750 becomes the new lap start.
                                    if (freeLapEntry.ContainsKey(data.Id))
                                    {
                                        ICTagData entryData = freeLapEntry[data.Id];
                                        double lapTime = (double)(data.Time - entryData.Time) / 100.0f;
                                        // Too short: sent to ICTagReciveDobon only, and continue
                                        // skips the normal notification. The lap start is kept, so
                                        // the next lap is measured from the same earlier Time.
                                        if (lapTime < minLap)
                                        {
                                            if (ICTagReciveDobon != null)
                                            {
                                                ICTagData dataD = new ICTagData();
                                                dataD.Copy(data);
                                                dataD.LapTime = lapTime;
                                                ICTagReciveDobon(dataD);
                                            }
                                            continue;
                                        }
                                        else
                                        {
                                            data.LapTime = lapTime;
                                            entryData.Time = data.Time;
                                        }
                                    }
                                    else
                                    {
                                        // First passing of a tag has no lap; LapTime -1 marks
                                        // that, and this reading becomes the lap start.
                                        data.LapTime = -1.0f;
                                        freeLapEntry.Add(data.Id, data);
                                    }
                                }



                                if (ICTagRecive != null)
                                {
                                    // Handlers get a copy, so the record kept in lapEntry is not
                                    // changed by them.
                                    ICTagData dataN = new ICTagData();

                                    dataN.Copy(data);

                                    string id = data.Id;
                                    Tag2Name tag2Name = null;

                                    // Race entries take priority over the car list for naming. A
                                    // tag in neither gets a fixed prefix plus its id as name and
                                    // null entry and user ids.
                                    if (raceEntry.ContainsKey(id))
                                    {
                                        tag2Name = raceEntry[id];
                                        dataN.Name = tag2Name.Carname;
                                        dataN.EntryId = tag2Name.EntryId;
                                        dataN.Userid = tag2Name.Userid;
                                        dataN.RaceEntry = true;
                                    }
                                    else
                                    {
                                        dataN.Id = id;
                                        dataN.RaceEntry = false;
                                        if (carNames.ContainsKey(id) == true)
                                        {
                                            tag2Name = carNames[id];
                                            dataN.Name = tag2Name.Carname;
                                            dataN.EntryId = tag2Name.EntryId;
                                            dataN.Userid = tag2Name.Userid;
                                        }
                                        else
                                        {
                                            dataN.Name = "名無:" + id;
                                            dataN.EntryId = null;
                                            dataN.Userid = null;
                                        }
                                    }

                                    ICTagRecive(dataN);
                                }
                            }
                        }
                    }
                }
                catch (ThreadInterruptedException)
                {
                    doICTagDataQueueThread = false;
                    break;
                }
                catch (ThreadAbortException)
                {
                    doICTagDataQueueThread = false;
                    break;
                }
                catch (Exception e)
                {
                    log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Copies the given array into the fixed 20-slot table from index 0; a longer array makes
        /// CopyTo throw, and a shorter one leaves the remaining slots unchanged.
        /// </summary>
        public void UpdateBand2Entry(int[] entrys)
        {
            lock (band2Entry)
            {
                entrys.CopyTo(band2Entry, 0);
            }
        }

        /// <summary>
        /// Returns the entry number stored for the band; a band outside 0 to 19 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int FindBand2Entry(int band)
        {
            int entryNo = -1;
            lock (band2Entry)
            {
                entryNo = band2Entry[band];
            }
            return (entryNo);
        }
        

        /// <summary>
        /// Returns the car name for the tag id, or null if the tag is not in the car list.
        /// </summary>
        public string GetCarName(string tagid)
        {
            string carName = null;
            lock (carNames)
            {
                if (carNames.ContainsKey(tagid))
                {
                    carName = carNames[tagid].Carname;
                }
            }
            return (carName);
        }

        public string GetCarEntryId(string tagid)
        {
            string entryId = null;
            lock (carNames)
            {
                if (carNames.ContainsKey(tagid))
                {
                    entryId = carNames[tagid].EntryId;
                }
            }
            return (entryId);
        }

        /// <summary>
        /// Returns the stored Tag2Name object itself, not a copy, so changes to it alter the list,
        /// which is saved only by a later save.
        /// </summary>
        public Tag2Name GetTag2Name(string tagid)
        {
            Tag2Name logTag = null;
            lock (carNames)
            {
                if (carNames.ContainsKey(tagid))
                {
                    logTag = carNames[tagid];
                }
            }
            return (logTag);
        }

        /// <summary>
        /// Returns a snapshot list of class names, in dictionary order.
        /// </summary>
        public List<string> GetEntryClass()
        {
            lock (carClasses)
            {
                List<string> ret = new List<string>();
                foreach (string data in carClasses.Values)
                {
                    ret.Add(data);
                }
                return (ret);
            }
        }

        public List<Tag2Name> GetCarNameList()
        {
            List<Tag2Name> tag2Names = new List<Tag2Name>();
            lock (carNames)
            {
                foreach (Tag2Name tag2Name in carNames.Values)
                {
                    tag2Names.Add(tag2Name);
                }
            }
            return (tag2Names);
        }

        /// <summary>
        /// Keeps ids that contain ARC4, and ids that contain neither AMB nor ARC. Example: "ARC4-1"
        /// and "X12" are kept, "AMB7" and "ARC2" are dropped.
        /// </summary>
        public List<Tag2Name> GetCarNameListTagOnly()
        {
            List<Tag2Name> tag2Names = GetCarNameList();
            List<Tag2Name> retTag2Names = new List<Tag2Name>();
            foreach (Tag2Name tag2Namex in tag2Names)
            {
                if (tag2Namex.Tagid.IndexOf("ARC4") >= 0)
                {
                    retTag2Names.Add(tag2Namex);
                }
                else if ((tag2Namex.Tagid.IndexOf("AMB") < 0) && (tag2Namex.Tagid.IndexOf("ARC") < 0))
                {
                    retTag2Names.Add(tag2Namex);
                }
            }
            return (retTag2Names);
        }

        /// <summary>
        /// Normalizes an entry id: null, empty, non-integer or a value parsing to 0 all become
        /// null, otherwise the original string is kept unchanged, so "007" stays "007".
        /// </summary>
        private string getEntryIdString(string entryId)
        {
            if (entryId == null)
            {
                return (null);
            }
            if (entryId.Length == 0)
            {
                return (null);
            }
            try
            {
                int x = int.Parse(entryId);
                if (x == 0)
                {
                    return (null);
                }
                return (entryId);
            }
            catch (Exception)
            {
                return (null);
            }
        }

        public void DeleteCarName(string tagid)
        {
            DeleteCarName(tagid, true);
        }

        /// <summary>
        /// Removes the tag if present (absent ids are ignored) and optionally saves; saving happens
        /// even when nothing was removed.
        /// </summary>
        public void DeleteCarName(string tagid, bool save)
        {
            lock (carNames)
            {
                if (carNames.ContainsKey(tagid))
                {
                    carNames.Remove(tagid);
                }

                if (save)
                {
                    saveCarNames();
                }
            }
        }

        // TagIDでタグファイル更新
        public void UpdateCarName(
            string tagid, string carName, string entryId, string userid,
            CarType carType, string carClass)
        {
            UpdateCarName(tagid, carName, entryId, userid, carType, carClass, true);
        }

        /// <summary>
        /// Updates or adds one car. Name and normalized entry id are always overwritten, even with
        /// null. User id, car type and class change only when non-null, so an empty class is stored
        /// but not added to the class set.
        /// </summary>
        public void UpdateCarName(
            string tagid, string carName, string entryId, string userid,
            CarType carType, string carClass, bool save)
        {
            lock (carNames)
            {
                if (!string.IsNullOrEmpty(carClass))
                {
                    if (!carClasses.ContainsKey(carClass))
                    {
                        carClasses.Add(carClass, carClass);
                    }
                }
                entryId = getEntryIdString(entryId);

                if (carNames.ContainsKey(tagid))
                {
                    Tag2Name tag = carNames[tagid];
                    tag.Carname = carName;
                    tag.EntryId = entryId;
                    if (userid != null)
                    {
                        tag.Userid = userid;
                    }

                    if (carType != null)
                    {
                        tag.CarType = carType.Type;
                    }

                    if (carClass != null)
                    {
                        tag.EntryClass = carClass;
                    }
                }
                else
                {
                    Tag2Name tag = new Tag2Name();
                    tag.Tagid = tagid;
                    tag.Carname = carName;
                    tag.EntryId = entryId;
                    if (userid != null)
                    {
                        tag.Userid = userid;
                    }
                    carNames.Add(tagid, tag);
                    if (carType != null)
                    {
                        tag.CarType = carType.Type;
                    }
                    if (carClass != null)
                    {
                        tag.EntryClass = carClass;
                    }
                }
                if (!string.IsNullOrEmpty(carClass))
                {
                    if (!carClasses.ContainsKey(carClass))
                    {
                        carClasses.Add(carClass, carClass);
                    }
                }
            }
            // Save runs after the lock is released; pass save false to batch several updates and
            // save once.
            if (save)
            {
                saveCarNames();
            }
        }

        public void UpdateCarData(Tag2Name updateTag2Name)
        {
            UpdateCarData(updateTag2Name, true);
        }

        /// <summary>
        /// Copies sound, type and class settings onto an existing car only; an unknown Tagid
        /// changes nothing, but the list is still saved when save is true.
        /// </summary>
        public void UpdateCarData(Tag2Name updateTag2Name, bool save)
        {
            lock (carNames)
            {
                if (carNames.ContainsKey(updateTag2Name.Tagid))
                {
                    Tag2Name tag = carNames[updateTag2Name.Tagid];
                    tag.LapSoundMode = updateTag2Name.LapSoundMode;
                    tag.LapSoundTime = updateTag2Name.LapSoundTime;
                    tag.CarType = updateTag2Name.CarType;
                    tag.EntryClass = updateTag2Name.EntryClass;
                    if (!string.IsNullOrEmpty(updateTag2Name.EntryClass))
                    {
                        if (!carClasses.ContainsKey(updateTag2Name.EntryClass))
                        {
                            carClasses.Add(updateTag2Name.EntryClass, updateTag2Name.EntryClass);
                        }
                    }
                }
            }

            if (save)
            {
                saveCarNames();
            }
        }

        /// <summary>
        /// Applies each item through UpdateCarName without saving, then saves once. A null CarType
        /// leaves each car's type unchanged, and re-entering the carNames lock is allowed because
        /// .NET monitors are re-entrant.
        /// </summary>
        public void UpdateCarDatas(List<Tag2Name> updateTag2Names)
        {
            lock (carNames)
            {
                foreach (Tag2Name updateTag2Name in updateTag2Names)
                {
                    this.UpdateCarName(
                        updateTag2Name.Tagid, 
                        updateTag2Name.Carname, 
                        updateTag2Name.EntryId, 
                        updateTag2Name.Userid,
                        (CarType)null, 
                        updateTag2Name.EntryClass, 
                        false);
                }
            }
            saveCarNames();
        }

        /// <summary>
        /// Linear scan of the car list; entryId must not be null because Equals is called on it.
        /// </summary>
        public bool IsEntryId(string entryId)
        {
            // Whether a car in the car list holds this entry id.
            lock (carNames)
            {
                foreach (Tag2Name tag2Name in carNames.Values)
                {
                    if (entryId.Equals(tag2Name.EntryId))
                    {
                        return (true);
                    }
                }
            }
            return (false);
        }

        /// <summary>
        /// Returns a snapshot of the race entries, so callers can iterate without holding the lock.
        /// </summary>
        public List<Tag2Name> GetRaceEntryList()
        {
            lock (raceEntry)
            {
                List<Tag2Name> tag2Names = new List<Tag2Name>();
                foreach (Tag2Name tag2Name in raceEntry.Values)
                {
                    tag2Names.Add(tag2Name);
                }
                return (tag2Names);
            }
        }

        public void ClearRaceEntry()
        {
            lock (raceEntry)
            {
                raceEntry.Clear();
            }
        }

        /// <summary>
        /// A Tagid already present makes Dictionary.Add throw; call ClearRaceEntry first to replace
        /// the list.
        /// </summary>
        public void AddRaceEntry(Tag2Name tag2Name)
        {
            lock (raceEntry)
            {
                raceEntry.Add(tag2Name.Tagid, tag2Name);
            }
        }

        /// <summary>
        /// Producer side of the pipeline, safe to call from any thread; the reading is handled
        /// later on the worker thread after the signal.
        /// </summary>
        public void SendICTagData(ICTagData data)
        {
            lock (icTagDataQueue)
            {
                icTagDataQueue.Enqueue(data);
            }
            if (queueWait != null)
            {
                queueWait.Set();
            }
        }

        // ARC出力
        public void WriteArc(byte[] datas, int offset, int count)
        {
            // Writes only when a port is assigned and output is enabled. A write timeout drops the
            // data silently, while other exceptions reach the caller.
            if (arcPort != null && (arvEnable == true))
            {
                try
                {
                    lock (arcPort)
                    {
                        arcPort.Write(datas, offset, count);
                    }
                }
                catch (TimeoutException)
                {
                }
            }
        }
    }
}
