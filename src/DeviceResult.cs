/*
 * Result codes for device, port, write and CAN operations, gathered in one enum.
 */
namespace HB_DisplaySingle
{
  /// <summary>
  /// Members take values from 0 in declaration order, so Ok is 0 and is the default. Inserting a
  /// member shifts every later value, which matters wherever these numbers are stored or compared.
  /// </summary>
  public enum DeviceResult
  {
    Ok,
    CommandNotFound,
    DeviceCreated,
    DeviceFound,
    DeviceRemoved,
    DeviceTimeout,
    DeviceReadWriteError,
    DeviceReadFilterError,
    DeviceReadError,
    DeviceWriteError,
    DeviceInterfaceFound,
    DeviceAutoSendError,
    DeviceCallbackError,
    DeviceRemoveError,

    NoDevice,  // Device type has enum type error
    NoDeviceInterface, // Device interface type has enum type error
    PortNotOpened,
    PortAlreadyOpened,
    PortAlreadyClosed,
    PortOpenError,
    PortInitError,
    PortCloseError,
    PortWrongBaudrate,

    WriteBadInputPar,
    WriteBadCmdGroup,
    WriteBadCmdERR,

    CanErrorButOK, // Command suppressed, not sent etc.
    CanErrorNotImplemented,
    CanErrorNotReady,
    CanErrorBaud,
    CanErrorCalNotOpen,
    CanErrorCalId,
    CanErrorCalValue,
    CanErrorTimeOut,
    CanErrorNotStable,
    CanErrorFillParamId,
    CanErrorFillParamValue,
    CanErrorGenValueId,
    CanErrorGenParamValue,
    CanErrorTrigParamId,
    CanErrorTrigParamValue,
    CanErrorGeneral,
  }
}
