using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using NORSAREX.Base;
using NORSAREX.DeviceParamaterList.ViewMode;
using NORSAREX.Globalization;
using NORSAREX.Logger;

namespace NORSAREX.DeviceParamaterList.View
{
    /// <summary>
    /// Interaction logic for ParametersListCtrl.xaml
    /// </summary>
    public partial class ParametersListCtrl : UserControl, IDisposable, ICleanable
    {
        /// <summary>
        /// The parameter list view model
        /// </summary>
        private ParametersListVM viewModel_;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersListCtrl" /> class.
        /// </summary>
        public ParametersListCtrl()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Cleanups this instance.
        /// </summary>
        public void Cleanup()
        {
            LcLogger.Debug(ToString(),"Enter into the cleanup of ParametersListCtrl");
            // Cleanup only forwards to the VM and does not dispose it. Before SetVm there is
            // nothing to do.
            if (viewModel_ != null)
            {
                viewModel_.Cleanup();
            }
        }

        /// <summary>
        /// Dispose the all Resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the resources.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void Dispose(bool disposing)
        {
            // Only the true path does work. The VM is disposed here, and DeviceParameterCtrl also
            // disposes the same instance.
            if (disposing)
            {
                if (viewModel_ != null)
                {
                    viewModel_.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets the vm.
        /// </summary>
        /// <param name="vm">The vm.</param>
        internal void SetVm(ParametersListVM vm)
        {
            viewModel_ = vm;
            // XAML bindings resolve against the VM through DataContext. Calling SetVm again
            // replaces it without disposing the previous one.
            DataContext = viewModel_;
        }
    }
}
