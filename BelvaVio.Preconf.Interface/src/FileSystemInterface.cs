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
            var lines = File.ReadAllLines(Path.Combine(Folder, FileName));
            // Each line must hold seven semicolon-separated fields in this order, Gender matching
            // a Gender member name or number; a blank or shorter line throws and aborts the whole
            // read.
            return lines.Select(s => new { s, employee = s.Split(';') })
                        .Select(e => new Employee
                        {
                            No = e.employee[0],
                            FirstName = e.employee[1],
                            MiddleName = e.employee[2],
                            LastName = e.employee[3],
                            Initials = e.employee[4],
                            JobTitle = e.employee[5],
                            Gender = (Gender) Enum.Parse(typeof(Gender), e.employee[6])
                        })
                        .ToArray();
        }
    }
}
