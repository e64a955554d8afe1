/*
 * Persists three save files under Application.persistentDataPath. CoLoadGameData loads purchase
 * data, map history and game data in that order, making fresh objects when a file is missing or
 * fails checks. Write serializes with MessagePack, appends a CRC32 of the body and encrypts the
 * whole; Load reverses this and returns null on any mismatch. MapHistoryData holds recent URLs,
 * newest last, and saves through the manager instance.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using UnityEngine;
using MessagePack;

namespace App
{
	/// <summary>
	/// URL履歴データ
	/// </summary>
	[MessagePackObject(true)]
	public class MapHistoryData
	{
		/// <summary>
		/// AddURL trims the list to this many entries.
		/// </summary>
		public const int			HistoryMaxNum = 4;
		
		/// <summary>
		/// Integer keys fix the stored field order; changing them breaks reading existing files.
		/// </summary>
		[DataContract, MessagePackObject(false)]
		public class Map
		{
			[DataMember, Key(0)]
			public string			_url;
			[DataMember, Key(1)]
			public DateTime			_date = new DateTime();
			[DataMember, Key(2)]
			public bool				_newMark;
		}

		public MapHistoryData()
		{
		}

		/// <summary>
		/// Null until CoLoadGameData has run.
		/// </summary>
		public static MapHistoryData	current { get { return GameDataManager.mapHistoryData; } }

		//=====================================================

		public static void Save()
		{
			GameDataManager.instance.SaveHistory();
		}

		//=====================================================

		public void Initialize()
		{
			UnityEngine.Debug.Log("MapHistoryData.Initialize");
		}

		public void OnLoad()
		{
			UnityEngine.Debug.Log("MapHistoryData.OnLoad");
		}

		/// <summary>
		/// An existing URL is refreshed and moved to the end: [a,b,c] plus a gives [b,c,a]. A new
		/// one is appended and the oldest dropped from the front.
		/// </summary>
		public void AddURL(string url)
		{
			//既にリストの中に存在しているかチェック
			int index = -1;
			for(int i = 0; i < _mapList.Count; i++) {
				if(_mapList[i]._url == url) {
					index = i;
					break;
				}
			}

			//リストに存在しているならば日時の更新
			if(index >= 0) {
				_mapList[index]._date = DateTime.Now;
				_mapList[index]._newMark = true;

				// 最新のものに移動させる
				if(_mapList.Count >= 2) {
					var buff = _mapList[index];
					_mapList.RemoveAt(index);
					_mapList.Add(buff);
				}

				return;
			}

			//リストに追加
			Map map		= new Map();
			map._url	= url;
			map._date	= DateTime.Now;
			map._newMark	= true;

			//移動履歴リストの追加
			_mapList.Add(map);

			//移動履歴の最大数以上の部分を削除
			while ((_mapList.Count - 1) >= HistoryMaxNum) {
				_mapList.RemoveAt(0);
			}
		}

		/// <summary>
		/// まだ閲覧していないQRが存在しているかを返します
		/// </summary>
		public bool ExistsNew()
		{
			//リストの中に未読確認のものがあるかを確認
			for(int i = 0; i < _mapList.Count; i++) {
				if(_mapList[i]._newMark) { return true; }
			}

			//全てが閲覧済みの場合
			return false;
		}

		//=====================================================

		public System.Collections.Generic.List<Map>	_mapList = new System.Collections.Generic.List<Map>();
	}

	/// <summary>
	/// セーブデータの作成・ロード・セーブ.
	/// MessagePack（GeneratedResolver）でシリアライズし、CRC32を付けてCryptで暗号化して保存する.
	/// </summary>
	public class GameDataManager : SingletoneMonoBehaviour<GameDataManager>
	{
		public const string GameDataFileName		= "gamedata.dat";
		public const string PurchaseDataFileName	= "purchasedata.dat";
		public const string MapHistoryDataFileName	= "maphistorydata.dat";

		public static GameData			gameData		{ get; private set; }
		public static PurchaseData		purchaseData	{ get; private set; }
		public static MapHistoryData	mapHistoryData	{ get; private set; }

		/// <summary>
		/// Sets GeneratedResolver ahead of StandardResolver as the default for every Serialize and
		/// Deserialize call here.
		/// </summary>
		static GameDataManager()
		{
			MessagePack.Resolvers.CompositeResolver.RegisterAndSetAsDefault(
				MessagePack.Resolvers.GeneratedResolver.Instance,
				MessagePack.Resolvers.StandardResolver.Instance);
		}

		/// <summary>
		/// Yields only at the end, so all loading finishes in one coroutine step.
		/// </summary>
		public IEnumerator CoLoadGameData()
		{
			// Unlike the other two, a fresh PurchaseData gets no Initialize call.
			purchaseData = Load<PurchaseData>(PurchaseDataFileName) ?? new PurchaseData();

			mapHistoryData = Load<MapHistoryData>(MapHistoryDataFileName);
			if (mapHistoryData == null) {
				mapHistoryData = new MapHistoryData();
				mapHistoryData.Initialize();
			} else {
				mapHistoryData.OnLoad();
			}

			gameData = Load<GameData>(GameDataFileName);
			if (gameData == null) {
				Debug.Log("GameDataManager: new game");
				gameData = new GameData();
				gameData.Initialize();
			} else {
				gameData.OnLoad();
			}
			yield break;
		}

		/// <summary>
		/// Purchase data is written too, but map history is not.
		/// </summary>
		public void SaveGameData()
		{
			Write(GameDataFileName, gameData);
			Write(PurchaseDataFileName, purchaseData);
		}

		public void SavePurchaseData()
		{
			Write(PurchaseDataFileName, purchaseData);
		}

		public void SaveHistory()
		{
			Write(MapHistoryDataFileName, mapHistoryData);
		}

		static string MakePath(string fileName)
		{
			return Path.Combine(Application.persistentDataPath, fileName);
		}

		/// <summary>
		/// 本体＋CRC32(4byte)を暗号化して書き込む.
		/// </summary>
		static void Write<T>(string fileName, T data)
		{
			byte[] body = MessagePackSerializer.Serialize(data);
			// Body plus four CRC bytes: a 100-byte body gives 104 bytes, CRC at 100 to 103.
			byte[] buff = new byte[body.Length + 4];
			Array.Copy(body, buff, body.Length);
			Array.Copy(BitConverter.GetBytes(CRC32.Calc(body)), 0, buff, body.Length, 4);
			File.WriteAllBytes(MakePath(fileName), Crypt.Encrypt(buff));
		}

		/// <summary>
		/// 無い・壊れている場合はnull.
		/// </summary>
		static T Load<T>(string fileName) where T : class
		{
			string path = MakePath(fileName);
			// A missing file counts like a broken one; callers create new data.
			if (!File.Exists(path)) { return null; }

			byte[] buff = Crypt.Decrypt(File.ReadAllBytes(path));
			// Fewer than four bytes cannot even hold the CRC.
			if (buff == null || buff.Length < 4) {
				Debug.LogError("GameDataManager: broken save data " + fileName);
				return null;
			}
			byte[] body = new byte[buff.Length - 4];
			Array.Copy(buff, body, body.Length);
			// The CRC is read at offset body.Length, matching where Write placed it.
			if (BitConverter.ToUInt32(buff, body.Length) != CRC32.Calc(body)) {
				Debug.LogError("GameDataManager: save data CRC mismatch " + fileName);
				return null;
			}
			return MessagePackSerializer.Deserialize<T>(body);
		}
	}
}
