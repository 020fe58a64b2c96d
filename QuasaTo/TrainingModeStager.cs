/*
 * Runs a staggered-start training session. A 100 ms timer drives a countdown, then a timed race
 * phase in which entrants are called to start one after another, while tag passes become laps
 * timed from each tag's own first pass. doStart resets per-race state and sets mode to RaceStart.
 * timer_Callback dispatches on mode to doRaceStart, doRace or doEntry, and doRaceStart switches to
 * DoRace when the countdown ends; doStop saves and returns to Non. Tag receipts arrive in
 * doRaceICTagReciv, which rebases their times and queues AddEntry on the owner form's thread,
 * where laps go into entryLaps, rows are updated through raceTableDao, gaps are computed and
 * finishes are announced. lockObj guards mode and the per-race maps, and entryLaps is locked on
 * its own for lap-list changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Threading;
using QuasaTo;
using QuasaTo.RaceResult;
using System.Windows.Forms;
using log4net;

namespace QuasaTo
{
    /// <summary>
    /// トレーニングモードの動作用クラス
    /// </summary>
    internal class TrainingModeStager : TrainingBase, TrainingModeInf
    {
        /// <summary>
        /// Maps each tag ID to the raw Time of its first pass this session. Later passes of that
        /// tag are reported relative to it, so every entrant's clock starts at its own first
        /// crossing. Recreated by doStart.
        /// </summary>
        private Dictionary<string, long> startLapTimes;
        /// <summary>
        /// Number of start calls made so far in the race phase. doRace stops calling once it
        /// reaches the number of rows from SelectDataBest(10), and doRaceStart sets it to 0 on
        /// every countdown tick.
        /// </summary>
        private int startCount;
        /// <summary>
        /// Time of the last start call. It is set to DateTime.MinValue when the race phase begins,
        /// so the first call in doRace fires on the first tick, because the gap to MinValue exceeds
        /// any CallTiming.
        /// </summary>
        private DateTime calltime;

        /// <summary>
        /// Always true for this class.
        /// </summary>
        public override bool IsStagger
        {
            get
            {
                return true;
            }
        }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="threadColtrol">スレッドコントロール</param>
        /// <param name="raceConfig">設定情報</param>
        /// <param name="racetable">レースデータ</param>
        /// <param name="ownerFrom">親フォーム</param>
        public TrainingModeStager(ThreadColtrol threadColtrol, RaceConfig raceConfig, DataTable racetable, Form ownerFrom)
        {
            raceDataProp = new RaceDataProp(4);

            this.raceConfig = raceConfig;

            // スレッドコントロールの状態を設定
            this.threadColtrol = threadColtrol;
            // From here on, tag receipts from the shared thread control are delivered to
            // commonData_ICTagRecive, even before any race is started.
            this.threadColtrol.CommonData.ICTagRecive +=
                commonData_ICTagRecive;
            this.ownerFrom = ownerFrom;

            raceTableDao = new RaceTableDAO(racetable);
            // Re-entrancy guard for timer_Callback; false means no tick is currently running.
            timerflg = false;
            // The first tick comes after 100 ms, once the field holds the timer its ticks lock on,
            // then every 100 ms. Nothing happens until mode leaves Non.
            timer = new System.Threading.Timer(this.timer_Callback, null, 100, 100);

            // Shared speech instance used for every spoken call and sound in this class.
            rpkSpeech = RpkSpeech.getInstance();

            // The table is emptied before UpdateConfig runs, so an override sees a blank table.
            raceTableDao.Clear();
            UpdateConfig(raceConfig);

            // Starts with an empty lap store, so GetRaceLaps and lock(entryLaps) have an object
            // before the first doStart.
            entryLaps = new Dictionary<string, List<RaceLapData>>();
        }

        /// <summary>
        /// 設定情報の更新
        /// </summary>
        /// <param name="raceConfig"></param>
        public virtual void UpdateConfig(RaceConfig raceConfig)
        {
        }

        #endregion

        #region デストラクタ

        /// <summary>
        /// Dispose(後始末）
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TrainingModeStager()
        {
        }

        #endregion


        #region パブリックメソッド
        /// <summary>
        /// レースの開始
        /// </summary>
        /// <returns>開始した場合True、開始済みの場合False</returns>
        public bool doStart(bool test)
        {
            // lockObj serialises a start against doStop, Import, tag receipts and the
            // countdown-to-race switch, so mode and the per-race maps are replaced in one step.
            lock (lockObj)
            {
                // Starts only from Non. A second call while a countdown or race is running returns
                // false and changes nothing.
                if (mode == ModeEnum.Non)
                {
                    // 拡張電光掲示板
                    if (raceConfig.ExtBBSConfig.ExtBbsOn)
                    {
                        // A scoreboard that fails to initialise does not stop the start. bbsdPost
                        // keeps its previous value, the error is logged and shown, and the session
                        // goes on.
                        try
                        {
                            bbsdPost = BBSPostFactory.getInstance(raceConfig.ExtBBSConfig.ExtBbsType,
                                raceConfig.ExtBBSConfig.ExtBbsIPAdress,
                                raceConfig.ExtBBSConfig.ExtBbsPort);
                        }
                        catch (Exception e)
                        {
                            if (this.SignalReflesh != null)
                            {
                                this.SignalReflesh(-1);
                            }
                            log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                            log.Error(e.Message, e);
                            MessageBox.Show("拡張電光掲示板の初期化に失敗しました。", "拡張電光掲示板エラー",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }


                    // Clears the one-shot countdown flags so each signal in doRaceStart fires once
                    // per start.
                    startFlg = false;
                    startPi1Flg = false;
                    startPi2Flg = false;
                    startPi3Flg = false;
                    startPi4Flg = false;
                    startPi5Flg = false;

                    // Fresh per-race maps: timeCallMap records which time calls were spoken, and
                    // trainingEntryDataMap holds per-tag finish state. startLapTimes and entryLaps
                    // hold first-pass times and laps.
                    timeCallMap = new Dictionary<int, int>();
                    trainingEntryDataMap = new Dictionary<string, TrainingEntryData>();

                    startLapTimes = new Dictionary<string, long>();
                    entryLaps = new Dictionary<string, List<RaceLapData>>();

                    // Pushes the configured minimum lap time to the shared receive data before the
                    // thread is initialised.
                    threadColtrol.CommonData.MinLap = this.raceConfig.MinLaptime;

                    raceTableDao.LapClear();

                    if (this.SignalReflesh != null)
                    {
                        this.SignalReflesh(10);
                    }
                    threadColtrol.InitThread(test);

                    // startTime marks the origin of the countdown. doRaceStart measures from it
                    // and resets it when the race phase begins.
                    startTime = DateTime.Now;

                    // The next timer tick sees RaceStart and begins the countdown.
                    mode = ModeEnum.RaceStart;
                    // Kept for StartThread, which is called only when the countdown ends.
                    testMode = test;

                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// レースの終了
        /// </summary>
        public void doStop()
        {
            lock (lockObj)
            {
                // Saves only when a session was started, so stopping twice, or before any start,
                // writes nothing.
                if (mode != ModeEnum.Non)
                {
                    RaceDataIO.Save(raceDataProp, raceTableDao, entryLaps);
                }
                // Once mode is Non, the timer's following ticks do nothing.
                mode = ModeEnum.Non;

                // スレッドコントロールの状態を設定
                threadColtrol.StopThread();

                // Closes and drops the scoreboard connection; the next doStart creates a new one
                // if enabled.
                if (bbsdPost != null)
                {
                    bbsdPost.Close();
                    bbsdPost = null;
                }

                if (this.SignalReflesh != null)
                {
                    this.SignalReflesh(-1);
                }

            }
        }

        /// <summary>
        /// トレーニングモードにレースデータをインポートする
        /// </summary>
        /// <param name="raceDataProp"></param>
        public void Import(RaceDataProp raceDataProp)
        {
            // Loads into the existing table and lap store under lockObj, then adopts the given
            // raceDataProp so later saves in doStop and UpdateRaceLaps use it.
            lock (lockObj)
            {
                RaceDataIO.Load(raceDataProp, raceTableDao, entryLaps);

                this.raceDataProp = raceDataProp;
            }
            // The view is refreshed outside the lock, with the current mode, which Import leaves
            // unchanged.
            if (this.ViewReflesh != null)
            {
                this.ViewReflesh(mode);
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// タイマーの処理
        /// </summary>
        /// <param name="obj">未使用</param>
        private void timer_Callback(Object obj)
        {
            // Ticks arrive every 100 ms on pool threads. Testing and setting timerflg under a lock
            // on timer makes a tick return at once while an earlier one is still running, so mode
            // handlers never overlap.
            lock (timer)
            {
                if (timerflg)
                {
                    return;
                }
                timerflg = true;
            }

            try
            {
                // Non has no case, so after doStop every tick is a no-op; Entry only refreshes the
                // scoreboard.
                switch (mode)
                {
                    case ModeEnum.RaceStart:
                        // レース開始時

                        doRaceStart();
                        break;
                    case ModeEnum.DoRace:
                        // レース中

                        doRace();

                        break;
                    case ModeEnum.Entry:
                        // エントリ（周回調整中）

                        doEntry();
                        break;
                }
            }
            catch (Exception e)
            {
                // An exception from a mode handler sends signal -1, is logged and is shown. The
                // mode is unchanged, so the next tick runs the same handler again.
                if (this.SignalReflesh != null)
                {
                    this.SignalReflesh(-1);
                }
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(e.Message, e);
                MessageBox.Show(e.Message, "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                // Cleared in finally so that an exception cannot leave the guard set and block
                // every later tick.
                timerflg = false;
            }
        }

        /// <summary>
        /// [モード = エントリ（周回調整中）]の動作
        /// </summary>
        private void doEntry()
        {
            // 拡張電光掲示板
            if (raceConfig.ExtBBSConfig.ExtBbsOn)
            {
                // 電光掲示板に表示する情報をサーバーに送る
                SendExtBBS(new TimeSpan(0, raceConfig.RaceTime, 0));
            }
        }

        /// <summary>
        /// [モード = レース開始時]の動作
        /// </summary>
        private void doRaceStart()
        {
            TimeSpan time;
            TimeSpan sa;

            // Elapsed time since doStart minus the countdown length gives sa, which is negative
            // while counting down. For example, RaceCountDown 10 with 6.4 s elapsed gives sa -3.6.
            TimeSpan timetotal = DateTime.Now.Subtract(startTime);
            time = new TimeSpan(0, 0, raceConfig.RaceCountDown);

            sa = timetotal.Subtract(time);
            // Reset on each countdown tick so the race phase starts its calls from the first
            // entrant.
            this.startCount = 0;
            if (sa.TotalSeconds < 0)
            {
                // カウントダウン開始
                int sec = (int)Math.Floor(sa.TotalSeconds);

                // Floor puts sa into whole-second buckets: -3.6 gives -4 and -0.2 gives -1. Each
                // signal below therefore matches for one second of ticks, and its flag limits it
                // to one firing.
                if (!startFlg)
                {
                    // Matches only while sec is -9 or lower. For example, RaceCountDown 10 with
                    // 0.5 s elapsed gives sa -9.5 and sec -10. With a countdown of 8 s or less,
                    // sec starts above -9 and this branch is not taken.
                    if (sec <= -9)
                    {
                        // スタートの合図を出す時間を越えた場合
                        startFlg = true;
                        if (this.SignalReflesh != null)
                        {
                            this.SignalReflesh(10);
                        }
                    }
                }
                // Signals 5 down to 1 fire at sec -5 to -1, each only when SignalCount is at least
                // its number. For example, SignalCount 3 gives signals 3, 2 and 1.
                if (!startPi5Flg)
                {
                    if (sec == -5 && raceConfig.SignalCount > 4)
                    {
                        // 5回目の合図
                        startPi5Flg = true;
                        if (this.SignalReflesh != null)
                        {
                            this.SignalReflesh(5);
                        }
                    }
                }

                if (!startPi4Flg)
                {
                    if (sec == -4 && raceConfig.SignalCount > 3)
                    {
                        // 4回目の合図
                        startPi4Flg = true;
                        if (this.SignalReflesh != null)
                        {
                            this.SignalReflesh(4);
                        }
                    }
                }

                if (!startPi3Flg)
                {
                    // Signal 3 also speaks StartCall formatted with 3; the other signals only call
                    // SignalReflesh.
                    if (sec == -3 && raceConfig.SignalCount > 2)
                    {
                        // 3回目の合図
                        StringBuilder sb2 = new StringBuilder();
                        sb2.AppendFormat(raceConfig.RaceVoiceConfig.StartCall, 3);
                        rpkSpeech.Speak(sb2.ToString());

                        startPi3Flg = true;
                        if (this.SignalReflesh != null)
                        {
                            this.SignalReflesh(3);
                        }
                    }
                }
                if (!startPi2Flg)
                {
                    if (sec == -2 && raceConfig.SignalCount > 1)
                    {
                        // ２回目の合図
                        startPi2Flg = true;
                        if (this.SignalReflesh != null)
                        {
                            this.SignalReflesh(2);
                        }
                    }
                }

                if (!startPi1Flg)
                {
                    if (sec == -1 && raceConfig.SignalCount > 0)
                    {
                        // 1回目の合図
                        startPi1Flg = true;
                        if (this.SignalReflesh != null)
                        {
                            this.SignalReflesh(1);
                        }
                    }
                }

                // Invoke blocks this timer thread until the owner form has handled the tick,
                // passing the negative remaining countdown.
                if (TimerEvent != null)
                {
                    ownerFrom.Invoke(new TimerDelegate(TimerEvent), new object[] { mode, sa });
                }
            }
            else
            {
                // The countdown is over. Mode switches to DoRace under lockObj, so a tag receipt
                // or doStop sees a consistent state.
                lock (lockObj)
                {
                    // モードを”レース中”に変更
                    mode = ModeEnum.DoRace;
                    // Pre-marks the full race time in seconds. doRace's first ticks round the
                    // remaining time up to RaceTime minutes, and this mark keeps them from
                    // speaking a minute call at the very start; for example, RaceTime 5 marks key
                    // 300.
                    timeCallMap.Add(raceConfig.RaceTime * 60, raceConfig.RaceTime * 60);

                    // スレッドの開始
                    startTime = DateTime.Now;
                    calltime = DateTime.MinValue;
                    // The receiving thread starts only now, after InitThread in doStart, using the
                    // test flag that doStart stored.
                    threadColtrol.StartThread(testMode);

                    if (this.SignalReflesh != null)
                    {
                        // Signal 0 marks the moment the race phase begins.
                        this.SignalReflesh(0);
                    }
                }
                if (TimerEvent != null)
                {
                    // On the switching tick the form gets the full race time rather than sa, which
                    // is now zero or positive.
                    TimeSpan sa2 = new TimeSpan(0, raceConfig.RaceTime, 0);
                    ownerFrom.Invoke(new TimerDelegate(TimerEvent), new object[] { mode, sa2 });
                }
            }

            // 拡張電光掲示板
            if (raceConfig.ExtBBSConfig.ExtBbsOn)
            {
                // 電光掲示板に表示する情報をサーバーに送る
                SendExtBBS(new TimeSpan(0, raceConfig.RaceTime, 0));
            }

        }


        /// <summary>
        /// Builds one scoreboard line per row from SelectData(10) and posts them with the given
        /// clock value. It does nothing without a connection and sends at most once per second.
        /// </summary>
        private void SendExtBBS(TimeSpan raceTime)
        {
            // 拡張電光掲示板
            if (bbsdPost == null)
            {
                // なにもしない
                return;
            }

            // Locks on the connection object so the throttle check and the bbsCallTime update
            // happen as one step. The time is stamped before sending, so a failed send still
            // blocks sends for the next second.
            lock (bbsdPost)
            {
                // 連続送信を防ぐために、前回送信してから1秒未満の場合は処理を抜ける
                TimeSpan time = DateTime.Now.Subtract(bbsCallTime);
                if (time.TotalSeconds < 1)
                {
                    return;
                }
                bbsCallTime = DateTime.Now;
            }

            try
            {
                DataRow[] rows = raceTableDao.SelectData(10);
                List<BBSDate> bbsdatelist = new List<BBSDate>();
                for (int i = 0; i < rows.Length; i++)
                {
                    DataRow row = rows[i];
                    BBSDate data = new BBSDate();
                    // An entrant without a number shows two spaces.
                    data.No = "  ";
                    if (row["no"] != null && row["no"] != DBNull.Value)
                    {
                        data.No = row["no"].ToString();
                    }
                    if (row["lap"] != null && row["lap"] != DBNull.Value)
                    {
                        data.Lap = (int)row["lap"];
                    }
                    else
                    {
                        data.Lap = 0;
                    }

                    DateTime bbsNowtime = (DateTime)row["nowtime"];


                    // For 3 s after a pass, the line shows that pass's lap time; after that it
                    // shows the value chosen by ExtBbsTimeView.
                    if (DateTime.Now.Subtract(bbsNowtime).TotalSeconds > 3)
                    {  // 最終受信から3秒後は通過していないので。
                        data.Time = TimeSpan.Zero;
                        data.Timeflg = false;
                        // ExtBbsTimeView selects the value: 0 best lap, 1 last lap, 2 receive
                        // time, 4 last lap with Timeflg set, and any other value (3 included) the
                        // average.
                        if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 0)
                        {
                            // ベストlap
                            if (row["bast"] != DBNull.Value && row["lap"] != null)
                            {
                                double b0 = (double)row["bast"];
                                // These columns hold seconds as a double; for example, 62.345
                                // becomes 62345 ms.
                                data.Time = new TimeSpan(0, 0, 0, 0, (int)(b0 * 1000));
                            }

                        }
                        else if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 1)
                        {
                            // 最終ラップ
                            if (row["laptime"] != DBNull.Value && row["laptime"] != null)
                            {
                                double raptime = (double)row["laptime"];
                                data.Time = new TimeSpan(0, 0, 0, 0, (int)(raptime * 1000));
                            }
                        }
                        else if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 2)
                        {
                            // 受信時間
                            if (row["time"] != DBNull.Value && row["time"] != null)
                            {
                                data.Time = (TimeSpan)row["time"];
                            }
                        }
                        else if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 4)
                        {
                            // 最終ラップ（点滅）
                            data.Timeflg = true;
                            // Only this view sets Timeflg, and only while no pass is recent.
                            if (row["laptime"] != DBNull.Value && row["laptime"] != null)
                            {
                                double raptime = (double)row["laptime"];
                                data.Time = new TimeSpan(0, 0, 0, 0, (int)(raptime * 1000));
                            }
                        }
                        else
                        {
                            // 平均
                            if (row["ave"] != DBNull.Value && row["ave"] != null)
                            {
                                double ave = (double)row["ave"];
                                data.Time = new TimeSpan(0, 0, 0, 0, (int)(ave * 1000));
                            }
                        }
                    }
                    else
                    {
                        data.Timeflg = false;
                        if (row["laptime"] != DBNull.Value && row["laptime"] != null)
                        {
                            double timelap = (double)row["laptime"];
                            data.Time = new TimeSpan(0, 0, 0, 0, (int)(timelap * 1000));
                        }
                    }

                    bbsdatelist.Add(data);
                }
                // One post carries the clock and all lines. Any failure while building or sending
                // is logged, and the tick carries on.
                bbsdPost.SendPosLedBBS(raceTime, bbsdatelist);
            }
            catch (Exception e)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(e.Message, e);
            }
        }

        /// <summary>
        /// [モード = レース中]の動作
        /// </summary>
        private void doRace()
        {
            TimeSpan timetotalraw;
            // Elapsed race time is measured from the moment doRaceStart reset startTime. sa is
            // what remains of RaceTime minutes, and it goes negative after time is up.
            timetotalraw = DateTime.Now.Subtract(startTime);

            TimeSpan timeraw = new TimeSpan(0, raceConfig.RaceTime, 0);
            TimeSpan sa = timeraw.Subtract(timetotalraw);

            // One start call goes out per row from SelectDataBest(10), spaced by CallTiming
            // seconds. For example, 3 rows with CallTiming 5 give calls at about 0, 5 and 10 s; a
            // row added later raises the limit and gets its own call.
            DataRow[] rows = raceTableDao.SelectDataBest(10);
            if (this.startCount < rows.Length)
            {
                TimeSpan calltimetotal = DateTime.Now.Subtract(calltime);
                // 設定した間隔をあけてスタートを呼び出す
                if (calltimetotal.TotalMilliseconds > raceConfig.StakerCallConfig.CallTiming * 1000)
                {
                    calltime = DateTime.Now;
                    startCount++;
                    // CallSountFlg plays the start sound instead of speech. With speech, CallText
                    // is formatted with the call's sequence number, 1 for the first.
                    if (raceConfig.StakerCallConfig.CallSountFlg)
                    {
                        rpkSpeech.startSound.Play();
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat(raceConfig.StakerCallConfig.CallText, startCount);
                        rpkSpeech.Speak(sb.ToString(), this.raceConfig.StakerCallConfig.CallSpeed);
                    }
                }
            }


            // 拡張電光掲示板
            if (raceConfig.ExtBBSConfig.ExtBbsOn)
            {
                // 電光掲示板に表示する情報をサーバーに送る
                SendExtBBS(new TimeSpan(sa.Hours, sa.Minutes, sa.Seconds));
            }


            // 1-3秒の間は、タイム表示を非表示にする
            if (timetotalraw.Seconds > 1 && timetotalraw.Seconds <= 3)
            {
                // Seconds is the 0–59 component of elapsed time. This therefore matches on ticks
                // from 0:02.0 to 0:03.99 and likewise in each later minute, sending -1 on each
                // such tick.
                if (this.SignalReflesh != null)
                {
                    this.SignalReflesh(-1);
                }
            }

            // Minutes is the minute component of the remaining time. A value above 0 selects
            // whole-minute calls, and 0 selects the final-minute calls in the else branch.
            if (sa.Minutes > 0)
            {
                // Rounding up names the minute that has just begun to count down: 3:59.9 remaining
                // gives 4 and key 240. The map limits each minute to one call, using seconds as
                // keys like the final calls.
                int min = (int)Math.Ceiling(sa.TotalMinutes);
                if (!timeCallMap.ContainsKey(min * 60))
                {
                    timeCallMap.Add(min * 60, min);

                    if (raceConfig.AnTime)
                    {
                        StringBuilder sb2 = new StringBuilder();
                        sb2.AppendFormat(raceConfig.RaceVoiceConfig.TimeCall1, min);
                        rpkSpeech.Speak(sb2.ToString());
                    }

                    // AnTimeLap adds the standings read-out after the time call.
                    if (raceConfig.AnTimeLap)
                    {
                        if (!raceConfig.AnTime24Nop)
                        {
                            PlayAnLapTime();
                        }
                        else
                        {
                            // With AnTime24Nop set, lap standings are not read out when the
                            // whole minutes elapsed are 2 or 4.
                            TimeSpan elapsed = DateTime.Now.Subtract(startTime);
                            int elapsedMin = (int)Math.Floor(elapsed.TotalMinutes);
                            if (elapsedMin != 2 && elapsedMin != 4)
                            {
                                PlayAnLapTime();
                            }
                        }
                    }

                }
            }
            else
            {
                // Rounded up, so the 30 s call matches while remaining time is just under 30; for
                // example, 29.95 gives 30. After time is up, a remaining time between -1 and 0
                // rounds to 0.
                int sec = (int)Math.Ceiling(sa.TotalSeconds);
                if (sec == 60 || sec == 30 || sec == 10)
                {
                    if (!timeCallMap.ContainsKey(sec))
                    {
                        timeCallMap.Add(sec, sec);

                        if (raceConfig.AnTime)
                        {
                            StringBuilder sb2 = new StringBuilder();
                            sb2.AppendFormat(raceConfig.RaceVoiceConfig.TimeCall2, sec);
                            rpkSpeech.Speak(sb2.ToString());
                        }

                        // Only the 60 s call adds the standings.
                        if (sec == 60)
                        {
                            if (raceConfig.AnTimeLap)
                            {
                                PlayAnLapTime();
                            }
                        }
                    }
                }

                // TimeUp is spoken once. The mode stays DoRace, so ticks and tag handling continue
                // until doStop.
                if (sec == 0)
                {
                    if (!timeCallMap.ContainsKey(sec))
                    {
                        timeCallMap.Add(sec, sec);

                        rpkSpeech.Speak(raceConfig.RaceVoiceConfig.TimeUp);
                    }
                }
            }

            if (TimerEvent != null)
            {
                // The form gets the remaining time on each tick, negative once time is up.
                ownerFrom.Invoke(new TimerDelegate(TimerEvent), new object[] { mode, sa });
            }

        }

        /// <summary>
        /// Speaks one sentence per row of SelectData(10), in row order. Each sentence is built from
        /// configured format strings: an optional rank prefix, the number, the lap count when
        /// present and the average lap when enabled.
        /// </summary>
        private void PlayAnLapTime()
        {
            try
            {
                DataRow[] rows = raceTableDao.SelectData(10);
                for (int i = 0; i < rows.Length; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    if (raceConfig.AnTimeRanking)
                    {
                        if (i == 0)
                        {
                            // Rank 1 uses its own text with no argument; later ranks get their
                            // position, so i 2 gives 3.
                            sb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallRank1);
                        }
                        else
                        {
                            sb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallRank2, (i + 1));
                        }
                    }

                    sb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallNo, rows[i]["no"]);
                    if (rows[i]["lap"] != null && rows[i]["lap"] != DBNull.Value)
                    {
                        sb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallLap, rows[i]["lap"]);
                    }

                    if (raceConfig.AnTimeLapAve)
                    {
                        if (rows[i]["ave"] != null && rows[i]["ave"] != DBNull.Value)
                        {
                            // The average is spoken with two decimals; for example, 31.456 becomes
                            // 31.46.
                            string ave = ((double)rows[i]["ave"]).ToString("0.00");
                            sb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallAve, ave);
                        }
                    }
                    sb.Append("、。");
                    rpkSpeech.Speak(sb.ToString());
                }
            }
            catch (Exception e)
            {
                // An error ends the read-out for the remaining rows and is logged.
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(e.Message, e);
            }

        }

        /// <summary>
        /// 受信
        /// </summary>
        /// <param name="data">受信データ</param>
        override protected void doRaceICTagReciv(ICTagData data)
        {
            // lockObj keeps the maps from being replaced by doStart while this receipt is handled.
            lock (lockObj)
            {
                // Registers the tag here too; AddEntry makes the same check because it runs later,
                // on the form thread.
                if (!trainingEntryDataMap.ContainsKey(data.Id))
                {
                    TrainingEntryData trainingEntryData = new TrainingEntryData();
                    trainingEntryDataMap.Add(data.Id, trainingEntryData);
                }

                // The pass sound plays for every receipt, including a tag's first one and receipts
                // after it has finished.
                rpkSpeech.passSound.Play();

                // The adjusted times are set on a separate ICTagData, which is what AddEntry
                // receives.
                ICTagData data1 = new ICTagData();
                data1.Copy(data);

                // Stagger timing: a tag's first receipt sets its zero. For example, with a first
                // Time of 12000, a later 15500 is reported as 3500.
                if (startLapTimes.ContainsKey(data.Id))
                {
                    long starttime = startLapTimes[data.Id];
                    data1.Time = data.Time - starttime;
                }
                else
                {
                    startLapTimes.Add(data.Id, data.Time);
                    data1.LapTime = 0;
                    data1.Time = 0;
                }

                // BeginInvoke queues AddEntry on the form thread and returns at once, so table and
                // lap updates happen there after this lock is released.
                ownerFrom.BeginInvoke(new AddEntryDelegate(AddEntry), new object[] { data1 });

            }
        }

        /// <summary>
        /// エントリーを追加
        /// </summary>
        /// <param name="data">エントリーデータ</param>
        private void AddEntry(ICTagData data)
        {
            try
            {
                TrainingEntryData trainingEntryData;
                lock (lockObj)
                {
                    if (trainingEntryDataMap.ContainsKey(data.Id))
                    {
                        trainingEntryData = trainingEntryDataMap[data.Id];
                    }
                    else
                    {
                        trainingEntryData = new TrainingEntryData();
                        trainingEntryDataMap.Add(data.Id, trainingEntryData);
                    }
                }


                DataRow row = null;
                // Flg10 marks a tag that has finished. Once it is set, that tag's receipts add no
                // laps and no table updates, though the view is still refreshed.
                if (!trainingEntryData.Flg10)
                {
                    RaceLapData raceLapData = new RaceLapData();
                    lock (entryLaps)
                    {
                        List<RaceLapData> lapList = null;
                        // For a known tag, the pass becomes the next lap, numbered list count + 1,
                        // with its lap time and its time since the tag's first pass.
                        if (entryLaps.ContainsKey(data.Id))
                        {
                            lapList = entryLaps[data.Id];

                            raceLapData.Time = data.LapTime;
                            raceLapData.Lap = lapList.Count + 1;
                            raceLapData.Hit = data.Hit;
                            raceLapData.Totaltime = data.Time;

                            lapList.Add(raceLapData);

                            row = raceTableDao.AddData(trainingEntryData, 10, data, true);
                        }
                        else
                        {
                            // A tag's first pass only creates an empty list, so the start crossing
                            // is not a lap and the next pass is lap 1.
                            lapList = new List<RaceLapData>();
                            entryLaps.Add(data.Id, lapList);

                            raceLapData.Ave = false;
                            raceLapData.Time = 0;
                            raceLapData.Lap = 0;
                            raceLapData.Hit = data.Hit;
                            raceLapData.Totaltime = 0;

                            row = raceTableDao.AddData(trainingEntryData, 10, data, true);
                        }
                    }

                    // A null row from AddData ends here, skipping the gap and finish checks and
                    // the view refresh.
                    if (row == null)
                    {
                        return;
                    }

                    try
                    {
                        // 1～10位の差分
                        DataRow[] rows = raceTableDao.SelectData(10);
                        // トップを取り出す
                        DataRow rowtop = rows[0];

                        // Gaps are computed over rows in table order. rowpre is the nearest
                        // earlier row that had laps, starting from the top row.
                        DataRow rowpre = rows[0];
                        string toptagid = (string)rowtop["tagid"];
                        for (int i = 0; i < rows.Length; i++)
                        {
                            DataRow rowtarget = rows[i];
                            string tagid = (string)rowtarget["tagid"];
                            string pretagid = (string)rowpre["tagid"];
                            // Rows whose tag has no laps yet are skipped and keep their previous
                            // gap text.
                            if (entryLaps.ContainsKey(tagid) && entryLaps[tagid].Count != 0)
                            {
                                int lap = (int)rowtarget["lap"];
                                TimeSpan timedata = (TimeSpan)rowtarget["time"];
                                // TimeSpan ticks are 100 ns, so dividing by 100000 gives
                                // hundredths of a second, matching Totaltime. Gaps are then
                                // divided by 100 for display in seconds; for example, 1234 becomes
                                // 12.34.
                                long targetTime = timedata.Ticks / 100000;

                                // トップとの差分を計算する
                                if (tagid.Equals(toptagid))
                                {
                                    rowtarget["timediff"] = "";
                                    rowtarget["topdiff"] = "";
                                }
                                else
                                {
                                    // トップとの差分
                                    List<RaceLapData> toplaps = entryLaps[toptagid];
                                    int toplap = (int)rowtop["lap"];
                                    int toplap2 = (int)rowtop["lap2"];
                                    // Leader gap: on the same lap as the leader or one behind,
                                    // this row's time is compared with the leader's total at the
                                    // same lap, taken from index lap - lap2 - 1. With the leader
                                    // on lap 5, lap2 0 and this row on lap 4, that is index 3, the
                                    // leader's lap 4. Further behind, the deficit is shown
                                    // instead, such as 3lap for 7 against 4.
                                    if (lap - toplap2 > 0)
                                    {
                                        if (lap >= toplap - 1)
                                        {
                                            // lap1の要素
                                            RaceLapData toplapdata = toplaps[lap - toplap2 - 1];
                                            long lapdiff = targetTime - toplapdata.Totaltime;
                                            rowtarget["topdiff"] = (lapdiff / 100.0).ToString("0.00");
                                        }
                                        else
                                        {
                                            rowtarget["topdiff"] = (toplap - lap) + "lap";
                                        }
                                    }
                                    else
                                    {
                                        rowtarget["topdiff"] = "";
                                    }

                                    // 前のエントリとの差分
                                    int prelap = (int)rowpre["lap"];
                                    int prelap2 = (int)rowpre["lap2"];
                                    int prelap3 = (int)rowpre["lap3"];
                                    // The same rule is applied against the previous row: within
                                    // one lap it compares against that row's total at the same
                                    // lap, otherwise it shows the deficit, such as 2lap.
                                    if (lap >= prelap - 1)
                                    {
                                        List<RaceLapData> prelaps = entryLaps[pretagid];
                                        int prev = lap - prelap2;
                                        if (prev > 0)
                                        {
                                            // lap1の要素
                                            RaceLapData prelapdata = prelaps[prev - 1];
                                            long lapdiff = targetTime - prelapdata.Totaltime;
                                            rowtarget["timediff"] = (lapdiff / 100.0).ToString("0.00");
                                        }
                                        else
                                        {
                                            rowtarget["timediff"] = "";
                                        }
                                    }
                                    else
                                    {
                                        rowtarget["timediff"] = (prelap - lap) + "lap";
                                    }
                                    rowpre = rowtarget;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                        log.Error(e.Message, e);
                    }
                }

                // The finish check runs after the lap was recorded, so the finishing pass still
                // counts as a lap.
                if (!trainingEntryData.Flg10)
                {
                    // data.Time is time since the tag's first pass, in hundredths of a second.
                    // raceTotalTime 5 gives a threshold of 30000, which is 5 minutes.
                    if (data.Time >= 60 * raceTotalTime * 100)
                    {
                        trainingEntryData.Flg10 = true;
                        // ゴール（レース終了時間）を受信したとき
                        if (row != null)
                        {
                            row["flg"] = true;

                            StringBuilder sb4 = new StringBuilder();
                            sb4.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallGoll, row["no"], row["name"]);
                            rpkSpeech.Speak(sb4.ToString());
                        }

                        // 全員がゴールしているかチェック
                        bool flg = true;
                        // The all-finished call needs every row from SelectData(10) to have flg
                        // true; a null or DBNull flg counts as not finished. It is checked on each
                        // finishing pass, so it is spoken when the last row finishes.
                        foreach (DataRow row2 in raceTableDao.SelectData(10))
                        {
                            if (row2["flg"] == null || row2["flg"] == DBNull.Value)
                            {
                                flg = false;
                                break;
                            }
                            else if (!(bool)row2["flg"])
                            {
                                flg = false;
                                break;
                            }
                        }
                        if (flg)
                        {
                            rpkSpeech.Speak(raceConfig.RaceVoiceConfig.RaceCallAllGoll);
                        }
                    }
                }
                // The view is refreshed on the form thread with the current mode, including for
                // tags that have already finished.
                if (this.ViewReflesh != null)
                {
                    this.ViewReflesh(this.mode);
                }
            }
            catch (Exception e)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(e.Message, e);
            }
        }

        /// <summary>
        /// LAP情報を取得する。
        /// </summary>
        /// <param name="tagid"> - タグID </param>
        /// <returns>LAP情報のリスト、タグIDが存在しない場合はNullを返却</returns>
        public List<RaceLapData> GetRaceLaps(string tagid)
        {
            // Returns a new list holding the stored entries, so the caller can add or remove items
            // without changing entryLaps. It returns null when the tag has no lap list, and an
            // empty list for a tag seen only once.
            List<RaceLapData> ret = new List<RaceLapData>();
            lock (entryLaps)
            {
                if (entryLaps.ContainsKey(tagid))
                {
                    foreach (RaceLapData r1 in entryLaps[tagid])
                    {
                        ret.Add(r1);
                    }
                }
                else
                {
                    return null;
                }
            }
            return ret;
        }

        /// <summary>
        /// LAP情報を変更する。
        /// そのために、受信したタグ情報からレースデータを再構築する。
        /// </summary>
        /// <param name="tagid"> - タグID </param>
        /// <param name="laps"> - LAP情報のリスト </param>
        public void UpdateRaceLaps(string tagid, List<RaceLapData> laps)
        {
            lock (lockObj)
            {
                // An empty list changes nothing and does not refresh the view.
                if (laps.Count > 0)
                {
                    DataRow[] rows = raceTableDao.SelectData(10);
                    foreach (DataRow row in rows)
                    {
                        if (((string)row["tagid"]).Equals(tagid))
                        {
                            // レースデータも再構築する。
                            int lastlap = laps[laps.Count - 1].Lap;
                            // The lap count becomes the Lap of the last entry in laps, so laps is
                            // expected in lap order. lap2 is set to 0 and lap3 to the same count.
                            row["lap"] = lastlap;
                            row["lap2"] = 0;
                            row["lap3"] = lastlap;
                            if (row["avetime"] != DBNull.Value)
                            {
                                // The average is recomputed from avetime; for example, 180.0 over
                                // 6 laps gives 30.0.
                                double ave = (double)row["avetime"] / (double)lastlap;
                                row["ave"] = ave;
                            }
                            // Stores the caller's list itself, so later changes the caller makes
                            // to it show up in entryLaps. The lap store is replaced only when the
                            // tag has a row.
                            entryLaps[tagid] = laps;

                            // The rebuilt row and laps are saved to file at once, still under
                            // lockObj.
                            RaceDataIO.Save(raceDataProp, raceTableDao, entryLaps);

                            break;
                        }
                    }

                    // The view refreshes whenever laps was non-empty, even if no row matched
                    // tagid.
                    if (this.ViewReflesh != null)
                    {
                        this.ViewReflesh(this.mode);
                    }
                }

            }
        }

        /// <summary>
        /// Speaks a result sentence for one row, with its number, the given time and its lap count,
        /// plus the average when An24LapAve is set. It says nothing unless the row has an average
        /// and An24Lap is on.
        /// </summary>
        private void playAn24Lap(DataRow row, int time)
        {
            if (row != null)
            {
                if (row["ave"] != null && row["ave"] != DBNull.Value)
                {
                    if (raceConfig.An24Lap)
                    {
                        StringBuilder sb = new StringBuilder();
                        string ave = ((double)row["ave"]).ToString("0.00");
                        sb.AppendFormat(raceConfig.RaceVoiceConfig.RaceRsult1, row["no"], time, row["lap"]);
                        if (raceConfig.An24LapAve)
                        {
                            sb.AppendFormat(raceConfig.RaceVoiceConfig.RaceRsult2, ave);
                        }
                        rpkSpeech.Speak(sb.ToString());
                    }
                }
            }
        }

        #endregion

    }
}
