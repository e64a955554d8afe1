/*
 * Groups a left and a right pane under one root; UnsetCursor clears the cursors in both.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App.UI.SideBySide
{
	class Page
	{
		public GameObject _root;
		public Window _left;
		public Window _right;

		public void SetActive(bool active)
		{
			_root.SetActive(active);
		}

		public virtual void UnsetCursor()
		{
			_left.UnsetCursor();
			_right.UnsetCursor();
		}
	}
}
