// Stand-in for Plugin.BLE.Abstractions (and .Contracts, .Exceptions): the Bluetooth LE contracts, states, event data and connection error.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.BLE.Abstractions
{
    public enum BluetoothState
    {
        Unknown,
        Unavailable,
        Unauthorized,
        TurningOn,
        On,
        TurningOff,
        Off
    }

    public class BluetoothStateChangedArgs : EventArgs
    {
        public BluetoothStateChangedArgs(BluetoothState newState)
        {
            NewState = newState;
        }

        public BluetoothState NewState { get; }
    }

    public class DeviceEventArgs : EventArgs
    {
        public Contracts.IDevice Device { get; set; }
    }
}

namespace Plugin.BLE.Abstractions.Contracts
{
    public interface IBluetoothLE
    {
        BluetoothState State { get; }
        event EventHandler<BluetoothStateChangedArgs> StateChanged;
        IAdapter Adapter { get; }
    }

    public interface IAdapter
    {
        event EventHandler<DeviceEventArgs> DeviceDiscovered;
        event EventHandler ScanTimeoutElapsed;
        int ScanTimeout { get; set; }
        IList<IDevice> ConnectedDevices { get; }
        Task StartScanningForDevicesAsync();
        Task StopScanningForDevicesAsync();
        Task ConnectToDeviceAsync(IDevice device);
        Task DisconnectDeviceAsync(IDevice device);
    }

    public interface IDevice
    {
        string Name { get; }
        Task<IService> GetServiceAsync(Guid id);
        Task<IList<IService>> GetServicesAsync();
    }

    public interface IService
    {
        string Name { get; }
        Guid Id { get; }
        Task<ICharacteristic> GetCharacteristicAsync(Guid id);
    }

    public interface ICharacteristic
    {
        Task<byte[]> ReadAsync();
    }
}

namespace Plugin.BLE.Abstractions.Exceptions
{
    public class DeviceConnectionException : Exception
    {
        public DeviceConnectionException(string deviceName, string message) : base(message)
        {
            DeviceName = deviceName;
        }

        public string DeviceName { get; }
    }
}
