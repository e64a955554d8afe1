/*
 * Extension helpers for finding components on GameObjects. They cover a parent walk that skips the
 * object itself, child searches that either add the root or stop at the first match on each
 * branch, get-or-add, and a getter that tolerates null.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace App
{
    public static class GameObjectExtension
    {

        public static T GetComponentInParentWithInActive<T>(this GameObject This) where T : Component
        {
            // The walk starts at the parent, so a component on this object is never returned. Each
            // ancestor is checked whatever its active state, and null comes back when none match.
            var func = This.transform.parent;
            while(func!=null){
                var target = func.GetComponent<T>();
                if(target != null)
                {
                    return target;
                }
                func = func.parent;
            }
            return null;
		}

		public static T[] GetComponentsInChildrenWithThis<T>(this GameObject This, bool includeInactive = false) where T : Component
		{
			T[] result = This.GetComponentsInChildren<T>(includeInactive);
			T root = This.GetComponent<T>();
			// The Contains check keeps the root from appearing twice. When the root is added, it
			// goes at the end of the array.
			if(root != null && !result.Contains(root))
			{
				T[] buf = new T[result.Length + 1];
				result.CopyTo(buf, 0);
				buf[buf.Length - 1] = root;
				result = buf;
			}
			return result;
		}

		/// <summary>
		/// 浅い階層の対象のT型のComponentを取得します（子供の子供は調べない）
		/// </summary>
		public static T[] GetComponentsInChildrenShallow<T>(this GameObject This) where T : Component
		{
			var result = new List<T>();
			GetComponentsInChildrenShallow_Sub<T>(This.transform, ref result);
			return result.ToArray();
		}

		/// <summary>
		/// Searches depth-first, and a child that holds T is collected without searching its
		/// subtree. For example, suppose the root has child B with T, whose own child C also has T,
		/// and child D without T, whose child E has T: the result is B and E.
		/// </summary>
		static void GetComponentsInChildrenShallow_Sub<T>(Transform trans, ref List<T> list) where T : Component
		{
			// 自分の持っているフラグを優先したいので自分検索して見つからなかった時に子供を検索にくわわる
			foreach (Transform child in trans)
			{
				var target = child.GetComponent<T>();
				if (target == null)
				{
					// 見つからないので子供を調べる。
					GetComponentsInChildrenShallow_Sub(child, ref list);
				}
				else
				{
					list.Add(target);
				}
			}
		}

		public static T GetOrAddComponent<T>(this GameObject This) where T : Component
		{
			T result = This.GetComponent<T>();
			if (result == null)
			{
				result = This.AddComponent<T>();
			}
			return result;
		}

		public static T GetComponentAsSafe<T>(this GameObject This) where T : Component
		{
			// Returns null instead of throwing when the object is null.
			if(This == null)
			{
				return null;
			}
			return This.GetComponent<T>();
		}

	}
}
