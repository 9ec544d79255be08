/*
 * Checks the two page readers against a PageServer, then two parsing pieces on their own.
 * StatusMapParser turns the map page into hosts with alias, address, state, parents and counts,
 * and StatusParser gives each host its services. Both readers must retry with the given login
 * after a 401. When a page cannot be read, whether the port is closed, the name does not resolve
 * or the login is refused, they must throw a plain Exception whose message is %CantOpenUrl%.
 * EachOccurencer and ObjectFactory are checked separately.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrabeTra;
using TaldaLin;
using TaldaLin.parsers.impl;
using TaldaLin.reflection;
using Xunit;

namespace NagiosMap.Tests
{
    public class ParserTests
    {
        [Fact]
        public void StatusMapParserReadsHostsOfTheMapPage()
        {
            using (PageServer server = new PageServer())
            {
                // An empty login and password are enough because this server sets no Credentials.
                IList<Computer> computers = StatusMapParser.GetComputers(server.BaseUrl + "/cgi-bin/statusmap.cgi?host=all", "", "");

                Assert.Equal(new[] { "router1", "web-1" }, computers.Select(c => c.Host));
                Computer router = computers[0], web = computers[1];
                Assert.Equal("Core router", router.Alias);
                Assert.Equal("10.0.0.1", router.Ip);
                Assert.Equal("Up", router.State);
                Assert.Empty(router.ParentHosts);
                // Counts are in the order ok, warning, critical: router1 has one ok service, and
                // web-1 has one ok and one critical.
                Assert.Equal(new[] { 1, 0, 0 }, router.Status);
                Assert.Equal("Web server", web.Alias);
                Assert.Equal(new[] { "router1" }, web.ParentHosts);
                Assert.Equal(new[] { 1, 0, 1 }, web.Status);
            }
        }

        [Fact]
        public void StatusParserReadsEachHostsServices()
        {
            using (PageServer server = new PageServer())
            {
                IList<Computer> computers = StatusParser.GetComputers(server.BaseUrl + "/cgi-bin/status.cgi?host=all", "", "");

                Computer router = computers.Single(c => c.Host == "router1");
                Service ping = router.Services.Single();
                Assert.Equal("PING", ping.Name);
                Assert.Equal("OK", ping.Status);
                Assert.Equal(new DateTime(2026, 12, 14, 10, 0, 0), ping.LastCheck);
                Assert.Equal("1/3", ping.Attempt);
                Assert.Equal("PING OK: 0% loss", ping.Information);

                Computer web = computers.Single(c => c.Host == "web-1");
                Assert.Equal(new[] { "HTTP", "PING" }, web.Services.Select(s => s.Name));
                Assert.Equal(new[] { "CRITICAL", "OK" }, web.Services.Select(s => s.Status));
                Assert.Equal("Connection refused", web.Services[0].Information);
            }
        }

        [Fact]
        public void ReadersRetryWithLoginAndPasswordAfterA401()
        {
            using (PageServer server = new PageServer())
            {
                server.Credentials = "nagiosadmin:secret";

                // The first request is sent without credentials and gets 401; the reader then
                // retries with them, so at least two requests reach the server.
                IList<Computer> computers = StatusMapParser.GetComputers(server.BaseUrl + "/cgi-bin/statusmap.cgi?host=all", "nagiosadmin", "secret");

                Assert.Equal(2, computers.Count);
                Assert.True(server.Requests >= 2);
                // With a wrong password the retry is refused too. Assert.Throws matches the exact
                // type, so the reader must throw Exception itself and not a subclass.
                Exception refused = Assert.Throws<Exception>(() =>
                    StatusParser.GetComputers(server.BaseUrl + "/cgi-bin/status.cgi?host=all", "nagiosadmin", "wrong"));
                Assert.Equal("%CantOpenUrl%", refused.Message);
            }
        }

        [Fact]
        public void ReadersReportCantOpenUrlWhenNothingListens()
        {
            // Port 9 on the loopback address is expected to have no listener, and the .invalid
            // top-level domain is reserved and never resolves.
            Exception mapError = Assert.Throws<Exception>(() => StatusMapParser.GetComputers("http://127.0.0.1:9/cgi-bin/statusmap.cgi?host=all", "", ""));
            Exception statusError = Assert.Throws<Exception>(() => StatusParser.GetComputers("http://127.0.0.1:9/cgi-bin/status.cgi?host=all", "", ""));

            Assert.Equal("%CantOpenUrl%", mapError.Message);
            Assert.Equal("%CantOpenUrl%", statusError.Message);

            mapError = Assert.Throws<Exception>(() => StatusMapParser.GetComputers("http://nagios.invalid/cgi-bin/statusmap.cgi?host=all", "", ""));
            statusError = Assert.Throws<Exception>(() => StatusParser.GetComputers("http://nagios.invalid/cgi-bin/status.cgi?host=all", "", ""));
            Assert.Equal("%CantOpenUrl%", mapError.Message);
            Assert.Equal("%CantOpenUrl%", statusError.Message);
        }

        [Fact]
        public void EachOccurencerTakesEachSectionOnce()
        {
            List<object> sections = new List<object>();
            // Begin and end token are the same text. In "|a| - |b| - |c" each section runs from a
            // begin token to the next end token, so " - " is never taken as a section, and "c",
            // which has no end token, runs to the end of the data. The processor calls Add on the
            // context's Object with each section's text.
            EachOccurencer each = new EachOccurencer { BeginToken = "|", EndToken = "|" };
            each.Processors.Add(new MethodInvoker { Name = "Add" });

            each.Parse(new Context { Object = sections, Data = "|a| - |b| - |c" });
            Assert.Equal(new[] { "a", "b", "c" }, sections);

            sections.Clear();
            each.BeginToken = "<";
            each.EndToken = ">";
            // A begin token at the very end of the data gives an empty section.
            each.Parse(new Context { Object = sections, Data = "<a> <" });
            Assert.Equal(new[] { "a", "" }, sections);
        }

        [Fact]
        public void ObjectFactoryFindsTypesFromAnyWorkingFolderAndReportsFailures()
        {
            string folder = Directory.GetCurrentDirectory();
            // The working directory moves to the temp folder, so the factory must find types
            // without relying on the current folder; finally restores it even when an assertion
            // fails.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                Assert.IsType<Context>(ObjectFactory.GetInstance("TaldaLin.Context"));
                // Configuration, which this document builds from a Settings argument, must make
                // GetInstance throw MissingMethodException, while an unknown type name gives null.
                Assert.Throws<MissingMethodException>(() => ObjectFactory.GetInstance("SolleVia.Configuration"));
                Assert.Null(ObjectFactory.GetInstance("TaldaLin.NoSuchType"));
            }
            finally
            {
                Directory.SetCurrentDirectory(folder);
            }
        }
    }
}
