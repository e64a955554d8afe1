// Stands in for UnityEngine.EventSystems: the EventSystem whose enabled flag lets input reach the UI,
// the pointer event data that a click carries, and the drag handler interfaces.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake() { }
		protected virtual void OnDestroy() { }

		public virtual bool IsActive() { return isActiveAndEnabled; }
	}

	public class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> systems = new List<EventSystem>();

		// The first enabled EventSystem, or null.
		public static EventSystem current { get { return systems.Find(s => s && s.isActiveAndEnabled); } }

		// Input reaches the UI unless every EventSystem there is has been disabled.
		internal static bool acceptsInput { get { systems.RemoveAll(s => !s); return systems.Count == 0 || current != null; } }

		protected override void Awake() { systems.Add(this); }
		protected override void OnDestroy() { systems.Remove(this); }
	}

	public class BaseEventData
	{
		/// <summary>
		/// The event system argument is ignored here, while UnityEngine.EventSystems keeps it.
		/// </summary>
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
	}

	public struct RaycastResult
	{
		public GameObject gameObject { get; set; }
	}

	public interface IEventSystemHandler { }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
}
