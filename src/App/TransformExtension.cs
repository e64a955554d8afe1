/*
 * Extension helpers for finding child transforms. FindRecursive searches descendants depth-first:
 * the first path segment may match at any depth, and each later segment must match a direct child.
 * If that finds nothing, it falls back to Transform.Find.
 */
using UnityEngine;

namespace App
{
	public static class TransformExtension
	{
		/// <summary>
		/// 子孫から名前（"A/B"のパスも可）で深さ優先に探す。見つからなければ Find と同じ
		/// </summary>
		public static Transform FindRecursive(this Transform This, string name)
		{
			return FindInDescendants(This, name.Split('/')) ?? This.Find(name);
		}

		static Transform FindInDescendants(Transform parent, string[] path)
		{
			foreach (Transform child in parent)
			{
				// Each child is first tried as the start of the path and then its subtree is
				// searched, which gives a pre-order search.
				var found = FindPath(child, path, 0) ?? FindInDescendants(child, path);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		static Transform FindPath(Transform trans, string[] path, int index)
		{
			if (trans.name != path[index])
			{
				return null;
			}
			// Example: for "A/B", an A without a child B fails here, and the search moves on to
			// later transforms named A.
			if (index == path.Length - 1)
			{
				return trans;
			}
			foreach (Transform child in trans)
			{
				var found = FindPath(child, path, index + 1);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		public static T GetComponentIfFound<T>(this Transform This, string path) where T : Component
		{
			var trans = This.Find(path);
			// Returns null instead of throwing when the path is absent.
			return trans != null ? trans.GetComponent<T>() : null;
		}

		public static GameObject GetGameObjectIfFound(this Transform This, string path)
		{
			var trans = This.Find(path);
			return trans != null ? trans.gameObject : null;
		}
	}
}
