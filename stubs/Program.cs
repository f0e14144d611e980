// Stand-in for the Employee page SOAP web service of a Dynamics NAV server, which can't be had here.
// Usage: NavStub.exe DATAFILE PREFIX. It answers ReadMultiple with every line of DATAFILE
// (No;First_Name;Middle_Name;Last_Name;Initials;Job_Title;Gender), read anew at each call.
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace BelvaVio.Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args[1]);
            listener.Start();
            Serve(listener, args[0]);
        }

        public static void Serve(HttpListener listener, string dataFile)
        {
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", ns = "urn:microsoft-dynamics-schemas/page/employee";
            var fields = new[] { "No", "First_Name", "Middle_Name", "Last_Name", "Initials", "Job_Title", "Gender" };
            while (true)
            {
                var context = listener.GetContext();
                var employees = File.ReadAllLines(dataFile)
                                    .Select(l => new XElement(ns + "Employee", l.Split(';').Select((v, i) => new XElement(ns + fields[i], v))));
                var result = new XElement(ns + "ReadMultiple_Result", new XElement(ns + "ReadMultiple_Result", employees));
                var body = Encoding.UTF8.GetBytes(new XElement(soap + "Envelope", new XElement(soap + "Body", result)).ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
