/*
 * Runs a timed training session in which every tag passing the antenna has its laps recorded, and
 * best-lap and pass sounds are played. A 100 ms timer advances the session by mode: a countdown
 * with signal pips in RaceStart, then remaining-time announcements in DoRace, then RaceEnd one
 * minute after time is up. Antenna events arrive through the base class and are queued to the
 * owner form's thread, where AddEntry updates the race table and the per-tag lap lists. doStart,
 * doStop, the timer and AddEntry share mode, the entry maps and the lap lists, and guard them with
 * lockObj. A second lock on entryLaps also guards the lap lists. Results are written by RaceDataIO
 * on stop and after a lap edit, and read back by Import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using log4net;
using QuasaTo.RaceResult;
using System.Text;

namespace QuasaTo
{
    class TrainingModeBest : TrainingBase,TrainingModeInf
    {
        /// <summary>
        /// Always false for this mode.
        /// </summary>
        public override bool IsStagger
        {
            get { return false; }
        }
        /// <summary>
        /// The object is live once this returns: the antenna handler is subscribed and the timer is
        /// already ticking, though ticks do nothing until doStart leaves mode Non.
        /// </summary>
        public TrainingModeBest(ThreadColtrol threadColtrol, RaceConfig raceConfig, DataTable racetable, Form ownerFrom)
        {
            raceDataProp = new RaceDataProp(3);
            base.raceConfig = raceConfig;
            base.threadColtrol = threadColtrol;
            // Antenna reads reach this class through the base handler; doRaceICTagReciv below is
            // the override that handles them here.
            base.threadColtrol.CommonData.ICTagRecive += new CommonData.ICTagReciveDelegate(commonData_ICTagRecive);
            base.ownerFrom = ownerFrom;
            raceTableDao = new RaceTableDAO(racetable);
            timerflg = false;
            // The timer first fires after 100 ms and then every 100 ms. timer_Callback drops any
            // tick that arrives while an earlier one is still running.
            timer = new System.Threading.Timer(timer_Callback, null, 100, 100);
            rpkSpeech = RpkSpeech.getInstance();

            // Empties the result table so that a new instance starts with no rows.
            raceTableDao.Clear();

            // UpdateConfig is empty here, so this call has no effect unless a subclass overrides
            // it.
            UpdateConfig(raceConfig);
            entryLaps = new Dictionary<string, List<RaceLapData>>();
        }

        // 設定情報更新
        #region 設定情報変更
        public virtual void UpdateConfig(RaceConfig raceConfig)
        {
        }
        #endregion

        #region IDISPose メンバ

        public void Dispose()
        {
        }

        #endregion

        #region デストラクタ
        ~TrainingModeBest()
        {
        }
        #endregion

        // モード変更通知受信
        #region モード変更通知受信
        public bool doStart(bool test)
        {
            // Starts only from mode Non and returns false otherwise, so a second doStart during a
            // session changes nothing.
            lock (lockObj)
            {
                if (mode == ModeEnum.Non)
                {
                    // If the display board fails to initialise, the signal is cleared and a
                    // warning is shown, but the start goes ahead. SendExtBBS then returns at once
                    // because bbsdPost is still null.
                    if (raceConfig.ExtBBSConfig.ExtBbsOn)
                    {
                        try
                        {
                            bbsdPost = BBSPostFactory.getInstance(
                                    raceConfig.ExtBBSConfig.ExtBbsType,
                                    raceConfig.ExtBBSConfig.ExtBbsIPAdress,
                                    raceConfig.ExtBBSConfig.ExtBbsPort);
                        }
                        catch (Exception ex)
                        {
                            if (SignalReflesh != null) SignalReflesh(-1);
                            LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                            MessageBox.Show("拡張電光掲示板の初期化に失敗しました。", "拡張電光掲示板エラー",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    // Resets the once-only flags for the start call and the five pips, so each
                    // fires again in the new countdown.
                    startFlg = false;
                    startPi1Flg = false;
                    startPi2Flg = false;
                    startPi3Flg = false;
                    startPi4Flg = false;
                    startPi5Flg = false;
                    // New maps per session. timeCallMap records which time calls were already
                    // made, keyed in seconds, and trainingEntryDataMap holds one state object per
                    // tag ID.
                    timeCallMap = new Dictionary<int, int>();
                    trainingEntryDataMap = new Dictionary<string, TrainingEntryData>();
                    entryLaps = new Dictionary<string, List<RaceLapData>>();

                    // 最低ラップ設定
                    threadColtrol.CommonData.MinLap = raceConfig.MinLaptime;

                    // Clears lap data from the table and shows signal 10, the first state of the
                    // countdown display.
                    raceTableDao.LapClear();
                    if (SignalReflesh != null) SignalReflesh(10);
                    // Starts with InitThread here; StartThread is called only when the countdown
                    // ends in doRaceStart.
                    threadColtrol.InitThread(test);
                    // startTime marks the start of the countdown here and is set again when the
                    // race itself begins.
                    startTime = DateTime.Now;
                    mode = ModeEnum.RaceStart;
                    testMode = test;

                    return true;
                }
                return false;
            }
        }


        public void doStop()
        {
            lock (lockObj)
            {
                // Results are saved only if a session was running, but the rest of the stop runs
                // even when mode is already Non.
                if (mode != ModeEnum.Non)
                {
                    // 成績保存しておく
                    RaceDataIO.Save(raceDataProp, raceTableDao, entryLaps);
                }

                // Set before the reader thread is stopped, so the next timer tick does nothing.
                mode = ModeEnum.Non;
                threadColtrol.StopThread();
                if (bbsdPost != null)
                {
                    bbsdPost.Close();
                    bbsdPost = null;
                }
                if (SignalReflesh != null) SignalReflesh(-1);
            }
        }

        // 記録データ読込
        public void Import(RaceDataProp raceDataProp)
        {
            // Loads the saved table and lap lists and adopts the given properties, so a later
            // doStop or lap edit saves to that record.
            lock (lockObj)
            {
                RaceDataIO.Load(raceDataProp, raceTableDao, entryLaps);
                this.raceDataProp = raceDataProp;
            }

            // Called outside the lock with the current mode, so the list is redrawn from the
            // loaded data.
            if (ViewReflesh != null) ViewReflesh(mode);
        }

        #endregion

        // タイマ実行
        #region タイマー実行
        private void timer_Callback(object sender)
        {
            // Flag check under a lock on the timer object: when a tick finds timerflg set, it
            // returns at once. This stops ticks from overlapping while a call such as the random
            // start delay blocks.
            lock (timer)
            {
                if (timerflg) return;   // タイマ処理実施中のため
                timerflg = true;
            }

            try
            {
                // Only RaceStart, DoRace and Entry do any work; in Non and RaceEnd a tick does
                // nothing.
                switch (mode)
                {
                    case ModeEnum.RaceStart:
                        doRaceStart();
                        break;
                    case ModeEnum.DoRace:
                        doRace();
                        break;
                    case ModeEnum.Entry:
                        doEntry();      // 拡張電光掲示板がリセットするので再出力
                        break;
                }
            }
            catch (Exception e)
            {
                if (SignalReflesh != null) SignalReflesh(-1);
                LogManager.GetLogger(GetType()).Error(e.Message, e);
                // An exception in one tick clears the signal, logs and shows a message box; the
                // finally below still clears timerflg, so later ticks run.
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            { timerflg = false; }
        }

        // 拡張電光掲示授与用。データをクリアしておく
        private void doEntry()
        {
            // In Entry mode the board is sent the full race time again on each tick, limited by
            // SendExtBBS to once a second.
            if (raceConfig.ExtBBSConfig.ExtBbsOn)
            {
                SendExtBBS(new TimeSpan(0, raceConfig.RaceTime, 0));
            }
        }

        /// <summary>
        /// レーススタート前実行タイマ
        /// </summary>
        private void doRaceStart()
        {
            // spantm is elapsed time minus the countdown length, so it is negative until the
            // countdown is over. With RaceCountDown 10 and 3.4 s elapsed it is -6.6 s, and the
            // floor below gives -7.
            TimeSpan servertm = DateTime.Now.Subtract(startTime);       // 0 秒前  0
            TimeSpan coundowntm = new TimeSpan(0, 0, raceConfig.RaceCountDown);     // 10秒前 -10
            TimeSpan spantm = servertm.Subtract(coundowntm);
            if (spantm.TotalSeconds < 0)
            {
                // Floor maps each whole second to one value: -4.3 becomes -5, so the pip for -5
                // fires while 4 to 5 seconds remain.
                int stmelaps = (int)Math.Floor(spantm.TotalSeconds);

                // With a 10 s countdown this is true during the first 2 s. The flag makes the
                // start call speak once. If the countdown is shorter than 9 s, stmelaps never
                // reaches -9 and the call is not spoken.
                if (!startFlg && stmelaps <= -9)//9秒前
                {

                    //start出力
                    StringBuilder _tmp1 = new StringBuilder();
                    _tmp1.AppendFormat(raceConfig.RaceVoiceConfig.StartCall, 10);
                    rpkSpeech.Speak(_tmp1.ToString());
                    startFlg = true;

                    // シグナル描画
                    if (SignalReflesh != null) SignalReflesh(10);
                }

                // Each pip fires on one floor value, and only when SignalCount is high enough.
                // With SignalCount 3, pips sound at -3, -2 and -1 only. With about ten ticks per
                // second, the flags stop a pip from repeating.
                if (!startPi5Flg && stmelaps == -5 && raceConfig.SignalCount > 4)//5秒前
                {
                    if (!raceConfig.SignalConfig.SignalMute)
                    {
                        rpkSpeech.start1Sound.Play();
                    }
                    startPi5Flg = true;
                    if (SignalReflesh != null) SignalReflesh(5);
                }

                if (!startPi4Flg && stmelaps == -4 && raceConfig.SignalCount > 3)//4秒前
                {
                    if (!raceConfig.SignalConfig.SignalMute)
                    {
                        rpkSpeech.start1Sound.Play();
                    }
                    startPi4Flg = true;
                    if (SignalReflesh != null) SignalReflesh(4);
                }
                if (!startPi3Flg && stmelaps == -3 && raceConfig.SignalCount > 2)//3秒前
                {
                    if (!raceConfig.SignalConfig.SignalMute)
                    {
                        rpkSpeech.start1Sound.Play();
                    }
                    startPi3Flg = true;
                    if (SignalReflesh != null) SignalReflesh(3);
                }

                if (!startPi2Flg && stmelaps == -2 && raceConfig.SignalCount > 1)//2秒前
                {
                    if (!raceConfig.SignalConfig.SignalMute)
                    {
                        rpkSpeech.start1Sound.Play();
                    }

                    startPi2Flg = true;
                    if (SignalReflesh != null) SignalReflesh(2);
                }
                if (!startPi1Flg && stmelaps == -1 && raceConfig.SignalCount > 0)//1秒前
                {
                    if (!raceConfig.SignalConfig.SignalMute)
                    {
                        rpkSpeech.start1Sound.Play();
                    }

                    startPi1Flg = true;
                    if (SignalReflesh != null) SignalReflesh(1);
                }

                // Invoke runs the handler on the owner form's thread and waits for it; spantm is
                // passed while it is still negative.
                if (TimerEvent != null)
                {
                    ownerFrom.Invoke(new TimerDelegate(TimerEvent), new object[] { mode, spantm });
                }
            }
            else
            {
                // Held under lockObj for the whole random delay of 0 to StartRoundTime seconds.
                // The timer keeps skipping ticks through timerflg, and lockObj callers such as
                // AddEntry and doStop wait.
                lock (lockObj)
                {
                    // 開始時間をランダムで遅らせる
                    System.Threading.Thread.Sleep((int)(new Random().NextDouble() * raceConfig.StartRoundTime * 1000));

                    mode = ModeEnum.DoRace;
                    // Pre-marks the full-race key in seconds. With RaceTime 5, the key is 300.
                    // doRace's first ceiling of TotalMinutes is 5, which maps to key 300, so the
                    // full time is not announced at the start.
                    timeCallMap.Add(raceConfig.RaceTime * 60, raceConfig.RaceTime * 60);
                    // Restarting the clock here means the race time counts from the actual start,
                    // after the random delay.
                    startTime = DateTime.Now;
                    threadColtrol.StartThread(testMode);

                    if (!raceConfig.SignalConfig.SignalMute)
                    {
                        rpkSpeech.start2Sound.Play();
                    }
                    if (SignalReflesh != null) SignalReflesh(0);
                }

                if (TimerEvent != null)
                {
                    TimeSpan t = new TimeSpan(0, raceConfig.RaceTime, 0);
                    ownerFrom.Invoke(new TimerDelegate(TimerEvent), new object[] { mode, t });
                }
            }

            // Runs in both branches, so the board shows the full race time during the countdown
            // and on the start tick.
            if (raceConfig.ExtBBSConfig.ExtBbsOn)
            {
                SendExtBBS(new TimeSpan(0, raceConfig.RaceTime, 0));
            }
        }

        private void SendExtBBS(TimeSpan raceTime)
        {
            // Returns at once when no board was opened. Otherwise sends are limited to one per
            // second through bbsCallTime, which is checked and set under a lock on the board
            // object.
            if (bbsdPost == null) return;
            lock (bbsdPost)
            {
                TimeSpan spant = DateTime.Now.Subtract(bbsCallTime);
                if (spant.TotalSeconds < 1)
                {
                    return;
                }
                bbsCallTime = DateTime.Now;
            }
            try
            {
                DataRow[] datas = raceTableDao.SelectData(10);
                List<BBSDate> bbsDates = new List<BBSDate>();
                foreach (DataRow dr in datas)
                {
                    BBSDate bbs = new BBSDate();
                    // A row without a number is shown as two spaces, and a row without a lap count
                    // is shown as lap 0.
                    bbs.No = "  ";
                    if (dr["no"] != DBNull.Value && dr["no"] != null)
                        bbs.No = dr["no"].ToString();

                    bbs.Lap = 0;
                    if (dr["lap"] != DBNull.Value && dr["lap"] != null)
                        bbs.Lap = (int)dr["lap"];

                    //最終ラップから３秒/////////
                    DateTime nowt = (DateTime)dr["nowtime"];
                    // For 3 s after a row's last pass, the board shows that lap time. After that,
                    // ExtBbsTimeView selects the value: 0 best, 1 last lap, 2 the time column, 4
                    // last lap with Timeflg set, and any other value the average.
                    if (DateTime.Now.Subtract(nowt).TotalSeconds > 3)
                    {
                        bbs.Time = new TimeSpan();
                        bbs.Timeflg = false;

                        if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 0)
                        {
                            if (dr["bast"] != DBNull.Value && dr["lap"] != null)
                            {
                                double ds = (double)dr["bast"];
                                // Stored values are in seconds; for example 12.345 becomes a
                                // TimeSpan of 12345 ms, and any fraction of a millisecond is
                                // dropped.
                                bbs.Time = new TimeSpan(0, 0, 0, 0, (int)(ds * 1000));
                            }
                        }
                        else if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 1)
                        {
                            if (dr["laptime"] != DBNull.Value && dr["laptime"] != null)
                            {
                                double ds = (double)dr["laptime"];
                                bbs.Time = new TimeSpan(0, 0, 0, 0, (int)(ds * 1000));
                            }
                        }
                        else if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 2)
                        {
                            if (dr["time"] != DBNull.Value && dr["time"] != null)
                            {
                                bbs.Time = (TimeSpan)dr["time"];
                            }
                        }
                        else if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 4)
                        {
                            bbs.Timeflg = true;
                            if (dr["laptime"] != DBNull.Value && dr["laptime"] != null)
                            {
                                double ds = (double)dr["laptime"];
                                bbs.Time = new TimeSpan(0, 0, 0, 0, (int)(ds * 1000));
                            }
                        }
                        else
                        {
                            // This branch also covers 3 and any value that has no branch above.
                            if (dr["ave"] != DBNull.Value && dr["ave"] != null)
                            {
                                double ds = (double)dr["ave"];
                                bbs.Time = new TimeSpan(0, 0, 0, 0, (int)(ds * 1000));
                            }
                        }
                    }
                    else
                    {
                        bbs.Timeflg = false;
                        if (dr["laptime"] != DBNull.Value && dr["laptime"] != null)
                        {
                            double ds = (double)dr["laptime"];
                            bbs.Time = new TimeSpan(0, 0, 0, 0, (int)(ds * 1000));
                        }
                    }
                    bbsDates.Add(bbs);
                }
                // Sends one call per tick with every row built above. Any exception here,
                // including a failed cast of a row value, is logged only, so no dialog appears on
                // the timer thread.
                bbsdPost.SendPosLedBBS(raceTime, bbsDates);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// レース中の実行タイマ
        /// </summary>
        private void doRace()
        {
            //残り時間処理
            TimeSpan servertm = DateTime.Now.Subtract(startTime);
            TimeSpan racetm = new TimeSpan(0, raceConfig.RaceTime, 0);
            // Remaining time, which goes negative after time up; the doRace code below works with
            // this negative value until RaceEnd.
            TimeSpan spantm = racetm.Subtract(servertm);

            if (raceConfig.ExtBBSConfig.ExtBbsOn)
            {
                // The board gets hours, minutes and seconds only, so any fractions of a second are
                // dropped.
                SendExtBBS(new TimeSpan(spantm.Hours, spantm.Minutes, spantm.Seconds));
            }

            // Uses the Seconds component, not the total, so the signal is cleared at 2 to 3 s into
            // every minute. In the first minute, this clears the start signal shortly after the
            // start.
            if (servertm.Seconds > 1 && servertm.Seconds <= 3)
            {
                if (SignalReflesh != null) SignalReflesh(-1);
            }
            if (spantm.Minutes > 0)
            {
                // While a minute or more remains, the call is made for the ceiling of the
                // remaining minutes. For example, 3:59 left gives 4 and key 240. The first tick
                // below 4:00 adds the key and announces 4, and later ticks find the key and do
                // nothing.
                int spantmelaps = (int)Math.Ceiling(spantm.TotalMinutes);
                if (!timeCallMap.ContainsKey(spantmelaps * 60))
                {
                    timeCallMap.Add(spantmelaps * 60, spantmelaps);

                    if (raceConfig.AnTime)
                    {
                        StringBuilder _tmp1 = new StringBuilder();
                        _tmp1.AppendFormat(raceConfig.RaceVoiceConfig.TimeCall1, spantmelaps);
                        rpkSpeech.Speak(_tmp1.ToString());
                    }
                    if (raceConfig.AnTimeLap)
                    {
                        PlayAnLapTime();
                    }
                }
            }
            else
            {
                // Under one minute the keys are plain seconds, so 60, 30 and 10 are each announced
                // once. With AnTimeLap, the 60 call also reads the best laps.
                int spantmeser = (int)Math.Ceiling(spantm.TotalSeconds);
                if (spantmeser == 60 || spantmeser == 30 || spantmeser == 10)
                {
                    if (!timeCallMap.ContainsKey(spantmeser))
                    {
                        timeCallMap.Add(spantmeser, spantmeser);

                        if (raceConfig.AnTime)
                        {
                            StringBuilder _tmp1 = new StringBuilder();
                            _tmp1.AppendFormat(raceConfig.RaceVoiceConfig.TimeCall2, spantmeser);
                            rpkSpeech.Speak(_tmp1.ToString());
                        }
                        if (spantmeser == 60 && raceConfig.AnTimeLap)
                        {
                            PlayAnLapTime();
                        }
                    }
                }
                // Ceiling is 0 only while remaining time is between -1 s and 0, so the time-up
                // call is made once on the first tick in that window.
                if (spantmeser == 0)
                {
                    if (!timeCallMap.ContainsKey(spantmeser))
                    {
                        timeCallMap.Add(spantmeser, spantmeser);
                        rpkSpeech.Speak(raceConfig.RaceVoiceConfig.TimeUp);
                    }
                }
            }

            // レース時間内から左右１分間は待つ
            if (spantm.TotalSeconds <= -60)
            {
                // One minute after time up, the mode becomes RaceEnd and the timer stops working.
                // Laps still arrive through AddEntry, since the reader thread is not stopped here.
                lock (lockObj)
                {
                    mode = ModeEnum.RaceEnd;
                }
            }

            if (TimerEvent != null)
            {
                // Sends the signed remaining time, so the handler gets negative values during the
                // minute after time up.
                ownerFrom.Invoke(new TimerDelegate(TimerEvent), new object[] { mode, spantm });
            }
        }

        /// <summary>
        /// 順位別ベストラップアナウンス
        /// </summary>
        private void PlayAnLapTime()
        {
            try
            {
                // Each returned row is spoken as a separate utterance, in the order SelectDataBest
                // returns them.
                DataRow[] datas = raceTableDao.SelectDataBest(10);

                for (int i = 0; i < datas.Length; i++)
                {
                    StringBuilder _tmp1 = new StringBuilder();
                    // The first row uses the rank-1 phrase. Later rows pass their 1-based rank, so
                    // the third row formats with 3.
                    if(i == 0){
                        _tmp1.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallRank1);
                    }else{
                        _tmp1.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallRank2, i + 1);
                    }
                    _tmp1.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallNo, datas[i]["no"]);
                    // A row with no best lap is still announced with rank and number, but no time.
                    if (datas[i]["bast"] != null && datas[i]["bast"] != DBNull.Value)
                    {
                        string lap = ((double)datas[i]["bast"]).ToString("0.00");
                        _tmp1.AppendFormat("{0}", lap);
                    }
                    // Punctuation ends each utterance so that the speech pauses between rows.
                    _tmp1.Append("、。");

                    rpkSpeech.Speak(_tmp1.ToString());

                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }
        #endregion

        // アンテナ信号受信
        #region アンテナ受信
        protected override void doRaceICTagReciv(ICTagData data)
        {
            lock (lockObj)
            {
                // Adds the tag's state on the antenna thread before the work is queued, so the tag
                // is known from its first read.
                if (!trainingEntryDataMap.ContainsKey(data.Id))
                {
                    TrainingEntryData ted = new TrainingEntryData();
                    trainingEntryDataMap.Add(data.Id, ted);
                }

                // BeginInvoke queues AddEntry on the owner form's thread and returns at once, so
                // reads are handled in arrival order, off the antenna thread.
                ownerFrom.BeginInvoke(new AddEntryDelegate(AddEntry), new object[] { data });
            }
        }

        private void AddEntry(ICTagData data)
        {
            try
            {
                TrainingEntryData ted;
                // The entry is created again if it is missing here. This happens if doStart
                // replaced the map after the read was queued.
                lock (lockObj)
                {
                    if (trainingEntryDataMap.ContainsKey(data.Id))
                    {
                        ted = trainingEntryDataMap[data.Id];
                    }
                    else
                    {
                        ted = new TrainingEntryData();
                        trainingEntryDataMap.Add(data.Id, ted);
                    }
                }

                // 記録ボタンではずされた車両であれば取り込まない
                DataRow dataRow = null;       // 成績デーブルデータ
                // Once Flg10 is set, further reads of this tag are not recorded. Only the view
                // refresh at the end still runs.
                if (!ted.Flg10)
                {
                    RaceLapData laptime = new RaceLapData();

                    // Finds the lowest best lap among the returned rows, or NaN if none has one.
                    // This is read before AddData, so a new lap is compared with the best as it
                    // stood before this pass.
                    DataRow[] datas = raceTableDao.SelectDataBest(10);
                    double gettm = double.NaN;
                    double entB = double.NaN;

                    foreach (DataRow dr in datas)
                    {
                        if (dr["bast"] != DBNull.Value)
                        {
                            entB = (double)dr["bast"];
                            if (double.IsNaN(gettm))
                            {
                                gettm = entB;
                            }
                            else if (gettm > entB)
                            {
                                gettm = entB;
                            }
                        }
                    }

                    dataRow = raceTableDao.findData(10, data.Id);
                    // Returns without recording or refreshing if the table has no row for this
                    // tag.
                    if (dataRow == null) return;
                    entB = double.NaN;
                    if (dataRow["bast"] != DBNull.Value)
                    {
                        entB = (double)dataRow["bast"];
                    }

                    dataRow = null;
                    lock (entryLaps)
                    {
                        List<RaceLapData> entLap = null;
                        // The lap list is what marks a tag's first pass. On that pass the lap time
                        // is data.Time divided by 100, so data.Time is taken as hundredths of a
                        // second: 1234 becomes 12.34 s.
                        if (entryLaps.ContainsKey(data.Id))
                        {
                            entLap = entryLaps[data.Id];

                            // ラップタイム
                            laptime.Time = data.LapTime;
                        }
                        else
                        {
                            entLap = new List<RaceLapData>();
                            entryLaps.Add(data.Id, entLap);

                            // １周してない状態から取り込んだので、
                            // 通信時間がラップタイムになってしまう。
                            laptime.Time = data.Time / 100.0;
                        }
                        // Lap numbers are 1-based and follow the list length, so the third pass
                        // gets lap 3.
                        laptime.Lap = entLap.Count + 1;
                        laptime.Hit = data.Hit;
                        laptime.Totaltime = data.Time;

                        entLap.Add(laptime);

                        // 音声出力
                        bool falg = false;//何もアナウンスが無ければ版士だけおくる
                        // The first pass always plays only the pass sound. From lap 2, a lap under
                        // the best overall (or any lap when no best exists) gets cbastSound and
                        // its time spoken.
                        if (laptime.Lap > 1)
                        {
                            if (double.IsNaN(gettm))
                            {
                                // １周目までは早い編
                                rpkSpeech.cbastSound.Play();
                                string time = string.Format("{0}", data.LapTime.ToString("0.00"));
                                rpkSpeech.Speak(time);

                                falg = true;
                            }
                            else
                                if (gettm > data.LapTime)
                                {
                                    // 周年ベストラップ
                                    rpkSpeech.cbastSound.Play();

                                    string time = string.Format("{0}", data.LapTime.ToString("0.00"));
                                    rpkSpeech.Speak(time);
                                    falg = true;
                                }
                            // Only without an overall best call is the tag's own best checked.
                            // With overall 12.50, own 13.10 and a lap of 12.90, this gives
                            // bastSound and "12.90".
                            if (!falg)
                            {
                                if (double.IsNaN(entB))
                                {
                                    // １周目までは早い編
                                    rpkSpeech.bastSound.Play();

                                    string time = string.Format("{0}", data.LapTime.ToString("0.00"));
                                    rpkSpeech.Speak(time);
                                    falg = true;
                                }
                                else
                                    if (entB > data.LapTime)
                                    {
                                        // 周年ベストラップ
                                        rpkSpeech.bastSound.Play();
                                        string time = string.Format("{0}", data.LapTime.ToString("0.00"));
                                        rpkSpeech.Speak(time);
                                        falg = true;
                                    }
                            }
                        }

                        // Plays the pass sound when no best-lap sound was played, which includes
                        // every first lap.
                        if (!falg)
                        {
                            rpkSpeech.passSound.Play();
                        }
                    }
                    // The table is updated after the sounds have played. The returned row is what
                    // the goal check below marks.
                    dataRow = raceTableDao.AddData(ted, 10, data);
                }
                //タイム取得:トレーニングはコースアウトで判定
                if (!ted.Flg10 && data.Time >= 60 * raceTotalTime * 100)
                {
                    //ゴール判定
                    ted.Flg10 = true;

                    // The goal is reached when data.Time is at least raceTotalTime minutes in
                    // hundredths; for example, 5 gives 30000. dataRow is non-null only when this
                    // same pass was recorded, so a tag whose pass returned early is not marked.
                    if (dataRow != null)
                    {
                        dataRow["flg"] = true;

                        StringBuilder _tmp1 = new StringBuilder();
                        _tmp1.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallGoll, dataRow["no"], dataRow["name"]);
                        rpkSpeech.Speak(_tmp1.ToString());
                    }

                    // The all-goal call is spoken only when every returned row has flg true; a
                    // null or false flag in any row stops it.
                    bool flg = true;
                    foreach (DataRow r in raceTableDao.SelectData(10))
                    {
                        if (r["flg"] == null || r["flg"] == DBNull.Value)
                        {
                            flg = false;
                            break;
                        }
                        else if (!((bool)r["flg"]))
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

                // Refreshes the list with the current mode. Any exception above is logged only, so
                // a failing pass is skipped without a dialog.
                if (ViewReflesh != null) ViewReflesh(mode);     // 一覧再表示
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }
        #endregion

        //プログレスバー用
        public List<RaceLapData> GetRaceLaps(string tagid)
        {
            // Returns a new list with the tag's entries under the entryLaps lock, so the caller
            // can change the list without touching the stored one. An unknown tag gives null, not
            // an empty list.
            List<RaceLapData> data = new List<RaceLapData>();//該当IDのラップエントリリスト
            lock (entryLaps)
            {
                if (entryLaps.ContainsKey(tagid))
                {
                    foreach (RaceLapData p in entryLaps[tagid])
                    {
                        data.Add(p);
                    }
                }
                else
                    return null;
            }
            return data;
        }

        //プログレスバー用
        public void UpdateRaceLaps(string tagid, List<RaceLapData> laps)
        {
            //削除数を再計算するため
            lock (lockObj)
            {
                // An empty list is ignored: no row changes, no save and no refresh.
                if (laps.Count > 0)
                {
                    // Only the first row whose tagid matches is updated, and then the loop ends.
                    // If none matches, the list is not stored and nothing is saved, but the view
                    // is still refreshed.
                    foreach (DataRow r in raceTableDao.SelectData(10))
                    {
                        // The lap count comes from the last entry of the edited list. lap2 is
                        // cleared and lap3 is set equal to lap. The average divides avetime by lap
                        // - 1, and is cleared for a list ending at lap 1.
                        if (((string)r["tagid"]).Equals(tagid))
                        {
                            r["lap"] = laps[laps.Count - 1].Lap;
                            r["lap2"] = 0;
                            r["lap3"] = r["lap"];
                            if(r["avetime"] != DBNull.Value){
                                double _avetime = (double)r["avetime"];
                                int lap = (int)r["lap"];
                                if (lap - 1 > 0)
                                {
                                    double ave = _avetime / (lap - 1);
                                    r["ave"] = ave;
                                }
                                else
                                {
                                    r["ave"] = DBNull.Value;
                                }
                            }
                            // The edited list replaces the stored one, so later passes number
                            // their laps from its length.
                            entryLaps[tagid] = laps;

                            // The change is saved at once, before the view is refreshed.
                            RaceDataIO.Save(raceDataProp, raceTableDao, entryLaps);
                            break;
                        }
                    }
                    // Refreshes the list with the current mode while lockObj is still held.
                    if (ViewReflesh != null) ViewReflesh(mode);     // 一覧再表示
                }
            }
        }
    }
}
