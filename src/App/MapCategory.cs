/*
 * Holds a fixed master table of four map categories. Each row has an enum id, an integer value, an
 * icon name, names and detail titles in two text forms. The rows are built once in a static array
 * and indexed by integer key in a dictionary, and Select finds a category by its enum id.
 */
namespace App
{
    namespace MasterData
    {
        using System.Collections.Generic;

        public class MapCategory
        {
            /// <summary>
            /// Row 0 is a placeholder for the None id, with empty strings.
            /// </summary>
            private static readonly MapCategory[] _recoards = new MapCategory[4]
            {
                new MapCategory(MasterEnum.MapCategory.None, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty),
                new MapCategory(MasterEnum.MapCategory.Cave, 1, "icon_map_1", "洞窟地图", "Cave", "能力值成长度与道具", "title1"),
                new MapCategory(MasterEnum.MapCategory.Special, 2, "icon_map_2", "必杀的地图", "Special", "有可能学会的必杀技", "title2"),
                new MapCategory(MasterEnum.MapCategory.Ability, 3, "icon_map_3", "才能的地图", "Ability", "有可能学会的技能", "title3")
            };
            /// <summary>
            /// Keys 0 to 3 point at the rows with the same index, so a lookup succeeds only when
            /// the enum's integer value matches a row index.
            /// </summary>
            private static readonly Dictionary<int, MapCategory> _keymap = new Dictionary<int, MapCategory>()
            {
                {
                    0,
                    MapCategory._recoards[0]
                },
                {
                    1,
                    MapCategory._recoards[1]
                },
                {
                    2,
                    MapCategory._recoards[2]
                },
                {
                    3,
                    MapCategory._recoards[3]
                }
            };

            public MapCategory(MasterEnum.MapCategory id_, int value_, string iconName_, string name_, string nameENG_, string detailTitle_, string detailTitleENG_)
            {
                this.id = id_;
                this.value = value_;
                this.iconName = iconName_;
                this.name = name_;
                this.nameENG = nameENG_;
                this.detailTitle = detailTitle_;
                this.detailTitleENG = detailTitleENG_;
            }

            /// <summary>
            /// Returns the shared array itself rather than a copy, so element changes made through
            /// it affect every later Select.
            /// </summary>
            public static MapCategory[] recoards
            {
                get => MapCategory._recoards;
            }

            public MasterEnum.MapCategory id { get; private set; }

            public int value { get; private set; }

            public string iconName { get; private set; }

            public string name { get; private set; }

            public string nameENG { get; private set; }

            public string detailTitle { get; private set; }

            public string detailTitleENG { get; private set; }

            /// <summary>
            /// Casts the id to int for the dictionary lookup. Any value without a row returns null
            /// instead of throwing.
            /// </summary>
            public static MapCategory Select(MasterEnum.MapCategory id_)
            {
                MapCategory mapCategory;
                return MapCategory._keymap.TryGetValue((int)id_, out mapCategory) ? mapCategory : (MapCategory)null;
            }

            private enum RIDX
            {
                _0,
                _1,
                _2,
                _3,
            }
        }
    }
}
