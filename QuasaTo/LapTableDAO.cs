/*
 * Stores individual lap records in a DataTable, one row per lap per tag id, with lap number,
 * formatted time, hit value and a tick timestamp. Lookups filter by tag id with quotes escaped.
 */
using System;
using System.Data;
namespace QuasaTo
{
/**
 * フリー走行用
 */
public class LapTableDAO
{

    public DataTable raceTable;

    public LapTableDAO( DataTable raceTable)
    {
        this.raceTable = raceTable;
    }

    private static String escapeValue(String value)
    {
        if (value == null)
        {
            return value;
        }
        return value.Replace("'", "''");
    }

    public DataRow[] findData( String tagid)
    {
        DataRow[] rows = raceTable.Select("tagid = '" + escapeValue(tagid) + "'", "lap");

        return rows;
    }
    public DataRow[] GetBestLapData(String tagid)
    {
        // Same rows as findData, ordered by the "time" column instead of the lap number.
        DataRow[] rows = raceTable.Select("tagid = '" + escapeValue(tagid) + "'", "time");

        return rows;
    }
    public void Clear(){
        raceTable.Rows.Clear();
    }

    public void Remove(DataRow rows)
    {
        raceTable.Rows.Remove(rows);
    }
    public void Clear(String tagid)
    {
        // Removing rows from the array returned by Select keeps the Rows collection from being
        // changed while it is enumerated.
        DataRow[] rows = findData(tagid);

        foreach (DataRow dataRow in rows)
        {
            raceTable.Rows.Remove(dataRow);
        }
    }

    public void AddData(int lap, ICTagData data)
    {
        DataRow row = raceTable.NewRow();
        row["tagid"] = data.Id;
        row["lap"] = lap;
        // The lap time is stored as text with two decimals, and "timedate" holds DateTime.Now
        // ticks.
        row["time"] = data.LapTime.ToString("0.00");
        row["hit"] = data.Hit;
        row["timedate"] = DateTime.Now.Ticks;
        raceTable.Rows.Add(row);
    }


}
}
