/*
 * Holds the tutorial master table as static data built in code. Each record pairs a tutorial id
 * with an image name, a title, a rich-text explanation and nine decoration captions. The records
 * live in one array in declaration order. A second static dictionary re-indexes them by each
 * record's value, so Select can find a record from the integer of an id. Tutorial_024 sits between
 * 014 and 015 in the array, so array position and value diverge from index 15 on, and lookups by
 * id go through the dictionary rather than the array.
 */
namespace App.MasterData {
	using System.Collections.Generic;

	/// <summary>
	/// Instances are read-only from outside: every property has a private setter and is assigned
	/// only in the constructor.
	/// </summary>
	public class Tutorial
	{
		/// <summary>
		/// The enum id this record describes. Select does not compare against it; it finds records
		/// through the integer keys in _keymap instead.
		/// </summary>
		public App.MasterEnum.Tutorial	id { get; private set; }
		/// <summary>
		/// The integer taken from RIDX that also serves as this record's dictionary key. In every
		/// record it equals the number in the id's name, for example 24 for Tutorial_024 and 0 for
		/// None.
		/// </summary>
		public int						value { get; private set; }
		/// <summary>
		/// Name of the image resource shown with the tutorial. Two records reuse the same name, and
		/// the None record has string.Empty.
		/// </summary>
		public string					picture { get; private set; }
		/// <summary>
		/// Heading text for the tutorial page; string.Empty on the None record.
		/// </summary>
		public string					title { get; private set; }
		/// <summary>
		/// Body text with Unity rich-text color tags and \n line breaks. It needs a Text with rich
		/// text enabled to show yellow highlights instead of raw tags.
		/// </summary>
		public string					explain { get; private set; }
		/// <summary>
		/// Every record supplies exactly nine entries, with unused slots set to string.Empty.
		/// Consumers can index 0 to 8 without a length check but should skip empty strings.
		/// </summary>
		public string[]					decoTexts { get; private set; }

		/// <summary>
		/// Stores the arguments as given, including the decoTexts array reference, so a caller that
		/// keeps and edits that array changes the record.
		/// </summary>
		public Tutorial(
			  App.MasterEnum.Tutorial	id_
			, int						value_
			, string					picture_
			, string					title_
			, string					explain_
			, string[]					decoTexts_
			)
		{
			// Plain assignments with no validation, so null arguments are stored as null.
			id			= id_;
			value		= value_;
			picture		= picture_;
			title		= title_;
			explain		= explain_;
			decoTexts	= decoTexts_;
		}

		/// <summary>
		/// Private int constants from 0 to 24, used both as each record's value and as dictionary
		/// keys. They only name these numbers inside the table.
		/// </summary>
		private enum RIDX : int {
			/// <summary>
			/// The explicit 0 with implicit increments makes each _k equal to k.
			/// </summary>
			_0  = 0,
			_1  ,
			_2  ,
			_3  ,
			_4  ,
			_5  ,
			_6  ,
			_7  ,
			_8  ,
			_9  ,
			_10 ,
			_11 ,
			_12 ,
			_13 ,
			_14 ,
			_15 ,
			_16 ,
			_17 ,
			_18 ,
			_19 ,
			_20 ,
			_21 ,
			_22 ,
			_23 ,
			/// <summary>
			/// _24 is the highest constant. The Tutorial_024 record uses it even though that record
			/// is stored at array position 15.
			/// </summary>
			_24 ,
		}

