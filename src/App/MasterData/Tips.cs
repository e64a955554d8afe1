/*
 * Holds the fixed table of in-game hint records and looks them up by their enum identifier. Every
 * record is built once, during static initialization, into a private array whose slot order is
 * named by the nested RIDX enum. A dictionary keyed by each hint's number is then filled from
 * those slots. Select converts the requested enum to int and reads that dictionary, returning null
 * when nothing matches, while recoards exposes the array itself for callers that walk every hint.
 * Each record's kind comes from the same enum type that TipsKind.Select accepts, so a hint's
 * category record can be fetched from the neighbouring table.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; ヒント
	/// </summary>
	public class Tips
	{
		/// <summary>
		/// Gives each array slot a name made from the hint number it holds. The members carry no
		/// explicit values, so each one's integer is simply its position in this list, counting
		/// from 0. A member must therefore sit at exactly the same position as its record in
		/// _recoards, or _keymap would link a key to the wrong hint. Hint numbers absent from the
		/// data, such as 10 or 25 to 100, have no member, so member names and ordinals part ways
		/// after _9.
		/// </summary>
		private enum RIDX
		{
			/// <summary>
			/// Implicit numbering at work: _0 through _9 are 0 to 9, and the next line starts at
			/// ordinal 10 with _11 because no hint 10 exists.
			/// </summary>
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9,
			/// <summary>
			/// Ordinals 10 to 19 here, for hints 11 to 20, each one less than the number in its
			/// name.
			/// </summary>
			_11, _12, _13, _14, _15, _16, _17, _18, _19, _20,
			/// <summary>
			/// _24 ends at ordinal 23, so _101 takes ordinal 24, which is the slot of the first
			/// Adventure record; the jump in hint numbers leaves no gap in slots.
			/// </summary>
			_21, _22, _23, _24, _101, _102, _103, _104, _105, _106,
			/// <summary>
			/// Ordinals 30 to 39, still within the Adventure run that spans slots 24 to 40.
			/// </summary>
			_107, _108, _109, _110, _111, _112, _113, _114, _115, _116,
			/// <summary>
			/// _117 is ordinal 40 and _201 is ordinal 41, the slot of the first Battle record.
			/// </summary>
			_117, _201, _202, _203, _204, _205, _206, _207, _208, _209,
			/// <summary>
			/// Ordinals 51 to 60, inside the Battle run of slots 41 to 62.
			/// </summary>
			_210, _211, _212, _213, _214, _215, _216, _217, _218, _219,
			/// <summary>
			/// _222 is ordinal 62 and _301 is ordinal 63, the first record of the last kind.
			/// </summary>
			_220, _221, _222, _301, _302, _303, _304, _305, _306, _307,
			/// <summary>
			/// _308 is ordinal 70, the last of 71 slots, which matches the 71 records in _recoards;
			/// a new hint needs a member added here at the same position its record takes in the
			/// array.
			/// </summary>
			_308,
		}
		/// <summary>
		/// Every hint record, in the order RIDX names them; slot 0 is the None entry with empty
		/// title and text. Constructor arguments are, in order, the enum id, the numeric key, the
		/// kind, the title, the body text and releaseVer. In this data hints 0 to 24 are Breeding,
		/// 101 to 117 Adventure, 201 to 222 Battle and 301 to 308 MISC. Body texts are verbatim
		/// strings, so their line breaks are part of the stored text. This field must stay above
		/// _keymap, because static initializers run in textual order and _keymap reads this array
		/// while it is built.
		/// </summary>
		private static readonly Tips[] _recoards = {
			new Tips(
				App.MasterEnum.Tips.None                                          /* 0000; none */
				,0
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,string.Empty
				,string.Empty
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0001                                          /* 0001; x00 */
				,1
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"与龙缔结契约"
				,@"育龙师最初的工作！
与龙缔结契约后 就可以进行育成了。
有的龙会索取契约费。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0002                                          /* 0002; x00 */
				,2
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"契约周期"
				,@"在世界界面冒险或者在斗技场进行战斗
需要耗费1个周期。对龙的育成是在
有限的周期内进行的。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0003                                          /* 0003; x00 */
				,3
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"龙的特征"
				,@"世界上 有着各种各样的龙。
