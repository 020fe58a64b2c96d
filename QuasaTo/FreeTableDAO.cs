/*
 * Manages a DataTable of free-practice standings with one row per tag id, holding lap count, last
 * lap, the three best laps and a running average. SetData finds or creates a row and assigns its
 * display number. AddData updates the statistics for each timed lap and returns the row together
 * with flags for the best rank the lap reached. The Select helpers return rows for display, and
 * the static Convert methods turn rows into beans. Writes to the table are serialized on
 * tableLock.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace QuasaTo
{
	/**
	 * フリー走行用
	 */
	public class FreeTableDAO
	{

		private DataTable raceTable;

		private CommonData commonData;
		/// <summary>
		/// Same lookup as findData, used inside the locked writers. When duplicates exist, the
		/// first match is returned.
		/// </summary>
		private DataRow findDataUpdate(String tagid)
		{
			DataRow[] rows = raceTable.Select("tagid = '" + escapeValue(tagid) + "'");
			if (rows.Length == 0)
			{
				return null;
			}
			return rows[0];
		}

		/// <summary>
		/// Doubles single quotes so a tag id can sit inside a quoted DataTable.Select filter
		/// literal.
		/// </summary>
		private static String escapeValue(String value)
		{
			if (value == null)
			{
				return value;
			}
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Remembers the number generated for each tag id that has no usable entry id, so a
		/// re-created row gets the same number. Only Clear resets it, and lap clears keep it.
		/// </summary>
		Dictionary<String, int> entryIdmap = new Dictionary<String, int>();

		/// <summary>
		/// Guards Clear, both LapClear overloads, SetData and AddData. Monitor locks are
		/// re-entrant, so AddData can call SetData while it holds the lock.
		/// </summary>
		private Object tableLock = new Object();

		public FreeTableDAO(DataTable raceTable, CommonData commonData)
		{
			this.raceTable = raceTable;
			this.commonData = commonData;
		}

		public DataRow findData(String tagid)
		{
			DataRow[] rows = raceTable.Select("tagid = '" + escapeValue(tagid) + "'");
			if (rows.Length == 0)
			{
				return null;
			}
			return rows[0];
		}

		public DataRow[] SelectData()
		{
			DataRow[] rows = raceTable.Select("", "no");
			return rows;
		}

		/// <summary>
		/// Only rows with a best lap, ordered fastest first; ties are broken by number.
		/// </summary>
		public DataRow[] SelectDataBast()
		{
			DataRow[] rows = raceTable.Select("bast>0", "bast,no");
			return rows;
		}

		/// <summary>
		/// Also keeps only rows whose "time" is later than now minus delTime minutes. The cutoff is
		/// written with the current culture's DateTime.ToString format.
		/// </summary>
		public DataRow[] SelectDataBast(int delTime)
		{
			String time;
			DateTime d1 = DateTime.Now;
			d1 = d1.AddMinutes(-delTime);
			time = d1.ToString();

			DataRow[] rows = raceTable.Select("bast>0 and time > '" + time + "'", "bast,no");
			return rows;
		}

		/**
		 * ラップ情報のDataRowをLapBeanに変換
		 * 
		 * @param rows
		 * @return
		 */
		public static List<LapBean> ConvertLapBean(DataRow[] rows)
		{
			// A row whose fields fail to cast is left out, so the list can be shorter than the
			// input.
			List<LapBean> list = new List<LapBean>();
			foreach (DataRow dataRow in rows)
			{
				LapBean lap = new LapBean();
				try
				{
					lap.Lap = (int)dataRow["lap"];
					lap.Time = (double)dataRow["time"];
					lap.Hit = (String)dataRow["hit"];
					lap.Timedate = (long)dataRow["timedate"];
					list.Add(lap);
				}
				catch (Exception e)
				{
				}
			}
			return list;
		}

		public static LapBean ConvertLap(DataRow row)
		{
			// On a failed cast, the fields set before the failure stay and the rest keep their
			// defaults.
			LapBean bean = new LapBean();
			try
			{
				bean.Lap = (int)row["lap"];
				bean.Time = (double)row["time"];
				bean.Hit = (String)row["hit"];
				bean.Timedate = (long)row["timedate"];
			}
			catch (Exception e)
			{
			}
			return bean;
		}

		public static FreeTableBean ConvertEntryBean(DataRow row)
		{
			// Null statistic columns leave the matching bean field unset. Set values are formatted
			// with three decimals, e.g. 31.5 becomes "31.500".
			FreeTableBean b = new FreeTableBean();
			b.No = (String)row["no"];
			b.Tagid = (String)row["tagid"];
			b.Name = (String)row["name"];
			if (row["lap"] != System.DBNull.Value)
			{
				b.Lap = ((int)row["lap"]).ToString();
			}
			if (row["bast"] != System.DBNull.Value)
			{
				double d = (double)row["bast"];
				b.Bast = d.ToString("0.000");
			}
			if (row["bast2"] != System.DBNull.Value)
			{
				double d = (double)row["bast2"];
				b.Bast2 = d.ToString("0.000");
			}
			if (row["bast3"] != System.DBNull.Value)
			{
				double d = (double)row["bast3"];
				b.Bast3 = d.ToString("0.000");
			}
			if (row["laptime"] != System.DBNull.Value)
			{
				double d = (double)row["laptime"];
				b.Laptime = d.ToString("0.000");
			}
			return b;
		}

			public static List<FreeTableBean> ConvertEntryBean(DataRow[] rows)
			{
				List<FreeTableBean> list = new List<FreeTableBean>();

				foreach (DataRow row in rows)
				{
					FreeTableBean b = ConvertEntryBean(row);
					list.Add(b);
				}
				return list;
			}

			/// <summary>
			/// The entry id map is replaced as well, so generated numbers may be handed out again
			/// afterwards.
			/// </summary>
			public virtual void Clear()
			{
				lock (tableLock)
				{
					raceTable.Rows.Clear();
					entryIdmap = new Dictionary<String, int>();
				}
			}

		/// <summary>
		/// Keeps each row, its number and its name but nulls every statistic column, so the next
		/// lap starts again at lap 1.
		/// </summary>
		public virtual void LapClear()
		{
			lock (tableLock)
			{
				foreach(DataRow dataRow in raceTable.Rows)
				{
					dataRow["lap"] = System.DBNull.Value;
					dataRow["bast"] = System.DBNull.Value;
					dataRow["bast2"] = System.DBNull.Value;
					dataRow["bast3"] = System.DBNull.Value;
					dataRow["time"] = System.DBNull.Value;
					dataRow["ave"] = System.DBNull.Value;
					dataRow["avetime"] = System.DBNull.Value;
					dataRow["avelap"] = System.DBNull.Value;
					dataRow["laptime"] = System.DBNull.Value;
				}
			}
		}

		public virtual void LapClear(String tagid)
		{
			lock (tableLock)
			{
					DataRow dataRow = findDataUpdate(tagid);
					if (dataRow != null)
					{
						dataRow["lap"] = System.DBNull.Value;
						dataRow["bast"] = System.DBNull.Value;
						dataRow["bast2"]= System.DBNull.Value;
						dataRow["bast3"] = System.DBNull.Value;
						dataRow["laptime"] = System.DBNull.Value;
						dataRow["avetime"] = System.DBNull.Value;
						dataRow["avelap"] = System.DBNull.Value;
						dataRow["ave"] = System.DBNull.Value;
						dataRow["time"] = System.DBNull.Value;
					}
			}
		}
		/// <summary>
		/// True only for a non-empty entry id that parses to a non-zero int; "0", "" and
		/// non-numeric text are rejected.
		/// </summary>
		private bool chkEntryid(ICTagData icTagData)
		{
			try
			{
				if (icTagData.EntryId == null || icTagData.EntryId.Length == 0){
					return false;
				}
				int no = int.Parse(icTagData.EntryId);
				if (no == 0)
				{
					return false;
				}
				return true;
			}
			catch (Exception e)
			{
				return false;
			}
		}
		/// <summary>
		/// An existing row only has its name and timestamp refreshed. A new row takes the entry id
		/// when it is valid, otherwise a generated number.
		/// </summary>
		public virtual DataRow SetData(ICTagData icTagData)
		{
			lock (tableLock)
			{
				DataRow row;
				row = findDataUpdate(icTagData.Id);
				if (row == null)
				{
					row = raceTable.NewRow();
					if (!chkEntryid(icTagData))
					{
						if (entryIdmap.ContainsKey(icTagData.Id))
						{
							row["no"] = entryIdmap[icTagData.Id] + "";
						}
						else
						{
							// The first number is 22. An empty table takes it without probing, and
							// if no free number is found below 9999 the value stays 22.
							int no = 22;
							if (raceTable.Rows.Count != 0)
							{
								// Takes the first number that is neither already in the "no"
								// column nor an entry id known to commonData. A failing probe is
								// logged and the search moves to the next number.
								for (int i = 22; i < 9999; i++)
								{
									try
									{
										if (raceTable.Select("no='" + i + "'").Length == 0)
										{
											if (!commonData.IsEntryId(i + ""))
											{
												no = i;
												break;
											}
										}
									}
									catch (Exception e)
									{
										log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
									}
								}

							}
							row["no"] = no + "";
							entryIdmap.Add(icTagData.Id, no);
						}
					}
					else
					{
						row["no"] = icTagData.EntryId;
					}
					row["tagid"] = icTagData.Id;
					raceTable.Rows.Add(row);
				}


				row["name"] = icTagData.Name;
				row["time"] = DateTime.Now;
				return row;
			}

		}

		/// <summary>
		/// Only a positive lap time for a tag that already has a row counts as a lap; any other
		/// input goes to SetData.
		/// </summary>
		public virtual FreeTableDAO.FreeTableRow AddData(ICTagData icTagData)
		{
			lock (tableLock)
			{
				FreeTableDAO.FreeTableRow ret = new FreeTableDAO.FreeTableRow();
				DataRow row = findDataUpdate(icTagData.Id);
				if (row != null && icTagData.LapTime > 0)
				{
					if (row["lap"] == System.DBNull.Value)
					{
						row["laptime"] = (double)icTagData.LapTime;
						row["lap"] = 1;
					}
					else
					{
						row["laptime"] = (double)icTagData.LapTime;
						row["lap"] = ((int)row["lap"] + 1);
					}

					// Keeps the three fastest laps in order. For best laps 30, 31, 32, a lap of
					// 30.5 leaves "bast" at 30, moves 31 to "bast3", stores 30.5 in "bast2" and
					// sets Bast2Flg. At most one flag is set per lap.
					if (row["bast"] == System.DBNull.Value)
					{
						row["bast"] = icTagData.LapTime;
						ret.BastFlg = true;
					}
					else if ((double)row["bast"] > icTagData.LapTime)
					{
						row["bast3"] = row["bast2"];
						row["bast2"] = row["bast"];
						row["bast"] = icTagData.LapTime;
						ret.BastFlg = true;
					}
					else if (row["bast2"] == System.DBNull.Value)
					{
						row["bast2"] = icTagData.LapTime;
						ret.Bast2Flg = true;
					}
					else if ((double)row["bast2"] > icTagData.LapTime)
					{
						row["bast3"] = row["bast2"];
						row["bast2"] = icTagData.LapTime;
						ret.Bast2Flg = true;
					}
					else if (row["bast3"] == System.DBNull.Value)
					{
						row["bast3"] = icTagData.LapTime;
						ret.Bast3Flg = true;
					}
					else if ((double)row["bast3"] > icTagData.LapTime)
					{
						row["bast3"] = icTagData.LapTime;
						ret.Bast3Flg = true;
					}

					// "avetime" is the sum of lap times and "avelap" the lap count, so "ave"
					// equals sum divided by count.
					double ave = 0;
					if (row["avetime"] != System.DBNull.Value)
					{
						ave = (Double)row["avetime"];
					}
					int lapCnt = (int)row["lap"];
					if (icTagData.LapTime > 0)
					{
						int webaveLapCount = 0;
						if (row["avelap"] == System.DBNull.Value)
						{
							webaveLapCount = 1;
						}
						else
						{
							webaveLapCount = (int)row["avelap"];
							webaveLapCount++;
						}
						row["avelap"] = webaveLapCount;

						ave = ave + icTagData.LapTime;
						double hyouzicnt;

						hyouzicnt = ave / (webaveLapCount);

						row["avetime"] = (double)ave;
						row["ave"] = (double)(hyouzicnt);
					}
					row["name"] = icTagData.Name;
					row["time"] = DateTime.Now;
					// A valid entry id received later overrides the generated number.
					if (chkEntryid(icTagData))
					{
						row["no"] = icTagData.EntryId;
					}

				}
				else
				{
					row = SetData(icTagData);
				}
				ret.Row = row;
				return ret;
			}
		}

		/// <summary>
		/// Result of AddData: the affected row and which best-lap rank, if any, the lap reached.
		/// </summary>
		public class FreeTableRow
		{

			private DataRow row;

			private bool bastFlg;
			private bool bast2Flg;
			private bool bast3Flg;

			public bool Bast2Flg
			{
				get { return this.bast2Flg; }
				set { this.bast2Flg = value; }
			}
			public bool Bast3Flg
			{
				get { return this.bast3Flg; }
				set { this.bast3Flg = value; }
			}

			public DataRow Row
			{
				get { return this.row; }
				set { this.row = value; }
			}

			public bool BastFlg
			{
				get { return this.bastFlg; }
				set { this.bastFlg = value; }
			}
		}
	}
}
