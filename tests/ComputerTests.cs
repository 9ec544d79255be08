/*
 * Checks Computer and Service one member at a time, with no server: reading the count text,
 * splitting the parent list, the colour mixed from the counts, change tracking across Status
 * assignments, sorting by host and reading a service's check time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BrabeTra;
using Xunit;

namespace NagiosMap.Tests
{
    public class ComputerTests
    {
        [Fact]
        public void AddStatusReadsTheServiceCounts()
        {
            Computer computer = new Computer();
            // Counts are read in the order ok, warning, critical; a count that is not a number
            // throws FormatException.
            computer.AddStatus("3 ok - 1 warning - 2 critical");

            Assert.Equal(new[] { 3, 1, 2 }, computer.Status);
            Assert.Throws<FormatException>(() => computer.AddStatus("x ok"));
        }

        [Fact]
        public void AddParentHostsSplitsTheListAndSkipsTheRootText()
        {
            Computer root = new Computer();
            // The root-host text leaves the list empty; any other text is split on commas, and the
            // surrounding spaces are dropped.
            root.AddParentHosts("None (This is a root host)");
            Computer child = new Computer();
            child.AddParentHosts("router1, switch2");

            Assert.Empty(root.ParentHosts);
            Assert.Equal(new[] { "router1", "switch2" }, child.ParentHosts);
        }

        [Fact]
        public void StatusColorMixesTheCounts()
        {
            Computer computer = new Computer();
            // Compared as ARGB values because Color equality also compares the colour's name. A
            // computer with no counts is white.
            Assert.Equal(Color.White.ToArgb(), computer.StatusColor.ToArgb());

            computer.Status = new[] { 1, 1, 2 };
            // One ok, one warning and two critical services mix to 190, 89, 0; when every service
            // is critical the colour is pure red.
            Assert.Equal(Color.FromArgb(190, 89, 0), computer.StatusColor);
            computer.Status = new[] { 0, 0, 3 };
            Assert.Equal(Color.FromArgb(255, 0, 0), computer.StatusColor);
        }

        [Fact]
        public void HasStatusChangedComparesWithTheStatusBefore()
        {
            Computer computer = new Computer();
            computer.Status = new[] { 2, 0, 0 };
            // Assigning equal counts twice reports no change; once the counts differ, the value
            // before is kept as PreviousStatus.
            computer.Status = new[] { 2, 0, 0 };
            Assert.False(computer.HasStatusChanged);

            computer.Status = new[] { 1, 0, 1 };
            Assert.True(computer.HasStatusChanged);
            Assert.Equal(new[] { 2, 0, 0 }, computer.PreviousStatus);
        }

        [Fact]
        public void ComparerSortsByHostWithMissingHostsFirst()
        {
            List<Computer> computers = new List<Computer> {
                new Computer { Host = "web" }, new Computer { Host = null }, new Computer { Host = "db" } };

            // A null host sorts before any name, and names follow in order.
            computers.Sort(new Computer.Comparer());

            Assert.Equal(new[] { null, "db", "web" }, computers.Select(c => c.Host));
        }

        [Fact]
        public void SetLastCheckReadsTheNagiosDate()
        {
            Service service = new Service();
            // The date is read in year-month-day hour:minute:second form; any other text throws
            // FormatException.
            service.SetLastCheck("2026-12-14 10:01:00");

            Assert.Equal(new DateTime(2026, 12, 14, 10, 1, 0), service.LastCheck);
            Assert.Throws<FormatException>(() => service.SetLastCheck("never"));
        }
    }
}