它们初始拥有的必杀技与技能
因种类不同 而不同，
各自的成长率也不同。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0004                                          /* 0004; x00 */
				,4
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"龙的性格"
				,@"龙有着 各种各样的性格。
具体是什么性格 要等到缔结契约之后才知道。
性格不同 能力值的成长与
战斗中的行动 会有些微的差别。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0005                                          /* 0005; x00 */
				,5
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"贵重品"
				,@"拿到贵重品之后
能够缔结契约的龙的种类会增加。
贵重品 可以设置到庭院里
让庭院变得 越来越热闹哦！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0006                                          /* 0006; x00 */
				,6
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"传说中的龙"
				,@"据说 世界上有着所有的
育龙师都憧憬着的 传说中的龙。
总有一天 咱们一定能和它缔结契约的！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0007                                          /* 0007; x00 */
				,7
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"龙的能力属性"
				,@"在庭院可以确认龙的能力属性。
我对龙会作出评论
可以作为育成的参考。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0008                                          /* 0008; x00 */
				,8
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"育龙师等级"
				,@"通过冒险和战斗可以
提升育龙师等级。
等级提升后会获得技能点数
使用点数可学习各种育龙师技能。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0009                                          /* 0009; x00 */
				,9
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"育龙师技能"
				,@"学习育龙师技能 可以提升育成
以及冒险的效率。
先学什么后学什么可以自行决定。
快去提升育龙师等级吧！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0011                                          /* 0011; x00 */
				,11
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"获得经验值"
				,@"进行长时间的冒险
尽心尽力地养育龙 分别时
就能获得大量的育龙师经验值。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0012                                          /* 0012; x00 */
				,12
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"主人公更换"
				,@"点击男孩和女孩
可以更换主人公。
偶尔转换一下心情 也不错哦？"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0013                                          /* 0013; x00 */
				,13
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"在商店购物"
				,@"在商店 可以购买道具。
法杖虽然价格比较贵 买一个装备起来的话
战斗时用处很大哟。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0014                                          /* 0014; x00 */
				,14
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"坚果的效果"
				,@"冒险可以获得坚果
使用后 可以提升
龙的能力值哦！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0015                                          /* 0015; x00 */
				,15
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"坚果的限制"
				,@"可使用的坚果个数是有限制的。
提升斗技场段位后
可使用的坚果数上限就会增加。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0016                                          /* 0016; x00 */
				,16
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"装备法杖"
				,@"法杖要装备起来才可以发挥效果哦！
在庭院 可以进行装备。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0017                                          /* 0017; x00 */
				,17
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"辉石与宝珠"
				,@"技能和必杀技结晶后形成的道具。
给龙使用后 可以立即
学会必杀技或技能！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0018                                          /* 0018; x00 */
				,18
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"商店的商品种类"
				,@"育龙师技能「老主顾」
的等级提升后 商品种类就会增加，
可购买强力的法杖 辉石 宝珠。
不过需要支付相应的金币才行…"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0019                                          /* 0019; x00 */
				,19
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"分别"
				,@"契约到期后
就会与龙分别。育成中途也可以
选择提前分别。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0020                                          /* 0020; x00 */
				,20
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"契约到期"
				,@"契约到期之后分别的龙
会被记录到对战存档中
在相册中可以查看相应记录。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0021                                          /* 0021; x00 */
				,21
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"对战存档"
				,@"契约到期之后分别的龙
会被记录到对战存档中
可以在「好友对战」中进行战斗！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0022                                          /* 0022; x00 */
				,22
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"对战存档的规则"
				,@"每个种族的龙只能
留下一个 对战存档。
有2个记录时
必须删除其中1个。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0023                                          /* 0023; x00 */
				,23
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"与龙之间的羁绊"
				,@"在契约到期前把龙培养到
A段位以上的话 下一次缔结契约时
契约期间会延长1周期哦！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0024                                          /* 0024; x00 */
				,24
				,App.MasterEnum.TipsKind.TipsKind_Breeding
				,@"支线故事"
				,@"在庭院等处 如果有平时见不到的人
出现了，就表示有事件发生。
也就是说 遇到了支线故事！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0101                                          /* 0101; x00 */
				,101
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"推荐的冒险地点"
				,@"冒险地点会显示推荐图标
