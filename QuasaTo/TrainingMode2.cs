/*
 * Runs a practice session scored by lap count. A 100 ms timer moves a mode field from a countdown
 * (RaceStart) into running (DoRace) and drives speech call-outs for start signals, remaining laps
 * and rankings, while pushing the top ten rows to an external LED board. Each tag read is posted
 * with BeginInvoke to AddEntry on the form's thread. AddEntry appends a RaceLapData to that tag's
 * list in entryLaps, adds a row through raceTableDao and recomputes the gap columns of the top ten
 * rows. entryLaps and trainingEntryDataMap are shared across threads and are guarded by locks on
 * lockObj or on entryLaps. doStart must run first to reset flags and maps, and doStop saves
 * results through RaceDataIO and returns the mode to Non.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using log4net;
using QuasaTo.RaceResult;
using ThreadState = System.Threading.ThreadState;

namespace QuasaTo
{
  /// <summary>
  /// PositionLEDにタイム情報を出力するトレーニング(整備)監視モード
  /// </summary>
  internal class TrainingMode2 : TrainingBase, TrainingModeInf
  {
    // ゴールフラグ
    private bool raceGoalFlg;

    public override bool IsStagger
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    ///     コンストラクタ
    /// </summary>
    /// <param name="threadColtrol">スレッドコントローラ</param>
    /// <param name="raceConfig">レースコンフィグ</param>
    /// <param name="racetable">走行データテーブル</param>
    public TrainingMode2(ThreadColtrol threadColtrol, RaceConfig raceConfig, DataTable racetable, Form ownerFrom)
    {
      this.raceDataProp = new RaceDataProp(2);
      this.raceConfig = raceConfig;
      this.threadColtrol = threadColtrol;
      // Tag reads from the shared thread controller arrive through this handler for as long as the
      // instance lives; nothing in this class unsubscribes it.
      this.threadColtrol.CommonData.ICTagRecive += new CommonData.ICTagReciveDelegate(commonData_ICTagRecive);
      this.ownerFrom = ownerFrom;

      this.raceTableDao = new RaceTableDAO(racetable);
      // The timer below starts firing at once, every 100 ms, on pool threads; timerflg is the
      // guard timer_Callback uses to skip a tick while the previous one is still running.
      this.timerflg = false;
      //タイマースレッド生成
      this.timer = new System.Threading.Timer(this.timer_Callback, null, 100, 100);

      //スピーチエンジン
      this.rpkSpeech = RpkSpeech.getInstance();

      // The table is emptied on construction, so an instance always begins with no rows until
      // Import or new passes fill it.
      raceTableDao.Clear();
      UpdateConfig(raceConfig);
      //走行10周リスト
      entryLaps = new Dictionary<string, List<RaceLapData>>();
    }

    /// <summary>
    /// Empty here, so the constructor's call has no effect unless a subclass overrides it.
    /// </summary>
    public virtual void UpdateConfig(RaceConfig raceConfig)
    {
    }

    public void Dispose()
    {
    }

    /// <summary>
    ///     デストラクタ
    /// </summary>
    ~TrainingMode2()
    {
    }
    
    #region TrainingModeInfの実装

    /// <summary>
    ///     スタート処理
    /// </summary>
    /// <param name="test">テストモード</param>
    public bool doStart(bool test)
    {
      // A start is accepted only from the idle Non mode; a second call while a run is active falls
      // through and returns false.
      lock (this.lockObj)
      {
        if (this.mode == ModeEnum.Non)
        {
          //拡張BBS
          if (raceConfig.ExtBBSConfig.ExtBbsOn)
          {
            // A failed board connection only logs and warns; the start still proceeds with
            // bbsdPost left as before, and SendExtBBS skips sending while it is null.
            try
            {
              bbsdPost = BBSPostFactory.getInstance(raceConfig.ExtBBSConfig.ExtBbsType,
                                                    raceConfig.ExtBBSConfig.ExtBbsIPAdress,
                                                    raceConfig.ExtBBSConfig.ExtBbsPort);
            }
            catch (Exception exp2)
            {
              log4net.LogManager.GetLogger(this.GetType()).Error(exp2.Message, exp2);
              MessageBox.Show("拡張電光掲示板の初期化に失敗しました。", "拡張電光掲示板エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          }

          // Every one-shot flag is cleared so the countdown signals and the goal handling fire
          // again for this run.
          this.raceGoalFlg = false;
          this.startFlg = false;
          this.startPi1Flg = false;
          this.startPi2Flg = false;
          this.startPi3Flg = false;
          this.startPi4Flg = false;
          this.startPi5Flg = false;
          this.timeCallMap = new Dictionary<int, int>();
          // timeCallMap holds remaining-lap values already announced; seeding it with the target
          // rounded up to a multiple of ten keeps doRace silent on the first tick, e.g.
          // raceTotalTime 25 seeds 30 and raceTotalTime 20 seeds 20.
          int ii = ((this.raceTotalTime + 9) / 10) * 10;
          this.timeCallMap.Add(ii, ii);
          //エントリーデータ管理
          this.trainingEntryDataMap = new Dictionary<string, TrainingEntryData>();
          //走行10周リスト
          entryLaps = new Dictionary<string, List<RaceLapData>>();
          //スレッド初期化
          this.threadColtrol.CommonData.MinLap = raceConfig.MinLaptime;
          // Lap data in the table is cleared while the rows themselves are kept (the constructor's
          // Clear is the full reset).
          raceTableDao.LapClear();

          if(SignalReflesh!=null)
          {
            SignalReflesh(10);
          }
          // The mode is switched to RaceStart only after startTime is set, because doRaceStart
          // measures the countdown from startTime as soon as it sees that mode.
          this.threadColtrol.InitThread(test);
          this.startTime = DateTime.Now;
          this.mode = ModeEnum.RaceStart;
          this.testMode = test;

          return true;
        }
      }
      // Reached when the mode was not Non, so nothing was reset.
      return false;
    }

    /// <summary>
    ///     停止処理
    /// </summary>
    public void doStop()
    {
      lock (this.lockObj)
      {
        // Results are written only when a run was active; stopping while already idle saves
        // nothing.
        if (this.mode != ModeEnum.Non)
        {
          //最終結果出力
          RaceDataIO.Save(raceDataProp, raceTableDao,entryLaps);
        }

        // The rest runs regardless of the previous mode: back to Non, reader thread stopped, board
        // connection closed and released, signal display cleared with -1.
        this.mode = ModeEnum.Non;
        //スレッド停止
        this.threadColtrol.StopThread();
        if (bbsdPost != null)
        {
          bbsdPost.Close();
          bbsdPost = null;
        }

        if(SignalReflesh!=null)
        {
          SignalReflesh(-1);
        }
      }
    }

    /// <summary>
    ///     走行データ読み込み
    /// </summary>
    /// <param name="raceDataProp">走行データプロパティ</param>
    public void Import(RaceDataProp raceDataProp)
    {
      lock (this.lockObj)
      {
        // The loaded laps and rows replace the current ones under lockObj, and the passed property
        // object becomes the one later saves and print headers use.
        RaceDataIO.Load(raceDataProp, raceTableDao, entryLaps);
        this.raceDataProp = raceDataProp;
      }
      // The view is refreshed after the lock has been released.
      if (ViewReflesh != null)
      {
        ViewReflesh(this.mode);
      }
    }
 
    #endregion

    #region 周期処理

    /// <summary>
    ///     周期処理
    /// </summary>
    /// <param name="sender"></param>
    private void timer_Callback(object sender)
    {
      // Test-and-set of timerflg under a lock so that overlapping timer ticks return at once
      // instead of running the mode handlers twice; the early return skips the finally block,
      // which is correct because this tick never set the flag.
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

        // Only RaceStart, DoRace and Entry do work; any other mode makes the tick a no-op.
        switch (this.mode)
        {
          //レーススタート処理
          case ModeEnum.RaceStart:
            doRaceStart();
            break;
          //レース走行処理
          case ModeEnum.DoRace:
            doRace();
            break;
          //エントリー時
          case ModeEnum.Entry:
            doEntry();
            break;
        }
        return;
      }
      catch (Exception exp)
      {
        // Any exception from a handler clears the signal display, is logged and is shown in a
        // blocking message box, all on the timer thread; the mode is left unchanged, so the next
        // tick retries.
        if(SignalReflesh!=null)
        {
          SignalReflesh(-1);
        }
        log4net.LogManager.GetLogger(this.GetType()).Error(exp.Message, exp);
        MessageBox.Show(exp.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      finally
      {
        // Released even after an exception so later ticks are not blocked forever.
        this.timerflg = false;
      }
    }

    /// <summary>
    ///     エントリー処理
    /// </summary>
    private void doEntry()
    {
      //拡張BBS
      if (raceConfig.ExtBBSConfig.ExtBbsOn)
      {
        //レース終了時間表示
        TimeSpan tttt = new TimeSpan(0, raceConfig.RaceTime, 0);
        // Sent on every tick while in Entry, but SendExtBBS drops calls that come less than a
        // second apart.
        this.SendExtBBS(tttt);
      }
    }
    

    /// <summary>
    ///     レーススタート処理
    /// </summary>
    private void doRaceStart()
    {
      // st is the time left in the countdown as a negative span, e.g. a 10 s countdown 3.4 s after
      // doStart gives st = -6.6 s.
      TimeSpan span = DateTime.Now.Subtract(this.startTime);
      TimeSpan ttt = new TimeSpan(0, 0, this.raceConfig.RaceCountDown);
      TimeSpan st = span.Subtract(ttt);
      if (st.TotalSeconds < 0.0)
      {
        // ist is st floored to whole seconds, so -6.6 becomes -7 and -0.2 becomes -1; the signal
        // checks below compare against these values.
        int ist = (int)Math.Floor(st.TotalSeconds);

        //SIGNAL開始合図
        if (!this.startFlg && ist <= -9)
        {
          // Because the test is ist <= -9, this fires on the first tick only when more than 8
          // seconds of countdown remain; with a 10 s countdown it fires immediately, while with a
          // countdown of 8 s or less it never fires.
          StringBuilder stb = new StringBuilder();
          stb.AppendFormat(this.raceConfig.RaceVoiceConfig.StartCall, 10);
          this.rpkSpeech.Speak(stb.ToString());
          if (SignalReflesh != null)
          {
            SignalReflesh(10);
          }
          this.startFlg = true;
        }

        //SIGNAL5
        if (!this.startPi5Flg && ist == -5 && this.raceConfig.SignalCount > 4)
        {
          // Signal N (N = 5 down to 1) fires during the second in which ist equals -N, and only
          // when SignalCount is at least N; each flag keeps a signal to one firing although about
          // ten ticks land in that second. The sound is skipped when muted, but the flag and
          // display update still happen.
          if (!this.raceConfig.SignalConfig.SignalMute)
          {
            this.rpkSpeech.start1Sound.Play();
          }
          this.startPi5Flg = true;
          if (SignalReflesh != null)
          {
            SignalReflesh(5);
          }
        }
        //SIGNAL4
        if (!this.startPi4Flg && ist == -4 && this.raceConfig.SignalCount > 3)
        {
          if (!this.raceConfig.SignalConfig.SignalMute)
          {
            this.rpkSpeech.start1Sound.Play();
          }
          this.startPi4Flg = true;
          if (SignalReflesh != null)
          {
            SignalReflesh(4);
          }
        }
        //SIGNAL3
        if (!this.startPi3Flg && ist == -3 && this.raceConfig.SignalCount > 2)
        {
          if (!this.raceConfig.SignalConfig.SignalMute)
          {
            this.rpkSpeech.start1Sound.Play();
          }
          this.startPi3Flg = true;
          if (SignalReflesh != null)
          {
            SignalReflesh(3);
          }
        }
        //SIGNAL2
        if (!this.startPi2Flg && ist == -2 && this.raceConfig.SignalCount > 1)
        {
          if (!this.raceConfig.SignalConfig.SignalMute)
          {
            this.rpkSpeech.start1Sound.Play();
          }
          this.startPi2Flg = true;
          if (SignalReflesh != null)
          {
            SignalReflesh(2);
          }
        }
        //SIGNAL1
        if (!this.startPi1Flg && ist == -1 && this.raceConfig.SignalCount > 0)
        {
          if (!this.raceConfig.SignalConfig.SignalMute)
          {
            this.rpkSpeech.start1Sound.Play();
          }
          this.startPi1Flg = true;
          if (SignalReflesh != null)
          {
            SignalReflesh(1);
          }
        }
        // Invoke blocks this timer thread until the form's handler has run, passing the
        // still-negative remaining countdown.
        if (this.TimerEvent!=null)
        {
          this.ownerFrom.Invoke(new TimerDelegate(this.TimerEvent), this.mode, st);
        }



      }
      else
      {
        // Once the countdown is over, the real start is delayed by a random 0 to StartRoundTime
        // seconds, e.g. StartRoundTime 3 and NextDouble 0.5 give a 1500 ms sleep.
        Random rnd = new Random();
        Thread.Sleep((int)(rnd.NextDouble() * raceConfig.StartRoundTime * 1000));
        lock (this.lockObj)
        {
          // doStop may have run during the sleep; re-checking the mode under the lock prevents an
          // already stopped session from being restarted.
          if (this.mode != ModeEnum.RaceStart)
          {
            return;
          }
          this.mode = ModeEnum.DoRace;
          // A second key, RaceTime × 60, is added to the announced set when the run begins.
          timeCallMap.Add(raceConfig.RaceTime * 10 * 6, raceConfig.RaceTime * 10 * 6);
          // startTime is reset to the actual start, so doRace's elapsed-time check counts from
          // here and not from doStart.
          this.startTime = DateTime.Now;
          this.threadColtrol.StartThread(testMode);
        }

        if (! raceConfig.SignalConfig.SignalMute)
        {
          this.rpkSpeech.start2Sound.Play();
        }

        if (SignalReflesh != null)
        {
          SignalReflesh(0);
        }

        if (this.TimerEvent!=null)
        {
          // The form receives the configured RaceTime as minutes at the moment of the start.
          TimeSpan tsp = new TimeSpan(0,raceConfig.RaceTime,0);
          this.ownerFrom.Invoke(new TimerDelegate(this.TimerEvent), mode, tsp);
        }	
      }

      //拡張BBS
      if (raceConfig.ExtBBSConfig.ExtBbsOn)
      {
        //レース終了時間表示
        TimeSpan tttt = new TimeSpan(0, raceConfig.RaceTime, 0);
        // Also runs on every countdown tick and on the start tick, always with the full RaceTime
        // as the displayed span.
        this.SendExtBBS(tttt);
      }

    }


    private void SendExtBBS(TimeSpan raceTime)
    {
      // Does nothing when the board is off or failed to initialise.
      if (bbsdPost == null)
      {
        return;
      }
      lock (this.bbsdPost)
      {
        // Limits board updates to one per second; the check and the timestamp update share one
        // lock so concurrent callers cannot both pass.
        TimeSpan ts = DateTime.Now.Subtract(this.bbsCallTime);
        if (ts.TotalSeconds < 1)
        {
          return;
        }
        this.bbsCallTime = DateTime.Now;
      }

      try
      {
        // Up to ten rows in the table's ranking order become one BBSDate each, in the same order.
        DataRow[] rows = this.raceTableDao.SelectData(10);

        List<BBSDate> datAry = new List<BBSDate>();
        for (int ii = 0; ii < rows.Length; ii++)
        {
          DataRow row = rows[ii];

          BBSDate date = new BBSDate();
          // Defaults used when the row lacks them: a two-space number and lap 0.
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
          DateTime dt = (DateTime)row["nowtime"];

          // A tag that passed within the last 3 seconds shows its fresh lap time (else branch); an
          // older one shows the value chosen by ExtBbsTimeView.
          if (DateTime.Now.Subtract(dt).TotalSeconds > 3)
          {
            date.Time = TimeSpan.Zero;
            date.Timeflg = false;
            //bestタイム
            if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 0)
            {
              if (row["bast"] != System.DBNull.Value && row["lap"] != null)
              {
                double st = (double)row["bast"];
                // Stored times are seconds as doubles, converted to whole milliseconds, e.g.
                // 12.3456 becomes 12345 ms.
                TimeSpan ts2 = new TimeSpan(0, 0, 0, 0, (int)(st * 1000.0));
                date.Time = ts2;
              }
              //Lapタイム
            }
            else if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 1)
            {
              if (row["laptime"] != System.DBNull.Value && row["laptime"] != null)
              {
                double st = (double)row["laptime"];
                TimeSpan ts2 = new TimeSpan(0, 0, 0, 0, (int)(st * 1000.0));
                date.Time = ts2;
              }
              //トータルをTime表示
            }
            else if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 2)
            {
              if (row["time"] != System.DBNull.Value && row["time"] != null)
              {
                TimeSpan ts2 = (TimeSpan)row["time"];
                date.Time = ts2;
              }
            }
            else if (raceConfig.ExtBBSConfig.ExtBbsTimeView == 4)
            {
              // View 4 shows the lap time like view 1 but sets Timeflg, the only path that sends
              // it as true.
              date.Timeflg = true;
              if (row["laptime"] != System.DBNull.Value && row["laptime"] != null)
              {

                double st = (double)row["laptime"];
                TimeSpan ts2 = new TimeSpan(0, 0, 0, 0, (int)(st * 1000.0));
                date.Time = ts2;
              }
              //ave
            }
            else if (row["ave"] != System.DBNull.Value && row["ave"] != null)
            {
              // Any ExtBbsTimeView value other than 0, 1, 2 or 4 falls through to the average
              // time.
              double st = (double)row["ave"];
              TimeSpan ts2 = new TimeSpan(0, 0, 0, 0, (int)(st * 1000.0));
              date.Time = ts2;
            }
          }
          else
          {
            // Fresh pass: last lap time with Timeflg false, whatever view is configured.
            date.Timeflg = false;
            if (row["laptime"] != System.DBNull.Value && row["laptime"] != null)
            {
              double st = (double)row["laptime"];
              TimeSpan ts2 = new TimeSpan(0, 0, 0, 0, (int)(st * 1000.0));
              date.Time = ts2;
            }
          }
          datAry.Add(date);
        }

        // Exceptions, including bad casts of row values, are logged and the update is dropped; the
        // next call retries.
        bbsdPost.SendPosLedBBS(raceTime, datAry);
      }
      catch (Exception exp)
      {
        log4net.LogManager.GetLogger(this.GetType()).Error(exp.Message, exp);
      }
    }

    /// <summary>
    ///     レース走行処理
    /// </summary>
    private void doRace()
    {

      // totalLap is the highest lap count among the top ten rows, i.e. the leader's laps; rows
      // with no lap leave it at 0.
      DataRow[] rows = raceTableDao.SelectData(10);
      int totalLap = 0;
      for (int ii = 0; ii < rows.Length; ii++)
      {
        if (rows[ii]["lap"] != null && rows[ii]["lap"] != System.DBNull.Value)
        {
          if ((int)rows[ii]["lap"] > totalLap)
          {
            totalLap = (int)rows[ii]["lap"];
          }
        }
      }      
      // ish is the leader's remaining laps, e.g. target 25 with leader on 6 gives 19.
      int ish = this.raceTotalTime - totalLap;

      if(this.TimerEvent!=null)
      {
        // The remaining lap count is carried to the form as a number of seconds, e.g. 19 laps left
        // becomes 00:00:19.
        TimeSpan tsp = new TimeSpan(0,0,ish);
        this.ownerFrom.Invoke(new TimerDelegate(this.TimerEvent), mode, tsp);
      }
      //拡張BBS
      if (raceConfig.ExtBBSConfig.ExtBbsOn)
      {
        this.SendExtBBS(new TimeSpan(0, 0, ish));
      }
      TimeSpan span = DateTime.Now.Subtract(this.startTime);
      // Seconds is the seconds component of the span, not TotalSeconds, so this clears the signal
      // display on ticks 2 to 3 seconds into every minute of the run.
      if (span.Seconds > 1 && span.Seconds <= 3 && SignalReflesh != null)
      {
        SignalReflesh(-1);
      }    
      if (ish >= 10)
      {        
        int itime = raceTotalTime - totalLap;
        // Announcements at 10 or more laps left happen once per ten-lap band: itime is ish rounded
        // up to a multiple of ten, e.g. 19 → 20 (announced), 18 to 11 → 20 (already in the set),
        // 10 → 10 (announced).
        itime = ((itime + 9) / 10) * 10;

        if (!this.timeCallMap.ContainsKey(itime))
        {
          this.timeCallMap.Add(itime, itime);
          StringBuilder stb = new StringBuilder();
          stb.AppendFormat(raceConfig.RaceVoiceConfig.LapRaceCallLap, ish);
          this.rpkSpeech.Speak(stb.ToString());

          // A band announcement is followed by a spoken ranking of the top ten.
          PlayAnLapTime();
          return;
        }
      }
      else if (ish < 6 && ish > 1)
      {

        // From 5 down to 2 laps left, each remaining count is announced once; 6 to 9 laps left
        // produce no call.
        int itime = this.raceTotalTime - totalLap;
        if (itime > 0 && !this.timeCallMap.ContainsKey(itime))
        {
          this.timeCallMap.Add(itime, itime);
          StringBuilder stb = new StringBuilder();
          stb.AppendFormat(raceConfig.RaceVoiceConfig.LapRaceCallLap, ish);
          this.rpkSpeech.Speak(stb.ToString());
          return;
        }
      }
      else if (ish == 1)
      {
        // With one lap left, the final-lap call is spoken once; at zero or below nothing is
        // announced.
        int itime = this.raceTotalTime - totalLap;
        if (itime > 0 && !this.timeCallMap.ContainsKey(itime))
        {
          this.timeCallMap.Add(itime, itime);
          StringBuilder stb = new StringBuilder();
          stb.AppendFormat(raceConfig.RaceVoiceConfig.LapRaceCallFinal);
          this.rpkSpeech.Speak(stb.ToString());
        }
      }
    }

    private void PlayAnLapTime()
    {
      try
      {
        // Speaks one sentence per top-ten row in rank order: first place uses the rank-1 format
        // without arguments, the others pass the 1-based rank, followed by number and, when
        // present, the lap.
        DataRow[] rows = raceTableDao.SelectData(10);
        for (int ii = 0; ii < rows.Length; ii++)
        {
          StringBuilder stb = new StringBuilder();
          if (ii == 0)
          {
            stb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallRank1);
          }
          else
          {
            stb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallRank2, ii + 1);
          }
          stb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallNo, rows[ii]["no"].ToString());
          if (rows[ii]["lap"] != null && rows[ii]["lap"] != System.DBNull.Value)
          {
            stb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallLap, rows[ii]["lap"].ToString());
          }
          // Punctuation appended to each sentence.
          stb.Append("、。");
          this.rpkSpeech.Speak(stb.ToString());
        }
      }
      catch (Exception exp)
      {
        log4net.LogManager.GetLogger(this.GetType()).Error(exp.Message, exp);
      }
    }

    #endregion


    /// <summary>
    ///     レース中に受信した時
    /// </summary>
    /// <param name="data">受信データ</param>
    protected override void doRaceICTagReciv(ICTagData data)
    {
      lock (this.lockObj)
      {
        // The entry is created here under the lock, so a tag's first read is registered before
        // AddEntry runs.
        if (!this.trainingEntryDataMap.ContainsKey(data.Id))
        {
          TrainingEntryData data2 = new TrainingEntryData();
          this.trainingEntryDataMap.Add(data.Id, data2);
        }

        rpkSpeech.passSound.Play();

        // BeginInvoke only posts AddEntry to the form's thread and returns, so the lock covers
        // registration and the sound, not the lap processing.
        this.ownerFrom.BeginInvoke(new AddEntryDelegate(this.AddEntry), data);
      }
    }


    /// <summary>
    /// Runs on the form's thread for each queued tag read; records the lap, refreshes gap columns,
    /// then handles finishing and the all-finished call.
    /// </summary>
    private void AddEntry(ICTagData data)
    {
      try
      {
        TrainingEntryData trainingEntryData;
        lock (this.lockObj)
        {
          // Looked up again because the map may have been replaced by doStart between the post and
          // this run.
          if (this.trainingEntryDataMap.ContainsKey(data.Id))
          {
            trainingEntryData = (TrainingEntryData)this.trainingEntryDataMap[data.Id];
          }
          else
          {
            trainingEntryData = new TrainingEntryData();
            this.trainingEntryDataMap.Add(data.Id, trainingEntryData);
          }
        }

        DataRow row = null;

        // Once a tag is marked finished (Flg10), further reads record nothing and only refresh the
        // view.
        if (!trainingEntryData.Flg10)
        {
          RaceLapData lapData = new RaceLapData();
          lock (entryLaps)
          {
            List<RaceLapData> lapList = null;
            // A tag's first read has no previous pass, so its stored Time is the raw total divided
            // by 100 (the raw values appear to be hundredths of a second) and Ave is false; later
            // reads use the reader's LapTime.
            if (entryLaps.ContainsKey(data.Id))
            {
              lapList = entryLaps[data.Id];
              lapData.Time = data.LapTime;
            }
            else
            {
              lapList = new List<RaceLapData>();
              entryLaps.Add(data.Id, lapList);
              lapData.Time = data.Time / 100.0;
              lapData.Ave = false;
            }

            // Laps are numbered from the list length, so the first read is lap 1 and Totaltime
            // keeps the raw total in hundredths.
            lapData.Lap = lapList.Count + 1;
            lapData.Hit = data.Hit;
            lapData.Totaltime = data.Time;
            lapList.Add(lapData);

            // raceGoalFlg is shared by all tags: once any tag reaches the target lap count, every
            // tag is marked finished at its next recorded pass (this one included).
            if (lapData.Lap >= this.raceTotalTime)
            {
              this.raceGoalFlg = true;
            }
          }

          row = raceTableDao.AddData(trainingEntryData, 10, data);

          // When the table returns no row, the method returns early, skipping the gap update, the
          // finish handling and the view refresh.
          if (row == null)
          {
            return;
          }

          //ＬＩＳＴ外で集計
          //ベスト10情報の取得
          try
          {
            DataRow[] rows = this.raceTableDao.SelectData(10);

            // Despite the names, lastRow stays on the leader (rows[0]) for the whole loop and
            // todayRow follows the row just above the current one; topdiff measures against the
            // leader and timediff against the car ahead.
            DataRow lastRow = rows[0];
            DataRow todayRow = rows[0];
            for (int ii = 0; ii < rows.Length; ii++)
            {
              DataRow row1 = rows[ii];
              int lap2 = (int)row1["lap"];
              TimeSpan ts2 = (TimeSpan)row1["time"];
              // 100000 ticks equal 10 ms, so n2 is the row's total time in hundredths of a second,
              // the same unit as RaceLapData.Totaltime.
              long n2 = ts2.Ticks / 100000;
              string id2 = (string)row1["tagid"];
              string idLast = (string)lastRow["tagid"];
              string idTop = (string)todayRow["tagid"];

              //一位だったとき
              if (id2.Equals(idLast))
              {
                // The leader's row has no gaps to show.
                row1["timediff"] = "";
                row1["topdiff"] = "";
              }
              else
              {
                int topLap1 = (int)lastRow["lap"];
                int topLap2 = (int)lastRow["lap2"];
                int topLap3 = (int)lastRow["lap3"];

                //自分の周回より少ない場合
                if (lap2 - topLap2 > 0)
                {
                  //完走車について
                  if (lap2 >= topLap1 - 1)
                  {
                    // The leader's record for the same lap is picked with the lap2 column as an
                    // offset, e.g. lap2 0 and this car on lap 5 reads index 4; a total of 6123
                    // against the leader's 6000 gives "1.23".
                    RaceLapData lap = entryLaps[idLast][lap2 - topLap2 - 1];
                    long base2 = n2 - lap.Totaltime;
                    row1["topdiff"] = ((double)base2 / 100).ToString("0.00");
                  }
                  else
                  {
                    // Cars more than one lap down show the lap deficit, e.g. leader on 8 and this
                    // car on 5 gives "3lap".
                    row1["topdiff"] = (topLap1 - lap2).ToString() + "lap";
                  }
                }
                else
                {
                  row1["topdiff"] = "";
                }

                int lastlap1 = (int)todayRow["lap"];
                int lastlap2 = (int)todayRow["lap2"];
                int lastlap3 = (int)todayRow["lap3"];

                //完走車について
                if (lap2 >= lastlap1 - 1)
                {
                  List<RaceLapData> lapList = entryLaps[idTop];
                  // Same comparison against the car ahead, using that car's lap list; a
                  // non-positive index offset leaves the gap blank.
                  int diff = lap2 - lastlap2;
                  if (diff > 0)
                  {
                    RaceLapData lap = lapList[diff - 1];
                    long base2 = n2 - lap.Totaltime;
                    row1["timediff"] = ((double)base2 / 100).ToString("0.00");
                  }
                  else
                  {
                    row1["timediff"] = "";
                  }
                }
                else
                {
                  row1["timediff"] = (lastlap1 - lap2).ToString() + "lap";
                }
                // Advances the reference for the next row's timediff.
                todayRow = row1;
              }
            }
          }
          catch (Exception exp)
          {
            // A failure here, such as a row with null lap or time, leaves the remaining gaps
            // unchanged but does not stop the finish handling below.
            log4net.LogManager.GetLogger(this.GetType()).Error(exp.Message, exp);
          }
        }

        //10周再終了時間チェック
        if (!trainingEntryData.Flg10 && this.raceGoalFlg)
        {
          // Marks this tag finished and, when a row was produced, flags the row and announces its
          // number and name.
          trainingEntryData.Flg10 = true;
          if (row != null)
          {
            row["flg"] = true;
            StringBuilder stb = new StringBuilder();
            stb.AppendFormat(raceConfig.RaceVoiceConfig.RaceCallGoll, row["no"].ToString(), row["name"].ToString());
            this.rpkSpeech.Speak(stb.ToString());
          }
          // The all-finished call is spoken only when every top-ten row has a true flg; a missing
          // or false flag on any row suppresses it.
          bool flg = true;
          foreach (DataRow row1 in raceTableDao.SelectData(10))
          {
            if (row1["flg"] == null || row1["flg"] == System.DBNull.Value)
            {
              flg = false;
              break;
            }
            if (!(bool)row1["flg"])
            {
              flg = false;
              break;
            }
          }
          if (flg)
          {
            this.rpkSpeech.Speak(raceConfig.RaceVoiceConfig.RaceCallAllGoll);
          }
        }

        // The view is refreshed after each processed read, including reads from already finished
        // tags.
        if(ViewReflesh != null)
        {
          ViewReflesh(mode);
        }
      }
      catch (Exception exp)
      {
        log4net.LogManager.GetLogger(this.GetType()).Error(exp.Message, exp);
      }

    }

    public List<RaceLapData> GetRaceLaps(string tagid)
    {

      // Returns a new list holding the same RaceLapData objects, so callers can add or remove
      // entries without touching the stored list, but changes to the objects themselves are
      // shared.
      List<RaceLapData> lapDataList = new List<RaceLapData>();
      lock (entryLaps)
      {
        if (entryLaps.ContainsKey(tagid))
        {
          List<RaceLapData> list = entryLaps[tagid];
          foreach(RaceLapData lap in list){
            lapDataList.Add(lap);
          }
        }
        else
        {
          // null, not an empty list, signals a tag with no recorded laps.
          return null;
        }
      }
      return lapDataList;
    }


    public void UpdateRaceLaps(string tagid, List<RaceLapData> laps)
    {
      lock (this.lockObj)
      {
        // An empty list is ignored entirely: no row change, no save, no refresh.
        if (laps.Count > 0)
        {
          DataRow[] rows = raceTableDao.SelectData(10);
          foreach (DataRow row in rows)
          {
            // Only the top-ten rows are searched, so a tag outside them is not updated and its
            // stored laps are not replaced.
            if(((string)row["tagid"]).Equals(tagid)){
              // The last element's Lap becomes the row's lap count, with lap2 reset to 0 and lap3
              // set to the same count.
              int lap = laps[laps.Count - 1].Lap;
              row["lap"] = lap;
              row["lap2"] = 0;
              row["lap3"] = lap;

              if(row["avetime"]!=System.DBNull.Value){
                // The average is stored over lap-1 laps, because the first pass has no lap time of
                // its own. With one lap or fewer the average is cleared.
                if (lap - 1 > 0)
                {
                  // e.g. avetime 120.0 with lap 5 gives an average of 30.0.
                  row["ave"] = (double)row["avetime"] / (lap - 1);
                }
                else
                {
                  row["ave"] = System.DBNull.Value;
                }
              }

              // The caller's list itself is stored, so later changes to it by the caller show up
              // in the saved laps.
              entryLaps[tagid] = laps;
              //結果保存
              RaceDataIO.Save(raceDataProp,raceTableDao, entryLaps);
              
              break;
            }
          }
          if (this.ViewReflesh != null)
          {
            this.ViewReflesh(this.mode);
          }
        }
      }
    }
 


    #region 印刷

    /// <summary>
    ///     印刷イベント
    /// </summary>
    /// <param name="e"></param>
    protected override int printTitle(PrintPageEventArgs e)
    {
      //header
      String text = DateTime.Now.ToString("yyyy年 MM月 dd日 HH:mm:ss") + " " + raceDataProp.PrintTitle + " " + raceDataProp.RaceTime.ToString() + "周レース" + " Page[" + printPage.ToString() + "]";

      // The header line is timestamp, title, RaceTime as a lap count and page number, drawn at the
      // top-left margin.
      Font headerFont = new System.Drawing.Font("ＭＳ 明朝", 16);

      e.Graphics.DrawString(text, headerFont, Brushes.Black,
           e.MarginBounds.Left, e.MarginBounds.Top, new StringFormat());

      Size size = TextRenderer.MeasureText(text, headerFont);

      // The returned offset is the y position just below the header text, where the 3-pixel rule
      // is drawn and where the body printing continues.
      int offset = e.MarginBounds.Top + size.Height;

      Pen penLine = new Pen(Color.Black, 3);
      e.Graphics.DrawLine(penLine, e.MarginBounds.Left, offset, e.MarginBounds.Right, offset);

      return offset;
    }

    #endregion

    /// <summary>
    /// csv出力
    /// </summary>
    /// <param name="filename"></param>
    public override void exportCsv(String filename)
    {
      //出力用のcsv
      System.Text.StringBuilder stbcsv = new System.Text.StringBuilder();
      // The file is a header line followed by the base CSV of the top-ten rows, written in
      // Shift_JIS and overwriting any existing file.
      stbcsv.Append(DateTime.Now.ToString("yyyy年 MM月 dd日 HH:mm:ss") + " " + raceDataProp.PrintTitle + " " + raceDataProp.RaceTime.ToString() + "周レース").AppendLine();
      //ゼッケン, 選手名、IDタグID，所属チーム、初回ライン通過時刻、周回数1周目走行時刻～
      stbcsv.Append(exportCsv(raceTableDao.SelectData(10))).AppendLine();
      //書き込むファイルを開く
      using (StreamWriter sw = new StreamWriter(filename, false,
          Encoding.GetEncoding("shift_jis")))
      {
        //内容を書き込む
        sw.Write(stbcsv);
      }
    }

  }
}
