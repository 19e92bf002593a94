// Stands in for the Reporting Services web reference (ReportingService, CatalogItem, ItemTypeEnum):
// a SOAP client for ReportService.asmx at Url.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace MivaLia.ReportService1
{
    [WebServiceBinding(Name = "ReportingServiceSoap", Namespace = ReportingService.Ns)]
    public class ReportingService : SoapHttpClientProtocol
    {
        internal const string Ns = "http://schemas.microsoft.com/sqlserver/2003/12/reporting/reportingservices";

        /// <summary>The catalogue items below Item; with Recursive, all levels below it.</summary>
        [SoapDocumentMethod(Ns + "/ListChildren", RequestNamespace = Ns, ResponseNamespace = Ns,
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlArray("CatalogItems")]
        public CatalogItem[] ListChildren(string Item, bool Recursive)
        {
            return (CatalogItem[])Invoke("ListChildren", new object[] { Item, Recursive })[0];
        }
    }

    [XmlType(Namespace = ReportingService.Ns)]
    public class CatalogItem
    {
        public string Name;
        public string Path;
        public ItemTypeEnum Type;
    }

    [XmlType(Namespace = ReportingService.Ns)]
    public enum ItemTypeEnum { Unknown, Folder, Report, Resource, LinkedReport, DataSource }
}
