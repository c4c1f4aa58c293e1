using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using NORSAREX.Base;
using NORSAREX.DeviceParamaterList.ParameterDefinitions;
using NORSAREX.DeviceParamaterList.ViewMode;
using NORSAREX.Device.Interfaces.Comm;
using NORSAREX.Device.Services;
using NORSAREX.Logger;

namespace NORSAREX.DeviceParamaterList.View
{
    /// <summary>
    /// Interaction logic for DeviceParameterCtrl.xaml
    /// </summary>
    public partial class DeviceParameterCtrl : UserControl, ICleanable
    {
        /// <summary>
        /// The parameters list vm_
        /// </summary>
        private readonly ParametersListVM parametersListVm_;

        /// <summary>
        /// The device id_
        /// </summary>
        private int deviceId_;

        /// <summary>
        /// The parameters_
        /// </summary>
        private List<ParameterDefinition> parameters_;

        /// <summary>
        /// Device Parameter Ctrl
        /// </summary>
        /// <param name="deviceId">Device Id</param>
        public DeviceParameterCtrl(int deviceId)
        {
            InitializeComponent();
            deviceId_ = deviceId;
            // Must follow the deviceId_ assignment, because OnlineSession looks up the session by
            // deviceId_. The scanner stays stopped while this control is open and is restarted in
            // Cleanup.
            StopTaskScanner();
            // This first read of Parameters parses the resource, and the VM receives that cached
            // list instance.
            parametersListVm_ = new ParametersListVM(deviceId, Parameters);
            ParametersListCtrl.SetVm(parametersListVm_);
            ParameterToolbar.SetVm(parametersListVm_);
        }

        /// <summary>
        /// Parameters
        /// </summary>
        private List<ParameterDefinition> Parameters
        {
            get
            {
                if (parameters_ == null)
                {
                    // Parsed once per control and reused for as long as the result is non-null.
                    parameters_ = Helper.GetParameterDefinitionList(ParameterRes.Parameters);
                }
                return parameters_;
            }
        }

        /// <summary>
        /// Gets the online session.
        /// </summary>
        /// <value>
        /// The online session.
        /// </value>
        private IOnlineSession OnlineSession
        {
            get
            {
                // Looked up anew on every read; nothing is cached here.
                return DeviceServices.DevicesDataMgr.GetOnlineSession(deviceId_);
            }
        }

        /// <summary>
        /// Cleanups this instance.
        /// </summary>
        public void Cleanup()
        {
            LcLogger.Debug(ToString(), "Enter into DeviceParameterCtrl.Cleanup");
            // The restart happens only if the session is online at cleanup time, so a scanner
            // stopped while online is not restarted here once the session is offline.
            StartTaskScanner();
            if (ParameterToolbar != null)
                ParameterToolbar.Dispose();
            if (ParametersListCtrl != null)
                ParametersListCtrl.Dispose();

            // ParametersListCtrl.Dispose has already disposed this same VM, so this is its second
            // Dispose.
            if (parametersListVm_ != null)
                parametersListVm_.Dispose();
        }

        /// <summary>
        /// Stops the task scanner.
        /// </summary>
        private void StopTaskScanner()
        {
            if (OnlineSession != null && OnlineSession.IsOnline)
            {
                OnlineSession.StopTaskScanner();
            }
        }

        /// <summary>
        /// Starts the task scanner.
        /// </summary>
        private void StartTaskScanner()
        {
            if (OnlineSession != null && OnlineSession.IsOnline)
            {
                OnlineSession.StartTaskScanner();
            }
        }
    }
}
