/*
 * Checks how CommonData turns raw tag reads into free-run laps. The test sends reads with times in
 * hundredths, waits for each event the worker raises, and compares lap times, hit counts and the
 * default name. It also checks that a lap shorter than MinLap goes only to the short-lap event and
 * does not reset the point the next lap is timed from.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuasaTo.Tests
{
    [Collection("user files")]
    public class CommonDataTests
    {
        private static void Pass(CommonData commonData, string id, long time)
        {
            commonData.SendICTagData(new ICTagData { Id = id, Time = time, Revtime = Stopwatch.GetTimestamp() });
        }

        [Fact]
        public void FreeRunLapsAreTimedFromTheLastAcceptedPass()
        {
            CommonData commonData = new CommonData();
            commonData.MinLap = 6;
            List<ICTagData> laps = new List<ICTagData>();
            List<ICTagData> shortLaps = new List<ICTagData>();
            commonData.ICTagRecive += d => { lock (laps) laps.Add(d); };
            commonData.ICTagReciveDobon += d => { lock (laps) shortLaps.Add(d); };
            commonData.Start();
            try
            {
                // Reads of one tag closer than 20 (hundredths) are hits of the same pass; a later
                // read inside the 200 ms quiet period is dropped.
                Pass(commonData, "A", 0);
                Pass(commonData, "A", 5);
                Pass(commonData, "A", 30);
                // The reads at 0 and 5 count as one pass with 2 hits, and the read at 30 is
                // dropped. This first pass has no lap, so its LapTime is -1.
                Wait.Until(() => laps.Count == 1);
                // 1000 - 0 = 1000 hundredths, so this lap is 10.0 s.
                Pass(commonData, "A", 1000);
                Wait.Until(() => laps.Count == 2);
                // 3.00 s is under MinLap: only the short-lap event sees it.
                Pass(commonData, "A", 1300);
                Wait.Until(() => shortLaps.Count == 1);
                // The 1300 read was rejected, so this lap is timed from 1000: 1800 - 1000 = 800
                // hundredths, or 8.0 s.
                Pass(commonData, "A", 1800);
                Wait.Until(() => laps.Count == 3);
            }
            finally
            {
                commonData.Stop();
            }

            Assert.Equal(new[] { -1.0, 10.0, 8.0 }, laps.ConvertAll(d => d.LapTime));
            Assert.Equal(new[] { 2, 1, 1 }, laps.ConvertAll(d => d.Hit));
            // A tag with no car name gets this default name followed by its id.
            Assert.Equal("名無:A", laps[0].Name);
            Assert.Equal(3.0, Assert.Single(shortLaps).LapTime);
        }
    }
}
