// Stand-in for the maker's NORSAREX.Device.Services assembly: no device is connected, each device id
// gets one online session whose task scanner is a logged flag.
using System.Collections.Generic;
using NORSAREX.Device.Interfaces.Comm;
using NORSAREX.Logger;

namespace NORSAREX.Device.Services
{
  /// <summary>
  /// Device services
  /// </summary>
  public static class DeviceServices
  {
    private static readonly DevicesDataMgr devicesDataMgr_ = new DevicesDataMgr();

    public static DevicesDataMgr DevicesDataMgr
    {
      get { return devicesDataMgr_; }
    }
  }

  /// <summary>
  /// Keeps one online session per device id
  /// </summary>
  public class DevicesDataMgr
  {
    private readonly Dictionary<int, IOnlineSession> sessions_ = new Dictionary<int, IOnlineSession>();

    public IOnlineSession GetOnlineSession(int deviceId)
    {
      lock (sessions_)
      {
        IOnlineSession session;
        if (!sessions_.TryGetValue(deviceId, out session))
          sessions_[deviceId] = session = new OnlineSession(deviceId);
        return session;
      }
    }

    private class OnlineSession : IOnlineSession
    {
      private readonly int deviceId_;
      private bool isTaskScannerRunning_ = true;

      public OnlineSession(int deviceId)
      {
        deviceId_ = deviceId;
      }

      public bool IsOnline
      {
        get { return true; }
      }

      public void StopTaskScanner()
      {
        SetTaskScanner(false);
      }

      public void StartTaskScanner()
      {
        SetTaskScanner(true);
      }

      private void SetTaskScanner(bool running)
      {
        isTaskScannerRunning_ = running;
        LcLogger.DebugFormat(ToString(), "Device {0}: task scanner running: {1}", deviceId_, isTaskScannerRunning_);
      }
    }
  }
}
