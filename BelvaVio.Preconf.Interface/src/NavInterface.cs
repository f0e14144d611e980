/*
 * Fetches employees from an Employee SOAP web service through the generated proxy, then copies
 * each proxy record into the shared Employee entity so callers see the same shape the file reader
 * returns.
 */
using System.Linq;
using BelvaVio.Preconf.Entities;
using BelvaVio.Proxies.WebService.Employee;
using Employee = BelvaVio.Preconf.Entities.Employee;

namespace BelvaVio.Preconf.Interface
{
    public class NavInterface : IEmployeeIntegration
    {
        public string Url { get; set; }

        public Employee[] GetEmployees()
        {
            // UseDefaultCredentials authenticates as the Windows identity of the running process,
            // and Url must be set beforehand.
            var svc = new Employee_Service
                          {
                              Url = Url,
                              UseDefaultCredentials = true
                          };
            // This is called with an empty filter array, a null bookmark and a size of zero, so
            // the result arrives in this single call.
            var employees = svc.ReadMultiple(new Employee_Filter[0], null, 0);
            return employees.Select(e => new Employee
                                             {
                                                 No = e.No,
                                                 FirstName = e.First_Name,
                                                 MiddleName = e.Middle_Name,
                                                 LastName = e.Last_Name,
                                                 Initials = e.Initials,
                                                 JobTitle = e.Job_Title,
                                                 Gender = e.Gender
                                             })
                            .ToArray();
        }
    }
}
