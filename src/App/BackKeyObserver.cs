/*
 * Routes Escape-key releases to registered callbacks by priority: StartObserve adds a per-tick
 * check that, while the event system is enabled, calls handlers from slot 0 upward in insertion
 * order and stops at the first that returns true.
 */
using System.Collections.Generic;
using UnityEngine;

namespace App
{
	public static class BackKeyObserver
	{
		/// <summary>
		/// Indexed by the Priority value, so only values 0 to 4 have a slot; each list is created
		/// on its first AddHandler.
		/// </summary>
		private static List<Handler>[] _handlerListEachPriority = new List<Handler>[5];

		public delegate bool Handler();

		public enum Priority
		{
			TopMost = 0,
			CommonDialog = 1,
			MedalGetDialog = 2,
			/// <summary>
			/// Equal values share one list, so these three dialogs are offered the key in the order
			/// they were added.
			/// </summary>
			ItemGetDialog = 2,
			TutorialWindow = 2,
			SceneUIDialog = 3,
			SceneUI = 4,
			MaxNum = 5
		}

		public static void AddHandler(Handler handler, Priority prio)
		{
			List<Handler> list = _handlerListEachPriority[(int)prio];
			if (list == null)
			{
				list = new List<Handler>();
				_handlerListEachPriority[(int)prio] = list;
			}
			else if (list.Contains(handler))
			{
				return;
			}
			list.Add(handler);
		}

		public static void RemoveHandler(Handler handler)
		{
			for (int i = 0; i < 5; i++)
			{
				List<Handler> list = _handlerListEachPriority[i];
				if (list != null)
				{
					int num = list.IndexOf(handler);
					if (num >= 0)
					{
						list.RemoveAt(num);
						break;
					}
				}
			}
		}

		public static void StartObserve()
		{
			SingletoneMonoBehaviour<AppTicker>.instance.Add(delegate
			{
				bool enabled = SingletoneMonoBehaviour<SystemObject>.instance.eventSystem.enabled;
				if (enabled && Input.GetKeyUp(KeyCode.Escape))
				{
					Debug.Log("Push BackKey");
					for (int i = 0; i < 5; i++)
					{
						List<Handler> list = _handlerListEachPriority[i];
						if (list != null)
						{
							for (int j = 0; j < list.Count; j++)
							{
								if (list[j]())
								{
									return;
								}
							}
						}
					}
				}
			});
		}
	}
}
