// Stand-in for the maker's NORSAREX.WpfBase assembly: view model base and command, with no WPF type.
using System;
using System.ComponentModel;
using System.Windows.Input;
using NORSAREX.Base;

namespace NORSAREX.WpfBase
{
  /// <summary>
  /// Base of the view models of one device
  /// </summary>
  public abstract class ViewModelBase : INotifyPropertyChanged, ICleanable, IDisposable
  {
    protected ViewModelBase(int deviceId)
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Lets go of the PropertyChanged handlers.
    /// </summary>
    public void Cleanup()
    {
      PropertyChanged = null;
    }

    public void Dispose()
    {
      Cleanup();
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A command that runs an action
  /// </summary>
  public class DelegateCommand : ICommand
  {
    private readonly Action<object> execute_;

    public DelegateCommand(Action<object> execute)
    {
      execute_ = execute;
    }

    public event EventHandler CanExecuteChanged { add { } remove { } }

    public bool CanExecute(object parameter)
    {
      return true;
    }

    public void Execute(object parameter)
    {
      execute_(parameter);
    }
  }
}
