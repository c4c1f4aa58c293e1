// Stand-in for the maker's NORSAREX.Globalization assembly: the English strings this library shows.
namespace NORSAREX.Globalization
{
  /// <summary>
  /// Strings of the parameter list
  /// </summary>
  public static class ParametersListRes
  {
    public const string ParameterGroupName = "0:All parameters;1:Basic;2:Motor;3:Communication;4:Ethernet;5:Serial";
    public const string NumberColumnHeader = "No.";
    public const string NameColumnHeader = "Name";
    public const string ValueColumnHeader = "Value";
    public const string DefaultColumnHeader = "Default";
    public const string MinValueColumnHeader = "Min";
    public const string MaxValueColumnHeader = "Max";
    public const string DataTypeColumnHeader = "Data type";
    public const string GroupTitle = "Group:";
    public const string NonDefaultOnly = "Non-default only";
    public const string FilterValueTitle = "Filter:";
    public const string Print = "Print";
  }

  /// <summary>
  /// Strings of the reports
  /// </summary>
  public static class ReportingRes
  {
    public const string WordCannotBeCreated = "The Word document could not be created.";
  }
}