就算无脑地只选推荐地点进行冒险
培养出来的龙也不会很差。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0102                                          /* 0102; x00 */
				,102
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"支援点击"
				,@"冒险中 点击屏幕可以
加快龙的冒险速度。
这样可以 缩短冒险的时间哦！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0103                                          /* 0103; x00 */
				,103
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"高速冒险"
				,@"使用商店里买到的 好吃的肉
或哈里辣椒等
可以获得超高速冒险的效果。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0104                                          /* 0104; x00 */
				,104
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"快进"
				,@"使用金币可以 加快时间的流速
让冒险在一瞬间完成。
急于完成冒险时可以使用这个功能。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0105                                          /* 0105; x00 */
				,105
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"超棒的礼物　"
				,@"冒险时 偶尔会获得礼物
打开礼物 可以观看广告视频。
观看广告 可以获得大量金币！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0106                                          /* 0106; x00 */
				,106
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"气球人"
				,@"冒险中 偶尔会遇见的谜之人物。
点击他们即可获得金币奖励！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0107                                          /* 0107; x00 */
				,107
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"气球人干部"
				,@"气球人的首领。
偶尔会出现，点击后
可以观看广告视频
从而获得大量金币哦！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0108                                          /* 0108; x00 */
				,108
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"使用地图冒险"
				,@"使用地图进行冒险 可以获得
与通常的冒险不同的效果。
好好利用地图
是培养出强力的龙的窍门哟！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0109                                          /* 0109; x00 */
				,109
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"才能的地图"
				,@"可以学会4个
候选技能中的1个。
如果4个候选技能都一样
那么就必定能学会这个技能。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0110                                          /* 0110; x00 */
				,110
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"必杀的地图"
				,@"可以学会3个
候选必杀技中的1个。
如果3个候选必杀技都一样
那么就必定能学会这个必杀技。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0111                                          /* 0111; x00 */
				,111
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"洞窟地图"
				,@"需要在洞窟里与野生的龙进行战斗。
可大幅提升能力值
并得到珍贵的道具。
即使输了 也能得到少量奖励。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0112                                          /* 0112; x00 */
				,112
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"双重领悟"
				,@"使用地图进行冒险时
偶尔可以一次学会两个技能或必杀技！
这是非常幸运的事哦！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0113                                          /* 0113; x00 */
				,113
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"获取地图"
				,@"可以获得全国的育龙师们
所分享的地图哦。
在Twitter#上搜索口袋育龙师地图吧！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0114                                          /* 0114; x00 */
				,114
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"分享地图"
				,@"可以将自己持有的地图
分享给全国的育龙师哦。
分享后地图的可使用次数会变成2次
非常划算哦！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0115                                          /* 0115; x00 */
				,115
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"能持有的地图数量"
				,@"地图最多可持有60张。
之后再入手新地图的话
会按照入手顺序覆盖旧地图。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0116                                          /* 0116; x00 */
				,116
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"传说中的地图匠人"
				,@"提升育龙师技能「传说中的地图匠人」
的等级后 地图可分享次数的
上限会增加。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0117                                          /* 0117; x00 */
				,117
				,App.MasterEnum.TipsKind.TipsKind_Adventure
				,@"连续冒险"
				,@"学会育龙师技能
「连续冒险的极意」后
可以连续前往最多6个
冒险地点进行冒险。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0201                                          /* 0201; x00 */
				,201
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"ＨＰ的效果"
				,@"ＨＰ提升后
战斗会变得不容易输。
进入下回合时的回复量
也会增加。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0202                                          /* 0202; x00 */
				,202
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"攻击的效果"
				,@"攻击提升后
对对手造成的伤害会增加。
想要在战斗中获胜
攻击的强化是少不了的。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0203                                          /* 0203; x00 */
				,203
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"连击的效果"
				,@"连击提升后
发生连击的概率会增加。
连击是指 一次攻击机会打出数次攻击
是非常划算哦。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0204                                          /* 0204; x00 */
				,204
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"防御的效果"
				,@"防御提升后
受到对手的伤害会降低。
配合HP一起提升
可以培养出非常结实的龙。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0205                                          /* 0205; x00 */
				,205
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"回避的效果"
				,@"回避提升后
可以增加回避对方攻击的概率。
必杀技也是可以回避的。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0206                                          /* 0206; x00 */
				,206
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"敏捷的效果"
				,@"敏捷提升后
