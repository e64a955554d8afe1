/*
 * Binds a scroll-list row prefab to UI fields. The root subclass supplies UIAchievementItem as the
 * item type, and Initialize resolves each child by a fixed name once. SetColor and SetProgress
 * then update those cached references without further lookups.
 */
namespace App.Header
{
	using System.Collections.Generic;

	using UnityEngine;
	using UnityEngine.UI;

	public class UIAchievementItemsRoot : UIScrollItemsRoot
	{
		protected override UIScrollItemBase CreateItem()
		{
			return new UIAchievementItem();
		}
	}

	public class UIAchievementItem : UIScrollItemBase
	{
		public GameObject		_root;
		public UIButton			_button;
		public Text				_levelText;
		public Text				_explainText;
		public GameObject		_progressRoot;
		public Text				_progressText;
		public Image			_progressBar;
		public Text				_progress2Text;
		public Text				_goldAmountText;
		public GameObject		_clearMarkRoot;

		public Image			_cursor;


		public Graphic[]		_graphics;

		public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject)
		{
			var trans		= gameObject.transform;
			
			_root			= gameObject;
			// Each Find uses a fixed child name. If a child is missing, Find returns null and the
			// chained GetComponent throws.
			_levelText		= trans.Find("LevelText").GetComponent<Text>();
			_cursor			= trans.Find("Select").GetComponent<Image>();
			_explainText	= trans.Find("Explain").GetComponent<Text>();
			_progressRoot	= trans.Find("Progress").gameObject;
			_progressText	= _progressRoot.transform.Find("ProgressText").GetComponent<Text>();
			_progressBar	= _progressRoot.transform.Find("ProgressBar").GetComponent<Image>();
			_progress2Text	= trans.Find("Progress2").GetComponent<Text>();
			_goldAmountText	= trans.Find("GoldAmount").GetComponent<Text>();
			_clearMarkRoot	= trans.Find("ClearMark").gameObject;

			var graphics = new List<Graphic>();
			graphics.AddRange(gameObject.GetComponents<Graphic>());
			// GetComponentsInChildren also returns the root's own components and skips inactive
			// children. Root graphics therefore appear twice in the list, and children inactive at
			// this point are never tinted by SetColor.
			graphics.AddRange(gameObject.GetComponentsInChildren<Graphic>());
			_graphics = graphics.ToArray();

			_button			= gameObject.GetComponent<UIButton>();
			_button.onClick.RemoveAllListeners();

			gameObject.transform.Find("GoldTitle").GetComponent<Text>().text = LTX.AchievementUI_GoldTitle;
		}


		public void SetColor(Color color)
		{
			for (int i = 0; i < _graphics.Length; ++i)
			{
				_graphics[i].color = color;
			}
		}

		/// <summary>
		/// fillRate is used as given and is not computed from cur and max. For example, (3, 10,
		/// 0.3f) shows "3/10" with a 30% bar.
		/// </summary>
		public void SetProgress(int cur, int max, float fillRate)
		{
			_progressText.text = string.Format("{0}/{1}", cur, max);
			_progressBar.fillAmount = fillRate;
		}
	}
}
