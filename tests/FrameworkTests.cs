using System.Collections.Generic;
using App;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class FrameworkTests
    {
        class Slot : UIScrollItemBase
        {
            public GameObject go;
            public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject) { go = gameObject; }
        }

        class Slots : UIScrollItemsRoot
        {
            protected override UIScrollItemBase CreateItem() { return new Slot(); }
        }

        // Each page is a copy of the template; its slots get item indices page * slots + slot.
        [Fact]
        public void ScrollPagesNumberTheirSlots()
        {
            var scroll = new GameObject("Scroll").AddComponent<InfiniteScroll>();
            var template = new GameObject("Page");
            template.transform.SetParent(scroll.transform, false);
            template.AddComponent<Slots>();
            for (var i = 0; i < 3; i++) new GameObject("Item" + i).transform.SetParent(template.transform, false);

            var firstItems = new List<int>();
            scroll.Initialize((page, root) => firstItems.Add(root.GetComponentInChildren<UIScrollItemsRoot>().uiItems[0].itemIndex));
            scroll.SetMaxScrollItem(2);
            Assert.Equal(new[] { 0, 3 }, firstItems);

            Slot found = null;
            scroll.PerformItemInPages<Slot>(4, slot => found = slot);
            Assert.Equal("Item1", found.go.name);
            Assert.Equal("Page1", found.go.transform.parent.name);
        }
    }
}
