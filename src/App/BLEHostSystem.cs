using System;
using UnityEngine;

namespace App
{
	/// <summary>
	/// PvP の部屋を作る側（ペリフェラル / GATT サーバ）
	/// 
	/// HostData(read), JoinUser(read, notify), JoinReq(write), GuestData(write), Start(notify), HeatBeat(write)
	/// </summary>
	public class BLEHostSystem : BLESystem
	{
		public static BLEHostSystem instance { get { return BLESystem._instance as BLEHostSystem; } }

		/// <summary> ゲストのハートビート（1秒毎）が途絶えたとみなす時間 </summary>
		private const float HeartBeatTimeout = 5.0f;

		private CreateRoomParam _param = null;
		private int _joinUserId = 0;
		private string _joinCentralId = null;
		private PlayerData _guestPlayerData = null;
		private float _heartBeatTimer = 0.0f;

		public class CreateRoomParam
		{
			public PlayerData hostPlayerData;
			public Action onReady;
			public Action<PlayerData> onGuestJoined;
			public Action onGuestLeft;

			public CreateRoomParam(PlayerData hostPlayerData_, Action onReady_, Action<PlayerData> onGuestJoined_, Action onGuestLeft_)
			{
				hostPlayerData = hostPlayerData_;
				onReady = onReady_;
				onGuestJoined = onGuestJoined_;
				onGuestLeft = onGuestLeft_;
			}
		}

		public static void CreateInstance()
		{
			BLESystem.CreateInstance<BLEHostSystem>();
		}

		protected override void Cleanup()
		{
			if (_bleBridge != null)
			{
				_bleBridge.StopAdvertising();
			}
			base.Cleanup();

			_param = null;
			_joinUserId = 0;
			_joinCentralId = null;
			_guestPlayerData = null;
		}

		public void CreateRoom(CreateRoomParam param)
		{
			_param = param;

			CreateBleBridge();

			// Startup runs once per instance. Later calls open the room directly.
			if (!_doneStartup)
			{
				_doneStartup = true;
				_bleBridge.Startup(
					false,
					() =>
					{
						Debug.Log("Host:CreateRoom: Startup");
					},
					(error_) =>
					{
						_lastError = error_;
					},
					(state_) =>
					{
						Debug.Log("Host:CreateRoom: State Update = " + state_);
						// Runs on every "Powered On" update, so the room is opened again after a
						// power cycle.
						if (state_ == "Powered On")
						{
							OpenRoom();
						}
					},
					null
				);
			}
			else
			{
				OpenRoom();
			}
		}

		private void OpenRoom()
		{
			_bleBridge.AddPeripheralListeners(OnCentralConnected, OnCentralDisconnected, OnWriteCharacteristic);

			var hostData = _param.hostPlayerData.ToByteArray();
			SetValue(CharacteristicID.HostData, hostData, false);
			// 0 marks the room as free for guests reading JoinUser.
			SetValue(CharacteristicID.JoinUser, BitConverter.GetBytes(0), false);

			_bleBridge.StartAdvertising(ServiceUUID, (result_) =>
			{
				Debug.Log("Host:StartAdvertising: " + result_);
				if (!result_)
				{
					_lastError = "advertising failed";
					return;
				}
				if (_param != null && _param.onReady != null) { _param.onReady(); }
			});
		}

		/// <summary>
		/// 対戦開始。乱数シードをゲストへ送り、届いたかどうかを返す
		/// </summary>
		public void GotoBattle(int seed, Action<bool> done)
		{
			// Guests read a seed of 0 as not started, so the seed must be nonzero.
			SetValue(CharacteristicID.Start, BitConverter.GetBytes(seed), true, done);
		}

		private void SetValue(CharacteristicID id, byte[] data, bool notify, Action<bool> done = null)
		{
			_bleBridge.UpdateCharacteristicValue(ServiceUUID, GetCharacteristicUUID(id), data, data.Length, notify, (characId_, result_) =>
			{
				if (done != null) { done(result_); }
			});
		}

		private void OnCentralConnected(string centralId)
		{
			Debug.Log($"Host:Central connected: cid:{centralId}");
		}

		private void OnCentralDisconnected(string centralId)
		{
			Debug.Log($"Host:Central disconnected: cid:{centralId}");

			if (centralId == _joinCentralId)
			{
				LeaveGuest();
			}
		}

		private void OnWriteCharacteristic(string centralId, string characId, byte[] data)
		{
			if (CompareCharac(characId, CharacteristicID.JoinReq))
			{
				// The first valid request wins until LeaveGuest clears _joinUserId. Ids need 4
				// bytes, and 0 is rejected because it means free.
				if (_joinUserId != 0 || data == null || data.Length < 4) return;

				int userId = BitConverter.ToInt32(data, 0);
				if (userId == 0) return;

				Debug.Log($"Host:JoinReq: cid:{centralId}, user:{userId}");
				_joinUserId = userId;
				_joinCentralId = centralId;
				_heartBeatTimer = 0.0f;
				// Every subscribed guest is notified. Only the one whose id matches goes on; the
				// others treat the room as taken.
				SetValue(CharacteristicID.JoinUser, BitConverter.GetBytes(userId), true);
			}
			else if (CompareCharac(characId, CharacteristicID.GuestData))
			{
				// Accepted only from the central that won JoinReq, and only once.
				if (centralId != _joinCentralId || _guestPlayerData != null) return;

				var guest = PlayerData.CreateFrom(data);
				if (guest == null) return;

				_guestPlayerData = guest;
				_heartBeatTimer = 0.0f;
				if (_param.onGuestJoined != null) { _param.onGuestJoined(guest); }
			}
			else if (CompareCharac(characId, CharacteristicID.HeatBeat))
			{
				if (centralId == _joinCentralId) { _heartBeatTimer = 0.0f; }
			}
		}

		private void LeaveGuest()
		{
			bool joined = _guestPlayerData != null;

			_joinUserId = 0;
			_joinCentralId = null;
			_guestPlayerData = null;
			// 0 shows the room as free again. A joined guest that reads it leaves.
			SetValue(CharacteristicID.JoinUser, BitConverter.GetBytes(0), true);

			// onGuestLeft fires only if GuestData had arrived.
			if (joined && _param.onGuestLeft != null) { _param.onGuestLeft(); }
		}

		private void Update()
		{
			// The timer runs from JoinReq onward. Guests send heartbeats only after joining, so
			// GuestData must arrive within 5 seconds.
			if (_joinUserId == 0) return;

			_heartBeatTimer += Time.unscaledDeltaTime;
			if (_heartBeatTimer > HeartBeatTimeout)
			{
				Debug.Log("Host:HeartBeat timeout");
				LeaveGuest();
			}
		}
	}
}
