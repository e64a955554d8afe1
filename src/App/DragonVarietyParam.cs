/*
 * Holds per-race tuning values for dragon placement, shadows, effects and blur colour as an asset,
 * and caches one loaded instance per race in a static dictionary keyed by the race's integer
 * value. DragonModel reads these to offset shadows and animations and to tint its velocity blur.
 */
using System.Collections.Generic;
using UnityEngine;

namespace App
{
	[CreateAssetMenu(menuName = "App/Dragon Variety Param", order = 1001)]
	public class DragonVarietyParam : ScriptableObject
	{
		//============================================================
		// static variables
		//============================================================
		public static Dictionary<int, DragonVarietyParam> _instanceByRaceID = new Dictionary<int, DragonVarietyParam>();

		//============================================================
		// variables
		//============================================================
		//----------------------------------------------------------
		[Header("お別れ：座標オフセット")]
		public Vector2 farewellFlyawayOffset = Vector2.zero;

		[Header("リザルト：座標オフセット")]
		public Vector2 battleResultOffset = Vector3.zero;
		[Header("リザルト：Shadow座標オフセット")]
		public Vector3 battleResultShadowOffset = Vector3.zero;
		[Header("リザルト：Shadowスケール")]
		public float battleResultShadowScale = 1.0f;
		[Header("リザルト：Player座標オフセット")]
		public Vector2 battleResultPlayerOffset = new Vector3(175.0f, 21.0f);

		[Header("バトル：体中央座標オフセット")]
		public Vector3 battleBodyOffset = Vector3.zero;
		[Header("バトル：Shadow座標オフセット")]
		public Vector3 battleShadowOffset = Vector3.zero;
		[Header("バトル：Shadowスケール")]
		public float battleShadowScale = 1.0f;
		[Header("バトル：退場の光の玉座標オフセット")]
		public Vector3 battleDeathLightBallOffset = Vector3.zero;
		[Header("バトル：ブレス時口座標オフセット")]
		public Vector3 battleMouthOffset = new Vector3(0.0f, 100.0f, 0.0f);

		[Header("冒険リザルト：座標オフセット")]
		public Vector2 advResultOffset = Vector3.zero;

		[Header("眠りエフェクト座標オフセット")]
		public Vector2 sleepEffectOffset = new Vector2(0.0f, 120.0f);
		/// <summary>
		/// Unity's Vector2-to-Vector3 conversion sets z to 0, so (0,120) becomes (0,120,0).
		/// </summary>
		public Vector3 sleepEffectOffset3D
		{
			get
			{
				return (Vector3)sleepEffectOffset;
			}
		}

		[Header("ガーデン：身体中央座標オフセット")]
		public Vector3 gardenBodyOffset = new Vector3(0.0f, 100.0f, 0.0f);

		[Header("冒険中：身体中央座標オフセット")]
		public Vector3 advBodyOffset = new Vector3(0.0f, 50.0f, 0.0f);

		[Header("ブラーベースカラー")]
		public Color blurColor = new Color(0.5f, 0.5f, 1.0f);

		//============================================================
		// static functions
		//============================================================
		/// <summary>
		/// 取得
		/// </summary>
		public static DragonVarietyParam GetOrLoad(MasterEnum.DragonRace race)
		{
			DragonVarietyParam instance;
			// The first call for a race loads the asset and later calls return the cached one. A
			// null load result is stored too, so a missing asset is not retried.
			if (!_instanceByRaceID.TryGetValue((int)race, out instance))
			{
				instance = ResourceLoader.Load<DragonVarietyParam>(AppPath.LoadPath_DragonVarietyParam((int)race));
				_instanceByRaceID.Add((int)race, instance);
			}
			return instance;
		}

		/// <summary>
		/// 取得
		/// </summary>
		public static DragonVarietyParam GetOrLoadCurrentDragon()
		{
			// With no current dragon this returns null and loads nothing.
			if (GameData.current.currentDragon == null)
			{
				return null;
			}

			return GetOrLoad(GameData.current.currentDragon.race);
		}
	}
}
