// Stand-in for the maker's NORSAREX.Logger assembly: writes through System.Diagnostics.Trace.
using System.Diagnostics;

namespace NORSAREX.Logger
{
  /// <summary>
  /// Logger
  /// </summary>
  public static class LcLogger
  {
    public static void Debug(string source, string message)
    {
      Trace.WriteLine(source + ": " + message);
    }

    public static void DebugFormat(string source, string format, params object[] args)
    {
      Debug(source, string.Format(format, args));
    }
  }
}