攻击的频率会增加。
可以明显拉开与对手的差距。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0207                                          /* 0207; x00 */
				,207
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"半自动战斗"
				,@"龙的战斗是自动进行的
育龙师的责任是在一旁守望。
龙会自动进行攻击。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0208                                          /* 0208; x00 */
				,208
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"必杀技的使用"
				,@"龙的必杀技
在何时使用
是由育龙师 来发出指示的。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0209                                          /* 0209; x00 */
				,209
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"必杀技蓄力"
				,@"必杀技 需要先进行蓄力
才可以使用。每个必杀技的
蓄力时间各不相同 有非常快的
也有非常慢的。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0210                                          /* 0210; x00 */
				,210
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"必杀技的次数限制"
				,@"每次战斗能够使用的必杀技
次数是固定的。
前期用得太快的话 到了后面的回合
必杀技就无法使用了哦！一定要注意。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0211                                          /* 0211; x00 */
				,211
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"HIT额外伤害"
				,@"ＨＩＴ数越高
造成的伤害越多！
连击的最后接上必杀技
可以赚到很多额外伤害哦！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0212                                          /* 0212; x00 */
				,212
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"危机下的连击"
				,@"ＨＰ越少 连击
越容易打出高ＨＩＴ数哦。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0213                                          /* 0213; x00 */
				,213
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"强力一击"
				,@"属于普攻 但威力
略高 出现率较低。
根据龙的性格不同 出现概率会有差异。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0214                                          /* 0214; x00 */
				,214
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"会心一击"
				,@"普攻或必杀技 都有可能
出现会心一击。
会心一击可无视对方的防御
因此能够造成很高的伤害！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0215                                          /* 0215; x00 */
				,215
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"技能的发动"
				,@"满足技能的发动条件后
就会在战斗中获得相应效果。
有的技能需要和必杀技
相配合 才能发挥真正的价值哦。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0216                                          /* 0216; x00 */
				,216
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"法杖的效果"
				,@"育龙师装备法杖后
战斗中 会出现法杖槽
达到ＭＡＸ后会自动发动。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0217                                          /* 0217; x00 */
				,217
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"Round Healing"
				,@"打败对方的龙之后 会进入下一个回合
这时 HP可获得一定量的回复。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0218                                          /* 0218; x00 */
				,218
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"等级提升"
				,@"战斗结束后如果运气好的话
技能或必杀技的等级会提升。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0219                                          /* 0219; x00 */
				,219
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"倍速模式"
				,@"如果想加快战斗速度
可调成2倍速或3倍速。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0220                                          /* 0220; x00 */
				,220
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"全自动战斗"
				,@"学会育龙师技能
「自动战斗的极意」
并将自动设置为ＯＮ的话
必杀技的使用也会变为自动！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0221                                          /* 0221; x00 */
				,221
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"好友对战自动进行"
				,@"在斗技场中的「好友对战」
以全自动战斗的形式进行。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0222                                          /* 0222; x00 */
				,222
				,App.MasterEnum.TipsKind.TipsKind_Battle
				,@"好友对战无法提速"
				,@"好友对战中倍速模式无法使用。
好好观看整个过程吧。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0301                                          /* 0301; x00 */
				,301
				,App.MasterEnum.TipsKind.TipsKind_MISC
				,@"提升能力值吧"
				,@"龙的能力值似乎不够呢。
不如出门去冒险吧？
建议提升HP 和 攻击。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0302                                          /* 0302; x00 */
				,302
				,App.MasterEnum.TipsKind.TipsKind_MISC
				,@"技能和必杀技的学习"
				,@"有在好好学习技能和必杀技吗？
利用地图 或 商店
把技能和必杀技的槽位学满
实力会得到飞跃式的成长哦。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0303                                          /* 0303; x00 */
				,303
				,App.MasterEnum.TipsKind.TipsKind_MISC
				,@"选择法杖"
				,@"审视一下 装备的法杖 也许会有新发现哦。
不会回复的龙就配上治疗法杖。
攻击不足的龙 就配上力量法杖。
好好考虑与龙最相配的法杖吧！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0304                                          /* 0304; x00 */
				,304
				,App.MasterEnum.TipsKind.TipsKind_MISC
				,@"利用坚果进行强化"
				,@"使用道具 坚果
