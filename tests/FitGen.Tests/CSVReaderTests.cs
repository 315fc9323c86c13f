/*
 * Checks that CSVReader splits quoted cells and keeps their commas and newlines, skips a blank
 * line, and returns an empty string for an empty cell, for a column past the row's end, or for a
 * value index past the cell's values.
 */
using FitGen;
using Xunit;

namespace FitGen.Tests
{
    public class CSVReaderTests
    {
        [Fact]
        public void QuotedCellsKeepCommasAndNewlines()
        {
            CSVReader csv = new CSVReader();
            csv.Read("Name,Products:,\"Sensor\na=4 p\"\r\nrecord,,\"d=short f=act,3\"\r\n\r\n,x,\"1,0\"\n");

            Assert.Equal(3, csv.Rows);
            Assert.Equal("Sensor\na=4 p", csv.Get(0, 2));
            Assert.Equal("d=short f=act,3", csv.Get(1, 2));
            Assert.Equal(2, csv.FindCol("Sensor\na=4 p"));
            Assert.Equal("", csv.Get(1, 1));
            Assert.Equal("", csv.Get(1, 7));
            // "1,0" holds two comma-separated values, so index 1 gives "0" and index 2, past the
            // end, gives "".
            Assert.Equal(2, csv.GetNumValues(2, 2));
            Assert.Equal("0", csv.Get(2, 2, 1));
            Assert.Equal("", csv.Get(2, 2, 2));
            Assert.Equal(0, csv.GetNumValues(1, 1));
        }
    }
}
