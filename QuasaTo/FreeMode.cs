/*
 * Runs free-practice timing. After doStart sets the mode to DoRace, each IC tag event from the
 * shared CommonData is marshalled onto the owner form's thread. There AddEntry updates the per-tag
 * entry table and the lap table, tracks the course record, and plays sounds and speech. A
 * one-second timer pushes each entry's latest lap or best time to the external board, and when
 * remote upload is enabled a second timer posts best laps to a server. doStop makes one final post
 * and returns the mode to Non. lockObj guards both tables across the UI thread, the timers and the
 * locking Get methods, while print and CSV export read a snapshot of entry rows with up to three
 * best times each.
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
using Timer = System.Threading.Timer;
using Newtonsoft.Json.Linq;

namespace QuasaTo {
	/// <summary>
	/// Subclasses can replace the two DAO factories and postLapDatas. The constructor calls the
	/// factories, so an override runs before the subclass constructor body and must not rely on
	/// subclass fields.
	/// </summary>
	public class FreeMode {
		/// <summary>
		/// Signature handed to BeginInvoke so that AddEntry runs on the owner form's thread.
		/// </summary>
		private delegate void AddEntryDelegate(ICTagData icTagData);

		/// <summary>
		/// Called with the current mode after every pass AddEntry processes, on the UI thread; null
		/// means no listener.
		/// </summary>
		public ViewRefleshDelegate ViewReflesh;

		/// <summary>
		/// Receives the entry row, converted to a bean, after every pass AddEntry processes.
		/// </summary>
		public AddFreeLapDelegate AddFreeLap;

		/// <summary>
		/// Receives the tag id whose laps LapClear has just removed.
		/// </summary>
		public RemoveFreeLapDelegate RemoveFreeLap;

		protected ThreadColtrol threadColtrol;

		protected Form ownerFrom;

		protected FreeTableDAO freeTableDao;

		protected LapTableDAO lapTableDao;

		protected RaceConfig raceConfig;

		/// <summary>
		/// Held around DAO access by AddEntry, SendExtBBS, postLapDatas and the locking readers.
		/// Monitor locks are reentrant, so the nested locks taken by the sound branches do not
		/// deadlock on the UI thread.
		/// </summary>
		protected object lockObj = new object();

		private RpkSpeech ixlaniaSpeech;

		private Timer timer;

		/// <summary>
		/// Set while a board update runs, so an overlapping tick returns at once instead of
		/// stacking up.
		/// </summary>
		private bool timerflg;

		private bool testMode;

		private BBSPostInf bbsdPost;

		private DateTime bbsCallTime = DateTime.Now;

		/// <summary>
		/// Name taken from the pass that set courceTime.
		/// </summary>
		private string courceTimeUser = "";

		private ModeEnum mode;

		/// <summary>
		/// Fastest best lap across all tags. A value of 0.0 means none yet, and AddEntry then
		/// adopts the next best without playing a record sound.
		/// </summary>
		private double courceTime;

		private Dictionary<string, List<ICTagData>> entryLapMap = new Dictionary<string, List<ICTagData>>();

		private DataRow[] printList;

		/// <summary>
		/// Print cursor. PrintInit sets the row to 0 and the page to 1, and PrintPage advances both
		/// across calls; -1 means PrintInit has not run.
		/// </summary>
		private int printRownum = -1;

		private int printPage = -1;

		private Timer uploadTimer;

		/// <summary>
		/// Set while an upload runs, so a timer tick that arrives during a slow post is dropped.
		/// </summary>
		private bool uploadTimerflg;

		/// <summary>
		/// Time of the last post that completed without an exception.
		/// </summary>
		private DateTime sendTime = DateTime.MinValue;

		public Form OwnerFrom => ownerFrom;

		public string CourceTimeUser {
			get {
				return courceTimeUser;
			}
			set {
				courceTimeUser = value;
			}
		}

		public double CourceTime {
			get {
				return courceTime;
			}
			set {
				courceTime = value;
			}
		}

		public DataRow[] GetLapDataRow(string tagid) {
			return lapTableDao.findData(tagid);
		}

		public List<LapBean> GetLapData(string tagid) {
			lock (lockObj) {
				return FreeTableDAO.ConvertLapBean(lapTableDao.findData(tagid));
			}
		}

		/// <summary>
		/// Snapshot of every entry row as beans, built under lockObj so that a pass arriving
		/// mid-read cannot change the table.
		/// </summary>
		public List<FreeTableBean> GetEntryLapDatas() {
			lock (lockObj) {
				return FreeTableDAO.ConvertEntryBean(freeTableDao.SelectData());
			}
		}

		/// <summary>
		/// Returns null when the tag has no entry row.
		/// </summary>
		public FreeTableBean GetEntryData(string tagid) {
			lock (lockObj) {
				DataRow dataRow = freeTableDao.findData(tagid);
				if (dataRow == null) {
					return null;
				}
				return FreeTableDAO.ConvertEntryBean(dataRow);
			}
		}

		/// <summary>
		/// Removes the row that ResetBestLapData would place in bast, then rebuilds the three best
		/// columns from the rows that remain. For example, bests of 30.1, 30.5 and 31.0 become 30.5
		/// and 31.0, with bast3 left empty.
		/// </summary>
		public void DeleteBestLapData(string tagid) {
			DataRow[] bestLapData = lapTableDao.GetBestLapData(tagid);
			if (bestLapData.Length != 0) {
				lapTableDao.Remove(bestLapData[0]);
			}
			ResetBestLapData(tagid);
		}

		/// <summary>
		/// Unknown tags are ignored. The name is always overwritten, but the number only when no
		/// parses as a positive int: "07" is stored as "7", while "0", "-3" or "abc" keep the old
		/// number.
		/// </summary>
		public void UpdateEntry(string tagid, string name, string no) {
			DataRow dataRow = freeTableDao.findData(tagid);
			if (dataRow == null) {
				return;
			}
			dataRow["name"] = name;
			if (no != null && no.Length > 0) {
				try {
					int number = int.Parse(no);
					if (number > 0) {
						dataRow["no"] = number.ToString();
					}
				} catch (Exception) {
				}
			}
		}

		/// <summary>
		/// Clears all three columns first, so a tag with fewer than three laps left gets empty
		/// cells rather than stale times. It then copies the times of at most the first three
		/// best-lap rows, in order.
		/// </summary>
		public void ResetBestLapData(string tagid) {
			DataRow dataRow = freeTableDao.findData(tagid);
			if (dataRow == null) {
				return;
			}
			dataRow["bast"] = DBNull.Value;
			dataRow["bast2"] = DBNull.Value;
			dataRow["bast3"] = DBNull.Value;
			DataRow[] bestLapData = lapTableDao.GetBestLapData(tagid);
			for (int i = 0; i < 3 && i < bestLapData.Length; i++) {
				DataRow lapRow = bestLapData[i];
				if (i == 0) {
					dataRow["bast"] = lapRow["time"];
				}
				if (i == 1) {
					dataRow["bast2"] = lapRow["time"];
				}
				if (i == 2) {
					dataRow["bast3"] = lapRow["time"];
				}
			}
		}

		protected virtual FreeTableDAO createFreeTableDAO(DataTable table, CommonData commonData) {
			return new FreeTableDAO(table, commonData);
		}

		protected virtual LapTableDAO createLapTableDAO(DataTable table) {
			return new LapTableDAO(table);
		}

		/// <summary>
		/// Subscribes to tag events, but commonData_ICTagRecive acts only in DoRace, which doStart
		/// sets. The board timer fires at once and then every second, yet does nothing outside
		/// DoRace. The entry table is cleared on construction.
		/// </summary>
		public FreeMode(ThreadColtrol threadColtrol, RaceConfig raceConfig, DataTable racetable, DataTable laptable, Form ownerFrom) {
			this.raceConfig = raceConfig;
			this.threadColtrol = threadColtrol;
			this.threadColtrol.CommonData.ICTagRecive += commonData_ICTagRecive;
			this.ownerFrom = ownerFrom;
			freeTableDao = createFreeTableDAO(racetable, threadColtrol.CommonData);
			lapTableDao = createLapTableDAO(laptable);
			timer = new Timer(timer_Callback, null, 0, 1000);
			ixlaniaSpeech = RpkSpeech.getInstance();
			freeTableDao.Clear();
			UpdateConfig(raceConfig);
		}

		public virtual void UpdateConfig(RaceConfig raceConfig) {
			Monitor.Enter(lockObj);
			try {
			} finally {
				Monitor.Exit(lockObj);
			}
		}

		public void Dispose() {
		}

		/// <summary>
		/// The finalizer is the only place the board timer is disposed; doStop leaves it running.
		/// </summary>
		~FreeMode() {
			if (timer != null) {
				timer.Dispose();
				timer = null;
			}
			if (uploadTimer != null) {
				uploadTimer.Dispose();
				uploadTimer = null;
			}
		}

		/// <summary>
		/// Returns false and changes nothing if already racing. A board setup failure is logged and
		/// shown in a message box but does not stop the start; bbsdPost is simply not assigned, and
		/// SendExtBBS then skips. UploadInterval is in minutes, so 5 gives 300000 ms, and the first
		/// upload fires immediately.
		/// </summary>
		public bool doStart(bool test) {
			Monitor.Enter(lockObj);
			try {
				if (mode == ModeEnum.Non) {
					if (raceConfig.ExtBBSConfig.ExtBbsOn) {
						try {
							bbsdPost = BBSPostFactory.getInstance(raceConfig.ExtBBSConfig.ExtBbsType, raceConfig.ExtBBSConfig.ExtBbsIPAdress, raceConfig.ExtBBSConfig.ExtBbsPort);
						} catch (Exception ex) {
							LogManager.GetLogger(GetType()).Error(ex.Message, ex);
							MessageBox.Show("拡張電光掲示板の初期化に失敗しました。", "拡張電光掲示板エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
					threadColtrol.InitThread(test);
					threadColtrol.StartThread(test);
					mode = ModeEnum.DoRace;
					testMode = test;
					if (raceConfig.RemoteConfig.UploadBestLap) {
						uploadTimer = new Timer(uploadBestLap, null, 0, 60000 * raceConfig.RemoteConfig.UploadInterval);
					}
					return true;
				}
				return false;
			} finally {
				Monitor.Exit(lockObj);
			}
		}

		/// <summary>
		/// Runs three independent steps, each with its own catch so one failure cannot block the
		/// next: stop the upload timer, queue a final post on the thread pool, then leave DoRace,
		/// stop the reader threads and close the board. The final post runs asynchronously, so it
		/// may read the tables after the mode is already Non.
		/// </summary>
		public void doStop() {
			try {
				Timer lockedTimer = uploadTimer;
				// Locks the same object that uploadBestLap locks while testing its flag.
				Monitor.Enter(lockedTimer);
				try {
					if (uploadTimer != null) {
						uploadTimer.Dispose();
						uploadTimer = null;
					}
				} finally {
					Monitor.Exit(lockedTimer);
				}
			} catch (Exception) {
			}
			try {
				if (raceConfig.RemoteConfig.UploadBestLap) {
					ThreadPool.QueueUserWorkItem(postLapDatas);
				}
			} catch (Exception) {
			}
			try {
				Monitor.Enter(lockObj);
				try {
					mode = ModeEnum.Non;
					threadColtrol.StopThread();
					if (bbsdPost != null) {
						bbsdPost.Close();
						bbsdPost = null;
					}
				} finally {
					Monitor.Exit(lockObj);
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Ticks arrive on thread-pool threads. The lock on the timer only makes the test-and-set
		/// of timerflg atomic.
		/// </summary>
		private void timer_Callback(object sender) {
			if (timer == null) {
				return;
			}
			lock (timer) {
				if (timerflg) {
					return;
				}
				timerflg = true;
			}
			try {
				if (mode == ModeEnum.DoRace) {
					SendExtBBS();
				}
			} catch (Exception ex) {
				LogManager.GetLogger(GetType()).Error(ex.Message, ex);
			} finally {
				timerflg = false;
			}
		}

		private void SendExtBBS() {
			if (bbsdPost == null) {
				return;
			}
			try {
				List<BBSDate> list = new List<BBSDate>();
				lock (lockObj) {
					DataRow[] entryRows = freeTableDao.SelectDataBast(raceConfig.BbsConfig.EntryDelTime);
					foreach (DataRow dataRow in entryRows) {
						BBSDate boardEntry = new BBSDate();
						// Entries with no number show two spaces, and entries with no lap count
						// show 0.
						boardEntry.No = "  ";
						if (dataRow["no"] != DBNull.Value && dataRow["no"] != null) {
							boardEntry.No = dataRow["no"].ToString();
						}
						boardEntry.Lap = 0;
						if (dataRow["lap"] != DBNull.Value && dataRow["lap"] != null) {
							boardEntry.Lap = (int)dataRow["lap"];
						}
						boardEntry.Time = TimeSpan.Zero;
						DateTime d = (DateTime)dataRow["time"];
						// The age of the last pass decides which time the board shows.
						TimeSpan timeSpan = DateTime.Now.Subtract(d);
						// For about three seconds after a pass the board shows that lap's time, then
						// switches to the driver's best. Times are handed over in whole milliseconds
						// (32.4567 s as 32456 ms), which BBSDate rounds to the hundredth (32.46).
						if (timeSpan.TotalSeconds > 3.0) {
							if (dataRow["bast"] != DBNull.Value && dataRow["lap"] != null) {
								double bestTime = (double)dataRow["bast"];
								boardEntry.Time = new TimeSpan(0, 0, 0, 0, (int)(bestTime * 1000.0));
							}
						} else if (dataRow["laptime"] != DBNull.Value && dataRow["laptime"] != null) {
							double lapTime = (double)dataRow["laptime"];
							boardEntry.Time = new TimeSpan(0, 0, 0, 0, (int)(lapTime * 1000.0));
						}
						list.Add(boardEntry);
					}
				}
				// Sent outside lockObj, so a slow board cannot hold up AddEntry or the readers.
				bbsdPost.SendPosLedBBS(list);
			} catch (Exception ex) {
				LogManager.GetLogger(GetType()).Error(ex.Message, ex);
			}
		}

		/// <summary>
		/// Raised on the reader's thread. Exceptions are logged here so they do not propagate back
		/// into CommonData.
		/// </summary>
		private void commonData_ICTagRecive(ICTagData data) {
			try {
				if (mode == ModeEnum.DoRace) {
					doRaceICTagReciv(data);
				}
			} catch (Exception ex) {
				LogManager.GetLogger(GetType()).Error(ex.Message, ex);
			}
		}

		/// <summary>
		/// Tag events arrive off the UI thread; marshalling through the owner form keeps the table
		/// writes on the UI thread, under lockObj, which the board timer, the upload and the remote
		/// client's reads also take. This throws if the form has no window handle yet or has been
		/// disposed.
		/// </summary>
		private void doRaceICTagReciv(ICTagData data) {
			ownerFrom.BeginInvoke(new AddEntryDelegate(AddEntry), new object[1]
			{
				data
			});
		}

		/// <summary>
		/// Clears the entry's lap data and all its lap rows, then notifies RemoveFreeLap. Any
		/// failure is only logged, and no lock is taken.
		/// </summary>
		public void LapClear(string tagid) {
			try {
				freeTableDao.LapClear(tagid);
				lapTableDao.Clear(tagid);
				if (RemoveFreeLap != null) {
					RemoveFreeLap(tagid);
				}
			} catch (Exception ex) {
				LogManager.GetLogger(GetType()).Error(ex.Message, ex);
			}
		}

		/// <summary>
		/// Speaks only laps at or under MaxVoiceTime. With best-lap voice on, it fills the {0} in
		/// BbsBastCall with the time to two decimals, so 31.456 is spoken as 31.46; otherwise it
		/// falls back to the plain lap announcement.
		/// </summary>
		private void callBestVoice(FreeTableDAO.FreeTableRow row, double laptime) {
			if (laptime <= raceConfig.BbsConfig.MaxVoiceTime) {
				if (raceConfig.BbsConfig.OnBastLapVoice) {
					try {
						string t = string.Format(raceConfig.BbsConfig.BbsBastCall, laptime.ToString("0.00"));
						ixlaniaSpeech.Speak(t);
					} catch (Exception ex) {
						LogManager.GetLogger(GetType()).Error(ex.Message, ex);
					}
				} else {
					callLapVoice(row, laptime);
				}
			}
		}

		/// <summary>
		/// Same gate as callBestVoice but speaks the bare time; used for second- and third-best
		/// laps.
		/// </summary>
		private void callBest2Voice(FreeTableDAO.FreeTableRow row, double laptime) {
			if (laptime <= raceConfig.BbsConfig.MaxVoiceTime) {
				if (raceConfig.BbsConfig.OnBastLapVoice) {
					try {
						string t = string.Format("{0}", laptime.ToString("0.00"));
						ixlaniaSpeech.Speak(t);
					} catch (Exception ex) {
						LogManager.GetLogger(GetType()).Error(ex.Message, ex);
					}
				} else {
					callLapVoice(row, laptime);
				}
			}
		}

		/// <summary>
		/// For a new course record. OnCourseTimeVoice chooses between the BbsCBastCall template and
		/// the plain lap announcement.
		/// </summary>
		private void callCBestVoice(FreeTableDAO.FreeTableRow row, double laptime) {
			if (laptime <= raceConfig.BbsConfig.MaxVoiceTime) {
				if (raceConfig.BbsConfig.OnCourseTimeVoice) {
					try {
						string t = string.Format(raceConfig.BbsConfig.BbsCBastCall, laptime.ToString("0.00"));
						ixlaniaSpeech.Speak(t);
					} catch (Exception ex) {
						LogManager.GetLogger(GetType()).Error(ex.Message, ex);
					}
				} else {
					callLapVoice(row, laptime);
				}
			}
		}

		/// <summary>
		/// Speaks only when the entry's voice column is true. With no Tag2Name the mode defaults to
		/// 0, which speaks every lap. Any other mode speaks only laps within LapSoundTime of the
		/// best: with a best of 30.00 and LapSoundTime 1.0, 30.80 is spoken but 31.00 is not.
		/// </summary>
		private void callLapVoice(FreeTableDAO.FreeTableRow row, double laptime) {
			if (!(laptime <= raceConfig.BbsConfig.MaxVoiceTime)) {
				return;
			}
			try {
				if ((bool)row.Row["voice"]) {
					string tagid = (string)row.Row["tagid"];
					Tag2Name tag2Name = threadColtrol.CommonData.GetTag2Name(tagid);
					int lapSoundMode = 0;
					double lapSoundTime = 1.0;
					if (tag2Name != null) {
						lapSoundMode = tag2Name.LapSoundMode;
						lapSoundTime = tag2Name.LapSoundTime;
					}
					if (lapSoundMode == 0) {
						string t = string.Format("{0}", laptime.ToString("0.00"));
						ixlaniaSpeech.Speak(t);
					} else {
						double bestTime = (double)row.Row["bast"];
						if (laptime - bestTime >= lapSoundTime) {
							return;
						}
						string t2 = string.Format("{0}", laptime.ToString("0.00"));
						ixlaniaSpeech.Speak(t2);
					}
				}
			} catch (Exception ex) {
				LogManager.GetLogger(GetType()).Error(ex.Message, ex);
			}
		}

		/// <summary>
		/// Runs on the UI thread. AddData updates the entry row and sets the Bast flags. Only
		/// passes with a positive LapTime add a lap row and play sounds, and when the course-record
		/// sound plays the per-driver sounds are skipped. Listeners are notified for every pass,
		/// timed or not.
		/// </summary>
		private void AddEntry(ICTagData data) {
			try {
				FreeTableDAO.FreeTableRow freeTableRow;
				lock (lockObj) {
					freeTableRow = freeTableDao.AddData(data);
				}
				bool recordSoundPlayed = false;
				if (data.LapTime > 0.0) {
					// The lap count is read from the entry row after AddData, so the lap row gets
					// the count AddData has just written.
					int lap = 0;
					if (freeTableRow.Row["lap"] != DBNull.Value) {
						lap = (int)freeTableRow.Row["lap"];
					}
					lock (lockObj) {
						lapTableDao.AddData(lap, data);
					}
					if (freeTableRow.Row["bast"] != DBNull.Value) {
						double bestTime = (double)freeTableRow.Row["bast"];
						// The first best ever seen becomes the record silently. Only a strictly
						// faster best later counts, so 30.5 followed by 30.2 is a new record, but
						// a second 30.2 is not.
						if (courceTime == 0.0) {
							courceTime = bestTime;
							courceTimeUser = data.Name;
						} else if (bestTime < courceTime) {
							courceTime = bestTime;
							courceTimeUser = data.Name;
							// recordSoundPlayed is set only when the record sound is enabled. With
							// it off, a new record still falls through to the best-lap sounds
							// below.
							if (raceConfig.BbsConfig.OnCourseTimeSound) {
								lock (lockObj) {
									ixlaniaSpeech.cbastSound.Play();
									recordSoundPlayed = true;
									callCBestVoice(freeTableRow, courceTime);
								}
							}
						}
					}
					if (!recordSoundPlayed) {
						if (freeTableRow.BastFlg) {
							if (raceConfig.BbsConfig.OnBastLapSound) {
								lock (lockObj) {
									ixlaniaSpeech.bastSound.Play();
									callBestVoice(freeTableRow, data.LapTime);
								}
							}
						} else if (freeTableRow.Bast2Flg) {
							if (raceConfig.BbsConfig.OnBastLapSound) {
								lock (lockObj) {
									ixlaniaSpeech.bastSound2.Play();
									callBest2Voice(freeTableRow, data.LapTime);
								}
							}
						} else if (freeTableRow.Bast3Flg) {
							if (raceConfig.BbsConfig.OnBastLapSound) {
								lock (lockObj) {
									ixlaniaSpeech.bastSound2.Play();
									callBest2Voice(freeTableRow, data.LapTime);
								}
							}
						} else {
							// Ordinary timed passes always play the pass sound; whether the time
							// is spoken depends on the gates in callLapVoice.
							lock (lockObj) {
								ixlaniaSpeech.bbsPassSound.Play();
								callLapVoice(freeTableRow, data.LapTime);
							}
						}
					}
				}
				if (ViewReflesh != null) {
					ViewReflesh(mode);
				}
				if (AddFreeLap != null) {
					FreeTableBean entryBean = FreeTableDAO.ConvertEntryBean(freeTableRow.Row);
					AddFreeLap(entryBean);
				}
			} catch (Exception ex) {
				LogManager.GetLogger(GetType()).Error(ex.Message, ex);
			}
		}

		/// <summary>
		/// Must run before a print job. It takes the row snapshot and resets the cursor, so each
		/// job starts at row 0, page 1.
		/// </summary>
		public void PrintInit() {
			printList = freeTableDao.SelectDataBast();
			printRownum = 0;
			printPage = 1;
		}

		/// <summary>
		/// Called once per page by the print framework. It continues from printRownum and sets
		/// HasMorePages while rows remain. With a null or empty snapshot it draws nothing and
		/// leaves HasMorePages at its default of false.
		/// </summary>
		public void PrintPage(object sender, PrintPageEventArgs e) {
			if (printList != null && printList.Length != 0) {
				int headerY = printTitle(e);
				Font font = new Font("ＭＳ 明朝", 10f);
				Size size = TextRenderer.MeasureText("サイズ用", font);
				// Row height is the measured text height plus a fifth for spacing, so 15 becomes
				// 18.
				size.Height += size.Height / 5;
				Pen pen = new Pen(Color.Black, 1f);
				headerY += size.Height / 2;
				// Columns take 10 and 40 percent of the margin width, then four columns of 10
				// percent each, 90 percent in all.
				double marginWidth = e.MarginBounds.Width;
				int noWidth = (int)(marginWidth * 0.1);
				int nameWidth = (int)(marginWidth * 0.4);
				int lapWidth = (int)(marginWidth * 0.1);
				int best1Width = (int)(marginWidth * 0.1);
				int best2Width = (int)(marginWidth * 0.1);
				int best3Width = (int)(marginWidth * 0.1);
				int columnX = e.MarginBounds.Left;
				Rectangle noRect = new Rectangle(columnX, headerY, noWidth, size.Height);
				columnX += noWidth;
				Rectangle nameRect = new Rectangle(columnX, headerY, nameWidth, size.Height);
				columnX += nameWidth;
				Rectangle lapRect = new Rectangle(columnX, headerY, lapWidth, size.Height);
				columnX += lapWidth;
				Rectangle best1Rect = new Rectangle(columnX, headerY, best1Width, size.Height);
				columnX += best1Width;
				Rectangle best2Rect = new Rectangle(columnX, headerY, best2Width, size.Height);
				columnX += best2Width;
				Rectangle best3Rect = new Rectangle(columnX, headerY, best3Width, size.Height);
				columnX += best3Width;
				Rectangle lineRect = new Rectangle(e.MarginBounds.Left, headerY, columnX, size.Height);
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Near;
				StringFormat stringFormat2 = new StringFormat();
				stringFormat2.Alignment = StringAlignment.Far;
				e.Graphics.DrawString("ID", font, Brushes.Black, noRect, stringFormat);
				e.Graphics.DrawString("Name", font, Brushes.Black, nameRect, stringFormat);
				e.Graphics.DrawString("Lap", font, Brushes.Black, lapRect, stringFormat2);
				e.Graphics.DrawString("Time1", font, Brushes.Black, best1Rect, stringFormat2);
				e.Graphics.DrawString("Time2", font, Brushes.Black, best2Rect, stringFormat2);
				e.Graphics.DrawString("Time3", font, Brushes.Black, best3Rect, stringFormat2);
				e.Graphics.DrawLine(pen, lineRect.Left, lineRect.Bottom, lineRect.Right, lineRect.Bottom);
				int rowY = size.Height + headerY;
				// Counts how many rows fit below the header, e.g. (1000 - 118) / 18 = 49. The loop
				// also stops at the end of the snapshot.
				int rowsPerPage = (e.MarginBounds.Bottom - rowY) / size.Height;
				for (int i = 0; i < rowsPerPage && printRownum < printList.Length; i++) {
					rowY = (i + 1) * size.Height + headerY;
					lineRect.Y = rowY;
					noRect.Y = rowY;
					nameRect.Y = rowY;
					lapRect.Y = rowY;
					best1Rect.Y = rowY;
					best2Rect.Y = rowY;
					best3Rect.Y = rowY;
					DataRow dataRow = printList[printRownum];
					string noText = (string)dataRow["no"];
					string nameText = (string)dataRow["name"];
					string lapText = "";
					string best1Text = "";
					string best2Text = "";
					string best3Text = "";
					if (dataRow["lap"] != DBNull.Value) {
						lapText = ((int)dataRow["lap"]).ToString();
					}
					if (dataRow["bast"] != DBNull.Value) {
						best1Text = ((double)dataRow["bast"]).ToString("0.000");
					}
					if (dataRow["bast2"] != DBNull.Value) {
						best2Text = ((double)dataRow["bast2"]).ToString("0.000");
					}
					if (dataRow["bast3"] != DBNull.Value) {
						best3Text = ((double)dataRow["bast3"]).ToString("0.000");
					}
					e.Graphics.DrawString(noText, font, Brushes.Black, noRect, stringFormat);
					e.Graphics.DrawString(nameText, font, Brushes.Black, nameRect, stringFormat);
					e.Graphics.DrawString(lapText, font, Brushes.Black, lapRect, stringFormat2);
					e.Graphics.DrawString(best1Text, font, Brushes.Black, best1Rect, stringFormat2);
					e.Graphics.DrawString(best2Text, font, Brushes.Black, best2Rect, stringFormat2);
					e.Graphics.DrawString(best3Text, font, Brushes.Black, best3Rect, stringFormat2);
					lineRect.Height = size.Height;
					e.Graphics.DrawLine(pen, lineRect.Left, lineRect.Bottom, lineRect.Right, lineRect.Bottom);
					printRownum++;
				}
				if (printRownum < printList.Length) {
					printPage++;
					e.HasMorePages = true;
				} else {
					e.HasMorePages = false;
				}
			}
		}

		/// <summary>
		/// Draws the timestamp and page number at the top margin with a thick rule beneath. Returns
		/// the rule's y, where the column header starts.
		/// </summary>
		private int printTitle(PrintPageEventArgs e) {
			string title = DateTime.Now.ToString("yyyy年 MM月 dd日 HH:mm:ss") + " フリー走行 Page[" + printPage.ToString() + "]";
			Font font = new Font("ＭＳ 明朝", 16f);
			e.Graphics.DrawString(title, font, Brushes.Black, (float)e.MarginBounds.Left, e.MarginBounds.Top, new StringFormat());
			Size size = TextRenderer.MeasureText(title, font);
			int underlineY = e.MarginBounds.Top + size.Height;
			Pen pen = new Pen(Color.Black, 3f);
			e.Graphics.DrawLine(pen, e.MarginBounds.Left, underlineY, e.MarginBounds.Right, underlineY);
			return underlineY;
		}

		/// <summary>
		/// Writes the same rows and columns as the printout, with times to three decimals, in Shift
		/// JIS, overwriting the file. Only the name field is quoted.
		/// </summary>
		public void exportCsv(string filename) {
			printList = freeTableDao.SelectDataBast();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(DateTime.Now.ToString("yyyy年 MM月 dd日 HH:mm") + " フリー走行").AppendLine();
			stringBuilder.AppendFormat("No,Name,Lap,Time1,Time2,Time3").AppendLine();
			foreach (DataRow dataRow in printList) {
				string noText = (string)dataRow["no"];
				string nameText = (string)dataRow["name"];
				string lapText = "";
				string best1Text = "";
				string best2Text = "";
				string best3Text = "";
				if (dataRow["lap"] != DBNull.Value) {
					lapText = ((int)dataRow["lap"]).ToString();
				}
				if (dataRow["bast"] != DBNull.Value) {
					best1Text = ((double)dataRow["bast"]).ToString("0.000");
				}
				if (dataRow["bast2"] != DBNull.Value) {
					best2Text = ((double)dataRow["bast2"]).ToString("0.000");
				}
				if (dataRow["bast3"] != DBNull.Value) {
					best3Text = ((double)dataRow["bast3"]).ToString("0.000");
				}
				stringBuilder.AppendFormat("{0},\"{1}\",{2},{3},{4},{5}", noText, nameText, lapText, best1Text, best2Text, best3Text).AppendLine();
			}
			using (StreamWriter streamWriter = new StreamWriter(filename, append: false, Encoding.GetEncoding("shift_jis"))) {
				streamWriter.Write(stringBuilder);
			}
		}

		/// <summary>
		/// Skips when not racing or once doStop has cleared the timer, and drops a tick while the
		/// previous upload is still running.
		/// </summary>
		private void uploadBestLap(object sender) {
			Timer t = uploadTimer;
			if (mode != ModeEnum.DoRace || t == null) {
				return;
			}
			lock (t) {
				if (uploadTimerflg) {
					return;
				}
				uploadTimerflg = true;
			}
			try {
				postLapDatas(sender);
			} finally {
				uploadTimerflg = false;
			}
		}

		/// <summary>
		/// Only tags with a registered Tag2Name are sent. Under lockObj it builds one JSON item per
		/// such tag from at most three best laps, then posts outside the lock. An empty list
		/// returns without posting and without updating sendTime, and any failure is only logged.
		/// </summary>
		protected virtual void postLapDatas(object sender) {
			try {
				List<string> list = new List<string>();
				ServerAccess serverAccess = new ServerAccess(raceConfig);
				JArray jArray = new JArray();
				lock (lockObj) {
					DataRow[] entryRows = freeTableDao.SelectDataBast();
					foreach (DataRow dataRow in entryRows) {
						string tagid = (string)dataRow["tagid"];
						DateTime uT = (DateTime)dataRow["time"];
						if (threadColtrol.CommonData.GetTag2Name(tagid) != null) {
							list.Add(tagid);
						}
					}
					if (list.Count <= 0) {
						return;
					}
					foreach (string item in list) {
						Tag2Name tag2Name = threadColtrol.CommonData.GetTag2Name(item);
						DataRow[] bestLapData = lapTableDao.GetBestLapData(item);
						List<LapBean> list2 = new List<LapBean>();
						for (int i = 0; i < 3 && i < bestLapData.Length; i++) {
							LapBean item2 = FreeTableDAO.ConvertLap(bestLapData[i]);
							list2.Add(item2);
						}
						jArray.Add(serverAccess.getJSonEntrys(tag2Name, list2));
					}
				}
				serverAccess.postEntrys(jArray);
				sendTime = DateTime.Now;
			} catch (Exception ex) {
				LogManager.GetLogger(GetType()).Error(ex.Message, ex);
			}
		}
	}
}
