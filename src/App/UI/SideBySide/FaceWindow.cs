/*
 * Fills a side-by-side panel with one dragon's face, rank, name, contract turn, race, personality,
 * record and prize. Initialize looks up each widget once and tolerates any that are absent. Open
 * then writes only to the widgets that were found, so the same class can drive layouts that show
 * only some of these fields. The record line goes through SetBattleResult, which callers may call
 * again after Open to switch to the PvP heading.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace App.UI.SideBySide
{
    class FaceWindow : Window
    {
        GameObject _root;

        Image _faceIcon;
        Image _rankIcon;

        Text _name;
        Text _turn;
        Text _race;
        Text _personality;
        Text _record;
        Text _prize;

        public override GameObject rootObj
        {
            get { return _root; }
        }
        public override void Initialize(
            Transform rootTrans,
            Page ownerPage
            )
        {
            _root = rootTrans.gameObject;

            _faceIcon = rootTrans.GetComponentIfFound<Image>("Face");
            _rankIcon = rootTrans.GetComponentIfFound<Image>("Rank");

            // Text widgets sit under an optional Layout child; when it is missing they are
            // searched for directly under the root.
            var layoutRootTrans = rootTrans.Find("Layout");
            if (layoutRootTrans == null)
            {
                layoutRootTrans = rootTrans;
            }

            _name = layoutRootTrans.GetComponentIfFound<Text>("Name");
            _turn = layoutRootTrans.GetComponentIfFound<Text>("Turn");
            _race = layoutRootTrans.GetComponentIfFound<Text>("Race");
            _personality = layoutRootTrans.GetComponentIfFound<Text>("Personality");
            _record = layoutRootTrans.GetComponentIfFound<Text>("Record");
            _prize = layoutRootTrans.GetComponentIfFound<Text>("Prize");
        }

        public override void Open(
            DragonData dragonData
            )
        {
            // キャッシュを利用する
            var atlasB = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
            var atlasP = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP);

            if (_faceIcon != null)
            { _faceIcon.sprite = atlasP.GetSprite(string.Format("icon_dragon_{0}", dragonData.IDStr)); }
            if (_rankIcon != null)
            { _rankIcon.sprite = atlasB.GetSprite(AppPath.RankIconName(dragonData.rank)); }

            if (_name != null) { _name.text = dragonData.name; }
            // Each line is the localized label followed by the value, so no separate label widgets
            // are needed.
            if (_turn != null) { _turn.text = LTX.SideBySideUI_Turn + Utility.MakeContractTurnProgressText(dragonData); }
            if (_race != null) { _race.text = LTX.SideBySideUI_Race + dragonData.raceData.name; }
            if (_personality != null)
            {
                _personality.text = LTX.SideBySideUI_Personality + App.MasterData.DragonPersonality.Select(dragonData.personality).name;
            }
            if (_prize != null) { _prize.text = LTX.SideBySideUI_Prize + Utility.MakeMoneyText(dragonData.prize); }

            // Open always uses the normal record heading; a caller that wants the PvP heading
            // overwrites it afterwards.
            SetBattleResult(dragonData.battleResult, false);
        }

        public override void UnsetCursor()
        {

        }

        public void SetBattleResult(
            DragonData.BattleResult battleResult,
            bool forPvP)
        {
            if (_record != null)
            {
                // forPvP changes only the heading; the counts use the same template either way,
                // with total battles first and wins second.
                var title = forPvP ? LTX.SideBySideUI_RecordPvP : LTX.SideBySideUI_Record;
                _record.text = title + string.Format(LTX.SideBySideUI_Record2, 
                    battleResult.totalBattle, battleResult.totalWin);
            }
        }
    }
}
