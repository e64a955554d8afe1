using System;
using System.IO;
using startechplus.ble;
using UnityEngine;

namespace App
{
	/// <summary>
	/// PvP 用 Bluetooth LE の共通部分（ホスト / ゲスト）
	/// </summary>
	public abstract class BLESystem : MonoBehaviour
	{
		public enum CharacteristicID
		{
			HostData,
			JoinUser,
			JoinReq,
			GuestData,
			Start,
			HeatBeat,
		}

		/// <summary>
		/// Order must match CharacteristicID, because GetCharacteristicUUID indexes this array by
		/// the enum value. Adding an enum member without a matching entry here throws
		/// IndexOutOfRangeException.
		/// </summary>
		private static readonly string[] CharacteristicUUIDs =
		{
			"6E4B0001-5D1A-4C7B-9A47-2F0D3C8E1A01",
			"6E4B0002-5D1A-4C7B-9A47-2F0D3C8E1A01",
			"6E4B0003-5D1A-4C7B-9A47-2F0D3C8E1A01",
			"6E4B0004-5D1A-4C7B-9A47-2F0D3C8E1A01",
			"6E4B0005-5D1A-4C7B-9A47-2F0D3C8E1A01",
			"6E4B0006-5D1A-4C7B-9A47-2F0D3C8E1A01",
		};

		protected static BLESystem _instance = null;

		protected BleBridge _bleBridge = null;
		protected bool _doneStartup = false;
		protected string _lastError = null;

		protected string ServiceUUID { get { return "6E4B0000-5D1A-4C7B-9A47-2F0D3C8E1A01"; } }

		/// <summary>
		/// Only one BLESystem exists at a time. Any existing one is cleaned up and destroyed before
		/// the new GameObject of type T is created.
		/// </summary>
		protected static void CreateInstance<T>() where T : BLESystem
		{
			DestroyInstance();
			_instance = new GameObject(typeof(T).Name).AddComponent<T>();
		}

		public static void DestroyInstance()
		{
			if (_instance == null) return;

			_instance.Cleanup();
			Destroy(_instance.gameObject);
			_instance = null;
		}

		/// <returns>null if no error</returns>
		public static string GetError()
		{
			return (_instance != null) ? _instance._lastError : null;
		}

		public static string GetCharacteristicUUID(CharacteristicID id)
		{
			return CharacteristicUUIDs[(int)id];
		}

		/// <summary>
		/// Case is ignored, so a UUID reported in lower case still matches these upper-case
		/// strings.
		/// </summary>
		protected bool CompareCharac(string uuid, CharacteristicID id)
		{
			return string.Equals(uuid, GetCharacteristicUUID(id), StringComparison.OrdinalIgnoreCase);
		}

		protected void CreateBleBridge()
		{
			if (_bleBridge == null)
			{
				_bleBridge = new BleBridge();
			}
		}

		/// <summary>
		/// Resetting _doneStartup lets a later startup run again on a fresh bridge.
		/// </summary>
		protected virtual void Cleanup()
		{
			if (_bleBridge != null)
			{
				_bleBridge.Cleanup();
				_bleBridge = null;
			}
			_doneStartup = false;
		}

		/// <summary>
		/// 通信でやり取りするプレイヤー情報
		/// </summary>
		public class PlayerData
		{
			public int version;
			public PvPMember.DragonInfo dragon;
			public Inventory.Rod rod;
			public int sex;
			public int acce1;
			public bool missmatchedVer;

			/// <returns>null if the data is broken</returns>
			public static PlayerData CreateFrom(byte[] bytes)
			{
				// Any read failure, such as null or truncated bytes, is logged and turns into a
				// null result instead of an exception.
				try
				{
					using (var reader = new BinaryReader(new MemoryStream(bytes)))
					{
						var data = new PlayerData();
						data.version = reader.ReadInt32();
						// On a version mismatch only version and missmatchedVer are set; rod,
						// dragon, sex and acce1 keep their defaults. Callers must check
						// missmatchedVer before using them.
						if (data.version != AppConst.PvPNetDataVersion)
						{
							data.missmatchedVer = true;
							return data;
						}
						data.sex = reader.ReadInt32();
						data.acce1 = reader.ReadInt32();
						data.rod = Inventory.Rod.DesirializeForBLE(reader);
						data.dragon = PvPMember.DragonInfo.DesirializeForBLE(reader);
						return data;
					}
				}
				catch (Exception e)
				{
					Debug.LogWarning("BLESystem.PlayerData.CreateFrom: " + e.Message);
					return null;
				}
			}

			/// <summary>
			/// Write order must mirror CreateFrom: version, sex, acce1, rod, dragon.
			/// </summary>
			public byte[] ToByteArray()
			{
				using (var stream = new MemoryStream())
				{
					using (var writer = new BinaryWriter(stream))
					{
						writer.Write(version);
						writer.Write(sex);
						writer.Write(acce1);
						Inventory.Rod.SerializeForBLE(writer, rod);
						PvPMember.DragonInfo.SerializeForBLE(writer, dragon);
					}
					// Disposing the writer flushes it into the stream first; MemoryStream.ToArray
					// still works after the stream is closed.
					return stream.ToArray();
				}
			}
		}
	}
}
