/*
 * Runs a timed race in which every entry starts together. A 100 ms timer walks a mode machine from
 * the countdown (RaceStart) through the timed race (DoRace) to RaceEnd, and IC tag reads arrive
 * through doRaceICTagReciv and become table rows and per-tag lap lists. doStart resets the
 * per-race state and enters RaceStart, timer_Callback dispatches on the mode to doRaceStart,
 * doRace or doEntry, and doStop saves the results and returns to Non. Each read plays a sound
 * where it is received, then AddEntry runs on the owner form's thread to record the lap, recompute
 * gaps and speak goal calls. The mode, the maps and the table are shared across the pool-timer
 * thread, the tag handler and the UI thread and are guarded by lockObj, and entryLaps is also
 * locked on itself.
 */
using System;
using log4net;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using QuasaTo.RaceResult;
using System.Data;
using System.Text;

namespace QuasaTo
{
    /// <summary>
    /// 一斉スタート、計時レース控えスタートレースモード制御クラス
    /// </summary>
    class TrainingMode : TrainingBase, TrainingModeInf
    {
        /// <summary>
        /// Always false, so this mode reports that entries do not start in a staggered order.
        /// </summary>
        public override
        bool IsStagger
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the mode in state Non. It hooks both tag events on the shared CommonData, wraps
        /// the given DataTable, empties it and starts the polling timer, so the object is live as
        /// soon as it is constructed.
        /// </summary>
        public
        TrainingMode(ThreadColtrol threadColtrol, RaceConfig raceConfig, DataTable racetable, Form ownerFrom)
        {
            this.raceDataProp = new RaceDataProp(1);
            this.raceConfig = raceConfig;
            this.threadColtrol = threadColtrol;
            // Both handlers are subscribed here and are never removed in this class, so the
            // CommonData keeps a reference to this instance for as long as the CommonData itself
            // lives.
            this.threadColtrol.CommonData.ICTagRecive += new CommonData.ICTagReciveDelegate(this.commonData_ICTagRecive);
            this.threadColtrol.CommonData.ICTagReciveDobon += new CommonData.ICTagReciveDelegate(this.commonData_ICTagReciveDobon);
            this.ownerFrom = ownerFrom;

            this.raceTableDao = new RaceTableDAO(racetable);
            // This guard must be cleared before the timer exists, because the first tick reads it.
            this.timerflg = false;
            // The first tick comes after 100 ms, once the field holds the timer its ticks lock on,
            // then every 100 ms. Its ticks do nothing until the mode leaves Non.
            this.timer = new System.Threading.Timer(timer_Callback, null, 100, 100);
            // The shared speech and sound player that every spoken call and beep in this class
            // goes through.
            this.rpkSpeech = RpkSpeech.getInstance();

            // Clears the table before UpdateConfig runs, so a derived override starts from an
            // empty table.
            this.raceTableDao.Clear();
            // The body is empty here. Because the method is virtual and is called from this
            // constructor, a derived override runs before the derived constructor body.
            this.UpdateConfig(raceConfig);
            // Starts empty so GetRaceLaps and the gap calculation have a map to read before the
            // first doStart.
            this.entryLaps = new Dictionary<string, List<RaceLapData>>();

        }
        public virtual void
        UpdateConfig(RaceConfig raceConfig)
        {
        }
        public void
        Dispose()
        {
        }

        /// <summary>
        /// Objectのデストラクタ
        /// </summary>
        ~TrainingMode()
        {

        }

