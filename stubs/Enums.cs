// Stand-in for the maker's NORSAREX.Enums assembly: the groups of the shipped parameters and the report types.
namespace NORSAREX.Enums
{
  /// <summary>
  /// Parameter groups, named in ParametersListRes.ParameterGroupName
  /// </summary>
  public enum ParameterGroup
  {
    AllParameters = 0,
    Basic = 1,
    Motor = 2,
    Communication = 3,
    Ethernet = 4,
    Serial = 5
  }

  /// <summary>
  /// Report output types
  /// </summary>
  public enum OutputType
  {
    Word
  }
}
