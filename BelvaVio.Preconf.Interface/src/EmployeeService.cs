/*
 * Client side of a SOAP employee page service, with a typed record for its rows. ReadMultiple
 * passes the filter array, bookmark key and set size to the inherited Invoke and casts the first
 * returned value to an Employee array. Employee is the XML-serialized row, and Employee_Filter
 * declares no members.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using BelvaVio.Preconf.Entities;

namespace BelvaVio.Proxies.WebService.Employee
{
    /// <summary>
    /// Client proxy of the NAV Employee page SOAP web service.
    /// </summary>
    [WebServiceBinding(Name = "Employee_Binding", Namespace = Ns)]
    public class Employee_Service : SoapHttpClientProtocol
    {
        /// <summary>
        /// The binding, the SOAP action, the request and response elements and the Employee type
        /// all share this namespace, so serialized messages match on both sides.
        /// </summary>
        internal const string Ns = "urn:microsoft-dynamics-schemas/page/employee";

        [SoapDocumentMethod(Ns + ":ReadMultiple", RequestNamespace = Ns, ResponseElementName = "ReadMultiple_Result", ResponseNamespace = Ns)]
        [return: XmlArray("ReadMultiple_Result")]
        public Employee[] ReadMultiple([XmlElement("filter")] Employee_Filter[] filter, string bookmarkKey, int setSize)
        {
            // Invoke returns an object array of results, and element 0 holds the method's return
            // value.
            return (Employee[]) Invoke("ReadMultiple", new object[] { filter, bookmarkKey, setSize })[0];
        }
    }

    [XmlType(Namespace = Employee_Service.Ns)]
    public class Employee
    {
        public string No { get; set; }
        public string First_Name { get; set; }
        public string Middle_Name { get; set; }
        public string Last_Name { get; set; }
        public string Initials { get; set; }
        public string Job_Title { get; set; }
        public Gender Gender { get; set; }
    }

    public class Employee_Filter
    {
    }
}