        /// <summary>
        /// Starts a countdown only from Non and returns false in any other mode, so a second press
        /// during a race changes nothing. The whole reset runs under lockObj, so a tick or a tag
        /// read cannot see a half-reset state.
        /// </summary>
        public bool
        doStart(bool test)
        {
            lock (this.lockObj)
            {
                if (this.mode == ModeEnum.Non)
                {
                    // The external LED board is optional. If it fails to open, the start still
                    // goes ahead without it, because SendExtBBS returns early while bbsdPost is
                    // null.
                    if (this.raceConfig.ExtBBSConfig.ExtBbsOn)
                    {
                        try
                        {
                            this.bbsdPost = BBSPostFactory.getInstance(this.raceConfig.ExtBBSConfig.ExtBbsType, this.raceConfig.ExtBBSConfig.ExtBbsIPAdress, this.raceConfig.ExtBBSConfig.ExtBbsPort);
                        }
                        catch (Exception ex)
                        {
                            if (this.SignalReflesh != null)
                            {
                                this.SignalReflesh(-1);
                            }

                            log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                            log.Error(ex.Message, ex);

                            MessageBox.Show("拡張電光掲示板の初期化に失敗しました。", "拡張電光掲示板エラー", MessageBoxButtons.OK
                                , MessageBoxIcon.Warning);
                        }

                    }
                    // These flags make the start call and each of the five countdown beeps fire
                    // once per start, even though doRaceStart runs about ten times a second.
                    this.startFlg = false;
                    this.startPi1Flg = false;
                    this.startPi2Flg = false;
                    this.startPi3Flg = false;
                    this.startPi4Flg = false;
                    this.startPi5Flg = false;
                    // Keys are remaining-time marks in seconds that have already been announced.
                    // doRace checks them so each time call is spoken only once.
                    this.timeCallMap = new Dictionary<int, int>();
                    this.trainingEntryDataMap = new Dictionary<string, TrainingEntryData>();
                    this.entryLaps = new Dictionary<string, List<RaceLapData>>();
                    // The configured minimum lap is copied to the shared CommonData before
                    // InitThread, so the reader threads start out with the current value.
                    this.threadColtrol.CommonData.MinLap = this.raceConfig.MinLaptime;
                    this.raceTableDao.LapClear();
                    if (SignalReflesh != null)
                    {
                        this.SignalReflesh(10);
                    }
                    this.threadColtrol.InitThread(test);
                    // Marks the beginning of the countdown. doRaceStart resets it when the race
                    // proper begins.
                    this.startTime = System.DateTime.Now;
                    this.mode = ModeEnum.RaceStart;
                    this.testMode = test;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The results are saved first, outside the lock, and only when a countdown or race has
        /// been under way. The board is then closed and the mode forced to Non, which makes later
        /// timer ticks do nothing.
        /// </summary>
        public void
        doStop()
        {
            if (this.mode != ModeEnum.Non)
            {
                RaceDataIO.Save(this.raceDataProp, this.raceTableDao, this.entryLaps);
            }
            if (this.bbsdPost != null)
            {
                this.bbsdPost.Close();
                this.bbsdPost = null;
            }
            // The mode change and StopThread share the lock, so an in-flight doRaceStart, which
            // holds lockObj while it switches to DoRace, finishes before the reader threads are
            // stopped.
            lock (this.lockObj)
            {
                this.mode = ModeEnum.Non;
                this.threadColtrol.StopThread();
            }
            if (this.SignalReflesh != null)
            {
                this.SignalReflesh(-1);
            }
        }

        /// <summary>
        /// マスターから取得したレース結果を取り込む
        /// </summary>
        /// <param name="raceDataProp">RaceDataProp</param>
        public void
        Import(RaceDataProp raceDataProp)
        {
            // The lap lists and the table are reloaded together under lockObj, so a tag read
            // cannot interleave with the import.
            lock (this.lockObj)
            {
                RaceDataIO.Load(raceDataProp, this.raceTableDao, this.entryLaps);
                this.raceDataProp = raceDataProp;
            }
            // The view is refreshed outside the lock, with the current mode left as it was.
            if (this.ViewReflesh != null)
            {
                this.ViewReflesh(this.mode);
            }
        }
        private void
        timer_Callback(Object sender)
        {
            // Only the test-and-set of timerflg is locked. If a tick is still busy with speech,
            // the random start delay or a UI Invoke, later ticks return at once instead of piling
            // up.
            lock (this.timer)
            {
                if (this.timerflg)
                {
                    return;
                }
                this.timerflg = true;
            }
            try
            {
                // Only RaceStart, DoRace and Entry do any work. Non and RaceEnd ticks fall through
                // and do nothing.
                switch (this.mode)
                {
                    case ModeEnum.RaceStart:
                        this.doRaceStart();
                        break;
                    case ModeEnum.DoRace:
                        this.doRace();
                        break;
                    case ModeEnum.Entry:
                        this.doEntry();
                        break;
                }
            }
            catch (Exception tt)
            {
                if (this.SignalReflesh != null)
                {
                    this.SignalReflesh(-1);
                }
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(tt.Message, tt);
                MessageBox.Show(tt.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.timerflg = false;
            }
        }
        /// <summary>
        /// While entries are being taken, the board shows the full race length as the time left.
        /// </summary>
        private void
        doEntry()
        {
            if (this.raceConfig.ExtBBSConfig.ExtBbsOn)
            {
                this.SendExtBBS(new TimeSpan(0, this.raceConfig.RaceTime, 0));
            }
        }
        /// <summary>
        /// Counts down from doStart to the race start and then switches to DoRace. nokori is the
        /// time elapsed minus RaceCountDown, so it stays negative until the countdown is over.
        /// </summary>
        private void
        doRaceStart()
        {
            TimeSpan now = DateTime.Now.Subtract(this.startTime);
            TimeSpan startingTime = new TimeSpan(0, 0, this.raceConfig.RaceCountDown);

            TimeSpan nokori = now.Subtract(startingTime);
            if (nokori.TotalSeconds < 0)
            {
                // Floor makes each second slot negative: with a 15 s countdown and 6.2 s elapsed,
                // nokori is -8.8 and sec is -9.
                int sec = (int)Math.Floor(nokori.TotalSeconds);
                if (this.startFlg == false)
                {
                    // With a countdown of 10 s, the first tick gives sec -10, so the start call is
                    // spoken at once. With a countdown under 9 s, sec never reaches -9 and the
                    // call is skipped.
                    if (sec <= -9)
                    {
                        StringBuilder exp = new StringBuilder();
                        exp.AppendFormat(this.raceConfig.RaceVoiceConfig.StartCall, 10);
                        this.rpkSpeech.Speak(exp.ToString());
                        this.startFlg = true;
                        if (SignalReflesh != null)
                        {
                            this.SignalReflesh(10);
                        }
                    }
                }
                // Each beep fires in its one-second slot only if SignalCount covers it. With
                // SignalCount 3, only the -3, -2 and -1 beeps play, and SignalReflesh receives 3,
                // 2 and then 1.
                if (this.startPi5Flg == false && sec == -5 && this.raceConfig.SignalCount > 4)
                {
                    if (!this.raceConfig.SignalConfig.SignalMute)
                    {
                        this.rpkSpeech.start1Sound.Play();
                    }
                    this.startPi5Flg = true;
                    if (this.SignalReflesh != null)
                    {
                        this.SignalReflesh(5);
                    }
                }
                if (this.startPi4Flg == false && sec == -4 && this.raceConfig.SignalCount > 3)
                {
                    if (!this.raceConfig.SignalConfig.SignalMute)
                    {
                        this.rpkSpeech.start1Sound.Play();
                    }
                    this.startPi4Flg = true;
                    if (this.SignalReflesh != null)
                    {
                        this.SignalReflesh(4);
                    }
                }
                if (this.startPi3Flg == false && sec == -3 && this.raceConfig.SignalCount > 2)
                {
                    if (!this.raceConfig.SignalConfig.SignalMute)
                    {
                        this.rpkSpeech.start1Sound.Play();
                    }
                    this.startPi3Flg = true;
                    if (this.SignalReflesh != null)
                    {
                        this.SignalReflesh(3);
                    }
                }
                if (this.startPi2Flg == false && sec == -2 && this.raceConfig.SignalCount > 1)
                {
                    if (!this.raceConfig.SignalConfig.SignalMute)
                    {
                        this.rpkSpeech.start1Sound.Play();
                    }
                    this.startPi2Flg = true;
                    if (this.SignalReflesh != null)
                    {
                        this.SignalReflesh(2);
                    }
                }
                if (this.startPi1Flg == false && sec == -1 && this.raceConfig.SignalCount > 0)
                {
                    if (!this.raceConfig.SignalConfig.SignalMute)
                    {
                        this.rpkSpeech.start1Sound.Play();
                    }
                    this.startPi1Flg = true;
                    if (this.SignalReflesh != null)
                    {
                        this.SignalReflesh(1);
                    }
                }


                if (this.TimerEvent != null)
                {
                    // Invoke blocks this timer thread until the form has handled the countdown
                    // display.
                    this.ownerFrom.Invoke(this.TimerEvent, this.mode, nokori);
                }
            }
            else
            {
                lock (this.lockObj)
                {
                    // Sleeps a random 0 to StartRoundTime seconds while holding lockObj. Tag
                    // reads, doStop and Import wait for this delay. The timerflg guard keeps
                    // further ticks from stacking up behind it.
                    Thread.Sleep((int)(new Random().NextDouble() * this.raceConfig.StartRoundTime * 1000d));

                    this.mode = ModeEnum.DoRace;
                    // Pre-marks the full-race minute (for example 300 s for a 5-minute race), so
                    // doRace does not announce the starting minute on its first tick.
                    this.timeCallMap.Add(this.raceConfig.RaceTime * 60, this.raceConfig.RaceTime * 60);
                    // The race clock restarts after the random delay, so the race length is
                    // counted from the start sound rather than from the end of the countdown.
                    this.startTime = System.DateTime.Now;
                    this.threadColtrol.StartThread(this.testMode);
                    if (!this.raceConfig.SignalConfig.SignalMute)
                    {
                        this.rpkSpeech.start2Sound.Play();
                    }
                }
                if (SignalReflesh != null)
                {
                    this.SignalReflesh(0);
                }
                if (this.TimerEvent != null)
                {
                    TimeSpan nokoritime = new TimeSpan(0, this.raceConfig.RaceTime, 0);
                    this.ownerFrom.Invoke(this.TimerEvent, this.mode, nokoritime);
                }
            }
            // During the countdown and at the switch to DoRace, the board still shows the full
            // race length.
            if (this.raceConfig.ExtBBSConfig.ExtBbsOn)
            {
                this.SendExtBBS(new TimeSpan(0, this.raceConfig.RaceTime, 0));
            }
        }
        /// <summary>
        /// Pushes the current standings to the LED board at most once a second. The throttle
        /// compares against bbsCallTime under a lock on the board object, so only one caller per
        /// second gets past it.
        /// </summary>
        private void
        SendExtBBS(TimeSpan raceTime)
        {
            if (this.bbsdPost == null)
            {
                return;
            }
            lock (bbsdPost)
            {
                TimeSpan lap = DateTime.Now.Subtract(this.bbsCallTime);
                if (lap.TotalSeconds < 1)
                {
                    return;
                }
                this.bbsCallTime = System.DateTime.Now;
            }
            try
            {
                // Builds one board line from each row that SelectData returns for key 10, which is
                // the same key AddData writes the full-race rows under.
                DataRow[] rows = this.raceTableDao.SelectData(10);

                List<BBSDate> bbsDates = new List<BBSDate>();
                for (int i = 0; i < rows.Length; i++)
                {

                    DataRow row = rows[i];
                    BBSDate date = new BBSDate();
                    // A missing entry number is shown as two spaces, and a missing lap count as 0.
                    date.No = "  ";
                    if (row["no"] != System.DBNull.Value && row["no"] != null)
                    {
                        date.No = row["no"].ToString();
                    }
                    date.Lap = 0;
                    if (row["lap"] != System.DBNull.Value && row["lap"] != null)
                    {
                        date.Lap = (int)row["lap"];
                    }
                    DateTime nowtime = (DateTime)row["nowtime"];

                    // For 3 s after an entry's last pass, the board shows that lap time. After
                    // that it shows the figure chosen by ExtBbsTimeView.
                    if (System.DateTime.Now.Subtract(nowtime).TotalSeconds > 3)
                    {
                        date.Time = new TimeSpan(0);
                        date.Timeflg = false;

                        // ExtBbsTimeView selects the figure: 0 uses bast, 1 uses laptime, 2 uses
                        // the total time, 4 uses laptime with Timeflg set, and any other value
                        // uses ave.
                        if (this.raceConfig.ExtBBSConfig.ExtBbsTimeView == 0)
                        {
                            if (row["bast"] != System.DBNull.Value && row["lap"] != null)
                            {
                                double st = (double)row["bast"];
                                // The stored seconds become milliseconds, so 12.345 becomes a
                                // 12345 ms TimeSpan.
                                date.Time = new TimeSpan(0, 0, 0, 0, (int)(st * 1000));
                            }
                        }
                        else if (this.raceConfig.ExtBBSConfig.ExtBbsTimeView == 1)
                        {
                            if (row["laptime"] != System.DBNull.Value && row["laptime"] != null)
                            {
                                double ax = (double)row["laptime"];
                                date.Time = new TimeSpan(0, 0, 0, 0, (int)(ax * 1000));
                            }
                        }
                        else if (this.raceConfig.ExtBBSConfig.ExtBbsTimeView == 2)
                        {
                            if (row["time"] != System.DBNull.Value && row["time"] != null)
                            {
                                date.Time = (TimeSpan)row["time"];
                            }
                        }
                        else if (this.raceConfig.ExtBBSConfig.ExtBbsTimeView == 4)
                        {
                            date.Timeflg = true;
                            if (row["laptime"] != System.DBNull.Value && row["laptime"] != null)
                            {
                                double ax = (double)row["laptime"];
                                date.Time = new TimeSpan(0, 0, 0, 0, (int)(ax * 1000));
                            }
                        }
                        else
                        {
                            if (row["ave"] != System.DBNull.Value && row["ave"] != null)
                            {
                                double ax = (double)row["ave"];
                                date.Time = new TimeSpan(0, 0, 0, 0, (int)(ax * 1000));
                            }
                        }
                    }
                    else
                    {
                        date.Timeflg = false;
                        if (row["laptime"] != System.DBNull.Value && row["laptime"] != null)
                        {
                            double ax = (double)row["laptime"];
                            date.Time = new TimeSpan(0, 0, 0, 0, (int)(ax * 1000));
                        }
                    }

                    bbsDates.Add(date);
                }

                this.bbsdPost.SendPosLedBBS(raceTime, bbsDates);
            }
            catch (Exception tt)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(tt.Message, tt);
            }
        }
        /// <summary>
        /// Runs each race tick. It works out the time left (nokori = RaceTime minus the time
        /// elapsed), feeds the board, speaks the time calls once each via timeCallMap, and moves to
        /// RaceEnd 60 s after time-up.
        /// </summary>
        private void
        doRace()
        {
            TimeSpan now = DateTime.Now.Subtract(this.startTime);
            TimeSpan raceTime = new TimeSpan(0, this.raceConfig.RaceTime, 0);
            TimeSpan nokori = raceTime.Subtract(now);
            if (this.raceConfig.ExtBBSConfig.ExtBbsOn)
            {
                // The board gets the time left without its fraction. After time-up the components
                // go negative.
                this.SendExtBBS(new TimeSpan(nokori.Hours, nokori.Minutes, nokori.Seconds));
            }

            // Seconds is only the seconds component of the elapsed time, so the signal is cleared
            // at seconds 2 and 3 of every elapsed minute, not just the first one.
            if (now.Seconds > 1 && now.Seconds <= 3)
            {
                if (this.SignalReflesh != null)
                {
                    this.SignalReflesh(-1);
                }
            }

            // Minutes is a component, so this branch covers a remaining time of one minute or
            // more. Below that, or after time-up, the seconds branch handles it.
            if (nokori.Minutes > 0)
            {
                // Rounds up to the minute being counted down. In a 5-minute race, 3:59.9 left
                // gives 4, so key 240 is added and "4" is announced once. At 4:59.9 left the
                // ceiling is 5, which doStart pre-marked as 300, so nothing is announced.
                int min = (int)Math.Ceiling(nokori.TotalMinutes);
                if (this.timeCallMap.ContainsKey(min * 60) == false)
                {
                    this.timeCallMap.Add(min * 60, min);
                    if (this.raceConfig.AnTime)
                    {
                        StringBuilder exp = new StringBuilder();
                        exp.AppendFormat(this.raceConfig.RaceVoiceConfig.TimeCall1, min);
                        this.rpkSpeech.Speak(exp.ToString());
                    }
                    if (this.raceConfig.AnTimeLap)
                    {
                        if (!this.raceConfig.AnTime24Nop)
                        {
                            this.PlayAnLapTime();
                        }
                        else
                        {
                            TimeSpan nowtime = DateTime.Now.Subtract(this.startTime);
                            // With AnTime24Nop on, the lap readout is skipped when the whole
                            // minutes elapsed are 2 or 4.
                            switch ((int)Math.Floor(nowtime.TotalMinutes))
                            {
                                case 2:
                                case 4:
                                    break;
                                default:
                                    this.PlayAnLapTime();
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Below one minute, only 60, 30 and 10 seconds left are announced. At 0:59.95 left
                // the ceiling is 60. Ceiling also means sec stays 0 through the final fraction of
                // a second.
                int sec = (int)Math.Ceiling(nokori.TotalSeconds);
                if (sec == 60 || sec == 30 || sec == 10)
                {
                    if (this.timeCallMap.ContainsKey(sec) == false)
                    {
                        this.timeCallMap.Add(sec, sec);
                        if (this.raceConfig.AnTime)
                        {
                            StringBuilder exp = new StringBuilder();
                            exp.AppendFormat(this.raceConfig.RaceVoiceConfig.TimeCall2, sec);
                            this.rpkSpeech.Speak(exp.ToString());
                        }
                        // The lap readout is also given at 60 seconds left, and here the
                        // AnTime24Nop skip does not apply.
                        if (sec == 60)
                        {
                            if (this.raceConfig.AnTimeLap)
                            {
                                this.PlayAnLapTime();
                            }
                        }
                    }
                }
                // Time-up is spoken once, and it is spoken even when AnTime is off.
                if (sec == 0)
                {
                    if (this.timeCallMap.ContainsKey(sec) == false)
                    {
                        this.timeCallMap.Add(sec, sec);
                        this.rpkSpeech.Speak(this.raceConfig.RaceVoiceConfig.TimeUp);
                    }
                }
            }

            // Reads keep being accepted for 60 s after time-up. After that the mode becomes
            // RaceEnd, which the timer switch does not handle, so the ticks go idle after this
            // last one reports it.
            if (nokori.TotalSeconds <= -60)
            {
                lock (this.lockObj)
                {
                    this.mode = ModeEnum.RaceEnd;
                }
            }
            // This also runs on the tick that sets RaceEnd, so the form sees the final mode.
            if (this.TimerEvent != null)
            {
                this.ownerFrom.Invoke(this.TimerEvent, this.mode, nokori);
            }
        }
        /// <summary>
        /// ラップタイム順再生
        /// </summary>
        void
        PlayAnLapTime()
        {
            try
            {
                DataRow[] rows = this.raceTableDao.SelectData(10);
                for (int i = 0; i < rows.Length; i++)
                {
                    StringBuilder exp = new StringBuilder();
                    if (raceConfig.AnTimeRanking)
                    {
                        if (i == 0)
                        {
                            // The first row gets RaceCallRank1, and the later rows get
                            // RaceCallRank2 with the 1-based position, so the third row is read as
                            // position 3.
                            exp.AppendFormat(this.raceConfig.RaceVoiceConfig.RaceCallRank1);
                        }
                        else
                        {
                            exp.AppendFormat(this.raceConfig.RaceVoiceConfig.RaceCallRank2, i + 1);
                        }
                    }
                    if (raceConfig.AnTimeEntry)
                    {
                        exp.AppendFormat(rows[i]["name"].ToString());
                        exp.AppendFormat(" ");
                    }
                    else
                    {
                        exp.AppendFormat(this.raceConfig.RaceVoiceConfig.RaceCallNo, rows[i]["no"]);
                    }

                    if (rows[i]["lap"] != null && rows[i]["lap"] != System.DBNull.Value)
                    {
                        exp.AppendFormat(this.raceConfig.RaceVoiceConfig.RaceCallLap, rows[i]["lap"]);
                    }
                    if (raceConfig.AnTimeLapAve && rows[i]["ave"] != null && rows[i]["ave"] != System.DBNull.Value)
                    {
                        string aves = ((double)rows[i]["ave"]).ToString("0.00");
                        exp.AppendFormat(this.raceConfig.RaceVoiceConfig.RaceCallAve, aves);
                    }
                    // The trailing punctuation gives a pause between entries.
                    exp.Append("、。");
                    this.rpkSpeech.Speak(exp.ToString());
                }
            }
            catch (Exception tt)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(tt.Message, tt);
            }
        }

        /// <summary>
        /// 計時レース用ＩＣタグデータ受信処理
        /// </summary>
        /// <param name="data">受信ＩＣタグデータ</param>
        protected override
        void
        doRaceICTagReciv(ICTagData data)
        {
            lock (this.lockObj)
            {
                // The first read of a tag only registers it and plays the pass sound. The splash
                // and other landing sounds apply from the second read onward.
                if (this.trainingEntryDataMap.ContainsKey(data.Id) == false)
                {
                    TrainingEntryData d = new TrainingEntryData();
                    this.trainingEntryDataMap.Add(data.Id, d);
                    this.rpkSpeech.passSound.Play();
                }
                else if (this.raceConfig.RaceVoiceConfig.DobonSoundFlg)
                {
                    // With DobonSoundFlg on, the lap is classed against DobonTime. For example,
                    // with DobonTime 10, SplashTimee 0.5, JustTime1 1 and JustTime2 2: 9.8 gives
                    // dobon, 10.3 gives splash (if SplashFlg is set), 10.8 gives just, 11.5 gives
                    // safe1, and 12.5 gives the plain pass sound.
                    if (data.LapTime < this.raceConfig.RaceVoiceConfig.DobonTime)
                    {
                        this.rpkSpeech.dobonSound.Play();
                    }
                    else if (raceConfig.RaceVoiceConfig.SplashFlg && data.LapTime <= this.raceConfig.RaceVoiceConfig.DobonTime + this.raceConfig.RaceVoiceConfig.SplashTimee)
                    {
                        this.rpkSpeech.dobonSplas.Play();
                    }
                    else if (data.LapTime <= this.raceConfig.RaceVoiceConfig.DobonTime + this.raceConfig.RaceVoiceConfig.JustTime1)
                    {
                        this.rpkSpeech.dobonSoundJust.Play();
                    }
                    else if (data.LapTime <= this.raceConfig.RaceVoiceConfig.DobonTime + this.raceConfig.RaceVoiceConfig.JustTime2)
                    {
                        this.rpkSpeech.dobonSoundSafe1.Play();
                    }
                    else
                    {
                        this.rpkSpeech.passSound.Play();
                    }
                }
                else
                {
                    this.rpkSpeech.passSound.Play();
                    // The spoken lap time is used only when the landing sounds are off.
                    if (raceConfig.RaceVoiceConfig.RaceLapFlg)
                    {
                        string has = string.Format("{0}", data.LapTime.ToString("0.00"));
                        rpkSpeech.Speak(has);
                    }
                }
                // The entry object already exists at this point, so AddEntry's own creation branch
                // only matters if AddEntry is reached some other way.
                this.ownerFrom.BeginInvoke((AddEntryDelegate)this.AddEntry, data);
            }
        }

        /// <summary>
        /// Runs on the owner form's thread. It writes the read into the rows for keys 2 and 4 until
        /// their flags are set, and into the key-10 row and this tag's lap list until Flg10 is set.
        /// It then recomputes the gaps and speaks the mark and goal calls.
        /// </summary>
        private void
        AddEntry(ICTagData data)
        {
            try
            {
                TrainingEntryData d;
                lock (this.lockObj)
                {
                    if (this.trainingEntryDataMap.ContainsKey(data.Id))
                    {
                        d = this.trainingEntryDataMap[data.Id];
                    }
                    else
                    {
                        d = new TrainingEntryData();
                        this.trainingEntryDataMap.Add(data.Id, d);
                    }
                }
                DataRow row24 = null;
                DataRow row24L = null;
                DataRow rowLast = null;
                // The key-2 and key-4 rows keep taking reads until Flg2 or Flg4 is set below, so
                // they hold the standing at the 3-minute and 4-minute marks.
                if (d.Flg2 == false)
                {
                    row24 = this.raceTableDao.AddData(d, 2, data, -1, 0, 0, false);
                }
                if (d.Flg4 == false)
                {
                    row24L = this.raceTableDao.AddData(d, 4, data, -1, 0, 0, false);
                }

                if (d.Flg10 == false)
                {
                    List<RaceLapData> laps = null;
                    lock (this.entryLaps)
                    {
                        RaceLapData lap = new RaceLapData();

                        // Any read after the first takes its lap time from data.LapTime. The
                        // landing calls are spoken only when findData finds this tag's key-10 row
                        // and DobonCall is not empty.
                        if (this.entryLaps.ContainsKey(data.Id))
                        {
                            laps = this.entryLaps[data.Id];
                            lap.Time = data.LapTime;
                            if (this.raceConfig.RaceVoiceConfig.DobonSoundFlg)
                            {
                                if (lap.Time < this.raceConfig.RaceVoiceConfig.DobonTime)
                                {
                                    lap.Dobon = true;
                                    DataRow dataRow = raceTableDao.findData(10, data.Id);
                                    if (dataRow != null && this.raceConfig.RaceVoiceConfig.DobonCall.Length > 0)
                                    {
                                        StringBuilder exp = new StringBuilder();
                                        exp.AppendFormat(this.raceConfig.RaceVoiceConfig.DobonCall, dataRow["no"], dataRow["name"]);
                                        this.rpkSpeech.Speak(exp.ToString());
                                    }
                                }
                                else if (lap.Time <= this.raceConfig.RaceVoiceConfig.DobonTime + this.raceConfig.RaceVoiceConfig.SplashTimee)
                                {
                                    if (raceConfig.RaceVoiceConfig.SplashFlg)
                                    {
                                        lap.Splash = true;
                                        DataRow dataRow = raceTableDao.findData(10, data.Id);
                                        if (dataRow != null && this.raceConfig.RaceVoiceConfig.DobonCall.Length > 0)
                                        {
                                            StringBuilder exp = new StringBuilder();
                                            exp.AppendFormat(this.raceConfig.RaceVoiceConfig.DobonSplasCall, dataRow["no"], dataRow["name"]);
                                            this.rpkSpeech.Speak(exp.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The first read has no previous pass, so its lap time is taken as
                            // data.Time / 100.0 and it is not counted toward the average.
                            laps = new List<RaceLapData>();
                            this.entryLaps.Add(data.Id, laps);
                            lap.Time = data.Time / 100.0;
                            lap.Ave = false;
                        }

                        // Laps are numbered from 1 in the order received. Totaltime keeps
                        // data.Time so the gap code can look up when the lap was passed.
                        lap.Lap = laps.Count + 1;
                        lap.Hit = data.Hit;
                        lap.Totaltime = data.Time;
                        laps.Add(lap);
                    }
                    bool overLapTime = false;
                    // A lap longer than MaxLaptime is flagged for the row, and the lap is still
                    // recorded.
                    if (data.LapTime > this.raceConfig.MaxLaptime)
                    {
                        overLapTime = true;
                    }
                    if (this.raceConfig.RaceVoiceConfig.DobonSoundFlg)
                    {
                        // With landing sounds on, the row gets the lap, dobon and splash counts
                        // worked out from the whole lap list. Otherwise -1, 0 and 0 are passed and
                        // the counting is left to AddData.
                        int lapCount = RaceLapData.getLapCount(this.raceConfig, laps);
                        int dobonCount = RaceLapData.getDobonCount(laps);
                        int splashCount = RaceLapData.getSplashCount(laps);
                        rowLast = this.raceTableDao.AddData(d, 10, data, lapCount, dobonCount, splashCount, overLapTime);
                    }
                    else
                    {
                        rowLast = this.raceTableDao.AddData(d, 10, data, -1, 0, 0, overLapTime);
                    }
                    if (rowLast == null)
                    {
                        // Returning here also skips the Flg2, Flg4 and Flg10 checks and the view
                        // refresh for this read.
                        return;
                    }
                    try
                    {
                        // The first row returned is treated as the leader. The loop stops at the
                        // first row that has no lap count yet.
                        DataRow[] rows = this.raceTableDao.SelectData(10);
                        DataRow racetop = rows[0];
                        DataRow preRow = rows[0];
                        for (int i = 0; i < rows.Length; i++)
                        {
                            DataRow row = rows[i];
                            if (row["lap"] == System.DBNull.Value)
                            {
                                break;
                            }
                            int lap = (int)row["lap"];
                            TimeSpan time = (TimeSpan)row["time"];
                            // A tick is 100 ns, so dividing by 100000 gives hundredths of a
                            // second: 1:23.45 is 834,500,000 ticks, which gives 8345. The lap
                            // Totaltime values are in the same unit.
                            long timeb = time.Ticks / 100000;
                            string rowId = (string)row["tagid"];
                            string racetopId = (string)racetop["tagid"];
                            string preRowId = (string)preRow["tagid"];

                            if (rowId.Equals(racetopId))
                            {
                                row["timediff"] = "";
                                row["topdiff"] = "";
                            }
                            else
                            {
                                int toplap = (int)racetop["lap"];
                                int toplap2 = (int)racetop["lap2"];
                                int toplap3 = (int)racetop["lap3"];

                                // The lap is compared against the leader's own list after removing
                                // the leader's lap2 offset. For example, with lap2 at 0, a row on
                                // lap 5 uses the leader's fifth lap: if that Totaltime is 8120 and
                                // this row is at 8345, the gap is 225, shown as "2.25".
                                if (lap - toplap2 > 0)
                                {
                                    if (lap >= (toplap - 1))
                                    {
                                        List<RaceLapData> topLaps = this.entryLaps[racetopId];
                                        if ((lap - toplap2 - 1) < topLaps.Count)
                                        {
                                            RaceLapData lapd = topLaps[lap - toplap2 - 1];
                                            long gap = timeb - lapd.Totaltime;
                                            row["topdiff"] = (gap / 100.0).ToString("0.00");
                                        }
                                        else
                                        {
                                            // The leader's list does not reach that lap, so no
                                            // time gap can be given.
                                            row["topdiff"] = "-.---";

                                        }
                                    }
                                    else
                                    {
                                        // A row two or more laps behind shows the lap deficit
                                        // instead: a leader on 12 and a row on 9 gives "3lap".
                                        row["topdiff"] = (toplap - lap).ToString() + "lap";
                                    }

                                }
                                else
                                {
                                    row["topdiff"] = "";
                                }

                                int prelap = RaceTableDAO.intRow(preRow["lap"]);
                                int prelap2 = RaceTableDAO.intRow(preRow["lap2"]);
                                int prelap3 = RaceTableDAO.intRow(preRow["lap3"]);

                                // The gap to the row ahead works the same way against preRow.
                                // preRow starts as the leader and is advanced only on rows that
                                // are not the leader.
                                if (lap >= (prelap - 1))
                                {
                                    List<RaceLapData> preLaps = this.entryLaps[preRowId];
                                    int l = lap - prelap2;
                                    if (l > 0)
                                    {
                                        if ((l - 1) < preLaps.Count)
                                        {

                                            RaceLapData lapd = preLaps[l - 1];
                                            long gap = timeb - lapd.Totaltime;
                                            row["timediff"] = (gap / 100.0).ToString("0.00");
                                        }
                                        else
                                        {
                                            row["timediff"] = "-.--";
                                        }
                                    }
                                    else
                                    {
                                        row["timediff"] = "";
                                    }
                                }
                                else
                                {
                                    row["timediff"] = (prelap - lap).ToString() + "lap";
                                }
                                preRow = row;
                            }
                        }
                    }
                    catch (Exception tt)
                    {
                        ILog log = log4net.LogManager.GetLogger(this.GetType());
                        log.Error(tt.Message, tt);
                    }


                }
                // Flg2 is set at the 3-minute mark, or at the full race length if the race is
                // shorter, when data.Time reaches 60 × minutes × 100. The result is spoken only if
                // the race is longer than 3 minutes and the read lands before 4 minutes: with
                // raceTotalTime 5, a read at 18500 is spoken, while a first read past the mark at
                // 25000 sets the flag silently.
                if (d.Flg2 == false)
                {
                    if (data.Time >= 60 * 3 * 100 || data.Time >= 60 * this.raceTotalTime * 100)
                    {
                        d.Flg2 = true;
                        if (this.raceTotalTime > 3 && data.Time < 60 * 4 * 100)
                        {
                            this.playAn24Lap(row24, 3);
                        }
                    }
                }
                // The same rule applies at the 4-minute mark, with the call window running up to 5
                // minutes.
                if (d.Flg4 == false)
                {
                    if (data.Time >= 60 * 4 * 100 || data.Time >= 60 * this.raceTotalTime * 100)
                    {
                        d.Flg4 = true;
                        if (this.raceTotalTime > 4 && (data.Time < 60 * 5 * 100))
                        {
                            this.playAn24Lap(row24L, 4);
                        }
                    }
                }
                // Once an entry reaches the full race length, its row is marked as finished and
                // its goal is called. No later read adds laps or rows for it.
                if (d.Flg10 == false && data.Time >= 60 * this.raceTotalTime * 100)
                {
                    d.Flg10 = true;
                    if (rowLast != null)
                    {
                        rowLast["flg"] = true;
                        StringBuilder exp = new StringBuilder();
                        exp.AppendFormat(this.raceConfig.RaceVoiceConfig.RaceCallGoll, rowLast["no"], rowLast["name"]);
                        this.rpkSpeech.Speak(exp.ToString());
                        try
                        {
                            DataRow[] rows = this.raceTableDao.SelectData(10);
                            bool all = true;
                            // The all-finished call is spoken only when every row for key 10 has
                            // flg set to true. A null or false flag on any row suppresses it.
                            foreach (DataRow row in rows)
                            {
                                if (row["flg"] == null || row["flg"] == System.DBNull.Value)
                                {
                                    all = false;
                                    break;
                                }
                                else
                                {
                                    if ((bool)row["flg"] == false)
                                    {
                                        all = false;
                                        break;
                                    }
                                }
                            }
                            if (all)
                            {
                                this.rpkSpeech.Speak(this.raceConfig.RaceVoiceConfig.RaceCallAllGoll);
                            }
                        }
                        catch (Exception tt)
                        {
                            ILog log = log4net.LogManager.GetLogger(this.GetType());
                            log.Error(tt.Message, tt);
                        }
                    }
                }
                if (this.ViewReflesh != null)
                {
                    this.ViewReflesh(this.mode);
                }
            }
            catch (Exception tt)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(tt.Message, tt);
            }
        }
        /// <summary>
        /// Returns a new list of the stored laps for the tag, or null when the tag has never been
        /// read, so callers can tell an unknown tag from an empty one. Adding to or removing from
        /// the returned list leaves the stored list unchanged.
        /// </summary>
        public List<RaceLapData>
        GetRaceLaps(String tagid)
        {
            List<RaceLapData> list = new List<RaceLapData>();
            lock (this.entryLaps)
            {
                if (this.entryLaps.ContainsKey(tagid))
                {
                    foreach (RaceLapData r in this.entryLaps[tagid])
                    {
                        list.Add(r);
                    }
                }
                else
                {
                    return null;
                }
            }
            return list;
        }
        /// <summary>
        /// Replaces a tag's lap list and recomputes its key-10 row from it under lockObj, then
        /// saves everything. An empty list leaves everything unchanged and skips the save.
        /// </summary>
        public void
        UpdateRaceLaps(String tagid, List<RaceLapData> laps)
        {
            lock (this.lockObj)
            {
                if (laps.Count > 0)
                {
                    DataRow[] rows = this.raceTableDao.SelectData(10);
                    foreach (DataRow row in rows)
                    {
                        if (((String)row["tagid"]).Equals(tagid))
                        {
                            // Like AddEntry, the lap count comes from the helper counts when
                            // landing sounds are on. Otherwise it is the Lap number of the last
                            // entry in the list.
                            row["lap4"] = RaceLapData.getOverLapCount(this.raceConfig, laps);
                            if (this.raceConfig.RaceVoiceConfig.DobonSoundFlg)
                            {
                                row["lap"] = RaceLapData.getLapCount(this.raceConfig, laps);
                                row["dbon"] = RaceLapData.getDobonCount(laps);
                                row["splash"] = RaceLapData.getSplashCount(laps);
                            }
                            else
                            {
                                row["lap"] = laps[laps.Count - 1].Lap;
                            }
                            // lap2 is reset to 0 and lap3 is set to the new lap count. This is the
                            // pair the gap code in AddEntry reads back.
                            row["lap2"] = 0;
                            row["lap3"] = row["lap"];
                            if (row["avetime"] != System.DBNull.Value)
                            {
                                // The average divides avetime over laps minus one, because the
                                // first read carries no lap of its own: avetime 90.0 on lap 10
                                // gives 10.0. With one lap or none, the average is cleared.
                                double ctime = (double)row["avetime"];
                                int ll = (int)row["lap"];
                                if ((ll - 1) > 0)
                                {
                                    double ave = ctime / (ll - 1);
                                    row["ave"] = ave;
                                }
                                else
                                {
                                    row["ave"] = System.DBNull.Value;
                                }
                            }
                            this.entryLaps[tagid] = laps;
                            RaceDataIO.Save(this.raceDataProp, this.raceTableDao, this.entryLaps);
                            break;
                        }
                    }
                    // The view is refreshed whenever the list is not empty, even when no row
                    // matched the tag.
                    if (this.ViewReflesh != null)
                    {
                        this.ViewReflesh(this.mode);
                    }
                }
            }
        }
        /// <summary>
        /// Speaks the result at a 3- or 4-minute mark (time) from the given key-2 or key-4 row. It
        /// only speaks if An24Lap is on and the row has an average, and it appends a long pause
        /// afterwards.
        /// </summary>
        private void
        playAn24Lap(DataRow row, int time)
        {
            if (row != null && row["ave"] != null && row["ave"] != System.DBNull.Value)
            {
                if (this.raceConfig.An24Lap)
                {
                    StringBuilder exp = new StringBuilder();
                    string ave = ((double)row["ave"]).ToString("0.00");
                    exp.AppendFormat(this.raceConfig.RaceVoiceConfig.RaceRsult1, row["no"], time, row["lap"], row["name"]);
                    if (raceConfig.An24LapAve)
                    {
                        exp.AppendFormat(this.raceConfig.RaceVoiceConfig.RaceRsult2, ave);
                    }
                    exp.Append("。。。");
                    this.rpkSpeech.Speak(exp.ToString());
                }
            }
        }
    }
}
