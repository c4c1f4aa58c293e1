/*
 * Tests for the parameter list view model, each on a view model over the shipped parameter
 * definitions for device 1: the opening state and group tree, group selection with its change
 * notifications, the non-default switch, the text filter, and the report table. Results are
 * compared by short name in display order, so a wrong order fails as well as a wrong set.
 */
using System.Collections.Generic;
using System.Linq;
using NORSAREX.DeviceParamaterList;
using NORSAREX.DeviceParamaterList.ViewMode;
using Xunit;

namespace NORSAREX.DeviceParameterList.Tests
{
  public class ParametersListVMTests
  {
    /// <summary>
    /// xUnit builds a new instance for each test, so a filter or group set in one test never
    /// carries into another.
    /// </summary>
    private readonly ParametersListVM vm_ = new ParametersListVM(1, Helper.GetParameterDefinitionList(ParameterRes.Parameters));

    private List<string> Shown()
    {
      return vm_.DisplayParametersList.Select(p => p.ShortName).ToList();
    }

    [Fact]
    public void OpensWithEveryParameterAndTheShippedGroups()
    {
      Assert.Equal(9, vm_.DisplayParametersList.Count);
      Assert.Equal(new[] { "All parameters", "Basic", "Motor", "Communication" }, vm_.ParametersGroups.Select(g => g.DisplayName));
      // The Communication group at index 3 holds Ethernet and Serial as children.
      Assert.Equal(new[] { "Ethernet", "Serial" }, vm_.ParametersGroups[3].ChildParameterses.Select(g => g.DisplayName));
      Assert.Equal("All parameters", vm_.SelectedParameter);
    }

    [Fact]
    public void SelectedGroupShowsOnlyItsParameters()
    {
      var changed = new List<string>();
      // The handler is attached before the group changes, so both notifications raised by
      // SetSelectedGroup are recorded.
      vm_.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
      vm_.SetSelectedGroup(vm_.ParametersGroups[2]);
      Assert.Equal(new[] { "MotorRatedCurrent", "MotorRatedSpeed" }, Shown());
      Assert.Equal("Motor", vm_.SelectedParameter);
      Assert.Contains("DisplayParametersList", changed);
      Assert.Contains("SelectedParameter", changed);
    }

    [Fact]
    public void NonDefaultOnlyShowsChangedParametersOfTheGroup()
    {
      vm_.SetSelectedGroup(vm_.ParametersGroups[1]);
      // In the Basic group, DecelTime is the only parameter whose value differs from its default.
      vm_.IsShowingNonDefault = true;
      Assert.Equal(new[] { "DecelTime" }, Shown());
      vm_.IsShowingNonDefault = false;
      Assert.Equal(new[] { "AccelTime", "DecelTime", "ControlMode" }, Shown());
    }

    [Fact]
    public void FilterMatchesNameOrIndexInAnyCaseWithinTheGroup()
    {
      vm_.FilterValue = "TIME";
      Assert.Equal(new[] { "AccelTime", "DecelTime", "EthTimeout" }, Shown());
      // No shown name contains "3", so these three rows are expected to match by their index.
      vm_.FilterValue = "3";
      Assert.Equal(new[] { "ControlMode", "BaudRate", "NodeAddress" }, Shown());
      // The filter "3" stays set, and selecting the Serial child narrows the same match to that
      // group.
      vm_.SetSelectedGroup(vm_.ParametersGroups[3].ChildParameterses[1]);
      Assert.Equal(new[] { "BaudRate", "NodeAddress" }, Shown());
      // A filter of one space is expected to give the same two rows, not an empty list.
      vm_.FilterValue = " ";
      Assert.Equal(new[] { "BaudRate", "NodeAddress" }, Shown());
    }

    [Fact]
    public void ReportHoldsTheHeaderAndEachParameterShownInColumnOrder()
    {
      vm_.FilterValue = "rated";
      // The first row is the header; every cell must have Data set, or reading ReportText throws.
      var rows = vm_.GenerateReportingData().Rows.Select(r => r.Select(c => c.Data.ReportText)).ToList();
      Assert.Equal(new[]
      {
        new[] { "No.", "Name", "Value", "Default", "Min", "Max", "Data type" },
        new[] { "10", "MotorRatedCurrent", "4.2", "3.5", "0.1", "100.0", "Float" },
        new[] { "11", "MotorRatedSpeed", "1450", "1450", "0", "24000", "UInt16" }
      }, rows);
    }
  }
}
