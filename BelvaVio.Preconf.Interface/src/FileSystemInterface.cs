/*
 * Reads employees from a semicolon-delimited text file, one record per line, and returns them
 * through the same IEmployeeIntegration contract as the web-service reader.
 */
using System;
using System.IO;
using System.Linq;
using BelvaVio.Preconf.Entities;

namespace BelvaVio.Preconf.Interface
{
    public class FileSystemInterface : IEmployeeIntegration
    {
        public string Folder { get; set; }

        public string FileName { get; set; }

        public Employee[] GetEmployees()
        {
            // Folder and FileName must be set first, and every line becomes a record, including a
            // blank or header line.
            var lines = File.ReadAllLines(Path.Combine(Folder, FileName));
            // Fields are positional: number, first, middle and last name, initials, job title,
            // gender; fewer than seven fields throws, as does a gender name outside the Gender
            // enum.
            return lines.Select(s => s.Split(';'))
                        .Select(fields => new Employee
                        {
                            No = fields[0],
                            FirstName = fields[1],
                            MiddleName = fields[2],
                            LastName = fields[3],
                            Initials = fields[4],
                            JobTitle = fields[5],
                            Gender = (Gender) Enum.Parse(typeof(Gender), fields[6])
                        })
                        .ToArray();
        }
    }
}
