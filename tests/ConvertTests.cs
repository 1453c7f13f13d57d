/*
 * Runs ConvertCalendars against the text-file databases that the Domino stub reads, checking the
 * files written, the ten-event limit and the flag that reports it.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace LotusNotesToICS
{
    public class ConvertTests
    {
        const string Sample = "../../../../stubs/Sample.nsf";

        /// <summary>
        /// Sets Program's static inputs, asserts the file count and the flag, and returns the
        /// database's output folder, which sits under a fresh random temp folder on each call.
        /// </summary>
        static string Convert(string database, bool ignoreEmpty, int files, bool cut)
        {
            Program.arrLN = new ArrayList { database };
            Program.outputLocation = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Program.isIgnoreEmpty = ignoreEmpty;
            bool trialCut;
            Assert.Equal(files, MergeForm.ConvertCalendars(out trialCut));
            Assert.Equal(cut, trialCut);
            return Program.outputFolderLocation + "/";
        }

        [Fact]
        public void SampleWritesCalendarViewsOnly()
        {
            // With empty views ignored, only Calendar.ics is written; passing false next also
            // writes the empty Holidays view as a calendar without events.
            string folder = Convert(Sample, true, 1, false);
            string ics = File.ReadAllText(folder + "Calendar.ics");
            Assert.Contains("SUMMARY:Team meeting\r\nDTSTART:20261214T090000\r\n", ics);
            Assert.Equal(2, Regex.Matches(ics, "BEGIN:VEVENT").Count);
            Assert.Single(Directory.GetFiles(folder));

            folder = Convert(Sample, false, 2, false);
            Assert.DoesNotContain("VEVENT", File.ReadAllText(folder + "Holidays.ics"));
        }

        [Fact]
        public void TrialWritesTenDocumentsAView()
        {
            string database = Path.GetTempFileName();
            // Eleven identical documents in one view: ten are written and the flag is set.
            File.WriteAllLines(database, Enumerable.Repeat("Calendar|true|Event|2026-12-01 09:00|2026-12-01 10:00|", 11));
            string ics = File.ReadAllText(Convert(database, true, 1, true) + "Calendar.ics");
            Assert.Equal(10, Regex.Matches(ics, "BEGIN:VEVENT").Count);
        }
    }
}
