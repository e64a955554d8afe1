/*
 * Creates, reuses and tears down a character object under a parent transform from a setup
 * description. Setup destroys an instance whose type differs. It then instantiates a prefab chosen
 * by type when none exists, or reactivates the existing one, and loads sprite animation data by
 * person or by explicit name. Last it wires touch handling, shadow, exclamation marker and a
 * horizontal flip of the parent. Remove only hides the object and detaches its touch callback, so
 * a later Setup of the same type reuses it.
 */
namespace App
{
	public static class CharaSetup
	{
		/// <summary>
		/// Mutable struct whose property getters fill the underscore fields on first access, so a
		/// cached lookup survives only on the variable the getter ran against; this is why the
		/// static methods take it by ref.
		/// </summary>
		public struct Instance
		{
			public	UnityEngine.Transform		parentTransform;
			public	UnityEngine.GameObject		go;
			public	CharaType					type;

			public	MasterEnum.Person			person;
	
			SpriteCtrl							_spriteCtrl;
			SimpleBreederCtrl					_breederCtrl;
			UnityEngine.GameObject				_shadow;
			UnityEngine.GameObject				_exclamation;
			TouchRect							_touchRect;
	
			UnityEngine.SpriteRenderer			_exclamRenderer;

			/// <summary>
			/// The ?? test checks the plain C# reference rather than Unity's destroyed-object
			/// equality, so once a field is filled it is not looked up again until Destroy clears
			/// it.
			/// </summary>
			public	SpriteCtrl					spriteCtrl		{ get { return _spriteCtrl		?? (_spriteCtrl		= go.GetComponentInChildren<SpriteCtrl>()); } }
			public	string						spaName			{ get { return spriteCtrl != null ? spriteCtrl.GetDataName() : null; } }
			public	SimpleBreederCtrl			breederCtrl		{ get { return _breederCtrl		?? (_breederCtrl	= go.GetComponent<SimpleBreederCtrl>()); } }
			public	UnityEngine.GameObject		shadow			{ get { return _shadow			?? (_shadow			= go.transform.GetGameObjectIfFound("Shadow")); } }
			public	UnityEngine.GameObject		exclamation		{ get { return _exclamation		?? (_exclamation	= go.transform.GetGameObjectIfFound("Exclam")); } }
			public	UnityEngine.SpriteRenderer	exclamRenderer	{ get { return _exclamRenderer	?? (_exclamRenderer	= exclamation.GetComponentAsSafe<UnityEngine.SpriteRenderer>()); } }
			/// <summary>
			/// Looked up on parentTransform rather than on go, so it needs parentTransform, which
			/// Setup sets when it creates the object.
			/// </summary>
			public	TouchRect					touchRect		{ get { return _touchRect		?? (_touchRect		= parentTransform.GetComponent<TouchRect>()); } }

			/// <summary>
			/// Reads the cached fields rather than the properties so that logging never triggers a
			/// component lookup; spaName is read only when the sprite cache is already filled.
			/// </summary>
			public override string ToString()
			{
				System.Text.StringBuilder	sb = new System.Text.StringBuilder();
				{
					sb.Append("(");
					sb.AppendFormat("{0}, ",	parentTransform != null ? parentTransform.name : "null");
					sb.AppendFormat("{0}, ",	go != null ? go.name : "null");
					sb.AppendFormat("{0}, ",	type);
					sb.AppendFormat("{0}, ",	person);
					sb.AppendFormat("{0}, ",	_spriteCtrl != null);
					sb.AppendFormat("{0}, ",	_spriteCtrl != null ? spaName : null);
					sb.AppendFormat("{0}, ",	_breederCtrl != null);
					sb.AppendFormat("{0}, ",	_shadow != null);
					sb.AppendFormat("{0}, ",	_exclamation != null);
					sb.AppendFormat("{0}",		_touchRect != null);
					sb.Append(")");
				}
				return sb.ToString();
			}

			/// <summary>
			/// Unity destroys go at the end of the frame, so DetachChildren also unparents it at
			/// once; clearing every cache and the type forces the next Setup to create a fresh
			/// object, while parentTransform is kept.
			/// </summary>
			public void Destroy()
			{
				UnityEngine.Object.Destroy(go);
				parentTransform.DetachChildren();

				go						= null;
				type					= CharaType.None;
				person					= MasterEnum.Person.None;
				_spriteCtrl				= null;
				_breederCtrl			= null;
				_shadow					= null;
				_exclamation			= null;
				_exclamRenderer			= null;
				if( _touchRect != null ) { _touchRect.SetAction(null); }
				_touchRect				= null;
			}
	
			/// <summary>
			/// Uses activeSelf, so an object hidden only through an inactive parent still counts as
			/// active.
			/// </summary>
			public bool IsActive()
			{
				return go != null && go.activeSelf;
			}
		}
		
		/// <summary>
		/// Hides instead of destroying, keeping type and caches so Setup takes the reactivate path;
		/// does nothing when go is null.
		/// </summary>
		public static void Remove(ref Instance instance)
		{
			if( instance.go == null )
			{
				return;
			}

			// Unity's bool conversion is false when the component is missing or destroyed.
			if( instance.touchRect )
			{
				instance.touchRect.SetAction(null);
				instance.touchRect.enabled	= false;
			}
			
			instance.go.SetActive(false);
		}

