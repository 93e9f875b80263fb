/*
 * Finds a watch over Bluetooth LE and reads its two identifiers. ScanDevices attaches a discovery
 * handler and a timeout handler to the shared adapter, sets a 10-second timeout and starts
 * scanning. Discovered devices with the expected name prefix are connected, queried for an ID
 * service whose two characteristics are read, decoded as UTF-8, and passed to OnWatchIdReceived,
 * and each is then disconnected. The discovery handler fills deviceList and the timeout handler
 * reads its count and the scans counter to decide whether to rescan.
 */
using System;
using System.Collections.Generic;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.Exceptions;
using Xamarin.Forms;

namespace CalneFen
{
    public class WatchCommunication
    {

        #region GLOBAL VARIABLES

        private readonly static XLog.Logger Log = XLog.LogManager.Default.GetLogger("WatchCommunication");

        IBluetoothLE _ble;
        IAdapter _bleAdapter;
        /// <summary>
        /// Holds devices that exposed the ID service; the timeout handler rescans only while it is
        /// empty.
        /// </summary>
        List<IDevice> deviceList;

        private const string BELNOTIA_ID_SERVICE_UUID = "b3e0bbd0-5ab7-4847-aa30-22fd072ba3e9";
        private const string BELNOTIA_ID_IMEI_CHARACTERISTIC = "0e3d7b90-c0d5-4522-8f4b-c241e8473330";
        private const string BELNOTIA_ID_ICCID_CHARACTERISTIC = "c26816ab-60d7-4edc-b098-1529be68c60f";

        // not used
        private const string COMPANY_ID = "\u200B"+"0xFFFF";

        /// <summary>
        /// Starts at 0 and is only incremented, by the timeout handler, once per extra scan.
        /// </summary>
        int scans;
        #endregion

        /// <summary>
        /// Both arguments are the raw characteristic bytes decoded as UTF-8.
        /// </summary>
        public delegate void WatchIdHandler(string imei, string iccid);

        public event WatchIdHandler OnWatchIdReceived;

        public WatchCommunication()
        {
            _ble = CrossBluetoothLE.Current;
            _bleAdapter = CrossBluetoothLE.Current.Adapter;
            var state = _ble.State;
            deviceList = new List<IDevice>();

            // Only logs the new state; scanning is not restarted or stopped here.
            _ble.StateChanged += (s, e) =>
            {
                Log.Info($"The bluetooth state changed to {e.NewState}");
            };
        }

        #region SCANNING

        public async void ScanDevices()
        {
            _bleAdapter.DeviceDiscovered += async (s, a) =>
            {
                Log.Debug("Found devce: " + a.Device);

                // Only devices whose advertised name starts with "Belnotia-" are connected to.
                if ((a.Device != null) && (a.Device.Name != null) && (a.Device.Name.StartsWith("Belnotia-")))
                {
                    try
                    {
                        await _bleAdapter.ConnectToDeviceAsync(a.Device);
                        // The loop covers every connected device, not just the one just found, so
                        // any other connected device is queried and disconnected too.
                        if (_bleAdapter.ConnectedDevices != null && _bleAdapter.ConnectedDevices.Count > 0)
                        {
                            foreach (var device in _bleAdapter.ConnectedDevices)
                            {
                                // Not awaited; it only logs service names, so its output can
                                // interleave with the reads below.
                                GetServices(device);

                                var idService = await device.GetServiceAsync(Guid.Parse(BELNOTIA_ID_SERVICE_UUID));
                                if (idService != null)
                                {
                                    // Added before the reads, so a device counts as found even if
                                    // a later read fails.
                                    deviceList.Add(device);

                                    var imeicharacteristic = await idService.GetCharacteristicAsync(Guid.Parse(BELNOTIA_ID_IMEI_CHARACTERISTIC));
                                    var iccidcharacteristic = await idService.GetCharacteristicAsync(Guid.Parse(BELNOTIA_ID_ICCID_CHARACTERISTIC));

                                    byte[] imei = await imeicharacteristic.ReadAsync();
                                    byte[] iccid = await iccidcharacteristic.ReadAsync();
                                    
                                    Log.Info("Found device: " + device);
                                    Log.Info("IMEI: " + System.Text.Encoding.UTF8.GetString(imei, 0, imei.Length));
                                    Log.Info("ICCID: " + System.Text.Encoding.UTF8.GetString(iccid, 0, iccid.Length));

                                    // Scanning stops as soon as one device's IDs are read, before
                                    // subscribers are told.
                                    await _bleAdapter.StopScanningForDevicesAsync();

                                    // With no subscriber the IDs are only logged.
                                    if (OnWatchIdReceived != null)
                                    {
                                        OnWatchIdReceived(System.Text.Encoding.UTF8.GetString(imei, 0, imei.Length),
                                            System.Text.Encoding.UTF8.GetString(iccid, 0, iccid.Length));
                                    }
                                }
                                else
                                {
                                    Log.Info("Device: " + device.Name + " does not have Belnotia services");
                                }
                                // The IDs are all that is read, so no device stays connected.
                                await _bleAdapter.DisconnectDeviceAsync(device);
                            }
                        }
                    }
                    catch (DeviceConnectionException e)
                    {
                        // Only connection failures are caught; the device is then not added and
                        // the next timeout may rescan.
                        Log.Error("Could not connect to Belnotia!");
                    }
                }
            };

            // Attached before the first scan starts. With no watch found it rescans up to 5
            // more times, about 60 seconds in all.
            _bleAdapter.ScanTimeoutElapsed += async (sender, e) => 
            {
                // Example: the first scan times out with nothing found, so scans goes 0 to 1 and a
                // new scan starts; after the fifth rescan scans is 5, and the next empty timeout
                // logs the error and scanning ends.
                if (deviceList.Count == 0 && scans < 5)
                {
                    Log.Debug("Starting another scan!");
                    // Counted before the scan: the next timeout is raised while it is awaited.
                    scans++;
                    // Stopped first so the new scan starts from an idle adapter.
                    await _bleAdapter.StopScanningForDevicesAsync();
                    await _bleAdapter.StartScanningForDevicesAsync();
                }
                else if (deviceList.Count > 0){
                    Log.Info("Found Belnotia!");
                }
                else
                {
                    Log.Error("Belnotia not found!");
                }
            };

            // In milliseconds, so each scan lasts 10 seconds before ScanTimeoutElapsed fires.
            _bleAdapter.ScanTimeout = 10000;
            await _bleAdapter.StartScanningForDevicesAsync();
        }
        #endregion

        #region CONNECTION

        /// <summary>
        /// Connect the device IDevice reference to retrieve services and characteristics
        /// </summary>
        private async void ConnectToDevice(IDevice device)
        {
            // Connects and logs a connection failure instead of letting the exception escape.
            try
            {
                await _bleAdapter.ConnectToDeviceAsync(device);
            }
            catch (DeviceConnectionException e)
            {
                Log.Error("Could not connect to Belnotia!");
            }
        }
        #endregion

        #region GET SERVICES

        private async void GetServices(IDevice connectedDevice)
        {
            // Used for diagnostics only: each service's name and id are logged and nothing is
            // returned.
            var services = await connectedDevice.GetServicesAsync();
            if (services != null)
            {
                foreach (var service in services)
                {
                    Log.Debug(service.Name + ", " + service.Id);
                }
            }
        }
        #endregion
    }
}
