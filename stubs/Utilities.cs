// Stand-in for the maker's NORSAREX.Utilities assembly: only the members this library calls.
using System.IO;
using System.Xml.Serialization;

namespace NORSAREX.Utilities
{
  /// <summary>
  /// XML helpers
  /// </summary>
  public static class XMLUtil
  {
    public static T DeserializeXmlContent<T>(string content)
    {
      using (var reader = new StringReader(content))
      {
        return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
      }
    }
  }
}
