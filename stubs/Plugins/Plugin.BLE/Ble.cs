// Stand-in for Plugin.BLE: a Bluetooth LE adapter that is on and scans for the set time but finds no devices.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        public static IBluetoothLE Current { get; } = new BluetoothLEImpl();
    }

    class BluetoothLEImpl : IBluetoothLE
    {
        public BluetoothState State => BluetoothState.On;

        public event EventHandler<BluetoothStateChangedArgs> StateChanged;

        public IAdapter Adapter { get; } = new AdapterImpl();
    }

    class AdapterImpl : IAdapter
    {
        CancellationTokenSource _scan;

        public event EventHandler<DeviceEventArgs> DeviceDiscovered;

        public event EventHandler ScanTimeoutElapsed;

        public int ScanTimeout { get; set; } = 10000;

        public IList<IDevice> ConnectedDevices { get; } = new List<IDevice>();

        /// <summary>Scans for ScanTimeout ms; no device answers. ScanTimeoutElapsed follows unless the scan is stopped.</summary>
        public async Task StartScanningForDevicesAsync()
        {
            var scan = new CancellationTokenSource();
            _scan = scan;
            try
            {
                await Task.Delay(ScanTimeout, scan.Token);
            }
            catch (TaskCanceledException)
            {
                return;
            }
            if (_scan == scan)
                _scan = null;
            ScanTimeoutElapsed?.Invoke(this, EventArgs.Empty);
        }

        public Task StopScanningForDevicesAsync()
        {
            _scan?.Cancel();
            _scan = null;
            return Task.CompletedTask;
        }

        /// <summary>No device is in range, so a connection always fails.</summary>
        public Task ConnectToDeviceAsync(IDevice device)
        {
            return Task.FromException(new Plugin.BLE.Abstractions.Exceptions.DeviceConnectionException(device.Name, "The device is not in range."));
        }

        /// <summary>No device is ever connected, so there is nothing to close.</summary>
        public Task DisconnectDeviceAsync(IDevice device) => Task.CompletedTask;
    }
}
