/*
 * Takes a session name and a display name from the command line, stores the name on the singleton
 * for that session and prints it back. It then lists every employee from a chosen source as
 * semicolon-joined fields.
 */
using System;
using BelvaVio.Preconf;
using BelvaVio.Preconf.Interface;

namespace BelvaVio.Preconf.Example
{
    /// <summary>
    /// Usage: Example.exe SESSION NAME file FOLDER FILE, or Example.exe SESSION NAME nav URL.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Singleton.GetSingleton(args[0]).Name = args[1];
            Console.WriteLine(args[0] + ": " + Singleton.GetSingleton(args[0]).Name);
            // Only the exact word "nav" picks the web service, and any other value reads a file
            // from args[3] and args[4].
            var source = args[2] == "nav"
                             ? (IEmployeeIntegration) new NavInterface { Url = args[3] }
                             : new FileSystemInterface { Folder = args[3], FileName = args[4] };
            foreach (var e in source.GetEmployees())
            {
                Console.WriteLine(string.Join(";", e.No, e.FirstName, e.MiddleName, e.LastName, e.Initials, e.JobTitle, e.Gender));
            }
        }
    }
}
