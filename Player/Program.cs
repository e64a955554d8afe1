/*
 * Runs the game from a command line with no one at the screen. Each scene name is bound to a
 * builder that creates GameObjects from the table and attaches components by class name. Boot is
 * loaded and played for ten seconds at 30 frames a second. The options --data, --url and --scene
 * set the data folder, a launch link handed to SystemObject, and a scene to change to after Boot.
 * Each input line is then echoed, carried out by Act as a tap, typing, touch, key or wait, and
 * followed by the frames it asks for. After every step Show prints the texts and clickable
 * controls that are new or changed, keyed by hierarchy path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    // The Unity player's part: fills the scene table, loads Boot, runs frames and feeds the player's input.
    public static class Program
    {
        // What each scene file holds: "path of a GameObject:component class" (a class not in the build yet is skipped).
        static readonly Dictionary<string, string[]> Scenes = new Dictionary<string, string[]>
        {
            { "Boot", new[] {
                "SystemObject:SystemObject", "SystemObject/AntiCheatSystem:AntiCheatSystem", "SystemObject/AudioManager:AudioManager",
                "SystemObject/GameDataManager:GameDataManager", "SystemObject/SceneSystem:SceneSystem",
                "SystemObject/ScreenFadeSystem:ScreenFadeSystem", "SystemObject/AppTicker:AppTicker", "SystemObject/AppCoroutine:AppCoroutine",
                "SystemObject/EffectManager:EffectManager", "SystemObject/SpriteManager:SpriteManager", "SystemObject/StorySystem:StorySystem",
                "SystemObject/IAPManager:IAPManager", "SystemObject/NotificationSystem:NotificationSystem",
                "SystemObject/MainCamera:Camera", "SystemObject/MainCamera:AppCamera", "SystemObject/MainCamera:PostEffectFade", "BootScene:BootScene" } },
            { "CommonUI", new[] {
                "HeaderUI:HeaderUICtrl", "FooterUI:FooterUICtrl", "FooterUI:FooterUICtrl._activeSceneButtonSprites=4", "FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_01:Image", "FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_01:UIButton",
                "FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_02:Image", "FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_02:UIButton", "FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_03:Image", "FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_03:UIButton",
                "FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_04:Image", "FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_04:UIButton", "DialogWindow:DialogWindow", "DialogWindowWithIcon:DialogWindowWithIcon",
                "ItemGetDialog:ItemGetDialog", "PurchaseDialogWindow:PurchaseDialogWindow", "StoryUI:StoryUICtrl", "StoryUI/UIRoot/BlackBand/SA/Top:Image", "StoryUI/UIRoot/BlackBand/SA/Bottom:Image",
                "InfoMessageUI:InfoMessageUICtrl", "NotificationUI:NotificationUICtrl", "TurnIndicator:TurnIndicatorCtrl",
                "GrowUPUI:GrowUPUIRoot", "DropRodSelect:UIDropRodSelect", "DragonSelect:UIDragonSelect", "HeaderUI/Purchase/Win:" }
                .Concat(ScrollSlots("HeaderUI/Achievement/Win", "UIAchievementItemsRoot")).Concat(ScrollSlots("DragonSelect/Canvas/Mover/Win0", "UIVsDragonItemsRoot")).ToArray() },
            { "Debug", new[] { "DebugMenu:DebugMenu" } },
            { "Dummy", new string[0] },
            { "Blank", new[] { "Blank:BlankScene" } },
            { "Garden", new[] { "Garden:GardenCtrl", "Garden/Dragon:GardenDragonCtrl", "Garden/BreederSkillDialog:BreederSkillDialog" }.Concat(GardenSlots()).ToArray() },
            { "World", new[] { "World:WorldCtrl", "World/UIRoot/Multi/SelectButton:UIButton",
                "World/UIRoot/Multi/Win/Scroll:ScrollRect", "World/UIRoot/Multi/Win/Scroll/Pages:InfiniteScroll",
                "World/UIRoot/Multi/Win/Scroll/Pages/Page:UIMultiItemsRoot", "World/UIRoot/Multi/Win/Scroll/Pages/Page/Item0:UIButton",
                "World/UIRoot/Multi/Win/Scroll/Pages/Page/Item1:UIButton", "World/UIRoot/Multi/Win/Scroll/Pages/Page/Item2:UIButton",
                "World/UIRoot/Multi/Win/Scroll/Pages/Page/Item3:UIButton", "World/UIRoot/Multi/Win/Tabs/Tab0:Toggle", "World/UIRoot/Multi/Win/Tabs/Tab1:Toggle" } },
            { "ADV", new[] { "ADV:ADVCtrl", "ADV/Dragon:ADVDragonCtrl", "ADV/UIRoot/FontUI/Font:Text",
                "ADV/UIRoot/Destination/Win/Items/Item0:UIButton", "ADV/UIRoot/Destination/Win/Items/Item1:UIButton",
                "ADV/UIRoot/Destination/Win/Items/Item2:UIButton", "ADV/UIRoot/Destination/Win/Items/Item3:UIButton",
                "ADV/UIRoot/Destination/Win/Items/Item4:UIButton", "ADV/UIRoot/Destination/Win/Items/Item5:UIButton" } },
            { "Areana", new[] { "Areana:AreanaCtrl", "Areana/UIRoot/VsRoom/Mover/Win/Wait/Circle:Image" }.Concat(ScrollSlots("Areana/UIRoot/EnemySelect/win", "UIEnemyItemsRoot"))
                .Concat(ScrollSlots("Areana/UIRoot/VsRoomSelect/Mover/Win0", "UIVsDragonItemsRoot")).ToArray() },
            { "Battle", new[] { "Battle:BattleCtrl", "Battle/PauseDialog:PauseDialogWindow" }
                .Concat(new[] { "Player", "Enemy" }.SelectMany(side => Enumerable.Range(0, 6).SelectMany(i => new[] {
                    "Battle/UIRoot/Canvas/" + side + "/Status/item_" + i + ":Image", "Battle/UIRoot/Canvas/" + side + "/StatusEffect/item_" + i + ":" }))).ToArray() },
            { "BattlePrepare", new[] { "BattlePrepare:BattlePrepareCtrl" } },
            { "AutoBattlePrepare", new[] { "AutoBattlePrepare:AutoBattlePrepareCtrl" } },
            { "Result", new[] { "Result:ResultCtrl" }.Concat(Slots("Result/UIRoot/RankUp/FoodLimitDialog/Image/Items/Item", 3, "")).ToArray() },
            { "MISC", new[] { "MISC:MISCCtrl" }.Concat(new[] { "Record:2", "AlbumTop:2", "Tips:5", "Credit:2" }.SelectMany(tabs =>
                    Slots("MISC/UIRoot/" + tabs.Split(':')[0] + "/Tabs/Tab", int.Parse(tabs.Split(':')[1]), "Toggle")))
                .Concat(new[] { "Left/LabelItems", "Left/ValueItems", "Right/LabelItems", "Right/ValueItems" }.SelectMany(side =>
                    Slots("MISC/UIRoot/Record/Mover/Win0/" + side + "/Item", 8, "Text"))).Concat(ScrollSlots("MISC/UIRoot/Record/Mover/Win1", "UIRecordMedalItemsRoot"))
                .Concat(ScrollSlots("MISC/UIRoot/AlbumTop/Mover/WinDragon", "UIAlbumDragonItemsRoot")).Concat(ScrollSlots("MISC/UIRoot/AlbumTop/Mover/WinPerson", "UIAlbumPersonItemsRoot"))
                .Concat(ScrollSlots("MISC/UIRoot/Tips/Mover/Win", "UITipsItemsRoot")).ToArray() },
            { "Prologue", new[] { "Prologue:PrologueScene" } },
            { "VersionUpGuide", new string[0] },
        };

        // The Garden's list slots, which its layers count from the scene's children (empty component: the object only).
        static IEnumerable<string> GardenSlots()
        {
            // Shared prefix of the UI slot paths below; the sprite objects under SpriteRoot sit
            // outside it.
            const string ui = "Garden/UIRoot/";
            // Skip(1) drops P0, so only P1..P6 are listed; every other run starts at index 0, e.g.
            // the Breeder items Item0..Item14.
            return Slots("Garden/SpriteRoot/Objects/Items/P", 7, "").Skip(1)
                .Concat(Slots(ui + "ContractMain/Mover/ExplainWin/Layout/L", 3, ""))
                .Concat(Slots(ui + "Breeder/Mover/Win/Items/Item", 15, ""))
                .Concat(Slots(ui + "Bye/Mover/Win/Items/Item", 10, ""))
                .Concat(Slots(ui + "Inventory/Mover/Tabs/Tab", 4, ""))
                .Concat(Slots(ui + "Inventory/Mover/FoodLimit/Item", 3, ""))
                .Concat(Slots(ui + "Shop/Tabs/Tab", 4, ""))
                .Concat(Slots(ui + "Equip/Mover/Tabs/Tab", 2, ""))
                .Concat(ScrollSlots(ui + "Inventory/Mover/Win", "UIInventoryItemsRoot"))
                .Concat(ScrollSlots(ui + "Shop/Win", "UIShopItemsRoot"))
                .Concat(ScrollSlots(ui + "Equip/Mover/Win", "UIEquipItemsRoot"));
        }

        // Numbered slots path0..path(n-1), each with the component (empty: the object only).
        static IEnumerable<string> Slots(string path, int n, string component)
        {
            // Example: Slots("A/Tab", 3, "Toggle") yields "A/Tab0:Toggle", "A/Tab1:Toggle" and
            // "A/Tab2:Toggle"; an n of 0 yields nothing.
            return Enumerable.Range(0, n).Select(i => path + i + ":" + component);
        }

        // A paged scroll list under win: ScrollRect > InfiniteScroll > one page of items (the items root and its 8 slots).
        static IEnumerable<string> ScrollSlots(string win, string itemsRoot)
        {
            // The first entry names the ScrollRect object with an empty component, so nothing is
            // added to it; the slots Item0..Item7 under Items are bare objects too.
            var items = win + "/ScrollRect/InfiniteScroll/Page/Items";
            return new[] { win + "/ScrollRect:", win + "/ScrollRect/InfiniteScroll:InfiniteScroll", items + ":" + itemsRoot }
                .Concat(Slots(items + "/Item", 8, ""));
        }

        /// <summary>
        /// Every wait, Act result and startup delay is in seconds and is multiplied by this to get
        /// a frame count.
        /// </summary>
        const int FramesPerSecond = 30;

        /// <summary>
        /// Plays with input lines from standard input; the process exit code is Run's result, 0
        /// unless it throws.
        /// </summary>
        public static int Main(string[] args)
        {
            return Run(args, Console.In);
        }

        // Runs the game with the player's input lines read from input.
        public static int Run(string[] args, TextReader input)
        {
            // The argument after --data; when --data is absent or is the last argument, nothing is
            // left after Skip(1), and FirstOrDefault gives null.
            var data = args.SkipWhile(a => a != "--data").Skip(1).FirstOrDefault();
            // Without --data the data folder is "data" under the current working directory.
            Engine.dataPath = data ?? Path.Combine(Directory.GetCurrentDirectory(), "data");
            // Only registers builders; nothing is built until SceneManager loads that scene name.
            foreach (var scene in Scenes)
            {
                var content = scene.Value;
                // Each closure captures its own scene's array and builds a fresh set of objects
                // every time that scene is loaded.
                SceneManager.builders[scene.Key] = () => Build(content);
            }
            // --url: the app is launched by a link (dragonlife://... or the web link); the native side hands it to SystemObject once Boot is up, before it starts.
            var url = args.SkipWhile(a => a != "--url").Skip(1).FirstOrDefault();
            // Replaces the Boot builder registered by the loop; it does the same build, then the
            // URL hand-off.
            SceneManager.builders["Boot"] = () =>
            {
                Build(Scenes["Boot"]);
                // Without --url no search is made; with it, the first component whose class is
                // named SystemObject is chosen, whatever its namespace.
                var system = url == null ? null : UnityEngine.Object.FindObjectsOfType<Component>().FirstOrDefault(c => c.GetType().Name == "SystemObject");
                // OnOpenURL is non-public, so it is reached by reflection and gets the URL string
                // as its one argument.
                if (system != null) system.GetType().GetMethod("OnOpenURL", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(system, new object[] { url });
            };
            SceneManager.LoadScene("Boot");
            // A single frame runs first, then 10 * 30 = 300 more, which gives Boot ten seconds of
            // game time for its setup.
            Engine.Frame();
            Frames(10 * FramesPerSecond);
            // --scene: a scene played on its own (the debug auto-battle), as the editor plays it: after Boot's system setup the game changes to it.
            var start = args.SkipWhile(a => a != "--scene").Skip(1).FirstOrDefault();
            // The name must match an App.SceneName member exactly, because Enum.Parse is
            // case-sensitive and throws on an unknown name; the change then gets 2 * 30 = 60
            // frames.
            if (start != null) { App.SceneSystem.instance.ChangeScene((App.SceneName)Enum.Parse(typeof(App.SceneName), start)); Frames(2 * FramesPerSecond); }
            // Holds what Show last printed for each "path:type" key; it lives for the whole run,
            // so a text is printed again only when it changes.
            var shown = new Dictionary<string, string>();
            // The dictionary is still empty here, so this first call prints everything on screen
            // after startup.
            Show(shown);
            string line;
            // Stops when the game quits or the input runs out; ReadLine gives null at the end of
            // input.
            while (!Engine.quitting && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                // A blank line is neither echoed nor allowed to advance time.
                if (line.Length == 0) continue;
                // Echoing the command with "> " puts each input line in the log just ahead of the
                // screen output it caused.
                Console.WriteLine("> " + line);
                // Act returns seconds; e.g. "wait 2.5" gives 2.5 * 30 = 75 frames, and an unknown
                // command gives 0 frames.
                Frames(Act(line) * FramesPerSecond);
                Show(shown);
            }
            // After the last input line the game gets one more second (30 frames) before the app
            // is sent to the background.
            if (!Engine.quitting) Frames(FramesPerSecond);
            if (!Engine.quitting) Engine.Pause(true);  // the player leaves: the app goes to the background
            return 0;
        }

        public static void Frames(float count)
        {
            // count may be fractional: the loop runs while i < count, so a count of 7.5 runs 8
            // frames; it also stops early once the game quits.
            for (var i = 0; i < count && !Engine.quitting; i++) Engine.Frame();
        }

        // Carries out one input line; returns the seconds to let pass after it.
        public static float Act(string line)
        {
            // Splits only at the first space: "type A/Name hello world" gives the command "type"
            // and the rest "A/Name hello world".
            var parts = line.Split(new[] { ' ' }, 2);
            var rest = parts.Length > 1 ? parts[1] : "";
            float f, g;
            switch (parts[0])
            {
                case "wait":
                    // Invariant culture, so "0.5" reads as a half whatever the machine's locale; a
                    // missing or unparsable number waits 1 second.
                    return float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : 1f;
                case "touch":
                    var xy = rest.Split(' ');
                    // Both coordinates are parsed with the current culture; anything but exactly
                    // two numbers prints the usage and still lets 1 second pass.
                    if (xy.Length == 2 && float.TryParse(xy[0], out f) && float.TryParse(xy[1], out g)) Engine.Touch(f, g);
                    else Console.WriteLine("touch <x> <y>");
                    return 1f;
                case "back":
                    // Unity reports the Android back button as KeyCode.Escape, so a key-up of
                    // Escape stands in for it.
                    Engine.KeyUp(KeyCode.Escape);
                    return 1f;
                case "tap":
                    Tap(rest);
                    return 1f;
                case "type":
                    // The first word is the path; the rest, which may hold spaces or be empty, is
                    // the text.
                    var words = rest.Split(new[] { ' ' }, 2);
                    Type(words[0], words.Length > 1 ? words[1] : "");
                    return 1f;
            }
            // Any other first word, including a misspelt one, prints the command list and lets no
            // time pass.
            Console.WriteLine("Input lines: tap <path>, type <path> <text>, touch <x> <y>, wait <seconds>, back");
            return 0f;
        }

        // Taps the GameObject at path as a finger would: the nearest click handler on it or above it is pressed, then clicked
        // (the control itself decides whether it takes it); else a character's touch area on it, or the screen where a sprite is, is touched.
        static void Tap(string path)
        {
            var go = GameObject.Find(path);
            // Walks from the named object up through its parents; a path that finds nothing skips
            // the walk.
            for (var t = go == null ? null : go.transform; t != null; t = t.parent)
                foreach (var c in t.GetComponents<Component>())
                {
                    // A handler is any component with a public OnPointerClick that takes one
                    // parameter, so UI and game classes are found alike.
                    var click = c.GetType().GetMethod("OnPointerClick");
                    if (click == null || click.GetParameters().Length != 1) continue;
                    // The event argument is made with the constructor that has the fewest
                    // parameters, each passed as null; e.g. a one-argument constructor gets a
                    // single null.
                    var ctor = click.GetParameters()[0].ParameterType.GetConstructors().OrderBy(x => x.GetParameters().Length).First();
                    var pointer = new[] { ctor.Invoke(new object[ctor.GetParameters().Length]) };
                    // OnPointerDown, when the component has it, runs first with the same event
                    // object, as a press comes before a click.
                    var down = c.GetType().GetMethod("OnPointerDown");
                    try
                    {
                        if (down != null) down.Invoke(c, pointer);
                        click.Invoke(c, pointer);
                    }
                    catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }  // as Unity's event system: logged, the game goes on
                    // Only the first handler found, the one nearest the named object, is used,
                    // even when it threw.
                    return;
                }
            // A character in the scene (its TouchRect; the stand points all lie at one place here, so a touch can't single one out).
            var rect = go == null ? null : go.GetComponents<Component>().OfType<App.TouchRect>().FirstOrDefault();
            // The TouchRect is touched only when CalcSqrDistance at its own position is not
            // negative; otherwise the sprite case is skipped too, because it needs rect to be
            // null.
            if (rect != null && rect.CalcSqrDistance(rect.transform.position) >= 0f) { rect.OnTouch(); return; }
            // A sprite in the scene (an ADV balloon): a finger on the screen where the camera shows it.
            var cam = rect == null && go != null && go.GetComponents<Component>().OfType<Renderer>().Any() ? Camera.main : null;
            // The world offset from the camera is turned into pixels (Screen.height / (2 *
            // orthographicSize) per unit) and added to the screen centre; e.g. height 1080 and
            // size 5 give 108 per unit, so 2 units right and 1 up lands at width/2 + 216, 540 +
            // 108.
            if (cam != null) { var p = (go.transform.position - cam.transform.position) * Screen.height / (cam.orthographicSize * 2f); Engine.Touch(Screen.width / 2f + p.x, Screen.height / 2f + p.y); return; }
            // Reached when the path finds nothing, or the object has no handler, TouchRect or
            // Renderer that qualifies.
            Console.WriteLine("Nothing to tap at " + path);
        }

        // Fills the InputField at path with text and ends editing.
        static void Type(string path, string text)
        {
            var go = GameObject.Find(path);
            // Matched by class name, so any class named InputField is taken; the first match on
            // the object is used.
            var field = go == null ? null : go.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == "InputField");
            if (field == null) { Console.WriteLine("No InputField at " + path); return; }
            // Sets the text directly, then fires onEndEdit with the same string, as if the player
            // had finished typing.
            field.GetType().GetProperty("text").SetValue(field, text);
            var onEndEdit = field.GetType().GetProperty("onEndEdit").GetValue(field);
            onEndEdit.GetType().GetMethod("Invoke").Invoke(onEndEdit, new object[] { text });
        }

        // Prints the texts on screen that changed since the last look, and the buttons that came into view.
        static void Show(Dictionary<string, string> shown)
        {
            // Scans every component FindObjectsOfType returns, so lines come out in that order
            // rather than in screen order.
            foreach (var c in UnityEngine.Object.FindObjectsOfType<Component>())
            {
                var name = c.GetType().Name;
                // A Text gives its string; any component with OnPointerClick gives its class name
                // in parentheses; any other component gives null and is skipped.
                var text = name == "Text" ? c.GetType().GetProperty("text").GetValue(c) as string
                    : c.GetType().GetMethod("OnPointerClick") != null ? "(" + name + ")" : null;
                var path = PathOf(c.transform);
                string before;
                // The key is the path plus the class name, e.g.
                // "FooterUI/.../ui_mode_button_01:UIButton"; an empty text, or one equal to what
                // was last printed under that key, is not printed, so a button shows once.
                if (string.IsNullOrEmpty(text) || (shown.TryGetValue(path + ":" + name, out before) && before == text)) continue;
                shown[path + ":" + name] = text;
                // Line breaks become spaces, so each item stays on one output line.
                Console.WriteLine("[" + path + "] " + text.Replace("\n", " "));
            }
        }

        static string PathOf(Transform t)
        {
            // Recursively puts the parent names in front: Item0 under Win under Root gives
            // "Root/Win/Item0".
            return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
        }

        // Builds a scene from its table entries: the objects along each path, each with its component.
        static void Build(string[] content)
        {
            // Each root is made once per build and shared by every entry that starts with the same
            // first name.
            var roots = new Dictionary<string, GameObject>();
            foreach (var entry in content)
            {
                // Splits at the last colon: "FooterUI:FooterUICtrl" gives the path FooterUI and
                // the class FooterUICtrl; an entry ending in ':' has an empty component.
                var colon = entry.LastIndexOf(':');
                var path = entry.Substring(0, colon).Split('/');
                GameObject root;
                if (!roots.TryGetValue(path[0], out root)) roots[path[0]] = root = new GameObject(path[0]);
                // A one-part path is the root itself; a longer path is looked up under the root
                // with Transform.Find, using the remaining parts joined by '/'.
                var go = path.Length == 1 ? root : root.transform.Find(string.Join("/", path.Skip(1))).gameObject;
                // The tag makes this camera Camera.main, which Tap's sprite case uses.
                if (go.name == "MainCamera") go.tag = "MainCamera";
                // Empty component: the object is only looked up, and nothing is added to it.
                if (colon == entry.Length - 1) continue;
                // An entry such as "FooterUICtrl._activeSceneButtonSprites=4" fills a field
                // instead of adding a component; GetComponent needs that component already on the
                // object, so its plain entry must come earlier in the table.
                if (entry.Contains("=")) { BlankArray(go, entry.Substring(colon + 1)); continue; }
                var type = ComponentType(entry.Substring(colon + 1));
                // An unknown class is reported and skipped, and the rest of the scene is still
                // built.
                if (type == null) Console.WriteLine("Player: " + entry.Substring(colon + 1) + " is not in the build yet; skipped");
                else go.AddComponent(type);
            }
        }

        // "Component.field=n": an array of assets that the scene file fills gets n blank ones (missing art).
        static void BlankArray(GameObject go, string spec)
        {
            // Splitting "FooterUICtrl._activeSceneButtonSprites=4" at '.' and '=' gives the class,
            // the field and the count 4.
            var parts = spec.Split('.', '=');
            var c = go.GetComponent(ComponentType(parts[0]));
            // Non-public fields are included in the lookup as well as public ones.
            var field = c.GetType().GetField(parts[1], BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            var array = Array.CreateInstance(field.FieldType.GetElementType(), int.Parse(parts[2]));
            // Each element is a new instance made with its parameterless constructor, public or
            // not (the true argument), so no slot stays null; a count of 4 gives four blank
            // elements.
            for (var i = 0; i < array.Length; i++) array.SetValue(Activator.CreateInstance(field.FieldType.GetElementType(), true), i);
            field.SetValue(c, array);
        }

        static Type ComponentType(string name)
        {
            // Engine and UI classes come first, matched by simple name in UnityEngine or
            // UnityEngine.UI within the assembly that holds GameObject, so "Camera" resolves there
            // before the game code is searched.
            var engine = typeof(GameObject).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && (t.Namespace == "UnityEngine" || t.Namespace == "UnityEngine.UI"));
            if (engine != null) return engine;
            Assembly game;
            // The game code is loaded by its assembly name; if that file is absent, the class
            // counts as not in the build.
            try { game = Assembly.Load("Assembly-CSharp"); }
            catch (FileNotFoundException) { return null; }
            // Only concrete Component subclasses qualify; if two share a simple name, the first in
            // GetTypes order wins.
            return game.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
        }
    }
}
