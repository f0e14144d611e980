/*
 * Common contract for fetching employees from either a delimited file or a web service.
 */
using BelvaVio.Preconf.Entities;

namespace BelvaVio.Preconf.Interface
{
    public interface IEmployeeIntegration
    {
        Employee[] GetEmployees();
    }
}
