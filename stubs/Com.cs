// Stand-ins for two COM types: MSXML's XML document and ADO's database connection.
namespace MSXML2
{
    public interface IXMLDOMDocument2
    {
    }

    public class DOMDocument : System.Xml.XmlDocument, IXMLDOMDocument2
    {
    }
}

namespace ADODB
{
    /// <summary>An unopened connection.</summary>
    public class Connection
    {
    }
}
