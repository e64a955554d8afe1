using System.Collections;
using UnityEngine;

namespace App
{
	/// <summary>
	/// イベントの開始・終了と、新しいイベントの開放
	/// </summary>
	public static class EventUtility
	{
		/// <summary>
		/// EpisodeDone and EventDone both open events by the episode flag; only MemorialBattle uses
		/// a different test.
		/// </summary>
		public enum OpenTimming
		{
			EpisodeDone,
			EventDone,
			MemorialBattle,
		}

		/// <summary>
		/// 再生中のイベント
		/// </summary>
		public static EventContext currentContext { get; private set; }

		/// <summary>
		/// 発生中のイベントのキャラに話しかけた：イベント種別のEventContextを作り、次のエピソードを再生する
		/// </summary>
		public static bool StartHappenEvent(int charaPosition, EventData.HappenEvent happenEvent)
		{
			// Returns false without side effects if the event has not been opened or this
			// occurrence is already consumed.
			var openEvent = GameData.current.eventData.GetOpenData(happenEvent.id);
			if (openEvent == null || happenEvent.consume) { return false; }

			var mstEvent = MasterData.Event.Select(happenEvent.id);
			EventContext context;
			// The context type follows the master kind; any kind not listed here, including new
			// ones, plays as a sub-story.
			switch (mstEvent.kind)
			{
				case MasterEnum.EventKind.EventKind_OneShot_GetItem: context = new EventContextGetItem(); break;
				case MasterEnum.EventKind.EventKind_OneShot_GrowDragon: context = new EventContextGrowDragon(); break;
				case MasterEnum.EventKind.EventKind_OneShot_RodSmith: context = new EventContextRodSmith(); break;
				case MasterEnum.EventKind.EventKind_OneShot_Battle: context = new EventContextBattle(); break;
				default: context = new EventContextSubStory(); break;
			}
			context.Initialize(charaPosition, mstEvent, openEvent.nextEpisode, happenEvent);
			// Set before the episode starts, so the context is already current while the episode
			// plays.
			currentContext = context;

			if (SingletoneMonoBehaviour<StorySystem>.instance.TryPlayEpisode(openEvent.nextEpisode, true, true)) { return true; }
			// Clearing here means a start that fails to play leaves no stale context behind.
			currentContext = null;
			return false;
		}

		/// <summary>
		/// エピソード再生の終わり：終了してよいイベントなら後始末する（戦闘中などは戦闘後のエピソードまで残す）
		/// </summary>
		public static void FinishEventStory()
		{
			// A context that refuses termination, for example one waiting for a battle, survives
			// until its after-battle episode ends.
			if (currentContext == null || !currentContext.allowedTermination) { return; }
			Debug.Log("FinishEventStory: " + currentContext);
			currentContext.Terminate();
			currentContext = null;
		}

		/// <summary>
		/// 未開放のイベントのうち、最初のエピソードの前のエピソードを見終わったもの（記念戦闘では、そのイベントのエピソードに続くもの）を開放する
		/// </summary>
		public static IEnumerator CoCheckEventOpen(OpenTimming timming, MasterEnum.Event eventID = MasterEnum.Event.None)
		{
			var eventData = GameData.current.eventData;
			foreach (var mstEvent in MasterData.Event.recoards)
			{
				// Events that are already open are never reopened or announced twice.
				if (mstEvent.id == MasterEnum.Event.None || eventData.GetOpenData(mstEvent.id) != null) { continue; }

				var episodes = MasterData.Episode.Select(mstEvent.id);
				// An event with no episodes, or whose first episode has no predecessor, never
				// opens through this check.
				if (episodes.Count == 0 || episodes[0].prevEpisode == MasterEnum.Episode.None) { continue; }

				var prevEpisode = episodes[0].prevEpisode;
				// For a memorial battle the flag is ignored: the event opens when its predecessor
				// episode belongs to the given event.
				var open = (timming == OpenTimming.MemorialBattle)
					? MasterData.Episode.Select(prevEpisode).@event == eventID
					: SystemFlagData.GetEpisodeFlag(prevEpisode);
				if (!open) { continue; }

				Debug.LogFormat("Open Event: {0} ({1})", mstEvent.id, timming);
				eventData.Open(mstEvent.id);
				// Each newly opened event shows its own dialog and waits for it before the next
				// one is checked.
				yield return DialogWindow.CoOpenYes(string.Format(LTX.Event_OpenEvent, mstEvent.name));
			}
		}
	}
}
