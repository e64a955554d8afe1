using System;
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
		public const int			HistoryMaxNum = 4;
		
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
}
