/*
 * Plays background music and sound effects from one scene object, loading each clip on first use
 * from a resource path given by master data and caching it by enum value. Setup must run before
 * anything else, because it creates two BGM audio sources and a pool of one hundred sound-effect
 * sources that every other method indexes. Background music alternates between the two BGM
 * sources, so the outgoing track can fade out while the incoming one fades in; slot 0 always holds
 * the current track. Each sound effect takes the first idle pooled source, after older copies of
 * the same effect beyond its concurrency limit have been stopped.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

namespace App
{
	public class AudioManager : SingletoneMonoBehaviour<AudioManager>
	{
		#region BGM
		private struct Settings
		{
			public string path;
			public float volume;
			public bool loop;

			public Settings( string p, float v, bool l )
			{
				path = p;
				volume = v;
				loop = l;
			}
		}

		private enum BGMChannel
		{
			Main,
			Secondary,
			MaxNum
		}

		/// <summary>
		/// Clip cache indexed by the BGM enum value, so each BGM value used must be below the array
		/// length; a null entry means the clip is not loaded yet.
		/// </summary>
		private AudioClip[] _audioClipsBGM = new AudioClip[7];

		private AudioSource[] _audioSourceBGM = new AudioSource[(int)BGMChannel.MaxNum];
		#endregion

		#region SE
		public enum SE
		{
			None = 0,
		}

		private const int MaxSEConcurrentPlayNum = 100;

		private struct SEWork
		{
			public MasterEnum.SoundEffect id;
			public AudioSource source;
		}

		private const string SEAudioClipDir = "Audio/SE/";
		private AudioClip[] _audioClipsSE = new AudioClip[95];

		/// <summary>
		/// Pool entries are structs, so they are changed in place through ref parameters; id
		/// records which effect the source last started and is reset to None on stop.
		/// </summary>
		private SEWork[] _seWork = new SEWork[MaxSEConcurrentPlayNum];

		#endregion

		public void Setup()
		{
			var gobjForBGM = new GameObject( "AudioSourceBGM" );
			gobjForBGM.transform.SetParent( transform );
			for ( int i = 0; i < _audioSourceBGM.Length; i++ )
			{
				var gobj = new GameObject( $"bgm{i}" );
				gobj.transform.SetParent( gobjForBGM.transform );
				_audioSourceBGM[i] = gobj.AddComponent<AudioSource>();
			}

			var gobjForSE = new GameObject( "AudioSourceSE" );
			gobjForSE.transform.SetParent( transform );
			for ( int i = 0; i < _seWork.Length; i++ )
			{
				var work = new SEWork();
				work.id = MasterEnum.SoundEffect.None;
				var gobj = new GameObject( $"se{i}" );
				gobj.transform.SetParent( gobjForSE.transform );
				work.source = gobj.AddComponent<AudioSource>();
				_seWork[i] = work;
			}
		}

		private AudioClip GetAudioClip( MasterEnum.BGM bgm )
		{
			if ( bgm == MasterEnum.BGM.None ) return null;

			// Only a successful load is cached; if the load returns null, the next call tries
			// again.
			if ( _audioClipsBGM[(int)bgm] == null )
			{
				var setting = MasterData.BGM.Select( bgm );
				var path = string.Format( "Audio/BGM/{0}", setting.path );
				var clip = ResourceLoader.Load<AudioClip>( path );
				_audioClipsBGM[(int)bgm] = clip;
			}
			return _audioClipsBGM[(int)bgm];
		}

		public void SetMuteBGM( bool mute )
		{
			for ( int i = 0; i < _audioSourceBGM.Length; i++ )
			{
				_audioSourceBGM[i].mute = mute;
			}
		}

		public void SetMuteSE( bool mute )
		{
			for ( int i = 0; i < _seWork.Length; i++ )
			{
				_seWork[i].source.mute = mute;
			}
		}

		public bool IsPlaying( MasterEnum.BGM bgm )
		{
			var clip = GetAudioClip( bgm );
			for ( int i = 0; i < _audioSourceBGM.Length; i++ )
			{
				// Returns the state of the first source holding the clip; for BGM None the clip is
				// null, which matches a source that has no clip assigned.
				if ( _audioSourceBGM[i].clip != clip ) continue;
				return _audioSourceBGM[i].isPlaying;
			}
			return false;
		}

		public void PauseBGM()
		{
			if ( !_audioSourceBGM[0].isPlaying ) return;
			_audioSourceBGM[0].Pause();
		}

		public void ResumeBGM()
		{
			_audioSourceBGM[0].UnPause();
		}

		public void PlayBGM( MasterEnum.BGM bgm, float fadeDuration = -1 )
		{
			// Cancels any reserved track so it cannot start over the track chosen here.
			if ( _coReservedPlayBGM != null )
			{
				StopCoroutine( _coReservedPlayBGM );
				_coReservedPlayBGM = null;
			}
			var clip = GetAudioClip( bgm );

			if ( _audioSourceBGM[0].isPlaying )
			{
				// 再生中のBGMと同じならreturnする
				if ( _audioSourceBGM[0].clip == clip ) return;

				// 遷移元のBGMを止める
				_audioSourceBGM[0].DOKill( false );
				if ( fadeDuration > 0 )
				{
					_audioSourceBGM[0].DOFade( 0, fadeDuration );
				}
				else
				{
					_audioSourceBGM[0].Stop();
				}
			}

			// 2つのAudioSourceを入れ替えて、遷移元を次の遷移用に使用する
			var workSource = _audioSourceBGM[0];
			_audioSourceBGM[0] = _audioSourceBGM[1];
			_audioSourceBGM[1] = workSource;
			var source = _audioSourceBGM[0];

			// For None the clip is null, so slot 0 is left empty and silent and the call only
			// stops or fades out the current music.
			source.clip = clip;
			if ( clip != null )
			{
				// Kills any fade left on this source from when it was the outgoing track, so that
				// tween cannot keep driving the volume against the new fade-in.
				source.DOKill( false );
				var setting = MasterData.BGM.Select( bgm );
				float volume;
				// With a fade the track starts silent and tweens up to its master volume over
				// fadeDuration seconds; otherwise it starts at its master volume at once.
				if ( fadeDuration > 0 )
				{
					volume = 0;
					source.volume = volume;
					source.loop = setting.loop;
					source.Play();
					source.DOFade( setting.volume, fadeDuration );
				}
				else
				{
					volume = setting.volume;
					source.volume = volume;
					source.loop = setting.loop;
					source.Play();
				}
			}
		}

		private Coroutine _coReservedPlayBGM = null;

		public void SetReservedPlayBGM( MasterEnum.BGM bgm )
		{
			if ( _coReservedPlayBGM != null )
			{
				StopCoroutine( _coReservedPlayBGM );
				_coReservedPlayBGM = null;
			}
			_coReservedPlayBGM = StartCoroutine( CoReservedPlayBGM( bgm ) );
		}

		private IEnumerator CoReservedPlayBGM( MasterEnum.BGM bgm )
		{
			// Waits until the main source stops playing, then starts the reserved track without a
			// fade; Unity reports isPlaying as false while paused, so PauseBGM also ends the wait.
			yield return new WaitWhile( () => _audioSourceBGM[0].isPlaying );
			PlayBGM( bgm );
		}

		private AudioClip GetAudioClip( MasterEnum.SoundEffect id )
		{
			// SEにはSoundEffect.Noneは登録されないので、ここで弾く
			if ( id == MasterEnum.SoundEffect.None ) return null;

			if ( _audioClipsSE[(int)id] == null )
			{
				var path = SEAudioClipDir + MasterData.SoundEffect.Select( id ).path;
				var clip = ResourceLoader.Load<AudioClip>( path );
				_audioClipsSE[(int)id] = clip;
			}
			return _audioClipsSE[(int)id];
		}

		public void PlaySE( MasterEnum.SoundEffect id )
		{
			var clip = GetAudioClip( id );
			if ( clip == null )
			{
				// AudioClipが登録されていない
				Debug.LogWarning( "AudioClip not found. " + id );
				return;
			}

			var setting = MasterData.SoundEffect.Select( id );

			if ( setting.concurrent > 0 )
			{
				// 同時再生数に上限がある場合、同時再生数を数えて上限を超える音を止める
				int concurrent = 0;
				// Counts playing copies of this effect in pool order; once the count reaches the
				// limit, that copy and every later one is stopped, leaving limit minus one so the
				// new copy fits. With a limit of 2 and three copies playing, the first is kept and
				// the other two stop.
				for ( int i = 0; i < _seWork.Length; i++ )
				{
					if ( _seWork[i].source.isPlaying && _seWork[i].id == id )
					{
						concurrent++;
						if ( concurrent >= setting.concurrent )
						{
							StopSE( ref _seWork[i] );
						}
					}
				}
			}

			// If all one hundred sources are busy, the effect is dropped and only logged.
			for ( int i = 0; i < _seWork.Length; i++ )
			{
				if ( !_seWork[i].source.isPlaying )
				{
					// 再生中でないセットにセットし再生する
					PlaySE( ref _seWork[i], id, clip, setting );
					return;
				}
			}

			// 再生できなかった
			Debug.Log( "SoundEffect can't play. " + id );
		}

		public void StopSE( MasterEnum.SoundEffect id )
		{
			for ( int i = 0; i < _seWork.Length; i++ )
			{
				if ( _seWork[i].source.isPlaying && _seWork[i].id == id )
				{
					StopSE( ref _seWork[i] );
				}
			}
		}

		/// <summary>
		/// Takes the entry by ref so the id and source settings are written into the pool array
		/// itself, not into a copy.
		/// </summary>
		private void PlaySE( ref SEWork work, MasterEnum.SoundEffect id, AudioClip clip, MasterData.SoundEffect settings )
		{
			work.id = id;
			work.source.clip = clip;
			work.source.volume = settings.volume;
			work.source.loop = settings.loop;
			work.source.pitch = settings.pitch;
			work.source.Play();
		}

		private void StopSE( ref SEWork work )
		{
			work.source.Stop();
			// Clearing the id keeps this source out of later concurrency counts and out of
			// StopSE(id) matches.
			work.id = MasterEnum.SoundEffect.None;
		}
	}
}
