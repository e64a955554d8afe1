/*
 * Common shape for side-by-side panes: subclasses bind, fill from a DragonData and clear cursors;
 * SetActive toggles the subclass's root.
 */
using UnityEngine;


namespace App.UI.SideBySide
{
	abstract class Window
	{
		public abstract GameObject rootObj { get; }

		public abstract void Initialize(Transform rootTrans, Page ownerPage);
		public abstract void Open(DragonData dragonData);
		public abstract void UnsetCursor();

		public void SetActive(bool active)
		{
			rootObj.SetActive(active);
		}
	}
}
