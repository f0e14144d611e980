/*
 * xUnit tests for the file reader, for the web service reader against a local HTTP stub, and for
 * the per-session singleton.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BelvaVio.Preconf.Entities;
using BelvaVio.Preconf.Interface;
using BelvaVio.Stubs;
using Xunit;

namespace BelvaVio.Preconf.Tests
{
    public class EmployeeTests
    {
        /// <summary>
        /// The temp file is left in place after the test.
        /// </summary>
        private static string WriteFile(params string[] lines)
        {
            var path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        private static Employee[] ReadFile(params string[] lines)
        {
            var path = WriteFile(lines);
            return new FileSystemInterface { Folder = Path.GetDirectoryName(path), FileName = Path.GetFileName(path) }.GetEmployees();
        }

        private static void AssertEmployees(Employee[] employees)
        {
            // Gender appears by its enum name, so a row with the numeric value 2 must still print
            // as "Male".
            Assert.Equal(new[] { "7;Anna;Maria;Berg;AMB;Clerk;Female", "8;Bo;;Lind;BL;Boss;Male" },
                         employees.Select(e => string.Join(";", e.No, e.FirstName, e.MiddleName, e.LastName, e.Initials, e.JobTitle, e.Gender)));
        }

        [Fact]
        public void FileSystemInterfaceReadsEveryField()
        {
            AssertEmployees(ReadFile("7;Anna;Maria;Berg;AMB;Clerk;Female", "8;Bo;;Lind;BL;Boss;2"));
            // A row with only six fields fails with this exception.
            Assert.Throws<IndexOutOfRangeException>(() => ReadFile("7;Anna;Maria;Berg;AMB;Clerk"));
            // A gender name outside the enum fails with this exception.
            Assert.Throws<ArgumentException>(() => ReadFile("7;Anna;Maria;Berg;AMB;Clerk;Other"));
        }

        [Fact]
        public void NavInterfaceReadsEveryFieldFromTheService()
        {
            // Port 0 asks the system for a free port, and the listener is stopped so HttpListener
            // can bind the same port.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint) port.LocalEndpoint).Port + "/";
            port.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var file = WriteFile("7;Anna;Maria;Berg;AMB;Clerk;Female", "8;Bo;;Lind;BL;Boss;Male");
            // The stub serves the file's rows on a background thread, so it cannot keep the test
            // process alive.
            new Thread(() => Program.Serve(listener, file)) { IsBackground = true }.Start();
            AssertEmployees(new NavInterface { Url = url }.GetEmployees());
        }

        [Fact]
        public void SingletonKeepsOneNamedObjectPerSession()
        {
            Singleton.GetSingleton("a").Name = "first";
            Assert.Same(Singleton.GetSingleton("a"), Singleton.GetSingleton("a"));
            Assert.Equal("first", Singleton.GetSingleton("a").Name);
            Assert.NotSame(Singleton.GetSingleton("a"), Singleton.GetSingleton("b"));
            // A null session name is rejected.
            Assert.Throws<ArgumentNullException>(() => Singleton.GetSingleton(null));
        }
    }
}
