/*
 * Tracks free-practice standings where the ranking value is the best average over a sliding run of
 * consecutive laps, not the best single lap. For each tag id, AddData keeps a list of recent
 * positive lap times and averages the newest AveLapCount of them into "bast". It then records the
 * two best single laps in "bast2" and "bast3" and keeps a running average in "ave". Rows are
 * created or refreshed through the base SetData, and the clear methods empty the per-tag lists
 * along with the table columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuasaTo
{
	internal class FreAveTableDAO :FreeTableDAO
	{
		/// <summary>
		/// Per tag id, the recent positive lap times, oldest first; after each averaging pass it is
		/// trimmed back to AveLapCount minus one entries.
		/// </summary>
		Dictionary<String, List<double>> lapMap;
		/// <summary>
		/// Number of consecutive laps in each rolling average; FreeAveMode sets it from the race
		/// configuration.
		/// </summary>
		private int aveLapCount = 3;

		public int AveLapCount
		{
			get { return aveLapCount; }
			set { aveLapCount = value; }
		}
		public FreAveTableDAO(DataTable raceTable, CommonData commonData):base(raceTable, commonData)
		{
			  lapMap= new Dictionary<String, List<double>>();
		}

		public override void Clear()
		{
			base.Clear();
			lapMap.Clear();
		}
		public override void LapClear()
		{
			base.LapClear();
			lapMap.Clear();
		}
		/// <summary>
		/// Keeps the tag's list object in the map but empties it, so the next average needs a full
		/// new run of laps.
		/// </summary>
		public override void LapClear(String tagid)
		{
			base.LapClear(tagid);
			if (lapMap.ContainsKey(tagid))
			{
				lapMap[tagid].Clear();
			}
		}

		public override FreeTableDAO.FreeTableRow AddData(ICTagData icTagData)
		{
			// A time is appended even when the tag has no row yet, so the lap that creates the row
			// through SetData still counts toward its first window.
			List<double> list;
			if (lapMap.ContainsKey(icTagData.Id))
			{
				list = lapMap[icTagData.Id];
			}
			else
			{
				list = new List<double>();
				lapMap.Add(icTagData.Id, list);
			}
			// A zero lap time does not enter the window, as it is not counted as a lap
			// below.
			if (icTagData.LapTime > 0)
			{
				list.Add(icTagData.LapTime);
			}

			FreeTableDAO.FreeTableRow ret = new FreeTableDAO.FreeTableRow();

			DataRow row = findData(icTagData.Id);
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


				// With AveLapCount 3 and laps 30, 31, 32 the sum of the newest three is 93, so
				// "bast" becomes 31.0. A later 29 makes the window 31, 32, 29, and 30.667 replaces
				// 31.0 because it is lower.
				if(list.Count >= aveLapCount){

					double tmp = 0;
					for (int i = 0; i < aveLapCount; i++)
					{
						tmp += list[list.Count - 1 - i];
					}
					tmp = tmp / aveLapCount;
					if (row["bast"] == System.DBNull.Value)
					{
						row["bast"] = tmp;
						ret.BastFlg = true;
					}
					else if ((double)row["bast"] > tmp)
					{
						row["bast"] = tmp; 
						ret.BastFlg = true;
					}
					
					// Dropping the oldest time moves the window forward by one lap, so each new
					// lap produces one fresh average.
					list.RemoveAt(0);
				}
				// Here "bast2" is the best single lap and "bast3" the second best. A new best
				// pushes the old best down to "bast3", and BastFlg only reports an improved
				// rolling average.
				if (row["bast2"] == System.DBNull.Value)
				{
					row["bast2"] = icTagData.LapTime;
				}
				else if ((double)row["bast2"] > icTagData.LapTime)
				{
					row["bast3"] = row["bast2"];
					row["bast2"] = icTagData.LapTime;
				}
				else if (row["bast3"] == System.DBNull.Value)
				{
					row["bast3"] = icTagData.LapTime;
				}
				else if ((double)row["bast3"] > icTagData.LapTime)
				{
					row["bast3"] = icTagData.LapTime;
				}
				// "avetime" holds the sum of lap times and "avelap" the count, so laps 30 and 32
				// give sum 62, count 2 and "ave" 31.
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
			}
			else
			{
				// Reached when the tag has no row or the lap time is not positive; SetData creates
				// the row or refreshes its name and time.
				row = SetData(icTagData);
			}
			ret.Row = row;
			return ret;
		}
	}
}
