/*
 * Exercises the entry dialog, the car-name grid and the entry-list loader. Reader-side calls run
 * on a second thread and the UI is pumped afterwards, as in real use, before the lists are
 * checked. Car names are added and removed directly through CommonData, so each test leaves the
 * shared name list as it found it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static QuasaTo.Tests.Ui;

namespace QuasaTo.Tests
{
    /// <summary>The entry dialog, the car-name list and the entry register's add-entries dialog.</summary>
    [Collection("user files")]
    public class EntryTests
    {
        /// <summary>Runs the calls on another thread, as the reader does, then lets the UI catch up.</summary>
        private static void OnReaderThread(ThreadStart calls)
        {
            // Join ensures every call has been made before DoEvents runs the work they posted to
            // the form's thread.
            Thread reader = new Thread(calls);
            reader.Start();
            reader.Join();
            Application.DoEvents();
        }

        [Fact]
        public void EntryNumbersNewCarsInOrderOfFirstReadAndRefusesARepeat()
        {
            using (FrmEntry form = new FrmEntry(new CommonData(), new List<ICTagData>()))
            {
                form.Show();
                int[] numbers = null;
                // The first read of a tag gets the next number and a repeat gets 0: A gives 1, B
                // gives 2, A again gives 0. Only two rows appear, with the car name in column 1.
                OnReaderThread(() => numbers = new[]
                {
                    form.AddEntry(new ICTagData { Id = "A", Name = "Alpha" }),
                    form.AddEntry(new ICTagData { Id = "B", Name = "Bravo" }),
                    form.AddEntry(new ICTagData { Id = "A", Name = "Alpha" }),
                });

                Assert.Equal(new[] { 1, 2, 0 }, numbers);
                ListView list = Find<ListView>(form, "lstEntry");
                Assert.Equal(new[] { "Alpha", "Bravo" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }

        [Fact]
        public void EntryKeepsTheEntriesItIsGivenAndNumbersAfterThem()
        {
            List<ICTagData> kept = new List<ICTagData> { new ICTagData { Id = "A", Name = "Alpha", EntryId = "3" } };
            using (FrmEntry form = new FrmEntry(new CommonData(), kept))
            {
                // The form is never shown here. The kept entry numbered 3 makes its tag a repeat,
                // and the next new tag gets 4.
                Assert.Equal(0, form.AddEntry(new ICTagData { Id = "A" }));
                Assert.Equal(4, form.AddEntry(new ICTagData { Id = "B" }));
            }
        }

        [Fact]
        public void CarListEditsAndDeletesReachTheCarNames()
        {
            CommonData commonData = new CommonData();
            // The null arguments leave the other car-name fields unset.
            commonData.UpdateCarName("E00501", "Old name", null, null, null, null);
            commonData.UpdateCarName("E00502", "Gone", null, null, null, null);
            using (FrmCarList form = new FrmCarList(commonData, new RaceConfig(), new ThreadColtrol(commonData, null)))
            {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => "E00501".Equals(r.Cells["colTagid"].Value));
                // The cell is edited as the current cell, just as it would be when typed into.
                grid.CurrentCell = row.Cells["colName"];
                row.Cells["colName"].Value = "Red Comet";
                row.Cells["colEntryid"].Value = "12";
                // The row's 削除 button.
                DataGridViewRow gone = grid.Rows.Cast<DataGridViewRow>().First(r => "E00502".Equals(r.Cells["colTagid"].Value));
                // Raises the cell-click handler for the delete column of the E00502 row.
                Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns["colDelete"].Index, gone.Index));
                form.Close();
            }

            // By the time the form has closed, the name and entry edits have reached CommonData,
            // and the deleted tag gives null.
            Assert.Equal("Red Comet", commonData.GetTag2Name("E00501").Carname);
            Assert.Equal("12", commonData.GetTag2Name("E00501").EntryId);
            Assert.Null(commonData.GetTag2Name("E00502"));
        }

        [Fact]
        public void CarListTakesTheSelectedCarsTagFromTheNextPass()
        {
            CommonData commonData = new CommonData();
            commonData.UpdateCarName("E00601", "Blue", "5", null, null, null);
            // A tag already in the list is refused with a message box.
            commonData.DeleteCarName("E00699");
            // E00699 was removed just before this, so a rerun does not stop at that message box.
            using (FrmCarList form = new FrmCarList(commonData, new RaceConfig(), new ThreadColtrol(commonData, null)))
            {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => "E00601".Equals(r.Cells["colTagid"].Value)).Cells["colName"];
                // After Read Tag, the next pass moves the selected car to the tag that was read.
                // The old tag loses its name and E00699 gets "Blue".
                Find<Button>(form, "btnReadTag").PerformClick();
                OnReaderThread(() => commonData.ICTagRecive(new ICTagData { Id = "E00699" }));
                form.Close();
            }

            Assert.Null(commonData.GetTag2Name("E00601"));
            Assert.Equal("Blue", commonData.GetTag2Name("E00699").Carname);
            // ICTagRecive is null after one read, so the form has dropped its handler.
            Assert.Null(commonData.ICTagRecive);
        }

        [Fact]
        public void EntryLoadReadsOneCarPerLineWithAnOptionalTag()
        {
            using (FrmEntryLoad form = new FrmEntryLoad(new EntryData()))
            {
                // One line per car, with a tab or a comma between the name and the tag. The blank
                // line gives no entry, and a name without a tag gets a null tagid.
                Find<TextBox>(form, "txtEntryList").Text = "Alpha\tE001\r\n\r\nBravo\r\nCharlie,E003\r\n";

                List<EntryItem> items = form.GetEntryList();

                Assert.Equal(new[] { "Alpha", "Bravo", "Charlie" }, items.Select(i => i.name));
                Assert.Equal(new[] { "E001", null, "E003" }, items.Select(i => i.tagid));
            }
        }
    }
}
