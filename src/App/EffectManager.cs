/*
 * Pools particle-effect GameObjects and plays them either by master-data ID or by resource path.
 * Each playback hands the caller an integer hash that names it. Play gets an Instance from
 * Instantiate, which either reuses an idle pooled entry with the same path or loads and
 * instantiates a new object under the _EffectRoot object created in Awake. Stop, IsPlaying, the
 * sorting setters and GetTransform find their entry by scanning _instancePool for an in-use entry
 * with that hash or ID. Update returns finished entries to the pool every frame, and
 * DestoryInstancies destroys idle entries for a given path.
 */
using DG.Tweening;
using App.MasterEnum;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace App
{
	/// <summary>
	/// エフェクト管理
	/// </summary>
	public class EffectManager : SingletoneMonoBehaviour<EffectManager>
	{
		/// <summary>
		/// エフェクトインスタンス
		/// </summary>
		public class Instance
		{
			/// <summary>
			/// One pooled effect object. used marks it as owned by a live playback, and hash
			/// changes on each reuse so that hashes from earlier playbacks stop matching.
			/// </summary>
			public GameObject go;
			private Transform _transform;
			/// <summary>
			/// Looked up on first access and cached after that; go must already be assigned.
			/// </summary>
			public Transform transform { get { return _transform ?? (_transform = go.GetComponent<Transform>()); } }
			public int hash;
			public string path;
			public Effect effID;
			public App.MasterData.Effect mstEffect;
			public bool used;
			public ParticleSystem psys;
			private ParticleSystemRenderer[] _renderers;
			public ParticleSystemRenderer[] renderers
			{
				get
				{
					if (_renderers == null)
					{
						// Collected once and then reused, so renderers added to the object later
						// are not picked up.
						_renderers = go.GetComponentsInChildrenWithThis<ParticleSystemRenderer>();
					}
					return _renderers;
				}
			}
		}

		/// <summary>
		/// エフェクトのルート
		/// </summary>
		private Transform _effectRootTrans;

		/// <summary>
		/// ハッシュ用
		/// </summary>
		private static int _hashSeed = 0;

		/// <summary>
		/// デフォルトソーティングオーダー
		/// </summary>
		private const int DefaultSortingOrder = 0;

		/// <summary>
		/// エフェクトインスタンスプール
		/// </summary>
		private List<Instance> _instancePool = new List<Instance>();

		/// <summary>
		/// 全エフェクト停止
		/// </summary>
		public void StopAll()
		{
			// Clears and hides every in-use entry; idle entries are skipped.
			for (var i = 0; i < _instancePool.Count; i++)
			{
				var instance = _instancePool[i];
				if (instance.used)
				{
					StopInstance(instance, true);
				}
			}
		}

		/// <summary>
		/// 指定エフェクトの停止
		/// </summary>
		/// <param name="hashes"></param>
		public void Stop(IEnumerable<int> hashes)
		{
			foreach (var hash in hashes)
			{
				Stop(hash);
			}
		}

		/// <summary>
		/// 指定エフェクトの停止
		/// </summary>
		public void Stop(int  hash, bool withClear = true)
		{
			// Each Instantiate call hands out a fresh hash, so normally one entry matches, but the
			// loop still scans the whole pool.
			for (var i = 0; i < _instancePool.Count; i++)
			{
				var instance = _instancePool[i];
				if (instance.used && instance.hash == hash)
				{
					StopInstance(instance, withClear);
				}
			}
		}

		/// <summary>
		/// Stops every in-use entry with this ID, because several playbacks of the same effect can
		/// be live at once.
		/// </summary>
		public void Stop(Effect ID, bool withClear = true)
		{
			for (var i = 0; i < _instancePool.Count; i++)
			{
				var instance = _instancePool[i];
				if (instance.used && instance.effID == ID)
				{
					StopInstance(instance, withClear);
				}
			}
		}

		/// <summary>
		/// 指定エフェクトの再生チェック.
		/// </summary>
		/// <returns><c>true</c>, 再生中, <c>false</c> otherwise.</returns>
		/// <param name="ID">Identifier.</param>
		public bool IsPlaying(Effect ID)
		{
			for (var i = 0; i < _instancePool.Count; i++)
			{
				var instance = _instancePool[i];
				if (instance.used && instance.effID == ID)
				{
					// Reports only the first in-use entry with this ID; other live copies of the
					// same effect are not checked.
					return instance.psys.isPlaying;
				}
			}

			return false;
		}

		public bool IsPlaying(int hash)
		{
            // Returns false as soon as Update or a Stop call has released the entry, because a
            // released entry no longer counts as used.
            var instance = FindUsedInstance(hash);
            if(instance == null)
            {
                return false;
            }

			return instance.psys.isPlaying;
		}

		/// <summary>
		/// ソーティングオーダー変更
		/// </summary>
		public void SetSortingOrder(int hash, int order)
		{
			// The hash must belong to an in-use entry, since FindUsedInstance returns null for a
			// released or unknown hash.
			var instance = FindUsedInstance(hash);

			for(var i = 0; i < instance.renderers.Length; i++)
			{
				var r = instance.renderers[i];
				r.sortingOrder = order;
			}
		}

		/// <summary>
		/// ソートレイヤー変更
		/// </summary>
		public void SetSortingLayer(int hash, int layer)
		{
			var instance = FindUsedInstance(hash);

			for (var i = 0; i < instance.renderers.Length; i++)
			{
				var r = instance.renderers[i];
				r.sortingLayerID = layer;
			}
		}

		/// <summary>
		/// トランスフォーム取得
		/// </summary>
		public Transform GetTransform(int hash)
		{
			var instance = FindUsedInstance(hash);
			return instance.transform;
		}

		/// <summary>
		/// エフェクト再生(マスタデータ版)
		/// </summary>
		public IEnumerator CoPlay(Effect ID, Vector3 pos, bool unscaledTime = false)
		{
			var hash = Play(ID, pos, unscaledTime);
			// Waits one frame at a time until the system stops playing or the entry is released,
			// for example when Update frees it after its particles die.
			while(IsPlaying(hash))
			{
				yield return null;
			}
		}

		/// <summary>
		/// エフェクト再生(マスタデータ版)
		/// </summary>
		public int Play(Effect ID, bool unscaledTime = false)
		{
			return Play(ID, Vector3.zero, unscaledTime);
		}

		/// <summary>
		/// エフェクト再生(マスタデータ版)
		/// </summary>
		public int Play(Effect ID, Vector3 pos, bool unscaledTime = false)
		{
			var instance = Instantiate(ID);
			instance.transform.position = pos;
			// Rewinds before playing so a reused system starts from the beginning; Play(true) also
			// plays child systems.
			instance.psys.time = 0f;
			instance.psys.Play(true);

            // unscaledTimeの設定はIsAlivedの再生指定に影響(?)するっぽいので設定は最後に行う
            var main = instance.psys.main;
            // On reuse, Instantiate has already reset this to false, so each playback gets exactly
            // the caller's choice.
            main.useUnscaledTime = unscaledTime;

            return instance.hash;
		}

		/// <summary>
		/// エフェクト再生
		/// </summary>
		public int Play(string path, Vector3 pos)
		{
			// Path playback uses the fixed effect sorting layer and order 0, and leaves effID as
			// Effect.None, so ID-based Stop and IsPlaying calls for a real effect don't match it.
			var instance = Instantiate(path, AppConst.SortingLayerID_Effect, DefaultSortingOrder);
			instance.transform.position = pos;
			instance.psys.time = 0f;
			instance.psys.Play();

			return instance.hash;
		}

		/// <summary>
		/// 指定path以下のエフェクトインスタンスをクリーン
		/// </summary>
		public void DestoryInstancies(string path)
		{
			// Walks backwards so that RemoveAt doesn't shift entries not yet visited. Only idle
			// entries are destroyed; in-use ones for the same path stay.
			for (var i = _instancePool.Count - 1; i >= 0; i--)
			{
				var instance = _instancePool[i];
				if (instance.used == false && instance.path == path)
				{
					Object.Destroy(instance.go);

					_instancePool.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// 停止する
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="withClear"></param>
		private void StopInstance(Instance instance, bool withClear = true)
		{
			// With clearing, particles vanish at once and the object is deactivated. Without it,
			// emission stops but live particles play out. Either way the entry is freed for reuse
			// immediately and DOTween tweens on its transform are killed.
			if (withClear)
			{
				instance.psys.Stop();
				instance.go.SetActive(false);
			}
			else
			{ 
				instance.psys.Stop(true, ParticleSystemStopBehavior.StopEmitting);
			}

			instance.used = false;
			instance.transform.DOKill();
		}

		protected override void Awake()
		{
			base.Awake();

			// Parent of every pooled effect object, placed under this manager's own transform.
			_effectRootTrans = new GameObject("_EffectRoot").transform;
			_effectRootTrans.SetParent(transform);
		}

		private void Update()
		{
            for(var i = 0; i < _instancePool.Count; i++)
            {
                var instance = _instancePool[i];
                // Catches effects that ended on their own and frees them, with clearing, for
                // reuse.
                if(instance.used && !instance.psys.IsAlive())
                {
                    StopInstance(instance);
                }
            }
		}

		/// <summary>
		/// エフェクトインスタンスを作成
		/// </summary>
		private Instance Instantiate(Effect ID)
		{
			// Master data supplies the path and sorting values. effID and mstEffect are set only
			// after the shared Instantiate, because that method clears them.
			var mstEffect = MasterData.Effect.Select(ID);
			var instance = Instantiate(mstEffect.path, mstEffect.sortingLayerID, mstEffect.sortingOrder);
			instance.effID = ID;
			instance.mstEffect = mstEffect;

			return instance;
		}

		/// <summary>
		/// エフェクトインスタンスを作成
		/// </summary>
		private Instance Instantiate(string path, int sortingLayerID, int sortingOrder)
		{
			// Reuse needs an exact path match, so each distinct path builds up its own set of
			// entries.
			var instance = FindUnusedInstance(path);
			if (instance == null)
			{
				var origin = ResourceLoader.Load<GameObject>(path);
				var go = Object.Instantiate(origin, _effectRootTrans) as GameObject;

				instance = new Instance();
				instance.path = path;
				instance.used = true;
				// Pre-increment gives the first entry hash 1. An entry created with hash 1 and
				// reused after hash 2 was issued becomes 3.
				instance.hash = ++_hashSeed;
				instance.go = go;
                instance.psys = go.GetComponent<ParticleSystem>();
                // 子に再生できるエフェクトがついている場合
                if(instance.psys == null)
                {
                    // Falls back to the first ParticleSystem found on the object or its children.
                    instance.psys = go.GetComponentInChildren<ParticleSystem>();
                }
				foreach (var r in instance.renderers)
				{
					r.sortingOrder = sortingOrder;
					r.sortingLayerID = sortingLayerID;
				}

				_instancePool.Add(instance);
			}
			else
			{
                // Reactivated because StopInstance with clearing deactivated it.
                instance.go.SetActive(true);
				instance.hash = ++_hashSeed;

				instance.used = true;

                var main = instance.psys.main;
                // Reset on reuse so a previous playback's unscaled-time choice doesn't carry over.
                main.useUnscaledTime = false;

				foreach (var r in instance.renderers)
				{
					r.sortingOrder = sortingOrder;
					r.sortingLayerID = sortingLayerID;
				}
			}

			// Instanceを他目的で使い回すかもしれないので、エフェクトパラメータのクリーニング
			instance.effID = Effect.None;
			instance.mstEffect = null;

			return instance;
		}

		//------------------------------------------------	
		/// <summary>
		/// 使用中のエフェクトインスタンスを検索
		/// </summary>
		public Instance FindUsedInstance(int hash)
		{
			for (var i = 0; i < _instancePool.Count; i++)
			{
				var instance = _instancePool[i];
				if (instance.used && instance.hash == hash)
				{
					return instance;
				}
			}
			return null;
		}

		/// <summary>
		/// 待機中のエフェクトインスタンスを検索
		/// </summary>
		public Instance FindUnusedInstance(string path)
		{
			for (var i = 0; i < _instancePool.Count; i++)
			{
				var instance = _instancePool[i];
				if (!instance.used && instance.path == path)
				{
					return instance;
				}
			}
			return null;
		}
	}
}
