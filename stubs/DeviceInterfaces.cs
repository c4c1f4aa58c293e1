// Stand-in for the maker's NORSAREX.Device.Interfaces assembly: only the members this library calls.
using NORSAREX.Utilities.Reporting;

namespace NORSAREX.Device.Interfaces.Comm
{
  /// <summary>
  /// The online connection to one device
  /// </summary>
  public interface IOnlineSession
  {
    bool IsOnline { get; }

    void StopTaskScanner();

    void StartTaskScanner();
  }
}

namespace NORSAREX.Device.Interfaces.Reporting
{
  /// <summary>
  /// Writes a report document
  /// </summary>
  public interface IReportingGenerator
  {
    bool Generate(TableData content);
  }
}
