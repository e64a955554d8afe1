/*
 * Base state for a running event: Initialize stores the character slot, master record, episode and
 * happening data that Terminate, ToString and SetRandomSeed later read, so it must run first; the
 * story hooks default to passing the message through and waiting one frame.
 */
using System.Collections;
using UnityEngine;

namespace App
{
	public abstract class EventContext
	{
		public bool allowedTermination
		{
			get
			{
				return _allowedTermination;
			}
		}

		protected int _charaPosition;

		protected MasterData.Event _mstEvent;

		protected MasterEnum.Episode _episode;

		protected EventData.HappenEvent _happenEvent;

		/// <summary>
		/// True unless a subclass clears it.
		/// </summary>
		protected bool _allowedTermination = true;

		public virtual void Initialize(int charaPosition, MasterData.Event mstEvent, MasterEnum.Episode episode, EventData.HappenEvent happenEvent)
		{
			_charaPosition = charaPosition;
			_mstEvent = mstEvent;
			_episode = episode;
			_happenEvent = happenEvent;
			Debug.LogFormat("{0}.Initialize({1}, {2}, {3}, {4})", GetType().Name, charaPosition, mstEvent.id, episode, happenEvent);
		}

		public virtual void Terminate()
		{
			SceneCtrl current = SceneSystem.GetCurrent<SceneCtrl>();
			if (current != null)
			{
				// Removes only the character at the slot given to Initialize.
				current.RemoveChara(_charaPosition);
			}
		}

		public override string ToString()
		{
			return string.Format("id:{0}, epi:{1}, rand:{2}, type:{3}", _mstEvent.id, _episode, _happenEvent.randomSeed, GetType().Name);
		}

		public virtual string OnStoryCmd_MsgMakeRuntime(MasterData.Story mstStory)
		{
			return mstStory.message;
		}

		public virtual IEnumerator StoryCmd_EventCallback(MasterData.Story mstStory, StorySystem.EventCallbackContext callbackContext)
		{
			yield return null;
		}

		protected void SetRandomSeed()
		{
			// Reseeds Unity's global generator, so random calls after it repeat for the same
			// happening event.
			Random.InitState(_happenEvent.randomSeed);
		}
	}
}
