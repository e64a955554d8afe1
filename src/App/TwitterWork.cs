/*
 * Runs a coroutine that posts a message with hashtags and an image through Twitter Kit, showing a
 * progress dialog while it works. If no session exists, it logs in first and waits until the login
 * callbacks or the cancel button set _lastResult. A failed or cancelled login leaves the session
 * null, so posting is skipped. The compose step reuses _lastResult the same way, and both public
 * result fields remain readable after the coroutine ends.
 */
using System.Collections;
using UnityEngine;

using TwitterKit.Unity;
using UnityEngine.UI;
using DG.Tweening;

namespace App
{
	class TwitterWork
	{
		public enum Result
		{
			None,
			OK,
			FAIL,
			Cancel,
		}
		
		public  Result	_lastResult;
		public	string	_lastResultMsg;
		
		public TwitterWork()
		{
		}
		
		public IEnumerator CoUpdate(string postMsg, string[] hashTags, string imgPath)
		{
			DialogWindow.OpenWithoutButtons(LTX.Twitter_Progress);
			
			Debug.Log("Twitter.Init");
			Twitter.Init();
			
			if (Twitter.Session == null)
			{
				Debug.Log("Twitter.Login");
				
				// Reset to None first, because the WaitUntil below resumes only once a callback or
				// the cancel button changes it.
				_lastResult = Result.None;
				
				Twitter.LogIn(
					_ => 
					{
						_lastResult = Result.OK;
					}, 
					error => 
					{
						_lastResult = Result.FAIL;
						_lastResultMsg = string.Format("Err:{0}", error.code);
						Debug.LogWarning(error.message);
					});
				DialogWindow.OpenYesNo(LTX.Twitter_Progress, LTX.Common_Cancel, null,
					() =>
					{
						_lastResult = Result.Cancel;
					});
				
				// 待ち
				yield return new WaitUntil(() => _lastResult != Result.None);
				
				DialogWindow.Close();
				
				if (_lastResult == Result.FAIL)
				{
					// ログインに失敗しました
					yield return DialogWindow.CoOpenYesNo(string.Format(LTX.Twitter_LoginFailed, _lastResultMsg), LTX.Common_OK);
				}
				else if (_lastResult == Result.Cancel)
				{
					// 投稿が中止されました
					yield return DialogWindow.CoOpenYesNo(LTX.Twitter_CancelPost, LTX.Common_OK);
				}
			}
			
			// Checked again rather than using else, so a login that just succeeded falls through
			// to posting in the same run.
			if (Twitter.Session != null)
			{
				Debug.Log("Twitter.Compose");
				
				_lastResult = Result.None;
				_lastResultMsg = string.Empty;
				
				var session = Twitter.Session;
				Twitter.Compose(
					session,
					imgPath,
					postMsg,
					hashTags,
					tweetId =>
					{
						Debug.Log("Tweet Success, tweetId=" + tweetId);
						_lastResult = Result.OK;
					}, 
					error => 
					{
						Debug.LogWarning("Tweet Failed " + error.message);
						_lastResultMsg = string.Format("Err:{0}", error.code); 
						_lastResult = Result.FAIL;
					}, 
					() => 
					{
						Debug.LogWarning("Compose cancelled");
						_lastResult = Result.Cancel;
					});
				
				// 待ち
				yield return new WaitUntil(() => _lastResult != Result.None);
				
				DialogWindow.Close();
				switch (_lastResult)
				{
				case Result.OK:
					// 成功
					break;
				case Result.FAIL:
					yield return DialogWindow.CoOpenYesNo(string.Format(LTX.Twitter_PostFailed, _lastResultMsg), LTX.Common_OK);
					break;
				case Result.Cancel:
					yield return DialogWindow.CoOpenYesNo(LTX.Twitter_CancelPost,   LTX.Common_OK);
					break;
				}
			}
			
			yield break;
		}
	}
}