		/// <summary>
		/// Index 0 is the None placeholder with all-empty fields. Indices 1 to 14 are Tutorial_001
		/// to 014, index 15 is Tutorial_024, and 16 to 24 are Tutorial_015 to 023. Inserting or
		/// moving an entry shifts positions, so the indices read by _keymap must be edited to
		/// match.
		/// </summary>
		private static readonly Tutorial[] _recoards = new[] {
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.None
			, value_	: 0
			, picture_	: string.Empty
			, title_	: string.Empty
			, explain_	: string.Empty
			, decoTexts_ : new string[]
			{
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
			}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_001
			, value_	: (int)RIDX._1
			, picture_	: "character041"
			, title_	: "与龙缔结契约"
			, explain_	: "与龙缔结<color=yellow>契约</color>后\n就能进行<color=yellow>育成</color>了。\n选择自己<color=yellow>喜欢的龙</color>吧。\n随着<color=yellow>故事的推进</color>能够与<color=yellow>新种的龙</color>\n缔结契约哦。"
			, decoTexts_ : new string[] {
				"和各种龙一起生活吧！！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
			}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_002
			, value_	: (int)RIDX._2
			, picture_	: "selBtn_2"
			, title_	: "在庭院可以做的事"
			, explain_	: "缔结了契约的龙\n会在<color=yellow>庭院</color>里生活。\n这里可以确认龙的强度，\n可以使用道具，\n总之可以进行<color=yellow>与育成相关</color>的各种操作。"
			, decoTexts_ : new string[] {
				"能力属性的确认",
				"育龙师菜单",
				"使用道具",
				"利用商店",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
			}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_003
			, value_	: (int)RIDX._3
			, picture_	: "selBtn_3"
			, title_	: "在世界界面可以做的事"
			, explain_	: "为了让龙<color=yellow>提升能力值</color>\n选好<color=yellow>冒险地点</color>和龙一起去<color=yellow>冒险</color>吧。\n<color=yellow>冒险地点的等级</color>越高 效果\n就越明显。多多积攒<color=yellow>育龙师经验值</color>\n能够去的场所就会<color=yellow>增加</color>。"
			, decoTexts_ : new string[] {
				"体力岛",
				"力量岛",
				"连击岛",
				"防御岛",
				"回避岛",
				"敏捷岛",
				"参照龙的特征\n来选择冒险地点吧！",
				string.Empty,
				string.Empty
			}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_004
			, value_	: (int)RIDX._4
			, picture_	: "tutorial_03"
			, title_	: "冒险中"
			, explain_	: "要完成冒险 会消耗\n<color=yellow>现实的时间</color>。<color=yellow>游戏</color>\n<color=yellow>没有启动时也会计时</color>。\n<color=yellow>点击画面</color>进行<color=yellow>支援</color>可以\n<color=yellow>加快时间进度</color>。"
			, decoTexts_ : new string[] {
				"通过点击来加快时间吧！",
				"利用道具加速！",
				"使用金币\n可以瞬间完成冒险！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_005
			, value_	: (int)RIDX._5
			, picture_	: "selBtn_4"
			, title_	: "在斗技场能做的事"
			, explain_	: "可以用育成的龙进行<color=yellow>战斗</color>。\n在<color=yellow>斗技场</color>选择<color=yellow>对战对手</color>。\n战胜各段位的所有对手\n可以提升<color=yellow>斗技场段位</color>\n但对手也会变得越来越强。"
			, decoTexts_ : new string[] {
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_006
			, value_	: (int)RIDX._6
			, picture_	: "tutorial_04"
			, title_	: "战斗的基本方式"
			, explain_	: "战斗是<color=yellow>自动</color>进行的。\n你好好看着龙发挥本领就可以了。\n但是 龙的<color=yellow>必杀技</color>\n是由你<color=yellow>自行掌握时机</color>来发动的。\n好好思考应该在何时发动吧！"
			, decoTexts_ : new string[] {
				"轻松的自动战斗！",
				"必杀槽蓄满后…",
				"就可以使用必杀技了！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_007
			, value_	: (int)RIDX._7
			, picture_	: "tutorial_05"
			, title_	: "关于育龙师等级"
			, explain_	: "积蓄<color=yellow>育龙师经验值</color>\n来提升<color=yellow>育龙师等级</color>吧！\n使用升级时获得的<color=yellow>技能点数</color>\n来学习<color=yellow>育龙师技能</color>\n龙的<color=yellow>育成效率</color>会变得更高！"
			, decoTexts_ : new string[] {
				"通过冒险和战斗\n来获取育龙师经验值\n多多提升等级吧！",
				"使用技能点数\n学习育龙师技能！",
				"体力岛",
				"斗技场",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_008
			, value_	: (int)RIDX._8
			, picture_	: "tutorial_06"
			, title_	: "提升段位"
			, explain_	: "<color=yellow>战胜</color><color=yellow>斗技场</color>的<color=yellow>对战对手</color>\n来提升<color=yellow>段位</color>吧！\n与斗技场顶点的<color=yellow>ＳＳ段位</color>的\n<color=yellow>育龙大师・加勒伯</color>对战\n就是我们的目标！"
			, decoTexts_ : new string[] {
				"目标是\n育龙大师！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_009
			, value_	: (int)RIDX._9
			, picture_	: "tutorial_07"
			, title_	: "地图的效果"
			, explain_	: "标记着<color=yellow>特別的冒险地点</color>的地图。\n利用地图进行<color=yellow>冒险</color>可获得强大的<color=yellow>技能</color>或\n<color=yellow>必杀技</color>。\n可学会候选技能或必杀技中的<color=yellow>1个</color>。\n赶快到<color=yellow>世界界面</color>去使用地图吧！"
			, decoTexts_ : new string[] {
				"才能的地图",
				"必杀的地图",
				"强力的技能！",
				"强力的必杀技！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_010
			, value_	: (int)RIDX._10
			, picture_	: "tutorial_09"
			, title_	: "什么是法杖"
			, explain_	: "育龙师的<color=yellow>装备品</color>。\n战斗中<color=yellow>法杖槽</color>积蓄到<color=yellow>MAX</color>状态后\n会<color=yellow>自动发动效果</color>。\n法杖的种类与效果<color=yellow>多种多样</color>！\n到<color=yellow>商店</color>去自己喜欢的法杖吧。"
			, decoTexts_ : new string[] {
				"法杖槽\n慢慢积蓄…",
				"发动效果！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_011
			, value_	: (int)RIDX._11
			, picture_	: "tutorial_12"
			, title_	: "关于道具"
			, explain_	: "提升龙的能力值的<color=yellow>坚果</color>。\n学习技能用的<color=yellow>辉石</color>\n学习必杀技用的<color=yellow>宝珠</color>。\n缩短冒险时间的<color=yellow>食物</color>。\n多多使用道具来充实育龙师生活吧！"
			, decoTexts_ : new string[] {
				"坚果",
				"辉石",
				"宝珠",
				"食物",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_012
			, value_	: (int)RIDX._12
			, picture_	: "tutorial_10"
			, title_	: "支线故事"
			, explain_	: "点击出现在<color=yellow>庭院</color>/<color=yellow>世界界面</color>/<color=yellow>斗技场</color>的\n角色即可发生。\n<color=yellow>可以推进剧情 获得道具等</color>\n有时候会<color=yellow>被要求对战</color>。\n多多体验各种<color=yellow>支线故事</color>吧。"
			, decoTexts_ : new string[] {
				"与各种角色\n积极对话吧！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_013
			, value_	: (int)RIDX._13
			, picture_	: "charaExp_icon_fashion"
			, title_	: "打扮时尚"
			, explain_	: "身为育龙师，对<color=yellow>时尚</color>\n当然也要有所追求！\n通过装备时尚道具<color=yellow>外表会发生变化</color>。\n<color=yellow>男孩和女孩可分别装备1件时尚道具</color>。\n这世界上存在着<color=yellow>很多</color>时尚道具哦。"
			, decoTexts_ : new string[] {
				"成为时尚达人\n彰显自己的个性吧！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_014
			, value_	: (int)RIDX._14
			, picture_	: "charaExp_icon_fashion"
			, title_	: "贵重品"
			, explain_	: "只需持有 就能与<color=yellow>新品种的龙</color>\n<color=yellow>缔结契约</color>的道具。\n还可以<color=yellow>设置</color>到庭院中。\n可通过<color=yellow>推进主线故事</color>\n或<color=yellow>完成支线故事</color>来获得。"
			, decoTexts_ : new string[] {
				"收集贵重品\n与新的龙缔结契约吧！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_024
			, value_	: (int)RIDX._24
			, picture_	: "selBtn_1"
			, title_	: "坚果的规定"
			, explain_	: "坚果是龙<color=yellow>最爱吃</color>的东西\n能够<color=yellow>提升龙的能力值</color>。\n但是必须按照<color=yellow>育龙师协会</color>\n<color=yellow>规定的个数</color>喂食给龙。\n使用时 与龙多多商量吧。"
			, decoTexts_ : new string[] {
				"要使用哪个呢？",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_015
			, value_	: (int)RIDX._15
			, picture_	: "tutorial_13"
			, title_	: "殿堂战斗"
			, explain_	: "只有<color=yellow>称霸ＳＳ段位的育龙师</color>\n才能挑战的<color=yellow>最强战斗</color>。\n战斗对手和<color=yellow>现在育成中的龙</color>\n必定是相同的种族。\n以<color=yellow>称霸全种族殿堂</color>为目标而努力吧！"
			, decoTexts_ : new string[] {
				"直面殿堂战斗的挑战",
				"3名最强的育龙师！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_016
			, value_	: (int)RIDX._16
			, picture_	: "tutorial_14"
			, title_	: "获取地图"
			, explain_	: "全国的育龙师们<color=yellow>分享</color>\n的地图<color=yellow>均可获取</color>。\n获取数量<color=yellow>没有限制</color>\n可以尽情地获取。\n<color=yellow>在Twitter</color>搜索<color=yellow>#口袋育龙师地图</color>吧！"
			, decoTexts_ : new string[] {
				"来自全国的育龙师\n的分享！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_017
			, value_	: (int)RIDX._17
			, picture_	: "tutorial_15	"
			, title_	: "分享地图"
			, explain_	: "可以将自己<color=yellow>持有的地图</color>\n<color=yellow>分享</color>给其他的育龙师们。\n分享的地图<color=yellow>使用次数会变为2次</color>\n非常的划算哦！\n<color=yellow>※每天的可分享次数是有限制的</color>"
			, decoTexts_ : new string[] {
				"向全国的育龙师\n赠送礼物吧！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_018
			, value_	: (int)RIDX._18
			, picture_	: "tutorial_16"
			, title_	: "达成成就吧"
			, explain_	: "龙的育成\n<color=yellow>目标</color>被称为<color=yellow>成就</color>。\n达成目标可<color=yellow>获得奖励</color>。\n成就的等级越高达成难度越大\n但是<color=yellow>奖励就越丰厚！</color>"
			, decoTexts_ : new string[] {
				"达成成就",
				"获得金币！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_019
			, value_	: (int)RIDX._19
			, picture_	: "tutorial_17"
			, title_	: "分别"
			, explain_	: "<color=yellow>契约到期</color>或者中途想要\n放弃育成时可以与龙<color=yellow>分别</color>。\n如果将龙<color=yellow>养育到最后</color>\n与龙的<color=yellow>羁绊</color>就会更深\n龙就会被<color=yellow>登录到对战存档</color>中。"
			, decoTexts_ : new string[] {
				"一直以来多谢了！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_020
			, value_	: (int)RIDX._20
			, picture_	: "tutorial_18"
			, title_	: "连续冒险"
			, explain_	: "可预先选定<color=yellow>最多6个冒险地点</color>\n然后进行<color=yellow>连续冒险</color>。\n建议<color=yellow>晚上睡觉前</color>使用这个功能！\n但是 选定的冒险地点<color=yellow>所需的金额</color>\n需要<color=yellow>一次性</color>支付。"
			, decoTexts_ : new string[] {
				"体力岛",
				"敏捷岛",
				"可以进行连续冒险！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_021
			, value_	: (int)RIDX._21
			, picture_	: "tutorial_19"
			, title_	: "全自动战斗"
			, explain_	: "将战斗<color=yellow>完全交给龙</color>。\n必杀技也由龙自己决定何时使用\n育龙师只需<color=yellow>观看即ＯＫ</color> 非常轻松。\n与低段位的对手对战\n想要<color=yellow>迅速结束战斗</color>时推荐使用。"
			, decoTexts_ : new string[] {
				"完全自动！",
				"必杀技也会自己使用！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_022
			, value_	: (int)RIDX._22
			, picture_	: "tutorial_20"
			, title_	: "勋章"
			, explain_	: "作为育龙师达成某种伟绩时\n即可获得的<color=yellow>荣誉道具</color>。\n要获取勋章需要<color=yellow>完成很困难的课题</color>\n但是收集到相应的勋章的话\n会<color=yellow>有好事发生</color>哦。"
			, decoTexts_ : new string[] {
				"达成伟绩",
				"获取勋章吧！",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
				}
			),
		new App.MasterData.Tutorial(
			  id_		: App.MasterEnum.Tutorial.Tutorial_023
			, value_	: (int)RIDX._23
			, picture_	: "characterRoom_icon_02"
			, title_	: "好友对战"
			, explain_	: "可以<color=yellow>同好友进行对战</color>。\n将龙<color=yellow>培育至契约完成</color>后\n龙会作为<color=yellow>对战存档</color>被<color=yellow>记录</color>下来。\n多多培育各种龙\n增加自己的对战存档吧。"
			, decoTexts_ : new string[] {
				"好友对战",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
			}
			)
		};

		/// <summary>
		/// Static initializers run in textual order, so this must stay below _recoards, which would
		/// otherwise still be null here. Keys 0 to 14 read the same array index, and key 24 reads
		/// index 15. Keys 15 to 23 read the next index up: key 15 gets _recoards[16], the
		/// Tutorial_015 record. A duplicate key would make Add throw during type initialization.
		/// </summary>
		private static readonly Dictionary<int, Tutorial> _keymap = new Dictionary<int, Tutorial> {
			{ (int)RIDX._0,  _recoards[(int)RIDX._0]  },
			{ (int)RIDX._1,  _recoards[(int)RIDX._1]  },
			{ (int)RIDX._2,  _recoards[(int)RIDX._2]  },
			{ (int)RIDX._3,  _recoards[(int)RIDX._3]  },
			{ (int)RIDX._4,  _recoards[(int)RIDX._4]  },
			{ (int)RIDX._5,  _recoards[(int)RIDX._5]  },
			{ (int)RIDX._6,  _recoards[(int)RIDX._6]  },
			{ (int)RIDX._7,  _recoards[(int)RIDX._7]  },
			{ (int)RIDX._8,  _recoards[(int)RIDX._8]  },
			{ (int)RIDX._9,  _recoards[(int)RIDX._9]  },
			{ (int)RIDX._10, _recoards[(int)RIDX._10] },
			{ (int)RIDX._11, _recoards[(int)RIDX._11] },
			{ (int)RIDX._12, _recoards[(int)RIDX._12] },
			{ (int)RIDX._13, _recoards[(int)RIDX._13] },
			{ (int)RIDX._14, _recoards[(int)RIDX._14] },
			{ (int)RIDX._24, _recoards[(int)RIDX._15] },
			{ (int)RIDX._15, _recoards[(int)RIDX._16] },
			{ (int)RIDX._16, _recoards[(int)RIDX._17] },
			{ (int)RIDX._17, _recoards[(int)RIDX._18] },
			{ (int)RIDX._18, _recoards[(int)RIDX._19] },
			{ (int)RIDX._19, _recoards[(int)RIDX._20] },
			{ (int)RIDX._20, _recoards[(int)RIDX._21] },
			{ (int)RIDX._21, _recoards[(int)RIDX._22] },
			{ (int)RIDX._22, _recoards[(int)RIDX._23] },
			{ (int)RIDX._23, _recoards[(int)RIDX._24] },
		};

		/// <summary>
		/// Returns the internal array itself in declaration order, not ordered by value, so
		/// position 15 holds Tutorial_024. Use Select when a specific id is wanted.
		/// </summary>
		public static Tutorial[]	recoards { get { return _recoards; } }

		/// <summary>
		/// Casts the enum id to int and looks it up in _keymap. A record is found only when that
		/// integer equals one of the keys 0 to 24, so the result relies on the enum's integer
		/// values matching the RIDX numbers.
		/// </summary>
		public static Tutorial Select( App.MasterEnum.Tutorial id_ )
		{
			Tutorial record;
			// TryGetValue avoids the KeyNotFoundException that the indexer would throw for an
			// unknown id.
			if (_keymap.TryGetValue((int)id_, out record) == true)
				return record;
			// Unknown ids yield null rather than an exception, so callers must check the result.
			return null;
		}

	}
}
