/*
 * Declares the integer codes that label outgoing requests and incoming replies, plus the model,
 * splitter and RDM mode settings, each as a plain enum.
 */
namespace Dormerel
{
  public enum DormerelLabelRequest
  {
    ReprogramFirmware = 1,
    GetWidgetParameters = 3,
    SetWidgetParameters = 4,
    OutputOnlySendDMXPacket = 6,
    SendRDM = 7,
    ReceiveDMXOnChange = 8,
    GetWidgetSerialNumber = 10,
    SendRDMDiscovery = 11,
    GetDeviceManufacturer = 77,
    GetDeviceName = 78,
    Universe1SendDMXPacket = 100,
    Universe2SendDMXPacket = 101,
    GetCELNZParameters = 201,
    SetCELNZParameters = 202,
    SetSolnoNexUID = 203
  }

  /// <summary>
  /// Each reply that shares a request's name also shares its number, such as 3, 10, 77 and 78.
  /// </summary>
  public enum DormerelLabelReply
  {
    GetWidgetParameters = 3,
    ReceivedDMXPacket = 5,
    GetWidgetSerialNumber = 10,
    GetDeviceManufacturer = 77,
    GetDeviceName = 78,
    /// <summary>
    /// Tied to the request member, so both stay 201.
    /// </summary>
    GetCELNZParameters = DormerelLabelRequest.GetCELNZParameters
  }

  public enum DormerelModel
  {
    ProRS485 = 0,
    OpenRS485 = 1,
    ProRS422 = 2,
    OpenRS422 = 3,
    UltraPro = 4
  }

  public enum DormerelSplitterMode
  {
    DisableSplitter = 0,
    EnableSplitter = 1
  }

  public enum DormerelRDMOperatingMode
  {
    DisableRDM = 0,
    /// <summary>
    /// No member has the value 1.
    /// </summary>
    DormerelRDM = 2
  }
}
