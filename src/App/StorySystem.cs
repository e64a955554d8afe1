/*
 * Plays story episodes as coroutines on a singleton MonoBehaviour and keeps the game state in step
 * with them. TryPlayEpisode and TryPlayableEpisode first apply CanPlayEpisode's rules: the episode
 * is unplayed and, for main and sub stories, its previous episode has been played. PlayEpisode
 * then stores the episode and its options and starts CoUpdateEpisode. That coroutine fades out,
 * places the leading characters, runs the story commands in order with jumps and early exit, and
 * then advances the event and tutorial stage. It finishes by saving or showing a turn indicator,
 * and either restarts the scene or changes scene. _isPlayingEpisode, the callback context and the
 * placed-character list are shared by these steps. InstantPlay shows a single message the same
 * way, without any episode bookkeeping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace App
{
	/// <summary>
	/// ストーリー再生管理クラス
	/// </summary>
	public class StorySystem : SingletoneMonoBehaviour<StorySystem>
	{
		/// <summary>
		/// This is a value type, so PlayEpisode keeps its own copy. The parameterless default
		/// leaves every flag false, including removeEventChara and cinemaScope, unlike the
		/// two-argument constructor.
		/// </summary>
		public struct EpisodePlayParam
		{
			public bool withSceneReopen;
			public bool withScreenFade;

			public bool withElapseTurn;
			public int elapseTurnNum;

			public bool removeEventChara;
			public bool cinemaScope;


			/// <summary>
			/// Defaults to no turn elapse, with event characters removed and the black cinema bands
			/// shown.
			/// </summary>
			public EpisodePlayParam(bool screenReopne, bool screenFade)
			{
				withSceneReopen = screenReopne;
				withScreenFade = screenFade;

				withElapseTurn = false;
				elapseTurnNum = 0;

				removeEventChara = true;
				cinemaScope = true;
			}
			public override string ToString()
			{
				return $"screenReopen:{withSceneReopen}, screenFade:{withScreenFade}, elapseTurn:{withElapseTurn}, turnNum:{elapseTurnNum}, removePlacedChara:{this.removeEventChara}";
			}
		}
		/// <summary>
		/// Filled in by the current event context during a StoryCmd_EventCallback command. A
		/// jumpSeqNum above 0 requests a jump. A changeSceneName other than None ends the episode
		/// and makes the finishing step change scene instead of restarting the current one. The
		/// values -1 and None mean nothing was requested.
		/// </summary>
		public class EventCallbackContext
		{
			public int jumpSeqNum;
			public SceneName changeSceneName;


			public EventCallbackContext()
			{
				this.Clear();
			}
			public void Clear()
			{
				this.jumpSeqNum = -1;
				this.changeSceneName = SceneName.None;
			}
		}
		/// <summary>
		/// A reserved episode. TryPlayableEpisode plays it once the current scene matches
		/// sceneName, and clears it only when playback has started.
		/// </summary>
		public class PlayableEpisode
		{
			private MasterEnum.Episode _episode;
			private SceneName _sceneName;

			private bool _elapseTurn;
			private int _elapseTurnNum;

			public PlayableEpisode()
			{
				this.Clear();
			}
			public MasterEnum.Episode episode { get { return _episode; } }
			public SceneName sceneName { get { return _sceneName; } }
			public bool elapseTurn { get { return _elapseTurn; } }
			public int elapseTurnNum { get { return _elapseTurnNum; } }

			/// <summary>
			/// The turn count is not reset here. It only takes effect when _elapseTurn is true, and
			/// Clear sets that false.
			/// </summary>
			public void Clear()
			{
				_episode = MasterEnum.Episode.None;
				_sceneName = SceneName.None;
				_elapseTurn = false;
			}
			public void Set( MasterEnum.Episode episode, SceneName sceneName )
			{
				// Clearing first drops any turn elapse left from an earlier reservation.
				this.Clear();
				_episode = episode;
				_sceneName = sceneName;
				Debug.Log( $"Set PlayableEpisode: {this}" );
			}
			public void Set( MasterEnum.Episode episode, SceneName sceneName, bool elapseTurn, int elapseTurnNum )
			{
				this.Clear();
				_episode = episode;
				_sceneName = sceneName;
				_elapseTurn = elapseTurn;
				_elapseTurnNum = elapseTurnNum;
				Debug.Log( $"Set PlayableEpisode: {this}" );
			}

			public override string ToString()
			{
				return $"Epi:{_episode}, Scene:{_sceneName}, isTurn:{_elapseTurn}, addTurn:{_elapseTurnNum}";
			}
		}

		// 再生中のEpisode ---
		private MasterEnum.Episode _playingEpisode = MasterEnum.Episode.None;
		/// <summary>
		/// Read throughout CoUpdateEpisode, including the finishing steps after the command loop.
		/// </summary>
		private EpisodePlayParam _episodePlayParam;
		/// <summary>
		/// Both coroutines clear this before calling OnStartScene.
		/// </summary>
		private bool _isPlayingEpisode = false;
		public bool isPlayingEpisode { get { return _isPlayingEpisode; } }

		/// <summary>
		/// One instance is reused. It is cleared in PlayEpisode and before each callback command,
		/// so the scene change checked at the end comes from the callback that ended the episode.
		/// </summary>
		private EventCallbackContext _eventCallbackContext = new EventCallbackContext();

		// 再生予約中のEpisode ---
		private PlayableEpisode _playableEpisode = new PlayableEpisode();
		public PlayableEpisode playableEpisode { get { return _playableEpisode; } }

		/// <summary>
		/// Set Chara で表示しているキャラ位置
		/// </summary>
		private List<int> _setupCharaPositionList = new List<int>(); // index: CharaPos 0~4
	
		public bool fastForwarding { get { return false; } }

		//===========================================================

		/// <summary>
		/// 再生予約(playableEpisode) されているエピソードが再生可能なら、再生する。
		/// </summary>
		/// <returns></returns>
		public bool TryPlayableEpisode() // TitleSceneで使用は、禁止。再生予定Episodeの飛び先シーンと異なってしまう。
		{
			if( _playableEpisode.episode == MasterEnum.Episode.None ) { return false; }
			// Plays only in the scene the reservation targets. In any other scene the call returns
			// false and the reservation is kept for later.
			if( _playableEpisode.sceneName != SceneSystem.GetCurrentSceneName() ) { return false; }

			var epPlayParam = new StorySystem.EpisodePlayParam( true, true );
			epPlayParam.withElapseTurn = _playableEpisode.elapseTurn;
			epPlayParam.elapseTurnNum = _playableEpisode.elapseTurnNum;
			// If CanPlayEpisode refuses, for example because the episode was already played, the
			// reservation stays set.
			if( TryPlayEpisode( _playableEpisode.episode, epPlayParam ) == false ) { return false; }

			// Playback runs as a coroutine, so the episode is still running when this returns
			// true.
			_playableEpisode.Clear();
			return true;
		}

		public void InstantPlay( MasterEnum.Person speaker, string message )
		{
			// No episode flags, event progress or saving are involved.
			base.StartCoroutine( CoInstancePlay( speaker, message ) );
		}
		private IEnumerator CoInstancePlay( MasterEnum.Person speaker, string message )
		{
			_isPlayingEpisode = true;
			// Input on the StorySystem layer is off while the UI closes and the band opens, and is
			// turned back on once the band has stopped animating.
			Utility.SetEventSystemEanble( false, Utility.EventSystemSetEnableLayer.StorySystem );

			var sceneCtrl = SceneSystem.GetCurrent<SceneCtrl>();

			HeaderUICtrl.instance.CloseWithAnim();
			FooterUICtrl.instance.CloseWithAnim();
			// Waits for the scene's current UI layer to close only when a scene controller and its
			// UI controller exist.
			if( sceneCtrl != null && sceneCtrl.uiCtrl != null ) { yield return sceneCtrl.uiCtrl.CoCloseCurrentLayerWithAnim(); }

			StoryUICtrl.instance.OpenBlackBand();
			while( StoryUICtrl.instance.blackBandAnimating ) { yield return null; }
			Utility.SetEventSystemEanble( true, Utility.EventSystemSetEnableLayer.StorySystem );
			yield return new WaitForEndOfFrame();

			// メッセージ表示
			StoryUICtrl.instance.ShowMessage( message, speaker );
			while( StoryUICtrl.instance.showingMessage ) { yield return null; }
			InfoMessageUICtrl.instance.Hide();

			StoryUICtrl.instance.CloseBlackBand( -1f );

			_isPlayingEpisode = false;
			// The scene restarts with RestartByStorySystem after _isPlayingEpisode has been
			// cleared.
			if( sceneCtrl != null ) { sceneCtrl.OnStartScene( SceneCtrl.SceneStartCause.RestartByStorySystem ); }

			// The header and footer are reopened only when no scene change is in progress at this
			// point.
			if( SceneSystem.instance.nowChangingScene ) { yield break; }
			HeaderUICtrl.instance.OpenWithAnim();
			FooterUICtrl.instance.OpenWithAnim();
		}

		/// <summary>
		/// 未再生かつ、状態が再生可能なEpisodeを再生する
		/// 
		/// 「指定Eventの再生済を示すEventFlag」を判定するのではなく、「指定Episodeの再生済を示すEpisodeFlag」を判定し、
		/// 「指定EpisodeのＩＤに対応するコマンドが実行可能な状態か」を判定します。
		/// </summary>
		/// <param name="episode"></param>
		/// <returns></returns>
		public bool CanPlayEpisode( MasterEnum.Episode episode )
		{
			// None is never playable.
			if( episode == MasterEnum.Episode.None ) { return false; }

			if( SystemFlagData.GetEpisodeFlag( episode ) ) { return false; } // 再生済みならダメ

			var mstEpisode = MasterData.Episode.Select( episode );
			var prevEpisode = mstEpisode.prevEpisode;
			// The previous episode is required only for main and sub story events, and not when it
			// is None or the prologue. Example: episode B with prevEpisode A in a main story event
			// stays blocked until A's episode flag is set; in any other kind of event the order is
			// not enforced.
			if( prevEpisode != MasterEnum.Episode.None && prevEpisode != MasterEnum.Episode.Episode_Prologue )
			{
				var mstEvent = MasterData.Event.Select( mstEpisode.@event );
				if( mstEvent.kind == MasterEnum.EventKind.EventKind_MainStory ||
					mstEvent.kind == MasterEnum.EventKind.EventKind_SubStory )
				{
					if( SystemFlagData.GetEpisodeFlag( prevEpisode ) == false ) { return false; }
				}
			}
			return true;
		}

		/// <summary>
		/// パラメータ「指定したエピソードが再生可能な状態か」を調べ、可能であれば、 PlayEpisode()する
		/// </summary>
		/// <param name="episode">再生したいエピソード</param>
		/// <param name="withSceneReopen">再生終了後、現在のシーンでStartSceneを実行するか。TitleSceneは、シーン遷移が面倒なので、Falseを指定（OnStartSceneが実行されず、再生状態に応じた表示が出来ないが、仕方ない）</param>
		/// <returns>指定したエピソードを再生したかどうか。エピソード再生条件を満たしていない時は、falseを返します（再生しません）</returns>
		public bool TryPlayEpisode( MasterEnum.Episode episode, bool withSceneReopen = true, bool removeEventChara = true )
		{
			// This overload always fades the screen and never elapses turns.
			var epPlayParam = new EpisodePlayParam( withSceneReopen, true );
			epPlayParam.removeEventChara = removeEventChara;
			return this.TryPlayEpisode( episode, epPlayParam );
		}
		/// <summary>
		/// Returns true as soon as playback has started, not when it finishes.
		/// </summary>
		public bool TryPlayEpisode( MasterEnum.Episode episode, EpisodePlayParam param )
		{
			if( this.CanPlayEpisode( episode ) )
			{
				this.PlayEpisode( episode, param );
				return true;
			}
			return false;
		}
		/// <summary>
		/// 指定したエピソードを再生する
		/// </summary>
		/// <param name="episode"></param>
		public void PlayEpisode( MasterEnum.Episode episode, EpisodePlayParam param )
		{
			// Plays without the CanPlayEpisode checks.
			Debug.Log( $"PlayEpisode: {episode}, {param}" );

			_playingEpisode = episode;
			_isPlayingEpisode = true;
			_episodePlayParam = param;
			// Clearing here stops a scene change requested in an earlier episode from being
			// applied again at this episode's end.
			_eventCallbackContext.Clear();
			StartCoroutine( this.CoUpdateEpisode() );
		}
		private IEnumerator CoUpdateEpisode()
		{
			Utility.SetEventSystemEanble( false, Utility.EventSystemSetEnableLayer.StorySystem );
			// Fades to black first so the character setup below is not seen.
			if( _episodePlayParam.withScreenFade )
			{
				yield return ScreenFadeSystem.instance.CoColorOUT( Color.black, -1 );
			}

			// Cleared so that the cleanup does not remove positions left from a previous run.
			_setupCharaPositionList.Clear();

			var stories = MasterData.Story.Select( _playingEpisode );
			// iStory is shared with the main loop below. The leading SetChara commands are used up
			// here, behind the black screen. Example: for [SetChara, SetChara, Msg, …] two
			// characters are placed, and the main loop starts at index 2.
			var iStory = 0;
			var sceneCtrl = SceneSystem.GetCurrent<SceneCtrl>();
			var mstEpisode = MasterData.Episode.Select( _playingEpisode );

			HeaderUICtrl.instance.CloseWithAnim();
			FooterUICtrl.instance.CloseWithAnim();
			// The setup steps run only when a scene controller exists.
			if( sceneCtrl != null )
			{
				yield return sceneCtrl.uiCtrl.CoCloseCurrentLayerWithAnim();

				if( _episodePlayParam.removeEventChara ) { sceneCtrl.RemoveHappenEventChara( mstEpisode.@event ); }

				while( iStory < stories.Count )
				{
					var mstSt = stories[iStory];
					if( mstSt.command == MasterEnum.StoryCmd.StoryCmd_SetChara )
					{
						this.SetupChara( mstSt, sceneCtrl );
					}
					else
					{
						break;
					}
					++iStory;
				}
				// The exclamation marks stay hidden during the episode and are shown again in the
				// finishing step.
				sceneCtrl.HideAllCharaExclamation();
			}
			yield return new WaitForSeconds( 0.5f ); // 背景破棄、キャラセットアップが画面に反映するのを待つため
			// The fade-in is started but not waited for.
			ScreenFadeSystem.instance.IN( -1 );

			// Cinemascope はじめ
			if( _episodePlayParam.cinemaScope )
			{
				StoryUICtrl.instance.OpenBlackBand();
			}
			// サブタイトル表示
			if( mstEpisode.dispTitle )
			{
				yield return StoryUICtrl.instance.CoShowEventTitle( mstEpisode.@event );
			}

			while( StoryUICtrl.instance.blackBandAnimating ) { yield return null; }
			// Input is turned back on only after the title and band animations have ended.
			Utility.SetEventSystemEanble( true, Utility.EventSystemSetEnableLayer.StorySystem );

			// Tracks the last command so the message window can be closed when a non-Msg command
			// follows a Msg, and again at the end. Only StoryCmd_Msg counts, not MsgMakeRuntime.
			MasterEnum.StoryCmd prevCommand = MasterEnum.StoryCmd.None;
			while( iStory < stories.Count )
			{
				var mstStory = stories[iStory];
				Debug.LogFormat( "UpdateEpisode({0}): {1}", _playingEpisode, mstStory );

				// メッセージウィンドウが開いている状態なら閉じる
				if( prevCommand == MasterEnum.StoryCmd.StoryCmd_Msg &&
					mstStory.command != MasterEnum.StoryCmd.StoryCmd_Msg )
				{
					InfoMessageUICtrl.instance.Hide();
				}

				// Reset for each command. These are set by the jump, callback and exit commands
				// and acted on after the switch.
				var jumpTargetSeqNum = -1;
				var exitEpisode = false;
				switch( mstStory.command )
				{
					case MasterEnum.StoryCmd.StoryCmd_Msg:
						yield return new WaitForEndOfFrame();
						// メッセージ表示
						StoryUICtrl.instance.ShowMessage( mstStory.message, mstStory.speaker );
						while( StoryUICtrl.instance.showingMessage ) { yield return null; }
						break;
					case MasterEnum.StoryCmd.StoryCmd_Picture:
						// A numParam above 0 opens that picture; 0 or below closes the current
						// one.
						if( mstStory.numParam > 0 )
						{
							StoryUICtrl.instance.OpenPicture( mstStory.numParam );
							while( StoryUICtrl.instance.isPictOpenCompletely == false ) { yield return null; }
						}
						else
						{
							StoryUICtrl.instance.ClosePicture();
							while( StoryUICtrl.instance.isPictCloseCompletely == false ) { yield return null; }
						}
						break;
					case MasterEnum.StoryCmd.StoryCmd_Tutorial:
						StoryUICtrl.instance.ShowTutorialIfNeverShow( (MasterEnum.Tutorial)mstStory.numParam );
						while( StoryUICtrl.instance.showingTutorial ) { yield return null; }
						break;
					case MasterEnum.StoryCmd.StoryCmd_GetMoney:
						// The money is added only after the dialog has been closed. numParam is
						// the amount.
						yield return DialogWindow.CoOpenYes( mstStory.message );
						GameData.current.AddMoney( mstStory.numParam );
						break;
					case MasterEnum.StoryCmd.StoryCmd_GetItem:
						{
							var mstItem = MasterData.Item.Select( (MasterEnum.Item)mstStory.numParam );
							// An id that is not in the item master is logged, and the command is
							// skipped.
							if( mstItem == null )
							{
								Debug.LogWarning( "StoryCmd_GetItem: itemID:" + mstStory.numParam + "不存在于Item Master 中" );
							}
							else
							{
								// A numParam2 of 1 or less counts as 1. Example: 0 gives 1, and 3
								// gives 3.
								var addNum = ( mstStory.numParam2 <= 1 ? 1 : mstStory.numParam2 );
								yield return ItemGetDialog.CoOpen( mstItem, addNum );
								GameData.current.inventory.AddItem( mstItem.id, addNum );
							}
						}
						break;
					case MasterEnum.StoryCmd.StoryCmd_MsgMakeRuntime:
						{
							var msg = mstStory.message;
							// Uses the message built by the current event context when there is
							// one, and otherwise the master message.
							if( EventUtility.currentContext != null ) { msg = EventUtility.currentContext.OnStoryCmd_MsgMakeRuntime( mstStory ); }

							yield return new WaitForEndOfFrame();
							// メッセージ表示
							StoryUICtrl.instance.ShowMessage( msg, mstStory.speaker );
						}
						while( StoryUICtrl.instance.showingMessage ) { yield return null; }
						break;
					case MasterEnum.StoryCmd.StoryCmd_EventCallback:
						// コード上で決められた処理にリンクさせる。
						if( EventUtility.currentContext != null )
						{
							_eventCallbackContext.Clear();
							IEnumerator storyCmd = EventUtility.currentContext.StoryCmd_EventCallback( mstStory, this._eventCallbackContext );
							yield return storyCmd;
							// Only a positive sequence number jumps. A scene change request ends
							// the episode after this command.
							if( _eventCallbackContext.jumpSeqNum > 0 ) { jumpTargetSeqNum = _eventCallbackContext.jumpSeqNum; }
							if( _eventCallbackContext.changeSceneName != SceneName.None ) { exitEpisode = true; }
						}
						break;
					case MasterEnum.StoryCmd.StoryCmd_JumpSeqNum:
						// A non-positive target is ignored by the jump check below.
						jumpTargetSeqNum = mstStory.numParam;
						break;
					case MasterEnum.StoryCmd.StoryCmd_ExitEpisode:
						exitEpisode = true;
						break;
					case MasterEnum.StoryCmd.StoryCmd_MsgDialog:
						AudioManager.instance.PlaySE( MasterEnum.SoundEffect.JingleStoryDialog );
						yield return DialogWindow.CoOpenYes( mstStory.message );
						break;
					case MasterEnum.StoryCmd.StoryCmd_SetChara:
						this.SetupChara( mstStory, sceneCtrl );
						break;
					case MasterEnum.StoryCmd.StoryCmd_UnSetChara:
						this.UnsetChara( mstStory, sceneCtrl );
						break;
					case MasterEnum.StoryCmd.StoryCmd_FadeIN:
						{
							// numParam is in milliseconds. Example: 1500 gives 1.5 seconds, and 0
							// becomes -1. FadeOUT and WaitSeconds use the same conversion.
							float duration = ( mstStory.numParam == 0 ) ? -1 : ( mstStory.numParam / 1000f );
							yield return ScreenFadeSystem.CoFadeIN( duration );
						}
						break;
					case MasterEnum.StoryCmd.StoryCmd_FadeOUT:
						{
							float duration = ( mstStory.numParam == 0 ) ? -1 : ( mstStory.numParam / 1000f );
							Color fadeColor;
							// message holds an HTML-style colour string. If it cannot be parsed,
							// the fade uses black.
							if( ColorUtility.TryParseHtmlString( mstStory.message, out fadeColor ) == false ) { fadeColor = Color.black; }
							yield return ScreenFadeSystem.instance.CoColorOUT( fadeColor, duration );
						}
						break;
					case MasterEnum.StoryCmd.StoryCmd_WaitSeconds:
						{
							var duration = ( mstStory.numParam == 0 ) ? -1 : ( mstStory.numParam / 1000f );
							yield return new WaitForSeconds( duration );
						}
						break;
					case MasterEnum.StoryCmd.StoryCmd_PlayEffects:
						if( mstStory.effectID != MasterEnum.Effect.None )
						{
							EffectManager.instance.Play( mstStory.effectID );
						}
						if( mstStory.seID != MasterEnum.SoundEffect.None )
						{
							AudioManager.instance.PlaySE( mstStory.seID );
						}
						// An optional wait of numParam milliseconds after starting the effect and
						// sound.
						if( mstStory.numParam > 0 )
						{
							yield return new WaitForSeconds( mstStory.numParam / 1000f );
						}
						break;
					case MasterEnum.StoryCmd.StoryCmd_StopEffects:
						if( mstStory.effectID != MasterEnum.Effect.None )
						{
							EffectManager.instance.Stop( mstStory.effectID );
						}
						if( mstStory.seID != MasterEnum.SoundEffect.None )
						{
							AudioManager.instance.StopSE( mstStory.seID );
						}
						break;
					default:
						// Unknown commands are logged and skipped, and the loop goes on.
						Debug.LogWarning( "This StoryCommand is not implemented: " + mstStory.command );
						break;
				}

				// Updated before the jump and exit handling, so a jump still closes the message
				// window correctly on the next command.
				prevCommand = mstStory.command;

				// Searches the whole list for the first matching seqNumber. iStory is set one
				// short because ++iStory below lands on the target. Example: a match at index 7
				// sets iStory to 6, then 7. If there is no match, the error is logged and play
				// continues with the next command.
				if( jumpTargetSeqNum > 0 )
				{
					var jumpIndex = -1;
					for( var iS = 0; iS < stories.Count; ++iS )
					{
						if( stories[iS].seqNumber == jumpTargetSeqNum )
						{
							jumpIndex = iS;
							break;
						}
					}
					if( jumpIndex < 0 )
					{
						Debug.LogError( $"Jump target seqNumber is not found: {mstStory.id}, target:{mstStory.numParam}" );
					}
					else
					{
						Debug.Log( $"Jump seqNum:{jumpTargetSeqNum}, jumpIndex:{jumpIndex}" );
						iStory = jumpIndex - 1;
					}
				}
				// Exit is checked after the jump, so exit wins. The finishing steps below still
				// run.
				if( exitEpisode ) { break; }
				++iStory;
			}

			//----------------------------------------------------------------

			// Episodeの再生は終了しました
			var openEvent = GameData.current.eventData.GetOpenData( mstEpisode.@event );
			var doneEvent = false;
			// Only main and sub story events move forward to nextEpisode. A true result means the
			// event is finished, which adds the EventDone check below.
			if( openEvent != null )
			{
				var mstEvent = MasterData.Event.Select( openEvent.id );
				if( mstEvent.kind == MasterEnum.EventKind.EventKind_MainStory ||
					mstEvent.kind == MasterEnum.EventKind.EventKind_SubStory )
				{
					if( openEvent.ForwardEpisode( mstEpisode.nextEpisode ) ) { doneEvent = true; }
				}
			}
			else
			{
				// Without open data the event does not advance, but the EpisodeDone check still
				// runs.
				Debug.LogWarning( $"EventOpenData not exists. Epi:{_playingEpisode}, Event:{mstEpisode.@event}" );
			}

			yield return EventUtility.CoCheckEventOpen( EventUtility.OpenTimming.EpisodeDone );
			if( doneEvent )
			{
				yield return EventUtility.CoCheckEventOpen( EventUtility.OpenTimming.EventDone );
			}

			// ストーリー再生終了。待機状態へ

			if( prevCommand == MasterEnum.StoryCmd.StoryCmd_Msg )
			{
				InfoMessageUICtrl.instance.Hide();
				yield return new WaitForSeconds( 0.5f );
			}

			// Fades to black over one second before the characters are removed, so their removal
			// is not seen.
			if( _episodePlayParam.withScreenFade )
			{
				yield return ScreenFadeSystem.instance.CoColorOUT( Color.black, 1f );
				yield return new WaitForSeconds( 0.5f ); // Fadeout直後に画面更新が起こると、見栄えが良くない。
			}
			if( sceneCtrl != null )
			{
				this.RemoveSetChara( sceneCtrl );
				sceneCtrl.UnhideAllCharaExclamation();
			}

			EventUtility.FinishEventStory();
			StoryUICtrl.instance.CloseBlackBand( 0 );
			// Reads _playingEpisode before it is reset on the next line.
			ProgressTutorial( this._playingEpisode );
			_playingEpisode = MasterEnum.Episode.None;
			_isPlayingEpisode = false;

			// With turn elapse the turn indicator appears with the stored count; otherwise the
			// game is saved here. Tutorial progress is set beforehand, so the save includes it.
			if( _episodePlayParam.withElapseTurn )
			{
				TurnIndicatorCtrl.instance.Appear( _episodePlayParam.elapseTurnNum );
			}
			else
			{
				GameData.Save();
			}

			// No scene change was requested: the scene may be restarted, and the screen fades back
			// in.
			if( this._eventCallbackContext.changeSceneName == SceneName.None )
			{
				// 新規Happenタマゴが発生している可能性がある
				GameData.current.eventData.UpdateHappeningEventMenuExlamation();

				// With withSceneReopen false the scene is not restarted, the header and footer
				// stay closed, and only the fade-in runs.
				if( _episodePlayParam.withSceneReopen )
				{
					if( sceneCtrl != null ) { sceneCtrl.OnStartScene( SceneCtrl.SceneStartCause.RestartByStorySystem ); }
					// A scene change in progress returns early and also skips the fade-in below.
					if( SceneSystem.instance.nowChangingScene ) { yield break; }
					HeaderUICtrl.instance.OpenWithAnim();
					FooterUICtrl.instance.OpenWithAnim();
				}
				ScreenFadeSystem.instance.IN( -1 );
			}
			else // SetCharaの情報を残したまま TitleScene に遷移しようとすると、例外になる
			{
				SceneSystem.instance.ChangeScene( this._eventCallbackContext.changeSceneName, true ); // 内部でScreenIN()
			}
		}

		// チュートリアルのストーリーを再生したら、次のフェーズに進ませる
		private void ProgressTutorial( MasterEnum.Episode playedEpisode )
		{
			// チュートリアルだったら、ストーリー進行度を上げる
			switch( GameData.current.storyProgress )
			{
				// Only these four stages advance, each by one specific episode; any other stage or
				// episode leaves the stage unchanged. Example: Initial plus Episode_Contract2
				// becomes GotoAdvScene.
				case StoryProgress.Initial:
					{
						// 卵のチュートリアル終了
						if( playedEpisode == MasterEnum.Episode.Episode_Contract2 )
						{
							GameData.current.storyProgress = StoryProgress.GotoAdvScene;
						}
					}
					break;
				case StoryProgress.PlayAdv:
					{
						// クエストチュートリアル終了
						if( playedEpisode == MasterEnum.Episode.Episode_Adventure2 )
						{
							GameData.current.storyProgress = StoryProgress.GotoAreana;
						}
					}
					break;
				case StoryProgress.GotoAreana:
					{
						// バトル説明チュートリアル終了
						if( playedEpisode == MasterEnum.Episode.Episode_Areana1 )
						{
							GameData.current.storyProgress = StoryProgress.SelectEnemy;
						}
					}
					break;
				case StoryProgress.PlayBattle:
					{
						// 実戦チュートリアル終了
						if( playedEpisode == MasterEnum.Episode.Episode_Areana2 )
						{
							GameData.current.storyProgress = StoryProgress.DoneTutorial;
						}
					}
					break;
			}
		}

		/// <summary>
		/// Person_001 and Person_002 are replaced by the active and the waiting player person and
		/// drawn as Breeder; every other speaker is SizeM. numParam is a 1-based position, so 1
		/// becomes slot 0, and numParam2 selects the animation.
		/// </summary>
		private void SetupChara( MasterData.Story mstStory, SceneCtrl sceneCtrl )
		{
			var charaType = CharaType.SizeM;
			var speaker = mstStory.speaker;
			if( speaker == MasterEnum.Person.Person_001 )
			{
				charaType = CharaType.Breeder;
				var player = Utility.GetActivePlayerPerson();
				speaker = player;
			}
			else if( speaker == MasterEnum.Person.Person_002 )
			{
				charaType = CharaType.Breeder;
				var player = Utility.GetWaitPlayerPerson();
				speaker = player;
			}

			// Gardenでは、SetCharaNumber が 3 or 4 の時は、表示しない
			var isVisible = true;
			if( sceneCtrl.sceneName == SceneName.Garden )
			{
				if( mstStory.numParam == 3 || mstStory.numParam == 4 ) { isVisible = false; }
			}

			var charaPos = mstStory.numParam - 1;
			if( isVisible ) { sceneCtrl.SetupChara( charaPos, new CharaSetupInfo( charaType, speaker, string.Empty, MasterData.SetCharaAnim.GetAnimationName( mstStory.numParam2 ) ) ); }
			// Recorded even when hidden, so that RemoveSetChara removes it at the end.
			_setupCharaPositionList.Add( charaPos );

			// トモダチアルバムにも登録する
			if( mstStory.speaker != MasterEnum.Person.None )
			{
				GameData.current.albumData.AddPerson( mstStory.speaker );
			}
		}
		private void UnsetChara( MasterData.Story mstStory, SceneCtrl sceneCtrl )
		{
			// Uses the same 1-based conversion as SetupChara.
			var charaPos = mstStory.numParam - 1;
			sceneCtrl.RemoveChara( charaPos );
			// List.Remove drops only the first match. A position set twice stays in the list once,
			// and cleanup removes it again.
			_setupCharaPositionList.Remove( charaPos );
		}
		// 後始末
		private void RemoveSetChara( SceneCtrl sceneCtrl )
		{
			// Removes every recorded position, duplicates included, then empties the list.
			for( var iChara = 0; iChara < _setupCharaPositionList.Count; ++iChara )
			{
				sceneCtrl.RemoveChara( _setupCharaPositionList[iChara] );
			}
			_setupCharaPositionList.Clear();
		}
	}
}
