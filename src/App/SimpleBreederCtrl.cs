/*
 * Drives a player-character sprite that carries a rod and accessories. It loads sprite animation
 * data, sets the rod sprite and accessory data, and every LateUpdate repositions both from the
 * locators of the current animation frame. Awake finds the Rod, Acce1 and Acce2 children and must
 * run before ChangeRod or ChangeAccessory. Initialize must run before LateUpdate does anything,
 * because _spriteCtrl is only set there.
 */
using	UnityEngine;

namespace App
{
	public class SimpleBreederCtrl: MonoBehaviour
	{
		private SpriteCtrl			_spriteCtrl;	public SpriteCtrl spriteCtrl { get { return _spriteCtrl; } }

		private Transform			_rodTransform;
		private SpriteRenderer		_rodRenderer;
		
		private AccessoryCtrl		_accessory; 

		private void Awake()
		{
			_rodTransform	= transform.Find("Rod");
			_rodRenderer	= _rodTransform.GetComponent<SpriteRenderer>();
			_rodRenderer.enabled	= false;

			_accessory		= new AccessoryCtrl(
								transform.Find("Acce1"),
								transform.Find("Acce2")
							);
		}
	
		/// <summary>
		/// Picks the player sprite from the saved breeder's sex and uses the saved equipped rod,
		/// with the battle idle animation by default.
		/// </summary>
		public void Initialize()
		{
			Initialize(
					AppPath.ShortFilename_PlayerCharaSPA(GameData.current.breederData.sex),
					GameData.current.breederData.equipRod
				);
		}
		
		public void Initialize(string charaID, Inventory.Rod rodData, SpriteAnim.AnimationName animName = SpriteAnim.AnimationName.Battle_Idle)
		{
			// Looked up again on each call from the Sprite child, which must exist.
			_spriteCtrl		= transform.Find("Sprite").GetComponentInChildren<SpriteCtrl>();

			// Loading animation data.
			string						assetPath	= AppPath.LoadPath_CharaSPA(charaID);
			SpriteAnim.SpriteData		data		= ResourceLoader.Load<SpriteAnim.SpriteData>(assetPath);
			if( data == null )
			{
				Debug.LogWarning("SPA Data未能找到 => " + assetPath);
			}
			else
			{
				_spriteCtrl.SetData(data);
				_spriteCtrl.Play(animName);
			}
			
			// The rod is set even when the data load failed; LateUpdate decides whether it is
			// shown.
			ChangeRod(rodData);
			
			
			//	アクセサリー有効化
			if( AppConst.PlayerBoySPA_ShortFilename == charaID )
			{
				// Accessories apply only to the boy or girl player sprites; any other charaID
				// leaves the previous accessory data in place.
				ChangeAccessory(GameData.current.breederData.boyEquipAcceData);
			}
			else if( AppConst.PlayerGirlSPA_ShortFilename == charaID )
			{
				ChangeAccessory(GameData.current.breederData.girlEquipAcceData);
			}
		}

		public void ChangeRod(Inventory.Rod rodData)
		{
			if( rodData != null )
			{
				MasterData.Rod	mstRod	= rodData.mstRod;
				_rodRenderer.sprite		= SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Rod).GetSprite(mstRod.spriteName);
				// Enabling lasts only until the next LateUpdate, which hides the rod unless the
				// frame has an enabled RodAttach locator.
				_rodRenderer.enabled	= true;
			}
			else
			{
				_rodRenderer.sprite		= null;
				_rodRenderer.enabled	= false;
			}
		}
		
		public void ChangeAccessory(MasterData.Accessory mstAcce)
		{
			Debug.Log("ChangeAccessory: " + (mstAcce == null ? "null" : mstAcce.id.ToString()));
			_accessory.SetData(mstAcce);
			// Sorting is tied to the body's SpriteRenderer, so _spriteCtrl must already be set by
			// Initialize.
			_accessory.SetupSortingStuff(_spriteCtrl.GetComponent<SpriteRenderer>());
		}
		
		public void SetVisibility(bool visible)
		{
			this.gameObject.SetActive(visible);
		}

		public void Play(SpriteAnim.AnimationName animName)
		{
			_spriteCtrl.Play(animName);
		}
		
		void LateUpdate()
		{
			if(_spriteCtrl)
			{
				// Defaultは表示しない.
				_rodRenderer.enabled	= false;
				// Everything is hidden first and only attachments named by an enabled locator in
				// this frame are shown again, so a frame without locators hides them all.
				_accessory.SetHide();

				SpriteAnim.SpriteData.Frame		frame;
				if( _spriteCtrl.GetCurrentFrame(out frame) && frame._locators != null )
				{
					for( int i=0; i<frame._locators.Length; ++i )
					{
						if( frame._locators[i]._enabled == false ) { continue; }

						SpriteAnim.SpriteData.Locator	locator	= frame._locators[i];
						switch( locator._locatorID )
						{
						//	ロッドのアタッチ.
						case SpriteAnim.SpriteData.LocatorID.RodAttach:
							{
								// Without a rod sprite the locator is ignored and the rod stays
								// hidden.
								if( _rodRenderer.sprite == null ){ break; }

								_rodRenderer.enabled	= true;

								//	ロケーターのアタッチ先がコッチな為逆補正.
								Vector2	offset			= locator._offset;
										// The offset is scaled by the rod's local scale, mirrored
										// to the renderer's flips, then multiplied by units per
										// pixel; for example (10, 4) with scale (2, 1) and 0.01
										// gives (0.2, 0.04).
										offset			= Vector2.Scale(offset, _rodTransform.localScale);	//	サイズによりオフセットを変化させる.
										offset			= offset.Flip(_rodRenderer.flipX, _rodRenderer.flipY);

								_rodTransform.localPosition	= offset * _spriteCtrl.currentUnitPerPixel;	//	ユニットからスプライトユニットへの変換.
								_rodTransform.localRotation	= Quaternion.Euler(0.0f, 0.0f, -locator._rotation);
							}
							break;
						case SpriteAnim.SpriteData.LocatorID.AcceHead:
						case SpriteAnim.SpriteData.LocatorID.AcceBody:
						case SpriteAnim.SpriteData.LocatorID.AcceSide:
						case SpriteAnim.SpriteData.LocatorID.AcceBody2:
							{
								_accessory.OnUpdate(ref locator);
							}
							break;
						}
					}
				}
			}
		}
	}
}