能够一口气将龙大幅强化。
而且不消耗周期
该用的时候就不要吝惜！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0305                                          /* 0305; x00 */
				,305
				,App.MasterEnum.TipsKind.TipsKind_MISC
				,@"提升冒险地点的等级"
				,@"提升育龙师技能「冒险家」
的等级后 冒险地点的等级就会提升。
冒险地点的等级越高
能力值增长就越明显！"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0306                                          /* 0306; x00 */
				,306
				,App.MasterEnum.TipsKind.TipsKind_MISC
				,@"使用天龙果实来延长契约吧"
				,@"有天龙果实吗？
使用这个 可以增加契约周期数哦。
这样 能够冒险的次数也会变多
增加能力值的机会也有更多了。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0307                                          /* 0307; x00 */
				,307
				,App.MasterEnum.TipsKind.TipsKind_MISC
				,@"争取多提升等级吧"
				,@"战斗结束后如果运气好的话
技能或必杀技的等级会提升。"
				,0
			),
			new Tips(
				App.MasterEnum.Tips.Tips_0308                                          /* 0308; x00 */
				,308
				,App.MasterEnum.TipsKind.TipsKind_MISC
				,@"去获取地图吧"
				,@"去Twitter获取别人分享的地图吧！
运气好的话可以轻松学会
想要的技能和必杀技哦！？"
				,0
			),
		};
		/// <summary>
		/// Maps each hint number to its record, reading slots through RIDX casts, so the enum and
		/// the array must agree in order; for example key 101 reads _recoards[(int)RIDX._101],
		/// which is _recoards[24], the record whose value is 101. The keys are written here by hand
		/// rather than taken from each record's value, so a new hint needs its number added here as
		/// well as in RIDX and _recoards. A repeated key would make Dictionary.Add throw during
		/// type initialization, and the class could then not be used at all.
		/// </summary>
		private static readonly Dictionary<int, Tips> _keymap = new Dictionary<int, Tips>()
		{
			{0, _recoards[(int)RIDX._0]},
			{1, _recoards[(int)RIDX._1]},
			{2, _recoards[(int)RIDX._2]},
			{3, _recoards[(int)RIDX._3]},
			{4, _recoards[(int)RIDX._4]},
			{5, _recoards[(int)RIDX._5]},
			{6, _recoards[(int)RIDX._6]},
			{7, _recoards[(int)RIDX._7]},
			{8, _recoards[(int)RIDX._8]},
			{9, _recoards[(int)RIDX._9]},
			{11, _recoards[(int)RIDX._11]},
			{12, _recoards[(int)RIDX._12]},
			{13, _recoards[(int)RIDX._13]},
			{14, _recoards[(int)RIDX._14]},
			{15, _recoards[(int)RIDX._15]},
			{16, _recoards[(int)RIDX._16]},
			{17, _recoards[(int)RIDX._17]},
			{18, _recoards[(int)RIDX._18]},
			{19, _recoards[(int)RIDX._19]},
			{20, _recoards[(int)RIDX._20]},
			{21, _recoards[(int)RIDX._21]},
			{22, _recoards[(int)RIDX._22]},
			{23, _recoards[(int)RIDX._23]},
			{24, _recoards[(int)RIDX._24]},
			{101, _recoards[(int)RIDX._101]},
			{102, _recoards[(int)RIDX._102]},
			{103, _recoards[(int)RIDX._103]},
			{104, _recoards[(int)RIDX._104]},
			{105, _recoards[(int)RIDX._105]},
			{106, _recoards[(int)RIDX._106]},
			{107, _recoards[(int)RIDX._107]},
			{108, _recoards[(int)RIDX._108]},
			{109, _recoards[(int)RIDX._109]},
			{110, _recoards[(int)RIDX._110]},
			{111, _recoards[(int)RIDX._111]},
			{112, _recoards[(int)RIDX._112]},
			{113, _recoards[(int)RIDX._113]},
			{114, _recoards[(int)RIDX._114]},
			{115, _recoards[(int)RIDX._115]},
			{116, _recoards[(int)RIDX._116]},
			{117, _recoards[(int)RIDX._117]},
			{201, _recoards[(int)RIDX._201]},
			{202, _recoards[(int)RIDX._202]},
			{203, _recoards[(int)RIDX._203]},
			{204, _recoards[(int)RIDX._204]},
			{205, _recoards[(int)RIDX._205]},
			{206, _recoards[(int)RIDX._206]},
			{207, _recoards[(int)RIDX._207]},
			{208, _recoards[(int)RIDX._208]},
			{209, _recoards[(int)RIDX._209]},
			{210, _recoards[(int)RIDX._210]},
			{211, _recoards[(int)RIDX._211]},
			{212, _recoards[(int)RIDX._212]},
			{213, _recoards[(int)RIDX._213]},
			{214, _recoards[(int)RIDX._214]},
			{215, _recoards[(int)RIDX._215]},
			{216, _recoards[(int)RIDX._216]},
			{217, _recoards[(int)RIDX._217]},
			{218, _recoards[(int)RIDX._218]},
			{219, _recoards[(int)RIDX._219]},
			{220, _recoards[(int)RIDX._220]},
			{221, _recoards[(int)RIDX._221]},
			{222, _recoards[(int)RIDX._222]},
			{301, _recoards[(int)RIDX._301]},
			{302, _recoards[(int)RIDX._302]},
			{303, _recoards[(int)RIDX._303]},
			{304, _recoards[(int)RIDX._304]},
			{305, _recoards[(int)RIDX._305]},
			{306, _recoards[(int)RIDX._306]},
			{307, _recoards[(int)RIDX._307]},
			{308, _recoards[(int)RIDX._308]},
		};
		/// <summary>
		/// レコード参照用変数
		/// </summary>
		public static Tips[] recoards
		{
			// Returns the same array instance on each call, not a copy, so every caller shares one
			// set of slots. Select never reads these slots: _keymap holds its own references to
			// the record objects, so assigning a new object into a slot here changes what recoards
			// shows but not what Select returns.
			get
			{
				return _recoards;
			}
		}

		/// <summary>
		/// ID
		/// </summary>
		public App.MasterEnum.Tips id { get; private set; }
		/// <summary>
		/// 数値
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// 分類
		/// </summary>
		public App.MasterEnum.TipsKind kind { get; private set; }
		/// <summary>
		/// タイトル
		/// </summary>
		public string title { get; private set; }
		/// <summary>
		/// 表示テキスト
		/// </summary>
		public string text { get; private set; }
		/// <summary>
		/// 追加バージョン
		/// </summary>
		public int releaseVer { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Tips(
			App.MasterEnum.Tips id_
			, int value_
			, App.MasterEnum.TipsKind kind_
			, string title_
			, string text_
			, int releaseVer_
		)
		{
			// Each column is assigned once here; the setters are private, so code outside the
			// class can read a record's fields but not change them after construction.
			id = id_;
			// value is stored as given and never compared with id; in the table both carry the
			// same hint number, and the hand-written _keymap keys repeat it.
			value = value_;
			// kind holds the enum value, not a TipsKind record; passing it to TipsKind.Select
			// yields the matching category record.
			kind = kind_;
			// For the None record both title and text are string.Empty rather than null.
			title = title_;
			// text keeps the embedded line breaks of the verbatim literals in _recoards.
			text = text_;
			// releaseVer is stored as given; every record in the table passes 0.
			releaseVer = releaseVer_;
		}

		/// <summary>
		/// ヒント; 取得
		/// </summary>
		/// <param name="id_">Id_</param>
		/// <returns>レコード、未検出時は Null を返す</returns>
		public static Tips Select( App.MasterEnum.Tips id_ )
		{
			// Holds the found record; TryGetValue sets it to null when the key is absent.
			Tips result;
			// Casts the enum to its underlying integer and uses that as the key, so a lookup hits
			// only when the number equals one of the hand-written keys; an id whose integer is 101
			// returns the record in slot 24. TryGetValue avoids the KeyNotFoundException an
			// indexer lookup would throw on a miss.
			if( _keymap.TryGetValue( (int)id_, out result ) ) {
				// Returns the shared instance that _keymap was built with, so repeated calls with
				// one id return the same object.
				return result;
			}
			// Reached for any integer without a key, such as 10 or 25, so callers must check the
			// result for null.
			return null;
		}
	}
}
