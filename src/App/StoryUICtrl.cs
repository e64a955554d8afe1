/*
 * Drives the story overlays on one UI object: a sliding picture, paged speaker messages, letterbox
 * black bands, tutorial prefabs and an event title card, each run as a coroutine on this
 * MonoBehaviour. Awake finds every part under fixed child paths and hides it, so each feature
 * starts invisible. Callers start an effect with a public method, then poll its flag or status
 * (isPictOpenCompletely, showingMessage, blackBandAnimating, showingTutorial) to learn when it
 * ends. Text goes through InfoMessageUICtrl, and StorySystem's fast-forward flag is passed as the
 * condition of the next-button waits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using DG.Tweening;

namespace App
{
	public class StoryUICtrl : SingletoneMonoBehaviour<StoryUICtrl>
	{
		GameObject			_pictRoot;
		UIAnimator			_pictAnimator;
		Image				_pictImage;
		string				_loadedPictPath;
		Coroutine			_coOpenPicture;
		Coroutine			_coClosePicture;
		RawImage			_pictInputGuard;
		/// <summary>
		/// Only CoOpenPicture and CoClosePicture set the final Opened and Closed states; the public
		/// methods set only Opening and Closing.
		/// </summary>
		PictStatus			_pictStatus;
		
		bool				_showingMessage;

		GameObject			_blackBandRoot;
		Graphic				_blackBandTop;
		Graphic				_blackBandBottom;
		RectTransform		_blackBandTopTrans;
		RectTransform		_blackBandBottomTrans;
		bool				_blackBandAnimating;

		TutorialModule		_tutorialModule;
		/// <summary>
		/// Prefab cloned by InstantiateTapArrow.
		/// </summary>
		[SerializeField]
		GameObject			_pfTapArrow;

		GameObject			_eventTitleRoot;
		Canvas				_eventTitleCanvas;
		CanvasGroup			_eventTitleCanvasGroup;
		Text				_eventTitleText;


		/// <summary>
		/// 初期化する為に1回だけ呼ばれる
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			
			//picture
			Transform pictRoot = transform.Find("UIRoot/Picture");
			// transform.Find returns null for a missing path, so Awake throws if the hierarchy
			// lacks any of these children.
			_pictRoot		= pictRoot.gameObject;
			_pictAnimator	= pictRoot.Find("Mover").GetComponent<UIAnimator>();
			_pictImage		= _pictAnimator.GetComponentInChildren<Image>();
			_pictImage.enabled = false;
			
			_pictInputGuard	= pictRoot.Find("InputGuard").GetComponent<RawImage>();
			_pictInputGuard.enabled = false;
			
			_pictRoot.SetActive(false);

			//black band
			Transform blackBandRoot = transform.Find("UIRoot/BlackBand");
			_blackBandRoot = blackBandRoot.gameObject;
			_blackBandTopTrans = blackBandRoot.Find("SA/Top").GetComponent<RectTransform>();
			_blackBandTop = _blackBandTopTrans.GetComponent<Graphic>();
			_blackBandBottomTrans = blackBandRoot.Find("SA/Bottom").GetComponent<RectTransform>();
			_blackBandBottom = _blackBandBottomTrans.GetComponent<Graphic>();

			_blackBandTop.enabled = false;
			_blackBandBottom.enabled = false;
			_blackBandRoot.SetActive(false);
			
			//tutorial
			Transform tutorialRoot = transform.Find("UIRoot/Tutorial");
			_tutorialModule = new TutorialModule(tutorialRoot);

			//event title
			Transform eventTitleRoot = transform.Find("UIRoot/EventTitle");
			_eventTitleRoot = eventTitleRoot.gameObject;
			_eventTitleCanvas = eventTitleRoot.GetComponent<Canvas>();
			_eventTitleCanvasGroup = _eventTitleCanvas.GetComponentInChildren<CanvasGroup>(true);
			_eventTitleText = eventTitleRoot.Find("Root/Text").GetComponent<Text>();
			_eventTitleCanvas.gameObject.SetActive(false);
			_eventTitleRoot.SetActive(false);
		}
		
		
		#region picture

		public bool isPictOpenCompletely { get { return _pictStatus == PictStatus.Opened; } }
		public bool isPictCloseCompletely { get { return _pictStatus == PictStatus.Closed; } }
		
		public void OpenPicture(int id)
		{
			_pictRoot.SetActive(true);
			
			// The guard is enabled at alpha 0 at once so input is blocked before the picture
			// appears.
			_pictInputGuard.enabled = true;
			_pictInputGuard.canvasRenderer.SetAlpha(0.0f);

			// A running close is cancelled so the two coroutines never drive the animator
			// together.
			if(_coClosePicture != null) {
				StopCoroutine(_coClosePicture);
				_coClosePicture = null;
			}

			_pictStatus = PictStatus.Opening;
			_coOpenPicture = StartCoroutine(CoOpenPicture(id));
		}
		
		IEnumerator CoOpenPicture(int id)
		{
			// The id is zero-padded to two digits, so id 3 loads "StoryPicture/story_03".
			_loadedPictPath = string.Format("StoryPicture/story_{0:D2}", id);
			ResourceLoader.Handler handler = ResourceLoader.LoadAsync(_loadedPictPath);
			
			yield return handler.request;
			
			var tex = handler.Get<Texture2D>();
			
			//loadを開始したフレームではtextureがnullで表示されるので1f待つ
			yield return new WaitForEndOfFrame();

			// If the texture fails to load, the image stays disabled but the slide still plays and
			// the status still reaches Opened.
			if(tex != null) {
				_pictImage.enabled = true;
				// The sprite covers the whole texture with its pivot at the bottom-left corner.
				_pictImage.sprite = Sprite.Create(tex, new Rect(0,0,tex.width,tex.height), Vector2.zero);
			}
			
			//slide
			_pictAnimator.Open();
			_pictInputGuard.canvasRenderer.SetAlpha(1.0f);

			while(_pictAnimator.animating) { yield return null; }

			_pictStatus = PictStatus.Opened;
		}


		public void ClosePicture()
		{
			// Cancels an open in progress; the close then starts from wherever the animator
			// stands.
			if(_coOpenPicture != null) {
				StopCoroutine(_coOpenPicture);
				_coOpenPicture = null;
			}

			_pictStatus = PictStatus.Closing;
			_coClosePicture = StartCoroutine(CoClosePicture());
		}
		
		IEnumerator CoClosePicture()
		{
			//slide
			_pictAnimator.Close();
			// The guard fades out over the same duration as the slide.
			_pictInputGuard.CrossFadeAlpha(0.0f, _pictAnimator.currentAnimationDuration, true);
			while(_pictAnimator.animating) { yield return null; }
			
			_pictImage.enabled = false;
			_pictImage.sprite = null;
			_pictInputGuard.enabled = false;
			// The texture is unloaded only after the image no longer references it.
			ResourceLoader.Unload(_loadedPictPath);

			_loadedPictPath = null;

			_pictStatus = PictStatus.Closed;

			//親ごと消す
			_pictRoot.SetActive(false);
		}

		#endregion

		#region message

		public bool showingMessage { get { return _showingMessage; } }

		/// <summary>
		/// Returns immediately; the caller polls showingMessage until it turns false.
		/// </summary>
		public void ShowMessage(string msg, MasterEnum.Person speaker)
		{
			StartCoroutine(CoShowMessage(msg, speaker));
		}
		
		IEnumerator CoShowMessage(string msg, MasterEnum.Person speaker)
		{
			_showingMessage = true;
			
			//最大4行分のページング
			var msgLines = msg.Split('\n');
			int lineCount = 0;
			StringBuilder sb = new StringBuilder(msg.Length);
			
			for(int iLine = 0; iLine < msgLines.Length; ++iLine) {
				sb.AppendLine(msgLines[iLine]);
				++lineCount;
	
				if(lineCount == 4) {
					string msgPart = sb.ToString();
					InfoMessageUICtrl.instance.Display(InfoMessageWindowType.Story, msgPart, speaker);
					
					sb.Length = 0;
					lineCount = 0;
					
					//表示が終わるまで待つ
					while(!InfoMessageUICtrl.instance.IsCompletelyDisplayed()) { yield return null; }
					
					//nextボタンを押すまで待つ
					yield return new WaitForClickButton(
						InfoMessageUICtrl.instance.GetNextButton(),
						() => StorySystem.instance.fastForwarding
					);
				}
			}
			
			// Leftover lines under four form the last page; a message of exactly four lines leaves
			// the builder empty and skips this block.
			if(sb.Length > 0) {
				string msgPart = sb.ToString();
				InfoMessageUICtrl.instance.Display(InfoMessageWindowType.Story, msgPart, speaker);
				
				sb.Length = 0;
				
				//表示が終わるまで待つ
				while(!InfoMessageUICtrl.instance.IsCompletelyDisplayed()) { yield return null; }
				
				// On the last page the next-button wait is skipped entirely while fast-forwarding,
				// whereas full pages always create it with fast-forward as its condition.
				if(!StorySystem.instance.fastForwarding) {
					//nextボタンを押すまで待つ
					yield return new WaitForClickButton(
						InfoMessageUICtrl.instance.GetNextButton(),
						() => StorySystem.instance.fastForwarding
					);
				}
			}
			
			_showingMessage = false;
		}

		#endregion

		#region black band

		public bool blackBandAnimating { get { return _blackBandAnimating; } }

		public void OpenBlackBand()
		{
			StartCoroutine(CoOpenBlackBand());
		}
		
		IEnumerator CoOpenBlackBand()
		{
			_blackBandRoot.SetActive(true);
			_blackBandAnimating = true;
			_blackBandTop.enabled = true;
			_blackBandBottom.enabled = true;
			
			// Each band starts offset by its own height, the top upward and the bottom downward,
			// and slides to 0 over two seconds.
			_blackBandTopTrans.anchoredPosition = new Vector2(0, _blackBandTopTrans.sizeDelta.y);
			_blackBandBottomTrans.anchoredPosition = new Vector2(0, -_blackBandBottomTrans.sizeDelta.y);
			
			const float kBlackBandAnimationDuration = 2.0f;
			_blackBandTopTrans.DOAnchorPosY(0, kBlackBandAnimationDuration);
			_blackBandBottomTrans.DOAnchorPosY(0, kBlackBandAnimationDuration);
			
			// blackBandAnimating clears after a fixed wait equal to the tween length, not on tween
			// completion.
			yield return new WaitForSeconds(kBlackBandAnimationDuration);
			
			_blackBandAnimating = false;
		}
		
		public void CloseBlackBand(float duration = -1.0f)
		{
			StartCoroutine(CoCloseBlackBand(duration));
		}
		
		IEnumerator CoCloseBlackBand(float duration)
		{
			_blackBandAnimating = true;

			// Any negative duration, including the default -1, becomes one second.
			if(duration < 0.0f) {
				duration = 1.0f;
			}

			_blackBandTopTrans.DOAnchorPosY(_blackBandTopTrans.sizeDelta.y, duration);
			_blackBandBottomTrans.DOAnchorPosY(-_blackBandBottomTrans.sizeDelta.y, duration);
			
			yield return new WaitForSeconds(duration);
			
			_blackBandTop.enabled = false;
			_blackBandBottom.enabled = false;
			_blackBandAnimating = false;
			
			// The root is hidden only after the slide-out time has passed.
			_blackBandRoot.SetActive(false);
		}

		#endregion

		#region tutorial

		public bool showingTutorial { get { return _tutorialModule.showing; } }

		public void ShowTutorial(MasterEnum.Tutorial id, Action endCallback = null)
		{
			_tutorialModule.Show(id, endCallback);
		}

		public bool ShowTutorialIfNeverShow(MasterEnum.Tutorial id, Action endCallback = null)
		{
			// Returns false without showing anything when the tutorial's flag is already set;
			// CoShow sets it when it finishes, so through this method each tutorial shows once.
			if(SystemFlagData.GetTutorialFlag(id)) { return false; }
			SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorial(id, endCallback);
			return true;
		}

		public void CloseTutorial()
		{
			_tutorialModule.Close();
		}

		/// <summary>
		/// Runs a tutorial on the StoryUICtrl singleton; showing is true from Show until CoShow
		/// reaches its end.
		/// </summary>
		class TutorialModule
		{
			Transform		_rootTrans;
			Coroutine		_coShow;
			RawImage		_inputGuard;
			Action			_endCallback;
			bool			_forceClose;

			public TutorialModule(Transform rootTrans)
			{
				_rootTrans = rootTrans;
				_inputGuard = _rootTrans.Find("InputGuard").GetComponent<RawImage>();
				_inputGuard.enabled = false;
				
				SetActive(false);
			}

			public bool showing { get { return _coShow != null; } }

			void SetActive(bool active)
			{
				_rootTrans.gameObject.SetActive(active);
			}

			public void Show(MasterEnum.Tutorial id, Action endCallback)
			{
				SetActive(true);
				_forceClose = false;
				_endCallback = endCallback;
				_coShow = SingletoneMonoBehaviour<StoryUICtrl>.instance.StartCoroutine(CoShow(id));
			}

			public void Close()
			{
				// Close only sets the flag and hides the root; CoShow keeps running, the flag is
				// the condition of its next-button wait, and it then cleans up and calls the
				// callback.
				_forceClose = true;
				SetActive(false);
			}

			IEnumerator CoShow(MasterEnum.Tutorial id)
			{
				_inputGuard.enabled = true;
				_inputGuard.canvasRenderer.SetAlpha(1f);

				// The id is padded to three digits, so tutorial 5 loads "Tutorial/Tutorial_005".
				string _loadPath = string.Format("Tutorial/Tutorial_{0:D3}", (int)id);
				ResourceLoader.Handler handler = ResourceLoader.LoadAsync(_loadPath);
				
				yield return handler.request;
				
				GameObject prefab = handler.Get<GameObject>();
				
				if(prefab != null) {
					GameObject go = null;
					UIAnimator uiAnimator = null;

					if(prefab != null) {
						go = (GameObject)GameObject.Instantiate(prefab);
						go.SetActive(true);
						go.transform.SetParent(_rootTrans);
						
						var tutorial = go.GetComponent<TutorialCtrl>();
						tutorial.Initialize();
						
						uiAnimator = go.GetComponent<UIAnimator>();
					}
					
					if(uiAnimator != null) {
						uiAnimator.Open();
						while(uiAnimator.animating) { yield return null; }
					}
					
					InfoMessageUICtrl.instance.Display(InfoMessageWindowType.Tutorial, LTX.TutorialUI_Help, InfoMessageSpeeker.Nav01);

					if(!StorySystem.instance.fastForwarding) {
						// The back key is bound to the next button during the wait and unbound
						// afterwards.
						InfoMessageUICtrl.instance.GetNextButton().ObserveBackKey(BackKeyObserver.Priority.MedalGetDialog);
						yield return new WaitForClickButton(InfoMessageUICtrl.instance.GetNextButton(), () => _forceClose);
						InfoMessageUICtrl.instance.GetNextButton().UnobserveBackKey();
					}

					InfoMessageUICtrl.instance.Hide();

					if(uiAnimator != null) {
						uiAnimator.Close();
						while(uiAnimator.animating) { yield return null; }
					}

					if(go != null) {
						GameObject.Destroy(go);
					}
				} else {
					// A failed load still falls through to set the flag, unload and call the
					// callback, so callers are not left waiting.
					Debug.LogWarning("Tutorial prefab load failed: " + handler);
				}

				SystemFlagData.SetTutorialFlag(id, true);
				ResourceLoader.Unload(_loadPath);

				_inputGuard.enabled = false;
				_coShow = null;

				// The callback runs after _coShow is cleared, so showing already reads false
				// inside it.
				if(_endCallback != null) {
					_endCallback();
					_endCallback = null;
				}
			}
		}

		#endregion

		public TapArrow InstantiateTapArrow(UIButton button)
		{
			var go = Instantiate<GameObject>(_pfTapArrow);
			// Parented under the button, so the arrow moves with it and is destroyed with it.
			go.transform.SetParent(button.transform);
			return go.GetComponent<TapArrow>();
		}

		#region event title

		public IEnumerator CoShowEventTitle(MasterEnum.Event @event)
		{
			_eventTitleRoot.SetActive(true);
			string title = string.Empty;
			var mstEvent = MasterData.Event.Select(@event);
			// Main story events use the main title format; every other kind uses the sub format.
			if(mstEvent.kind == MasterEnum.EventKind.EventKind_MainStory) {
				title = string.Format(LTX.Event_TitleMain, mstEvent.name);
			} else {
				title = string.Format(LTX.Event_TitleSub, mstEvent.name);
			}

			yield return CoShowEventTitle(title);
			_eventTitleRoot.SetActive(false);
		}

		private IEnumerator CoShowEventTitle(string title)
		{
			yield return new WaitForEndOfFrame();

			_eventTitleCanvas.gameObject.SetActive(true);
			_eventTitleText.text = title;
			_eventTitleCanvasGroup.alpha = 0.0f;

			// Timeline: fade in over 1.5 s with the sound at 0.9 s, hold 1 s after the fade ends,
			// then fade out over 0.5 s, about 3.5 s in total.
			var tween = _eventTitleCanvasGroup.DOFade(1.0f, 1.5f);

			yield return new WaitForSeconds(0.9f);

			AudioManager.instance.PlaySE(MasterEnum.SoundEffect.EventTitleAppear);

			yield return tween.WaitForCompletion();
			yield return new WaitForSeconds(1.0f);

			yield return _eventTitleCanvasGroup.DOFade(0.0f, 0.5f).WaitForCompletion();

			_eventTitleCanvas.gameObject.SetActive(false);
		}
		#endregion

		/// <summary>
		/// Closed is the default value, so a fresh controller reports the picture closed.
		/// </summary>
		enum PictStatus
		{
			Closed,
			Opening,
			Opened,
			Closing,
		}
	}
}
