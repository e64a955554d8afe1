/*
 * Replaces every runtime listener of a UnityEvent with a single one, so calling it twice leaves
 * only the second call.
 */
using UnityEngine.Events;

namespace App
{
	public static class	UnityEventExtension
	{
		public static void SetListener(this UnityEvent This, UnityAction call)
		{
			This.RemoveAllListeners();
			This.AddListener(call);
		}
	}
}
