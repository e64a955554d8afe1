/*
 * Runs the guest side of a Bluetooth LE room flow: it scans for hosts advertising the service
 * UUID, connects to each, learns the host's data, and joins one room by writing its random user id
 * and then its player data. Each host is a Peripheral in a dictionary keyed by id, whose state
 * (Discovered, TryingConnect, Connected, TryingJoinRoom, JoinedRoom) is moved mostly by bridge
 * callbacks. Outgoing requests go through a per-peripheral retry action that failure callbacks
 * re-run up to three times. Once joined, scanning stops, other hosts are disconnected and a
 * heartbeat coroutine writes every second. A nonzero value on the Start characteristic lets
 * IsBattleStarted report that the battle began.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using startechplus.ble;
using UnityEngine;

namespace App
{
	public class BLEGuestSystem : BLESystem
	{
		/// <summary>
		/// The as cast yields null when the shared base instance is a different subclass.
		/// </summary>
		public static BLEGuestSystem instance { get { return BLESystem._instance as BLEGuestSystem; } }

		/// <summary>
		/// 0 means not yet assigned; the JoinUser characteristic also uses 0 for an empty seat, so
		/// the guest id is drawn from 1 upward to never match it.
		/// </summary>
		private int _guestUserId = 0;
		private BLESystem.PlayerData _guestPlayerData = null;

		private Dictionary<string, Peripheral> _discoveredPeripherals = new Dictionary<string, Peripheral>();

		/// <summary>
		/// 0 means no battle start seen; set from the Start characteristic and reset to 0 on each
		/// successful join.
		/// </summary>
		private int _startRandomValue = 0;

		public event System.Action<string, BLESystem.PlayerData> DiscoverPlayerEvent;
		public event System.Action<string> UndiscoveredPlayerEvent;

		public event System.Action<string, bool> DidEnterRoomEvent;

		public static void CreateInstance()
		{
			BLESystem.CreateInstance<BLEGuestSystem>();
		}

		/// <summary>
		/// Stops the heartbeat and drops every subscriber, so listeners must subscribe again after
		/// cleanup.
		/// </summary>
		protected override void Cleanup()
		{
			base.Cleanup();

			if (_coHeartBeat != null)
			{
				StopCoroutine(_coHeartBeat);
				_coHeartBeat = null;
			}

			this.DiscoverPlayerEvent = null;
			this.UndiscoveredPlayerEvent = null;
			this.DidEnterRoomEvent = null;
		}

		public void ScanRoom(ScanParam param)
		{
			StartCoroutine(CoScanRoom(param));
		}

		IEnumerator CoScanRoom(ScanParam param)
		{
			// The id and player data are fixed on the first scan; later scans keep them even if a
			// different param is passed.
			if (this._guestUserId == 0)
			{
				this._guestUserId = UnityEngine.Random.Range(1, Int32.MaxValue);
			}

			if (this._guestPlayerData == null)
			{
				this._guestPlayerData = param.guestPlayerData;
			}

			CreateBleBridge();

			// Captured by the state callback; it stays true when startup already ran, so later
			// scans skip the wait.
			bool poweredOn = true;
			if (!_doneStartup)
			{
				_doneStartup = true;
				poweredOn = false;
				_bleBridge.Startup(
					true,
					() =>
					{
						Debug.Log("Guest:CoScanRoom: Startup");
					},
					(error_) =>
					{
						_lastError = error_;
					},
					(state_) =>
					{
						Debug.Log("Guest:CoScanRoom: State Update = " + state_);
						if (state_ == "Powered On")
						{
							poweredOn = true;
						}
					},
					null
				);
			}

			// Suspends until the state callback reports "Powered On"; if it never does, scanning
			// never starts.
			yield return new WaitUntil(() => poweredOn);

			Debug.Log("Guest:CoScanRoom: ScanForPeripheralsWithServiceUUIDs");

			// Hosts are registered through the advertised-service listener, not through
			// OnDiscoveredPeripheral, which does nothing.
			_bleBridge.AddAdvertisementDataListeners(null, null, null, OnAdvertiseServiceAction, null, null, null, null);

			_bleBridge.ScanForPeripheralsWithServiceUUIDs(new string[]{ this.ServiceUUID }, OnDiscoveredPeripheral);
		}

		/// <returns>Is start to enter room?</returns>
		public bool BeginEnterRoom(string peripheralId)
		{
			var peripheral = GetPeripheral(peripheralId);
			if (peripheral == null) return false;
			// Joining needs an established link, that is state Connected or later.
			if (!peripheral.connecting) return false;

			var userIdBytes = BitConverter.GetBytes(_guestUserId);

			// RegisterRetryAction issues the write at once and keeps it so OnWriteCharacteristic
			// can repeat it on failure.
			peripheral.RegisterRetryAction(() =>
			{
				_bleBridge.WriteCharacteristicWithIdentifiers(peripheralId, ServiceUUID, BLESystem.GetCharacteristicUUID(CharacteristicID.JoinReq), userIdBytes, userIdBytes.Length, true, OnWriteCharacteristic);
			});

			peripheral.state = PeripheralState.TryingJoinRoom;

			return true;
		}

		public void LeaveRoom(string peripheralId)
		{
			var peripheral = GetPeripheral(peripheralId);
			if (peripheral == null) return;
			if (!peripheral.connecting) return;

			Debug.Log($"Guest:LeaveRoom: pid:{peripheralId}");

			// Only the request is sent here; OnDisconnect resets the state when the bridge reports
			// it.
			Disconnect(peripheral);
		}

		private void Connect(Peripheral peripheral)
		{
			// Calls for a host in TryingConnect are not skipped here, so a repeat call re-issues
			// the connect and restarts the retry count.
			if (peripheral.connecting)
			{
				Debug.Log($"Guest:Connect already connected, so skip connect. pid:{peripheral._id}");
				return;
			}

			Debug.Log($"Try connet pid:{peripheral._id}");

			// Setting TryingConnect first makes OnDisconnect treat a dropped link as a failed
			// attempt to retry rather than a lost host.
			peripheral.state = PeripheralState.TryingConnect;
			peripheral.RegisterRetryAction(() =>
			{
				this._bleBridge.ConnectToPeripheralWithIdentifier(peripheral._id, OnConnect, null, OnDiscoveredCharacteristic, null, OnDisconnect);
			});
		}

		private void Disconnect(Peripheral peripheral)
		{
			if (!peripheral.connecting)
			{
				return;
			}

			Debug.Log($"Guest:Disconnect request to pid:{peripheral._id}");

			//@Note Peripheral state will be managed by from connect/disconnect callback.
			this._bleBridge.DisconnectFromPeripheralWithIdentifier(peripheral._id, OnDisconnect);
		}

		private void OnConnect(string peripheralId, string peripheralName)
		{
			Debug.Log($"Guest:Connected to peripheral: name:{peripheralName}, pid{peripheralId}");

			var peripheral = GetPeripheral(peripheralId);
			if (peripheral == null) return;
			// A callback for a host already past TryingConnect is ignored so it cannot pull a
			// joined host back to Connected.
			if (peripheral.connecting) return;

			peripheral.state = PeripheralState.Connected;
			// Clears the connect action so a later failure does not re-run it.
			peripheral.ClearRetryAction();
		}

		private void OnDisconnect(string peripheralId, string peripheralName)
		{
			Debug.Log($"Guest:Disconnected to peripheral: name:{peripheralName}, pid:{peripheralId}");

			var peripheral = GetPeripheral(peripheralId);
			if (peripheral == null) return;

			switch (peripheral.state)
			{
				case PeripheralState.Discovered: // Already disconnected
				{
					break;
				}
				case PeripheralState.TryingConnect:
				{
					// The connect is re-run up to three times; after that the host falls back to
					// Discovered without raising any event.
					if (peripheral.CheckRetry())
					{
						Debug.Log($"Guest:Retry connecting...");
						peripheral.RetryAction();
					}
					else
					{
						Debug.Log($"All trying to connection has failed. pid:{peripheralId}");
						peripheral.state = PeripheralState.Discovered;
					}
					break;
				}
				default:
				{
					// A link lost after connecting: the host is reset and its data dropped so it
					// must be read again, and listeners are told it is gone.
					peripheral.state = PeripheralState.Discovered;
					peripheral._hostData = null;

					if (UndiscoveredPlayerEvent != null) { UndiscoveredPlayerEvent(peripheralId); }
					break;
				}
			}
		}

		private void OnDiscoveredPeripheral(string peripheralId, string peripheralName)
		{
		}

		private void OnAdvertiseServiceAction(string peripheralId, string service)
		{
			// Advertisements for other services are ignored, so only hosts of this service enter
			// the dictionary.
			if (service != ServiceUUID)
			{
				return;
			}

			Debug.Log($"Guest:OnAdvertiseServiceAction: pid:{peripheralId}, sid:{service}");

			Peripheral peripheral;
			if (!_discoveredPeripherals.TryGetValue(peripheralId, out peripheral))
			{
				Debug.Log("Guest:OnDiscoveredPeripheral: New Peripheral");
				peripheral = new Peripheral(peripheralId);
				_discoveredPeripherals[peripheralId] = peripheral;
			}

			// Every advertisement from a host that is not connected triggers a connect attempt.
			if (!peripheral.connecting)
			{
				Connect(peripheral);
			}
		}

		private void OnDiscoveredCharacteristic(string peripheralId, string service, string characId)
		{
			if (service != ServiceUUID)
			{
				return;
			}

			Debug.Log($"Guest:OnDiscoveredCharacteristic: pid:{peripheralId}, sid:{service}, cid:{characId}");

			var peripheral = GetPeripheral(peripheralId);
			if (peripheral == null) return;

			// Subscribes for changes, then reads once to learn the seat's value right away.
			if (CompareCharac(characId, BLESystem.CharacteristicID.JoinUser))
			{
				//@Note To find JoinUser characteristic means desicing to join this host.
				_bleBridge.SubscribeToCharacteristicWithIdentifiers(peripheralId, ServiceUUID, characId, null, OnUpdateCharacteristic, false);

				//@Note For first time get value.
				_bleBridge.ReadCharacteristicWithIdentifiers(peripheralId, ServiceUUID, characId, OnUpdateCharacteristic);
			}
		}

		private void OnUpdateCharacteristic(string peripheralId, string serviceId, string characId, byte[] data, bool result)
		{
			Debug.Log($"Guest:OnUpdateCharacteristic: pid:{peripheralId}, cid:{characId}, len:{data.Length}, ret:{result}");

			var peripheral = GetPeripheral(peripheralId);
			if (peripheral == null) return;

			if (CompareCharac(characId, CharacteristicID.HostData))
			{
				// Parsed on every update, even a failed one, so a failed read can leave host data
				// null.
				peripheral._hostData = BLESystem.PlayerData.CreateFrom(data);

				if (peripheral._hostData == null && result)
				{
					Debug.LogWarning(" - HostData is null");
					return;
				}

				// With no listener the method returns before the retry handling below, so a failed
				// read is not retried.
				if (this.DiscoverPlayerEvent == null)
				{
					Debug.LogWarning(" - onGetHostData callback is null");
					return;
				}

				// Repeats the HostData read registered when the JoinUser seat was seen empty.
				if (!result)
				{
					//HostData read failed. Retry readingHostData.
					if (peripheral.CheckRetry())
					{
						peripheral.RetryAction();
					}
					else
					{
						//@Note We can't read HostData... dunno this host!
					}
					return;
				}

				this.DiscoverPlayerEvent(peripheralId, peripheral._hostData);
			}

			else if (CompareCharac(characId, CharacteristicID.JoinUser))
			{
				// The first four bytes hold a user id; 0 means the host's seat is free.
				int userId = BitConverter.ToInt32(data, 0);

				// While only connected, a free seat means the host can be joined: read its data
				// first, or announce it again if already known.
				if (peripheral.state == PeripheralState.Connected)
				{
					if (userId == 0)
					{
						if (peripheral._hostData == null)
						{
							peripheral.RegisterRetryAction(() =>
							{
								_bleBridge.ReadCharacteristicWithIdentifiers(peripheralId, ServiceUUID, GetCharacteristicUUID(CharacteristicID.HostData), OnUpdateCharacteristic);
							});
						}
						else
						{
							if (this.DiscoverPlayerEvent != null) { this.DiscoverPlayerEvent(peripheralId, peripheral._hostData); }
						}
					}
				}
				else if (peripheral.state == PeripheralState.TryingJoinRoom)
				{
					// The host echoing this guest's id means the join was accepted, so the player
					// data is written next.
					if (userId == _guestUserId)
					{
						Debug.Log(" - I have joined to pid:" + peripheralId);

						peripheral.RegisterRetryAction(() =>
						{
							var bytes = _guestPlayerData.ToByteArray();
							_bleBridge.WriteCharacteristicWithIdentifiers(peripheralId, ServiceUUID, GetCharacteristicUUID(CharacteristicID.GuestData), bytes, bytes.Length, true, OnWriteCharacteristic);
						});
					}
					else
					{
						//@Note User id is written on this charac if other user joined.
						if (userId != 0 && this.DidEnterRoomEvent != null) { this.DidEnterRoomEvent(peripheralId, false); }
					}
				}
				else if (peripheral.state == PeripheralState.JoinedRoom)
				{
					// The seat being cleared while joined means the host let go, so the guest
					// disconnects.
					if (userId == 0)
					{
						LeaveRoom(peripheralId);
					}
				}

				// Runs after the state branches: any other user's id demotes the host to Connected
				// and reports it as unavailable, also right after a failed join.
				if (userId != 0 && userId != this._guestUserId)
				{
					Debug.Log(" - Somebody joined");

					peripheral.state = PeripheralState.Connected;

					if (this.UndiscoveredPlayerEvent != null) { this.UndiscoveredPlayerEvent(peripheralId); }
				}
			}
			else if (CompareCharac(characId, CharacteristicID.Start))
			{
				// Only a successful update is stored; the nonzero value is what IsBattleStarted
				// later sees.
				if (!result) { return; }

				this._startRandomValue = BitConverter.ToInt32(data, 0);
			}
		}

		private void OnWriteCharacteristic(string peripheralId, string service, string characId, bool result)
		{
			Debug.Log($"Guest:OnWriteCharacteristic: {peripheralId}, {characId}, {result}");

			var peripheral = GetPeripheral(peripheralId);
			if (peripheral == null) return;

			// A successful JoinReq write does nothing here; the join moves forward only when the
			// host echoes the id on JoinUser.
			if (CompareCharac(characId, CharacteristicID.JoinReq))
			{
				if (peripheral.state == PeripheralState.TryingJoinRoom)
				{
					if (!result)
					{
						if (peripheral.CheckRetry())
						{
							peripheral.RetryAction();
						}
						else
						{
							peripheral.state = PeripheralState.Connected;
							this.DidEnterRoomEvent(peripheralId, false);
						}
					}
				}
			}
			else if (CompareCharac(characId, CharacteristicID.GuestData))
			{
				if (peripheral.state == PeripheralState.TryingJoinRoom)
				{
					if (result)
					{
						// On a successful GuestData write the guest is joined: it clears the old
						// start value, subscribes to Start, starts the heartbeat and stops
						// scanning.
						peripheral.state = PeripheralState.JoinedRoom;

						_startRandomValue = 0;
						this.DidEnterRoomEvent(peripheralId, true);

						var charidStart = BLESystem.GetCharacteristicUUID(BLESystem.CharacteristicID.Start);
						_bleBridge.SubscribeToCharacteristicWithIdentifiers(peripheralId, ServiceUUID, charidStart, null, OnUpdateCharacteristic, true);

						if (_coHeartBeat == null)
						{
							_coHeartBeat = StartCoroutine(CoHeartBeat());
						}

						_bleBridge.StopScanning();

						//Kill another peripherals.
						foreach(var pair in _discoveredPeripherals)
						{
							// Every other host that still holds a link is disconnected, so only
							// the joined host stays connected.
							if (pair.Value._id == peripheralId) continue;
							if (!pair.Value.connecting) continue;

							Disconnect(pair.Value);
						}
					}
					else
					{
						if (peripheral.CheckRetry())
						{
							peripheral.RetryAction();
						}
						else
						{
							peripheral.state = PeripheralState.Connected;
							this.DidEnterRoomEvent(peripheralId, false);
						}
					}
				}
				else
				{
					Debug.LogWarning($@"_nowEnterRoomSequence is null but GuestData charac did write. pid:{peripheralId}, ret:{result}");
				}
			}
		}

		/// <summary>
		/// Kept so Cleanup can stop the heartbeat and so a second join does not start another one.
		/// </summary>
		Coroutine _coHeartBeat = null;
		IEnumerator CoHeartBeat()
		{
			var cidHeartBeat = GetCharacteristicUUID(CharacteristicID.HeatBeat);
			var heatBeatValue = BitConverter.GetBytes(1);

			// Runs until stopped, writing the value 1 to each joined host once per real-time
			// second; the write results go to OnWriteCharacteristic, which has no branch for this
			// characteristic.
			while (true)
			{
				foreach (var pair in _discoveredPeripherals)
				{
					if (!pair.Value.needHeartBeat) continue;

					_bleBridge.WriteCharacteristicWithIdentifiers(pair.Value._id, ServiceUUID, cidHeartBeat, heatBeatValue, heatBeatValue.Length, true, OnWriteCharacteristic);
				}

				yield return new WaitForSecondsRealtime(1);
			}
		}

		private enum PeripheralState
		{
			Discovered,
			TryingConnect,
			Connected,
			TryingJoinRoom,
			JoinedRoom,
		}

		private class Peripheral
		{
			public string _id;
			public BLESystem.PlayerData _hostData;
			private PeripheralState _state;

			public PeripheralState state
			{
				get { return _state; }
				set
				{
					// Setting the same state is ignored, so only real transitions are logged.
					if (_state == value) { return; }

					Debug.LogFormat($"Peripheral:{_id} state {_state} => {value}");

					_state = value;
				}
			}

			public Peripheral(string id_)
			{
				_id = id_;
			}

			#region retry
			/// <summary>
			/// Trace: RegisterRetryAction runs the action with count 0; each CheckRetry passes at
			/// counts 0, 1 and 2, and RetryAction raises the count, so at most three retries follow
			/// the first try, four attempts in all.
			/// </summary>
			private int _retryCounter = 0;
			private const int RetryLimit = 3;

			private System.Action _retryAction = null;

			public void RegisterRetryAction(System.Action act)
			{
				_retryAction = act;
				_retryCounter = 0;
				act();
			}

			public void RetryAction()
			{
				Debug.Log("Action Retry\u0010");
				++_retryCounter;
				_retryAction();
			}

			public bool CheckRetry()
			{
				// When the limit is reached or no action is set, the action and count are cleared
				// and false is returned.
				if (_retryCounter < RetryLimit && _retryAction != null) { return true; }

				_retryAction = null;
				_retryCounter = 0;
				return false;
			}

			public void ClearRetryAction()
			{
				_retryAction = null;
				_retryCounter = 0;
			}
			#endregion

			/// <summary>
			/// True for Connected, TryingJoinRoom and JoinedRoom; a host still in TryingConnect
			/// counts as not connected.
			/// </summary>
			public bool connecting
			{
				get
				{
					switch (_state)
					{
						case PeripheralState.Discovered:
						case PeripheralState.TryingConnect:
							return false;

						default:
							return true;
					}
				}
			}

			public bool needHeartBeat
			{
				get
				{
					switch(state)
					{
						case PeripheralState.JoinedRoom:
							return true;
					}
					return false;
				}
			}
		}

		public class ScanParam
		{
			public BLESystem.PlayerData guestPlayerData = null;

			public ScanParam(BLESystem.PlayerData guestPlayerData_)
			{
				guestPlayerData = guestPlayerData_;
			}
		}

		/// <summary>
		/// Returns false for unknown ids as well as for hosts with no link.
		/// </summary>
		public bool IsConnected(string peripheralId)
		{
			var peripheral = GetPeripheral(peripheralId);
			if (peripheral == null) return false;

			return peripheral.connecting;
		}

		private Peripheral GetPeripheral(string peripheralId)
		{
			Peripheral peripheral;
			if (_discoveredPeripherals.TryGetValue(peripheralId, out peripheral))
			{
				return peripheral;
			}
			return null;
		}

		/// <summary>
		/// The start value is shared by all hosts; the id only has to be known, and the result is
		/// true once a nonzero Start value arrived.
		/// </summary>
		public bool IsBattleStarted(string peripheralId, out int randomValue)
		{
			randomValue = 0;

			var peripheral = GetPeripheral(peripheralId);
			if (peripheral == null) return false;

			randomValue = this._startRandomValue;

			return randomValue != 0;
		}

		public void UnlistenBLEEvents()
		{
			_bleBridge.Cleanup();
		}
	}
}
