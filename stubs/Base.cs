// Stand-in for the maker's NORSAREX.Base assembly: only the members this library calls.
namespace NORSAREX.Base
{
  /// <summary>
  /// A part that lets go of what it holds.
  /// </summary>
  public interface ICleanable
  {
    void Cleanup();
  }

  /// <summary>
  /// Conversion helpers
  /// </summary>
  public static class ConvertUtil
  {
    /// <summary>
    /// Gets the remark that a list such as "0:All parameters;1:Drive" gives the value.
    /// </summary>
    /// <param name="remarks">The remarks, "value:remark" pairs split by ';'.</param>
    /// <param name="value">The value.</param>
    /// <param name="valueIfMissing">if set to <c>true</c> a value without a remark gives itself, else an empty string.</param>
    public static string GetValueRemark(string remarks, string value, bool valueIfMissing)
    {
      foreach (var pair in remarks.Split(';'))
      {
        var parts = pair.Split(new[] { ':' }, 2);
        if (parts.Length == 2 && parts[0].Trim() == value)
          return parts[1].Trim();
      }
      return valueIfMissing ? value : string.Empty;
    }
  }
}