		public static bool Setup(ref CharaSetupInfo setup, UnityEngine.Transform parentTransform, ref Instance instance)
		{
			UnityEngine.Debug.LogFormat($"CharaSetup: {setup}, instance={instance}");

			// The prefab depends on the type, so an object of another type can't be reused and is
			// replaced below.
			if( instance.go != null && instance.type != setup._type )
			{
				UnityEngine.Debug.LogFormat(" - Differenct Type:{0} -> {1}", instance.type, setup._type);
				instance.Destroy();
			}

			//	生成
			if( instance.go == null  )
			{
				UnityEngine.Debug.Log(" - Create Instance");
				
				string	assetPath = null;
				// Only Breeder, SizeM and Lucky map to a prefab; any other type, including None,
				// returns false with instance.go still null, as does a failed load or
				// instantiation.
				switch( setup._type )
				{
					case CharaType.Breeder:	{ assetPath = "CharaPrefab/Breeder";	}	break;
					case CharaType.SizeM:	{ assetPath = "CharaPrefab/Chara_M";	}	break;
					case CharaType.Lucky:	{ assetPath = "CharaPrefab/Lucky";		}	break;
					default:																break;
				}
				if( assetPath == null ) { return false; }

				UnityEngine.GameObject	prefab = ResourceLoader.Load<UnityEngine.GameObject>(assetPath);
				if( prefab == null ) { return false; }
				
				instance.go = UnityEngine.Object.Instantiate(prefab);

				if( instance.go == null ) { return false; }
				// Passing false keeps the prefab's local position, rotation and scale relative to
				// parentTransform instead of its world placement.
				instance.go.transform.SetParent(parentTransform, false);
				instance.parentTransform	= parentTransform;
				instance.type				= setup._type;
			}
			else
			{
				UnityEngine.Debug.Log(" - Reactivate Instance");
				instance.go.SetActive(true);
			}

			// A person takes precedence over _spaName; personData stays null without one, which
			// leaves the shadow's placement untouched and puts the exclamation at 128 units.
			MasterData.Person	personData = null; 
			if( setup._person != MasterEnum.Person.None )
			{
				personData	= MasterData.Person.Select(setup._person);

				//	ブリーダーの場合は差し替えしない.
				if( setup._type == CharaType.Breeder )
				{
					UnityEngine.Debug.Log(" - Breeder SPA");

					// Breeders go through SimpleBreederCtrl so rod and accessories are set too; on
					// the garden idle animation the rod shows only for the active player's person,
					// otherwise rodData becomes null and the rod is hidden.
					var			breederCtrl	= instance.breederCtrl;
					Inventory.Rod	rodData	= GameData.current.breederData.equipRod;
					if( setup._animName == SpriteAnim.AnimationName.Garden_Idle && Utility.GetActivePlayerPerson() != personData.id )
					{
						rodData	= null;
					}
					breederCtrl.Initialize(personData.SPA, rodData, setup._animName);
				}
				else
				{
					UnityEngine.Debug.Log(" - Person SPA");

					var			spriteCtrl	= instance.spriteCtrl;
					SetCharaSPA(spriteCtrl, personData.SPA, setup._animName);
				}
			}
			else if( string.IsNullOrEmpty(setup._spaName) == false )
			{
				UnityEngine.Debug.Log(" - Specified SPA");

				var			spriteCtrl	= instance.spriteCtrl;
				SetCharaSPA(spriteCtrl, setup._spaName, setup._animName);
			}
			else
			{
				UnityEngine.Debug.LogWarning("[CharaSetup] Not specified person or spaName.");
			}

			instance.person		= setup._person;
			
			if( instance.touchRect )
			{
				// Re-enabled because Remove disables it; a null _onTouch unregisters from the
				// scene only if a callback was set before.
				instance.touchRect.enabled	= true;
				instance.touchRect.SetAction(setup._onTouch);
			}

			//	影.
			if( instance.shadow )
			{
				// Visibility follows the setup, but offset and uniform scale come only from person
				// master data.
				instance.shadow.SetActive(setup._shadow);

				if( personData != null )
				{
					UnityEngine.Transform	tr	= instance.shadow.transform;
					UnityEngine.Vector3		pos	= tr.localPosition;
					pos.x						= personData.shadowOffsetX;
					pos.y						= personData.shadowOffsetY;
					tr.localPosition			= pos;
					tr.localScale				= new UnityEngine.Vector3(personData.shadowScale, personData.shadowScale, personData.shadowScale);
				}
			}

			//	吹き出し.
			if( instance.exclamation )
			{
				instance.exclamation.SetActive(setup._exclamation);
				// Vertical offset of the marker above the character, in the parent's local units.
				instance.exclamation.transform.localPosition	= new UnityEngine.Vector3(0.0f, (personData != null) ? personData.exclamOffset : 128.0f, 0.0f);
			}

			//	キャラ生成場所の反転.
			instance.parentTransform.localScale	= new UnityEngine.Vector3(setup._flipX ? -1 : 1, 1, 1);

			return true;
		}
		
		/// <summary>
		/// Resolves the asset path from the name and loads the sprite data; on failure it only logs
		/// a warning and leaves spriteCtrl's current data and animation unchanged.
		/// </summary>
		public static void SetCharaSPA(SpriteCtrl spriteCtrl, string spaName, SpriteAnim.AnimationName animName)
		{
			string	assetPath	= AppPath.LoadPath_CharaSPA(spaName);
			var		spaData		= ResourceLoader.Load<SpriteAnim.SpriteData>(assetPath);
			if( spaData == null )
			{
				UnityEngine.Debug.LogWarning("SetupCharacters: SPA Data未能找到 => " + assetPath);
			}
			else
			{
				spriteCtrl.SetData(spaData);
				spriteCtrl.Play(animName);
			}
		}
	}
}
