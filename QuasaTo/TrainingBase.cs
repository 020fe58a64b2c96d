/*
 * Runs an entry session for a timed run and turns its results into printed pages, a CSV file and
 * result objects. doEntry opens the entry dialog modally while a receive thread runs. Each tag
 * read reaching commonData_ICTagRecive is routed by mode: in entry mode it goes to the dialog and
 * into the three result tables (2, 4 and 10) held by raceTableDao, and in race mode it goes to the
 * subclass's doRaceICTagReciv. Printing is a PrintDocument page callback: PrintInit snapshots the
 * tables and resets counters, then each PrintPage call continues from printRownum, printUserCount
 * and printLapTopLine. Result rows come first, then an optional lap-time grid ten entrants wide.
 * exportCsv and GetRaceResultDatas read table 10 and entryLaps directly.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using QuasaTo;
using System.Data;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Drawing;
using System.Speech.Synthesis;
using System.Text;
using System.IO;
using log4net;


namespace QuasaTo
{
	/// <summary>
	/// Subclasses must supply IsStagger, which is passed to every table update in UpdateEntryData,
	/// and doRaceICTagReciv, which receives tag reads while mode is DoRace.
	/// </summary>
	internal abstract class TrainingBase
	{
		/// <summary>
		/// Held while doEntry builds frmEntry and sets mode to Entry, and while doEntryICTagReciv
		/// uses frmEntry, so a read arriving from the receive path does not use the dialog while it
		/// is being created.
		/// </summary>
		protected object lockObj = new object();

		protected delegate void AddEntryDelegate(ICTagData icTagData);

		protected delegate void DelEntryDelegate(ICTagData icTagData);

		protected delegate void SetEntryDelegate(int entryno, ICTagData icTagData);

		/// <summary>
		/// A negative value means PrintInit has not run; PrintResult then draws nothing and returns
		/// false.
		/// </summary>
		protected int printListFlg = -1;
		/// <summary>
		/// Row index into printList10 while printing results, then reused as the lap index while
		/// printing the lap grid.
		/// </summary>
		protected int printRownum = -1;
		/// <summary>
		/// Page number shown in the title; PrintInit sets it to 1 and PrintResult increments it
		/// only when another result page follows.
		/// </summary>
		protected int printPage = -1;
		/// <summary>
		/// Y position of the last result row drawn; PrintLapInit uses it to start the lap grid
		/// below the results on the same page.
		/// </summary>
		protected int printResultHeight = -1;
		public TimerDelegate TimerEvent;
		public ViewRefleshDelegate ViewReflesh;
		public SignalRefleshDelegate SignalReflesh;

		#region メンバ変数

		protected ThreadColtrol threadColtrol;
		protected BBSPostInf bbsdPost;

		protected FrmEntry frmEntry;

		protected System.Windows.Forms.Form ownerFrom;

		protected RaceTableDAO raceTableDao;

		protected ModeEnum mode;

		protected System.Threading.Timer timer;

		protected DateTime startTime;

		protected RaceConfig raceConfig;
		protected DateTime bbsCallTime = DateTime.Now;

		protected bool testMode;


		protected bool timerflg;

		/// <summary>
		/// Snapshots taken by PrintInit; of the three, only printList10 is read by the print code.
		/// </summary>
		protected DataRow[] printList2;

		protected DataRow[] printList4;

		protected DataRow[] printList10;

		protected RpkSpeech rpkSpeech;

		protected bool startFlg;

		protected bool startPi1Flg;
		protected bool startPi2Flg;
		protected bool startPi3Flg;
		protected bool startPi4Flg;
		protected bool startPi5Flg;

		protected Dictionary<int, int> timeCallMap;
		/// <summary>
		/// Keyed by tag id; GetEntryData returns null when the map itself is null or the id is
		/// absent, and its Flg2/Flg4 flags stop updates to tables 2 and 4.
		/// </summary>
		protected Dictionary<string, TrainingEntryData> trainingEntryDataMap;
		/// <summary>
		/// Laps per tag id, read by PrintLap and GetRaceResultDatas; an id with no entry is treated
		/// as having no laps.
		/// </summary>
		protected Dictionary<string, List<RaceLapData>> entryLaps;

		protected RaceResult.RaceDataProp raceDataProp;

		protected TimeSpan raceTime;
		protected int raceTotalTime;

		#endregion

		/// <summary>
		/// レース結果用プロパティ
		/// </summary>
		public RaceResult.RaceDataProp RaceDataProp
		{
			get { return this.raceDataProp; }
		}


		/// <summary>
		/// ラウンドIDプロパティ
		/// </summary>
		public string RaceRoundid
		{
			get { return raceDataProp.RaceRoundid; }
			// Changing the round id also clears Name on raceDataProp.
			set
			{
				raceDataProp.RaceRoundid = value;
				raceDataProp.Name = null;
			}
		}

		/// <summary>
		/// Race名プロパティ
		/// </summary>
		public string RaceTitle
		{
			get { return raceDataProp.RaceTitle; }
			set
			{
				raceDataProp.RaceTitle = value;
			}
		}

		/// <summary>
		/// 印刷用レースタイトルプロパティ
		/// </summary>
		public string PrintTitle
		{
			get { return raceDataProp.PrintTitle; }
			set
			{
				raceDataProp.PrintTitle = value;
			}
		}
			
		/// <summary>
		/// レース総時間プロパティ
		/// </summary>
		public virtual int RaceTotalTime
		{
			get { return raceTotalTime; }
			// Keeps raceDataProp.RaceTime in step, because printTitle uses it as the fallback
			// title and exportCsv writes it in the file header.
			set
			{
				raceTotalTime = value;
				raceDataProp.RaceTime = raceTotalTime;
			}
		}
		/// <summary>
		/// 時間設定タブの経過時間プロパティ
		/// </summary>
		public virtual TimeSpan RaceTime
		{
			get { return raceTime; }
			set { raceTime = value; }
		}
		/// <summary>
		/// 無線受信イベント
		/// </summary>
		/// <param name="data"></param>
		protected void commonData_ICTagRecive(ICTagData data)
		{
			try
			{
				// Reads in any mode other than Entry or DoRace, including Non after doEntry ends,
				// are dropped. Exceptions are logged and not rethrown to the caller.
				switch (mode)
				{
					case ModeEnum.Entry:
						this.doEntryICTagReciv(data);
						break;
					case ModeEnum.DoRace:
						this.doRaceICTagReciv(data);
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
			}
			finally
			{
			}
		}

		protected void commonData_ICTagReciveDobon(ICTagData data)
		{
			try
			{
				switch (mode)
				{
					case ModeEnum.Entry:
						break;
					case ModeEnum.DoRace:
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
			}
			finally
			{
			}
		}

		/// <summary>
		/// エントリモードを開始する。
		/// </summary>
		/// <param name="clearEntry">前回のデータが残っているとクリアするフラグ</param>
		public void doEntry(bool clearEntry, bool test)
		{
			// Runs the whole entry phase synchronously. It optionally connects the board, sets the
			// title, optionally clears the tables, initialises the tag reader, starts the receive
			// thread and shows the dialog until it closes. Whatever happens, the finally block
			// puts mode back to Non and closes the board connection.
			try
			{
				if (this.raceConfig.ExtBBSConfig.ExtBbsOn)
				{
					try
					{
						// A failure here is logged and shown, but entry continues without the
						// board.
						this.bbsdPost = BBSPostFactory.getInstance(this.raceConfig.ExtBBSConfig.ExtBbsType,
									this.raceConfig.ExtBBSConfig.ExtBbsIPAdress,
									this.raceConfig.ExtBBSConfig.ExtBbsPort);
					}
					catch (Exception ex)
					{
						log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
						System.Windows.Forms.MessageBox.Show("拡張電光掲示板の初期化に失敗しました。", "拡張電光掲示板エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
				}
				// With preregistered entry data the titles come from it; otherwise the title is
				// cleared here and later set from the dialog's EntryClass once the dialog closes.
				if (this.threadColtrol.CommonData.RaceEntryData != null)
				{
					this.RaceTitle = this.threadColtrol.CommonData.RaceEntryData.name;
					this.PrintTitle = this.threadColtrol.CommonData.RaceEntryData.title;
				}
				else
				{
					this.RaceTitle = "";
				}
				if (clearEntry)
				{
					// Clearing happens before GetEntryDatas(10) loads existing entries, so with
					// clearEntry the dialog starts empty.
					this.raceTableDao.Clear();
				}
				if (this.raceConfig.UseICTag)
				{
					this.threadColtrol.InitFtdi(false);
				}
				try
				{
					// The thread is started before the dialog is shown so reads can arrive while
					// it is open.
					this.threadColtrol.InitThread(test);
					this.threadColtrol.StartThread(test);
					lock (this.lockObj)
					{
						// frmEntry is created and mode switched to Entry under the lock, so
						// doEntryICTagReciv either sees no dialog or a fully built one.
						List<ICTagData> entryDatas = this.raceTableDao.GetEntryDatas(10);
						this.frmEntry = new FrmEntry(this.threadColtrol.CommonData, entryDatas);
						this.mode = ModeEnum.Entry;
					}
					// ShowDialog blocks until the user closes the dialog; the thread is stopped
					// only afterwards.
					this.frmEntry.ShowDialog(ownerFrom);
					if (this.threadColtrol.CommonData.RaceEntryData == null)
					{
						this.RaceTitle = this.frmEntry.EntryClass;
						this.PrintTitle = this.frmEntry.EntryClass;
					}

					this.threadColtrol.StopThread();
				}
				finally
				{
					// CloseFtdi runs in a finally, so it is reached whether thread start or the
					// dialog succeeded or threw.
					this.threadColtrol.CloseFtdi();
				}
			}
			catch (Exception ex)
			{
				log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
				try
				{
					// On failure the dialog is closed and disposed; any error during that cleanup
					// is swallowed so the message box below still appears.
					if (this.frmEntry != null)
					{
						this.frmEntry.Close();
						this.frmEntry.Dispose();
						this.frmEntry = null;
					}
				}
				catch (Exception)
				{
				}
				MessageBox.Show(ex.Message, "計測開始エラー");
			}
			finally
			{
				try
				{
					// Returning to Non makes commonData_ICTagRecive ignore later reads.
					this.mode = ModeEnum.Non;
					if (this.bbsdPost != null)
					{
						this.bbsdPost.Close();
						this.bbsdPost = null;
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// エントリー画面へ転送
		/// </summary>
		/// <param name="data"></param>
		protected void doEntryICTagReciv(ICTagData data)
		{
			// Runs on the thread that delivers the read. The dialog is updated directly, while
			// table changes are queued to the UI thread through ownerFrom.BeginInvoke and not
			// awaited.
			lock (lockObj)
			{
				if (this.frmEntry != null)
				{
					// A delete read removes the entry from the dialog and, through DelEntryData,
					// from all three tables.
					if (data.Entrydel)
					{
						this.frmEntry.DelEntry(data);
						this.ownerFrom.BeginInvoke(new DelEntryDelegate(this.DelEntryData), new object[] { data });
					}
					else
					{
						// When preregistered entry data exists, reads not flagged RaceEntry are
						// ignored entirely.
						if (this.threadColtrol.CommonData.RaceEntryData != null && !data.RaceEntry)
						{
							return;
						}
						if (!data.Entryadd)
						{
							// The sound plays before AddEntry, so it plays even when AddEntry then
							// returns no entry number.
							this.rpkSpeech.entrySound.Play();
						}
						int entryNo = this.frmEntry.AddEntry(data);
						// Only a positive entry number from the dialog is written to the tables;
						// zero or a negative number leaves them unchanged.
						if (entryNo > 0)
						{
							this.ownerFrom.BeginInvoke(new SetEntryDelegate(this.SetEntryData), new object[] { entryNo, data });
						}

					}
				}
			}
		}

		/// <summary>
		///  エントリデータ取得
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public TrainingEntryData GetEntryData(string id)
		{
			if (this.trainingEntryDataMap == null)
			{
				return null;
			}
			if (this.trainingEntryDataMap.ContainsKey(id))
			{
				return this.trainingEntryDataMap[id];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 指定行を削除（Entry）
		/// </summary>
		/// <param name="data"></param>
		protected void DelEntryData(ICTagData data)
		{
			// The same id is removed from tables 2, 4 and 10 before the view is refreshed with the
			// current mode.
			this.raceTableDao.DelData(2, data.Id);
			this.raceTableDao.DelData(4, data.Id);
			this.raceTableDao.DelData(10, data.Id);
            if (this.ViewReflesh != null)
            {
                this.ViewReflesh.Invoke(this.mode);
            }
		}

		//指定行を更新（計測中）
		public void UpdateEntryData(string id, int lap)
		{
			// Table 10 is always updated. Tables 2 and 4 are updated only when an entry exists for
			// the id and its Flg2/Flg4 is false; for example, with Flg2 true and Flg4 false,
			// tables 4 and 10 change. An unknown id updates table 10 alone.
			TrainingEntryData trainingEntryData = this.GetEntryData(id);
			if (trainingEntryData != null)
			{
				if (!trainingEntryData.Flg2)
				{
					this.raceTableDao.UpdateEntryData(2, id, lap, this.IsStagger);
				}
				if (!trainingEntryData.Flg4)
				{
					this.raceTableDao.UpdateEntryData(4, id, lap, this.IsStagger);
				}
			}
			this.raceTableDao.UpdateEntryData(10, id, lap, this.IsStagger);
		}

		// TTSを停止
		public void StopSpeech()
		{
			if (this.rpkSpeech != null)
			{
				this.rpkSpeech.StopAll();
			}
		}

		//指定行を更新（Entry）
		protected void SetEntryData(int entryno, ICTagData data)
		{
			// The same entry is written to all three tables. The row returned for table 2 supplies
			// the entry number that fills placeholder {0} of the configured EntryCall text.
			DataRow dataRow = this.raceTableDao.SetData(2, entryno, data);
			this.raceTableDao.SetData(4, entryno, data);
			this.raceTableDao.SetData(10, entryno, data);

			// The announcement follows the same Entryadd rule as the sound in doEntryICTagReciv.
			if (!data.Entryadd)
			{
				StringBuilder entrycall = new StringBuilder();
				entrycall.AppendFormat(this.raceConfig.RaceVoiceConfig.EntryCall, dataRow["entry"]);
				this.rpkSpeech.Speak(entrycall.ToString());
			}
            if (this.ViewReflesh != null)
            {
                this.ViewReflesh.Invoke(this.mode);
            }
		}

		#region timer event

		public abstract bool IsStagger { get; }

		#endregion

		#region
		protected abstract void doRaceICTagReciv(ICTagData data);
		#endregion


		#region 印刷処理
		/// <summary>
		/// False while result pages are printing; PrintLapInit sets it so later PrintPage calls go
		/// straight to PrintLap.
		/// </summary>
		private bool printLapFlg = false;
		/// <summary>
		/// Y position where the lap grid header is drawn on the current page.
		/// </summary>
		private int printLapTopLine = 0;
		/// <summary>
		/// Index into printList10 of the first entrant in the current group of ten lap columns.
		/// </summary>
		private int printUserCount = 0;

		/// <summary>
		/// 印刷開始時の前処理
		/// </summary>
		public virtual void PrintInit(int flg)
		{
			// Must be called before each print job, because PrintPage continues from these
			// counters. A negative flg makes PrintResult draw nothing, so the job goes straight to
			// the lap grid or ends.
			this.printList2 = this.raceTableDao.SelectData(2);
			this.printList4 = this.raceTableDao.SelectData(4);
			this.printList10 = this.raceTableDao.SelectData(10);
			this.printListFlg = flg;
			this.printRownum = 0;
			this.printPage = 1;
			this.printLapFlg = false;
		}

		/// <summary>
		/// 印刷ドキュメントPrintPageイベントで印刷処理をする
		/// 1枚目の印刷がおわったらHasMorePagesをtrueにしてPrintPageイベントを発生させて2枚目以降の印刷をする
		/// 全ての印刷が終わったらHasMorePagesをfalseにして処理を終了される
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public virtual void PrintPage(object sender, PrintPageEventArgs e)
		{
			// On the page where the result rows run out, the lap grid starts on that same page
			// when PrintLapTime is set. Later pages print only laps until PrintLap returns false.
			if (!this.printLapFlg)
			{
				//結果印刷部
				if (PrintResult(e))
				{
					e.HasMorePages = true;
				}
				else
				{
					if (this.raceConfig.PrintLapTime)
					{
						PrintLapInit(e);
						e.HasMorePages = PrintLap(e);
					}
					else
					{
						e.HasMorePages = false;
					}
				}
			}
			else
			{
				//LapTime印刷部
				e.HasMorePages = PrintLap(e);
			}
		}

		/// <summary>
		/// 結果印刷処理
		/// </summary>
		/// <param name="e"></param>
		public virtual bool PrintResult(PrintPageEventArgs e)
		{
			if (this.printListFlg < 0)
			{
				return false;
			}

			// printTitle returns the y of the title rule; the column header starts half a row
			// below it.
			int nowTopLine = this.printTitle(e);

			Font printFont = new Font("ＭＳ 明朝", 10);
			Size printSize = System.Windows.Forms.TextRenderer.MeasureText("サイズ用", printFont);
			// Row height is the measured text height plus one fifth; for example, 15 becomes 15 +
			// 3 = 18.
			printSize.Height += printSize.Height / 5;

			Pen pen = new Pen(Color.Black, 1);

			nowTopLine += printSize.Height / 2;

			//印字の表示箇所の指定
			StringFormat format_left = new StringFormat();
			format_left.Alignment = StringAlignment.Near;

			StringFormat format_right = new StringFormat();
			format_right.Alignment = StringAlignment.Far;

			StringFormat format_center = new StringFormat();
			format_center.Alignment = StringAlignment.Center;

			DataRow[] printList = null;
			printList = this.printList10;
			double w = e.MarginBounds.Width;

			// The seven column widths add up to 95% of the margin width (5+40+5+20+10+10+5).
			int noLineWidth = (int)(w * 0.05);
			int nameLineWidth = (int)(w * 0.40);
			int lapLineWidth = (int)(w * 0.05);
			int timeLineWidth = (int)(w * 0.20);
			int bestLineWidth = (int)(w * 0.10);
			int aveLineWidth = (int)(w * 0.10);
			int entryLineWidth = (int)(w * 0.05);

			int x = e.MarginBounds.Left;

			Rectangle noRect = new Rectangle(x, nowTopLine, noLineWidth, printSize.Height);
			x += noLineWidth;
			Rectangle nameRect = new Rectangle(x, nowTopLine, nameLineWidth, printSize.Height);
			x += nameLineWidth;
			Rectangle lapRect = new Rectangle(x, nowTopLine, lapLineWidth, printSize.Height);
			x += lapLineWidth;
			Rectangle timeRect = new Rectangle(x, nowTopLine, timeLineWidth, printSize.Height);
			x += timeLineWidth;
			Rectangle bestRect = new Rectangle(x, nowTopLine, bestLineWidth, printSize.Height);
			x += bestLineWidth;
			Rectangle aveRect = new Rectangle(x, nowTopLine, aveLineWidth, printSize.Height);
			x += aveLineWidth;
			Rectangle entryRect = new Rectangle(x, nowTopLine, entryLineWidth, printSize.Height);
			x += entryLineWidth;
			// DrawLine passes this rectangle's Width as the end x; since Width is
			// MarginBounds.Right, each rule spans from the left to the right margin.
			Rectangle lineRect1 = new Rectangle(e.MarginBounds.Left, nowTopLine, e.MarginBounds.Right, printSize.Height);

			e.Graphics.DrawString("No", printFont, Brushes.Black, noRect, format_center);
			e.Graphics.DrawString("Name", printFont, Brushes.Black, nameRect, format_left);
			e.Graphics.DrawString("Lap", printFont, Brushes.Black, lapRect, format_center);
			e.Graphics.DrawString("Time", printFont, Brushes.Black, timeRect, format_center);
			e.Graphics.DrawString("Best", printFont, Brushes.Black, bestRect, format_center);
			e.Graphics.DrawString("Ave", printFont, Brushes.Black, aveRect, format_center);
			e.Graphics.DrawString("ENo", printFont, Brushes.Black, entryRect, format_right);
			e.Graphics.DrawLine(pen, lineRect1.Left, (lineRect1.Bottom), lineRect1.Width, lineRect1.Bottom);

			int top = printSize.Height + nowTopLine;

			//1ページ分ずつ印刷する
			int rows = (e.MarginBounds.Bottom - top) / printSize.Height;
			for (int i = 0; i < rows; i++)
			{
				if (this.printRownum >= printList.Length)
				{
					//印刷完了
					break;
				}

				top = (i + 1) * printSize.Height + nowTopLine;
				// Records the last drawn row so PrintLapInit can place the lap grid under it.
				this.printResultHeight = top;

				lineRect1.Y = top;
				noRect.Y = top;
				nameRect.Y = top;
				lapRect.Y = top;
				timeRect.Y = top;
				bestRect.Y = top;
				aveRect.Y = top;
				entryRect.Y = top;


				//印刷データ取得
				DataRow dr = printList[this.printRownum];

				string no = (this.printRownum + 1).ToString();
				string name = (string)dr["name"];
				string lapnum = "";
				string time = "";
				string best = "";
				string ave = "";
				string entry = "";

				//周回数
				if (dr["lap"] != System.DBNull.Value)
				{
					lapnum = ((int)dr["lap"]).ToString();
				}
				//ラップタイム
				if (dr["time"] != System.DBNull.Value)
				{
					TimeSpan showTime = (TimeSpan)dr["time"];
					StringBuilder msg = new StringBuilder();
					// Formats as h:mm:ss.fff when hours exist, m:ss.fff when minutes exist,
					// otherwise s.fff. For example, 1 minute 5.042 seconds prints as 1:05.042.
					if (showTime.Hours > 0)
					{
						msg.AppendFormat("{0}:{1}:{2}.{3}", showTime.Hours.ToString("0"), showTime.Minutes.ToString("00"), showTime.Seconds.ToString("00"), showTime.Milliseconds.ToString("000"));
					}
					else if (showTime.Minutes > 0)
					{
						msg.AppendFormat("{0}:{1}.{2}", showTime.Minutes.ToString("0"), showTime.Seconds.ToString("00"), showTime.Milliseconds.ToString("000"));
					}
					else
					{
						msg.AppendFormat("{0}.{1}", showTime.Seconds.ToString("0"), showTime.Milliseconds.ToString("000"));
					}
					time = msg.ToString();
				}
				//ベストタイム
				if (dr["bast"] != System.DBNull.Value)
				{
					// The best time is stored in the column named "bast" as a double.
					best = ((double)dr["bast"]).ToString("0.000");
				}
				//アベレージタイム
				if (dr["ave"] != System.DBNull.Value)
				{
					ave = ((double)dr["ave"]).ToString("0.000");
				}
				//エントリー番号
				if (dr["entry"] != System.DBNull.Value)
				{
					// The entry number column holds a short, so any other type fails this cast.
					entry = ((short)dr["entry"]).ToString("0");
				}

				e.Graphics.DrawString(no, printFont, Brushes.Black, noRect, format_left);
				e.Graphics.DrawString(name, printFont, Brushes.Black, nameRect, format_left);
				e.Graphics.DrawString(lapnum, printFont, Brushes.Black, lapRect, format_right);
				e.Graphics.DrawString(time, printFont, Brushes.Black, timeRect, format_right);
				e.Graphics.DrawString(best, printFont, Brushes.Black, bestRect, format_right);
				e.Graphics.DrawString(ave, printFont, Brushes.Black, aveRect, format_right);
				e.Graphics.DrawString(entry, printFont, Brushes.Black, entryRect, format_right);

				lineRect1.Height = printSize.Height;
				e.Graphics.DrawLine(pen, lineRect1.Left, (lineRect1.Bottom), lineRect1.Width, lineRect1.Bottom);

				this.printRownum++;
			}
			//印刷データがまだ残っていたらtrueで次のページの印刷を開始する
			if (this.printRownum < printList.Length)
			{
				this.printPage++;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Lap印刷処理
		/// </summary>
		/// <param name="e"></param>
		public virtual bool PrintLapInit(PrintPageEventArgs e)
		{
			// Puts the lap grid two text heights below the last result row and restarts at lap
			// index 0 with the first group of ten entrants. It always returns true.
			this.printLapFlg = true;

			Font printFont = new Font("ＭＳ 明朝", 10);
			Size printSize = System.Windows.Forms.TextRenderer.MeasureText("サイズ用", printFont);
			this.printRownum = 0;
			this.printUserCount = 0;
			this.printLapTopLine = this.printResultHeight + printSize.Height * 2;
			return true;
		}

		public virtual bool PrintLap(PrintPageEventArgs e)
		{
			Font printFont8 = new Font("ＭＳ 明朝", 8);
			Font printFont7 = new Font("ＭＳ 明朝", 7);
			Font printFont6 = new Font("ＭＳ 明朝", 6);
			// Sizes come from one character at 8 points. The lap-number column is twice its width,
			// and the rest is split into ten entrant columns; for example, width 700 and character
			// width 12 give 24 and (700-24)/10 = 67.
			Size printSize = System.Windows.Forms.TextRenderer.MeasureText("サ", printFont8);

			Pen pen = new Pen(Color.Black, 1);
			Pen pen5 = new Pen(Color.Black, 0.5f);

			//印字の表示箇所の指定
			StringFormat format_left = new StringFormat();
			format_left.Alignment = StringAlignment.Near;

			StringFormat format_right = new StringFormat();
			format_right.Alignment = StringAlignment.Far;

			StringFormat format_center = new StringFormat();
			format_center.Alignment = StringAlignment.Center;
            format_center.Trimming = StringTrimming.None;

            double w = e.MarginBounds.Width;
			int heardFontSize = printSize.Width * 2;

			//ラップ番号の印字領域軸
			int lapNumberLineWidth = (int)((w - heardFontSize) / 10);

			int x = e.MarginBounds.Left;

            DataRow[] printList = this.printList10;

            // Entrants left for this group, capped at ten; 23 entrants give groups of 10, 10 and
            // 3. The method returns false when none remain, including an empty list.
            int printUserCount = printList.Length - this.printUserCount;
			if (printUserCount > 10)
			{
				printUserCount = 10;
			}
			if (printUserCount <= 0)
			{
				return false;
			}

			Rectangle lapNumberRect = new Rectangle(x, this.printLapTopLine, heardFontSize, printSize.Height);
			x += heardFontSize;

			Rectangle[] userRect = new Rectangle[printUserCount];
			for (int c = 0; c < userRect.Length; c++)
			{
				userRect[c] = new Rectangle(x, this.printLapTopLine, lapNumberLineWidth, printSize.Height);
				x += lapNumberLineWidth;
			}

			// The rule's end x is the right edge of the last column in use.
			Rectangle lineRect1 = new Rectangle(e.MarginBounds.Left, this.printLapTopLine, userRect[printUserCount - 1].Right, printSize.Height);

			//見出し部分の印刷
			e.Graphics.DrawString("Lap", printFont6, Brushes.Black, lapNumberRect, format_center);
            e.Graphics.DrawRectangle(pen5, lapNumberRect.Left, lapNumberRect.Top, lapNumberRect.Width, lapNumberRect.Height);
            for (int c = 0; c < userRect.Length; c++)
			{
				string userName = (string)printList[this.printUserCount + c]["name"];
				e.Graphics.DrawString((c + 1).ToString() + " " + userName, printFont6, Brushes.Black, userRect[c], format_center);
				e.Graphics.DrawRectangle(pen5, userRect[c].Left, userRect[c].Top, userRect[c].Width, userRect[c].Height);
			}
			e.Graphics.DrawLine(pen, lineRect1.Left, (lineRect1.Bottom), lineRect1.Width, lineRect1.Bottom);

			int top = printSize.Height + this.printLapTopLine;

			//1ページ分ずつ印刷する
			int rows = (e.MarginBounds.Bottom - top) / printSize.Height;
			for (int i = 0; i < rows; i++)
			{
				top = (i + 1) * printSize.Height + this.printLapTopLine;

				lapNumberRect.Y = top;
				// Stays true if no entrant in the group has a lap at printRownum, which means the
				// group is finished.
				bool nextFlg = true;
				for (int c = 0; c < userRect.Length; c++)
				{
					userRect[c].Y = top;
					string tagid = (string)printList[this.printUserCount + c]["tagid"];

					List<RaceLapData> laps = null;
					if (this.entryLaps.ContainsKey(tagid))
					{
						laps = this.entryLaps[tagid];
					}
					else
					{
						laps = new List<RaceLapData>();
					}
					if (this.printRownum < laps.Count)
					{
						// The trailing space in the format keeps right-aligned lap times off the
						// cell border.
						string lapTime = laps[this.printRownum].Time.ToString("0.000 ");
						e.Graphics.DrawString(lapTime, printFont7, Brushes.Black, userRect[c], format_right);
						e.Graphics.DrawRectangle(pen5, userRect[c].Left, userRect[c].Top, userRect[c].Width, userRect[c].Height);
						nextFlg = false;
					}

				}
				if (nextFlg)
				{
					// The next group starts on a fresh page two text heights from the top; with 20
					// entrants and printUserCount at 10, 20 < 20 fails and printing ends.
					if (this.printUserCount + 10 < printList.Length)
					{
						this.printUserCount += 10;
						this.printResultHeight = 0;
						this.printRownum = 0;
						this.printLapTopLine = printSize.Height * 2;
						return true;
					}
					else
					{
						return false;
					}
				}

				// A lap number is printed only for rows where at least one entrant in the group
				// has that lap.
				int lapNumber = this.printRownum + 1;
				e.Graphics.DrawString(lapNumber.ToString(), printFont7, Brushes.Black, lapNumberRect, format_center);
				e.Graphics.DrawRectangle(pen5, lapNumberRect.Left, lapNumberRect.Top, lapNumberRect.Width, lapNumberRect.Height);

				this.printRownum++;
			}
            // The page filled before the group ran out of laps, so the same group continues on the
            // next page from the current printRownum, two text heights from the top.
            this.printLapTopLine = printSize.Height * 2;
            return true;
		}

		/// <summary>
		/// タイトル印刷処理
		/// </summary>
		/// <param name="e"></param>
		protected virtual int printTitle(PrintPageEventArgs e)
		{
			// With no print title, the race time followed by a minutes suffix is used. The date
			// and page number are right-aligned on the same top line. The returned y is the bottom
			// of the title text, and the thick rule is drawn one tenth of the title height below
			// it.
			string printTitle = this.raceDataProp.PrintTitle;
			if (String.IsNullOrEmpty(this.raceDataProp.PrintTitle))
			{
				printTitle = this.raceDataProp.RaceTime.ToString() + "分レース";
			}

			string printDate = System.DateTime.Now.ToString("yyyy年 MM月 dd日 HH:mm:ss") + "[" + this.printPage.ToString() + "]";

			Font printFont = new Font("ＭＳ 明朝", 16);
			e.Graphics.DrawString(printTitle, printFont, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top, new StringFormat());


			printFont = new Font("ＭＳ 明朝", 10);
			StringFormat format_right = new StringFormat();
			format_right.Alignment = StringAlignment.Far;
			Size printSize = System.Windows.Forms.TextRenderer.MeasureText(printDate, printFont);
			Rectangle dateRect = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, printSize.Height);
			e.Graphics.DrawString(printDate, printFont, Brushes.Black, dateRect, format_right);


			printFont = new Font("ＭＳ 明朝", 16);
			printSize = System.Windows.Forms.TextRenderer.MeasureText(printTitle, printFont);
			int line = e.MarginBounds.Top + printSize.Height;
			Pen pen = new Pen(Color.Black, 3);
			e.Graphics.DrawLine(pen, e.MarginBounds.Left, (line + printSize.Height / 10), e.MarginBounds.Right, (line + printSize.Height / 10));


			return line;
		}
		#endregion 印刷処理

		#region 結果出力処理

		/// <summary>
		/// Overwrites the file with Shift_JIS text: one header line with the timestamp, print title
		/// and race time, then the CSV produced from table 10.
		/// </summary>
		public virtual void exportCsv(string filename)
		{
			StringBuilder headerBuilder = new StringBuilder();

			headerBuilder.Append(
				   System.DateTime.Now.ToString("yyyy年 MM月 dd日 HH:mm:ss") + " "
				+ this.raceDataProp.PrintTitle + " "
				+ this.raceDataProp.RaceTime.ToString() + "分レース")
			.AppendLine();

			// Reads table 10 afresh through SelectData rather than using the print snapshot.
			headerBuilder.Append(exportCsv(this.raceTableDao.SelectData(10))).AppendLine();

			using (StreamWriter sw = new StreamWriter(filename, false, Encoding.GetEncoding("shift_jis")))
			{
				sw.Write(headerBuilder);
			}

		}

		/// <summary>
		/// 抽出データからCSV形式の文字列を生成する。
		/// </summary>
		/// <param name="printList"></param>
		/// <returns></returns>
		public virtual string exportCsv(DataRow[] printList)
		{
			// Numbers rows from 1 in the order given, quotes the name, and formats the other
			// fields the same way PrintResult does.
			StringBuilder dataBuilder = new StringBuilder();
			dataBuilder.AppendFormat("No,Name,Lap,Time,Best,Ave,ENo").AppendLine();
			int _printRownum = 1;
			foreach (DataRow dr in printList)
			{
				string no = (_printRownum).ToString();
				string name = (string)dr["name"];
				string lapnum = "";
				string time = "";
				string best = "";
				string ave = "";
				string entry = "";

				//周回数
				if (dr["lap"] != System.DBNull.Value)
				{
					lapnum = ((int)dr["lap"]).ToString();
				}
				//ラップタイム
				if (dr["time"] != System.DBNull.Value)
				{
					TimeSpan showTime = (TimeSpan)dr["time"];
					StringBuilder msg = new StringBuilder();
					if (showTime.Hours > 0)
					{
						msg.AppendFormat("{0}:{1}:{2}.{3}", showTime.Hours.ToString("0"), showTime.Minutes.ToString("00"), showTime.Seconds.ToString("00"), showTime.Milliseconds.ToString("000"));
					}
					else if (showTime.Minutes > 0)
					{
						msg.AppendFormat("{0}:{1}.{2}", showTime.Minutes.ToString("0"), showTime.Seconds.ToString("00"), showTime.Milliseconds.ToString("000"));
					}
					else
					{
						msg.AppendFormat("{0}.{1}", showTime.Seconds.ToString("0"), showTime.Milliseconds.ToString("000"));
					}
					time = msg.ToString();
				}
				//ベストタイム
				if (dr["bast"] != System.DBNull.Value)
				{
					best = ((double)dr["bast"]).ToString("0.000");
				}
				//アベレージタイム
				if (dr["ave"] != System.DBNull.Value)
				{
					ave = ((double)dr["ave"]).ToString("0.000");
				}
				//エントリー番号
				if (dr["entry"] != System.DBNull.Value)
				{
					entry = ((short)dr["entry"]).ToString("0");
				}
				dataBuilder.AppendFormat("{0},\"{1}\",{2},{3},{4},{5},{6}"
				, no, name, lapnum, time, best, ave, entry).AppendLine();

				_printRownum++;
			}
			return dataBuilder.ToString();
		}


		/// <summary>
		/// Builds one result per row of table 10. For null columns, laps default to 0, time to zero
		/// and best time to 99, while Avetime and Userid keep their defaults. Laplist copies the
		/// lap times from entryLaps and is empty when the tag has none.
		/// </summary>
		public virtual List<RaceResult.RaceResultData> GetRaceResultDatas()
		{

			DataRow[] printList = this.raceTableDao.SelectData(10);

			List<RaceResult.RaceResultData> raceResultDatas = new List<RaceResult.RaceResultData>();
			foreach (DataRow dr in printList)
			{
				RaceResult.RaceResultData raceResultData = new RaceResult.RaceResultData();
				raceResultData.Tagid = (string)dr["tagid"];
				raceResultData.Carname = (string)dr["name"];
				raceResultData.Laps = 0;
				raceResultData.Time = new TimeSpan(0);
				raceResultData.Basttime = 99;
				//周回数
				if (dr["lap"] != System.DBNull.Value)
				{
					raceResultData.Laps = (int)dr["lap"];
				}
				//ラップタイム
				if (dr["time"] != System.DBNull.Value)
				{
					raceResultData.Time = (TimeSpan)dr["time"];
				}
				//ベストタイム
				if (dr["bast"] != System.DBNull.Value)
				{
					raceResultData.Basttime = (Double)dr["bast"];
				}
				//アベレージタイム
				if (dr["ave"] != System.DBNull.Value)
				{
					raceResultData.Avetime = (Double)dr["ave"];
				}
				//ユーザーID
				if (dr["userid"] != System.DBNull.Value)
				{
					raceResultData.Userid = (string)dr["userid"];
				}

				List<double> laps = new List<double>();
				if (this.entryLaps.ContainsKey(raceResultData.Tagid))
				{
					List<RaceLapData> racelaps = this.entryLaps[raceResultData.Tagid];
					for (int c = 0; c < racelaps.Count; c++)
					{
						RaceLapData racelap = racelaps[c];
						laps.Add(racelap.Time);
					}
				}
				raceResultData.Laplist = laps;

				raceResultDatas.Add(raceResultData);
			}
			return raceResultDatas;
		}
		#endregion


	}
}
