using System;
using NORSAREX.DeviceParamaterList;
using NORSAREX.DeviceParamaterList.ViewMode;

namespace NORSAREX.DeviceParameterList.Example
{
  /// <summary>
  /// Does what DeviceParameterCtrl does, without WPF: shows the shipped parameters, then prints them.
  /// </summary>
  internal static class Program
  {
    /// <summary>
    /// The report dialog is a Windows Forms dialog, which needs a single-threaded apartment.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
      var vm = new ParametersListVM(1, Helper.GetParameterDefinitionList(ParameterRes.Parameters));
      // An optional first argument filters the rows printed and reported.
      if (args.Length > 0)
        vm.FilterValue = args[0];
      foreach (var p in vm.DisplayParametersList)
        Console.WriteLine("{0,4}  {1,-20} {2,10} {3,10}", p.Index, p.ShortName, p.Value, p.Default);
      // Reports the same rows printed above, and only if the report dialog returns OK.
      vm.ReportCommand.Execute(null);
    }
  }
}
