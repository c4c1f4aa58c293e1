using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NORSAREX.Base;
using NORSAREX.DeviceParamaterList.ParameterDefinitions;
using NORSAREX.DeviceParamaterList.ViewMode;
using NORSAREX.Logger;

namespace NORSAREX.DeviceParamaterList.View
{
  /// <summary>
  /// Interaction logic for ParameterToolbarCtrl.xaml
  /// </summary>
  public partial class ParameterToolbarCtrl : ICleanable, IDisposable
  {
    /// <summary>
    /// This is null until SetVm is called, and until then Cleanup and Dispose leave it alone.
    /// </summary>
    private ParametersListVM viewModel_;
    public event EventHandler OnPrintButtonClick;

    /// <summary>
    /// Initializes a new instance of the <see cref="ParameterToolbarCtrl"/> class.
    /// </summary>
    public ParameterToolbarCtrl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Cleans this instance.
    /// </summary>
    public void Cleanup()
    {
      LcLogger.Debug(ToString(), "Enter into the cleanup of ParameterToolbarCtrl");
      if (viewModel_ != null)
      {
        viewModel_.Cleanup();
      }
    }

    /// <summary>
    /// To dispose the Resources
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// To dispose the managed and unmanaged resources
    /// </summary>
    /// <param name="disposing">specify is disposing is required or not </param>
    private void Dispose(bool disposing)
    {
      if (disposing && viewModel_ != null)
      {
        viewModel_.Dispose();
      }
    }

    /// <summary>
    /// DataContext is what the XAML bindings read. Cleanup and Dispose later pass on to this same
    /// view model.
    /// </summary>
    public void SetVm(ParametersListVM vm)
    {
      viewModel_ = vm;
      DataContext = viewModel_;
    }

    private void Popup_Opened(object sender, EventArgs e)
    {
      // This is computed on each opening from the widths after layout, so the popup spans the
      // selected-group panel and the dropdown button together.
      OperationPopup.Width = SelectedParameterStackPanel.ActualWidth + DropdownToggleButton.ActualWidth;
    }

    private void TreeViewItem_OnMouseUp(object sender, MouseButtonEventArgs e)
    {
      var treeViewItem = sender as TreeViewItem;

      if (treeViewItem == null)
      {
        return;
      }

      var parameterGroup = treeViewItem.DataContext as ParametersGroup;

      if (parameterGroup == null)
      {
        return;
      }

      // Only a group without children can be chosen. A parent is marked handled, and the popup
      // stays open so it can be expanded.
      if (parameterGroup.ChildParameterses.Count > 0)
      {
        e.Handled = true;
        return;
      }

      // Selecting refilters the shown list first, and then the popup closes.
      viewModel_.SetSelectedGroup(parameterGroup);
      OperationPopup.IsOpen = false;
    }

    private void PrintButton_OnClick(object sender, RoutedEventArgs e)
    {
      if (OnPrintButtonClick != null)
      {
        // Passes on the click's own RoutedEventArgs.
        OnPrintButtonClick(this, e);
      }
    }
  }
}
