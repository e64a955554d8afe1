// Stands in for startechplus.ble, the Bluetooth LE bridge to the device's radio (central and peripheral roles).
// The radio is on and no other phone is in range: a scan finds nothing, an advertised room waits for a guest
// that never comes, and every operation on a peripheral fails as that device is not there.
using System;
using UnityEngine;

namespace startechplus.ble
{
	public class BleBridge
	{
		public const string PoweredOn = "Powered On";

		// Starts the radio as a central (guest) or a peripheral (host); it reports itself powered on.
		public void Startup(bool asCentral, Action onStartup, Action<string> onError, Action<string> onStateUpdate, Action<string, string> onDidUpdateNotificationState)
		{
			if (onStartup != null) onStartup();
			if (onStateUpdate != null) onStateUpdate(PoweredOn);
		}

		public void Cleanup() { }

		// ---- central (guest)

		// No device is in range, so no advertisement data ever comes.
		public void AddAdvertisementDataListeners(Action<string, string> onLocalName, Action<string, byte[]> onManufacturerData, Action<string, string, byte[]> onServiceData, Action<string, string> onServiceUUID, Action<string, string> onOverflowServiceUUID, Action<string, int> onTxPowerLevel, Action<string, bool> onIsConnectable, Action<string, string> onSolicitedServiceUUID)
		{
		}

		public void ScanForPeripheralsWithServiceUUIDs(string[] serviceUUIDs, Action<string, string> onDiscoveredPeripheral)
		{
			Debug.Log("BLE: scanning for " + string.Join(", ", serviceUUIDs) + "; no device in range");
		}

		public void StopScanning() { }

		public void ConnectToPeripheralWithIdentifier(string peripheralId, Action<string, string> onConnect, Action<string, string> onDiscoveredService, Action<string, string, string> onDiscoveredCharacteristic, Action<string, string, string, string> onDiscoveredDescriptor, Action<string, string> onDisconnect)
		{
			if (onDisconnect != null) onDisconnect(peripheralId, "");
		}

		public void DisconnectFromPeripheralWithIdentifier(string peripheralId, Action<string, string> onDisconnect)
		{
			if (onDisconnect != null) onDisconnect(peripheralId, "");
		}

		public void ReadCharacteristicWithIdentifiers(string peripheralId, string serviceId, string characId, Action<string, string, string, byte[], bool> onRead)
		{
			if (onRead != null) onRead(peripheralId, serviceId, characId, new byte[0], false);
		}

		public void WriteCharacteristicWithIdentifiers(string peripheralId, string serviceId, string characId, byte[] data, int length, bool withResponse, Action<string, string, string, bool> onWrite)
		{
			if (onWrite != null) onWrite(peripheralId, serviceId, characId, false);
		}

		public void SubscribeToCharacteristicWithIdentifiers(string peripheralId, string serviceId, string characId, Action<string, string, string> onSubscribed, Action<string, string, string, byte[], bool> onUpdate, bool isIndication)
		{
		}

		// ---- peripheral (host)

		public void AddPeripheralListeners(Action<string> onCentralConnected, Action<string> onCentralDisconnected, Action<string, string, byte[]> onWriteCharacteristic)
		{
		}

		public void StartAdvertising(string serviceUUID, Action<bool> onStarted)
		{
			Debug.Log("BLE: advertising " + serviceUUID + "; waiting for a guest");
			if (onStarted != null) onStarted(true);
		}

		public void StopAdvertising() { }

		// Sets a characteristic's value; a notification reaches no one, as no central is subscribed.
		public void UpdateCharacteristicValue(string serviceId, string characId, byte[] data, int length, bool notify, Action<string, bool> onDone)
		{
			if (onDone != null) onDone(characId, !notify);
		}
	}
}
