using System.Collections.Generic;
using System.IO;
using App;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Keeps the GameObject it was given, so the test can read the slot's name and its page.
        /// </summary>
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
            // Three items in the template, so three slots to each page.
            for (var i = 0; i < 3; i++) new GameObject("Item" + i).transform.SetParent(template.transform, false);

            var firstItems = new List<int>();
            scroll.Initialize((page, root) => firstItems.Add(root.GetComponentInChildren<UIScrollItemsRoot>().uiItems[0].itemIndex));
            // Two pages: the first item indices are 0 and 1 × 3 + 0 = 3.
            scroll.SetMaxScrollItem(2);
            Assert.Equal(new[] { 0, 3 }, firstItems);

            Slot found = null;
            // Index 4 is page 1, slot 1 (4 = 1 × 3 + 1), so Item1 under Page1.
            scroll.PerformItemInPages<Slot>(4, slot => found = slot);
            Assert.Equal("Item1", found.go.name);
            Assert.Equal("Page1", found.go.transform.parent.name);
        }
    
        // A scene change through SceneSystem: the old scene ends and goes, the new one loads and starts, the screen
        // fades back in; then a UI layer opens and closes through the scene's UICtrl (UILayer.Open waits in the engine loop).
        [Fact]
        public void SceneChangeAndUILayer()
        {
            AreanaTests.NewWorld();
            Player.Program.Run(new[] { "--data", Path.Combine(Path.GetTempPath(), "framework-test-" + Path.GetRandomFileName()) }, new StringReader(""));
            var from = SceneSystem.GetCurrent<SceneCtrl>();
            SceneSystem.instance.ChangeScene(SceneName.MISC);
            Player.Program.Frames(30 * 4);
            var misc = SceneSystem.GetCurrent<App.MISC.MISCCtrl>();
            Assert.NotNull(misc);
            // Unity's == counts a destroyed object as null, which a plain reference check would
            // not, so the old scene's controller is checked this way.
            Assert.True(from == null);
            Assert.Equal(ScreenFadeSystem.Status.FadeIN_Completely, ScreenFadeSystem.instance.status);
            Assert.Equal("Default", misc.uiCtrl.currentLayer.layerName);

            misc.uiCtrl.Change("Credit");
            Player.Program.Frames(30 * 2);
            var credit = misc.uiCtrl.currentLayer.rootObject;
            Assert.Equal("Credit", misc.uiCtrl.currentLayer.layerName);
            Assert.True(credit.activeSelf);
            misc.uiCtrl.ChangeDefault();
            Player.Program.Frames(30 * 2);
            Assert.False(credit.activeSelf);
        }
}
}
