/*
 * Drives a battle dragon without player input by picking special moves according to master-data AI
 * plans. Initialize must set the owner before InitializeAI, because InitializeAI reads the owner's
 * specials. InitializeAI gathers one set's plans, copies each plan's three conditions into a grid
 * and builds a weight table per plan. UpdateInput counts down a think timer and, at zero,
 * DetermineInput runs. It picks the last plan whose conditions hold, chooses an action kind by
 * weighted random among castable kinds, and maps a random castable special to a push command. The
 * default plan and its table are static and shared by every instance.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using App;
using App.MasterData;

namespace App.Battle
{
    public class AIOperator : IBattleOperator
    {

        /// <summary>
        /// Fixes the second dimension of _conditions; InitializeAI fills exactly cond1 to cond3
        /// into these slots.
        /// </summary>
        private const int MaxAICondition = 3; //AIの条件の上限

        //---------------------------

        private DragonCtrl _owner = null;
        private AIPlan[] _plans = null;
        private AICond[,] _conditions = null;
        private ActionRatioTable[] _actionTables = null;
        /// <summary>
        /// Seconds until the next decision; zero means UpdateInput decides on its next call.
        /// </summary>
        private float _thinkTimer = 0.0f;
        /// <summary>
        /// Index into _plans chosen at the last decision. It is -1 before the first decision or
        /// when no plan matched, and then the static default plan stands in.
        /// </summary>
        private int _lastSelectedPlan = -1; //プロパティ、デバッグ用

        //---------------------------

        public bool isHuman{
            get{ return false; }
        }
        //前回判定したプラン
        public AIPlan lastSelectPlan{
            get{ return ( _lastSelectedPlan < 0 ) ? _defaultPlan : _plans[ _lastSelectedPlan ];}
        }

        public void Initialize(DragonCtrl owner){
            _owner = owner;
        }

        public void InitializeAI(int setID){
            _thinkTimer = 0.0f;
            _lastSelectedPlan = -1;

            //強化データは使わないので、AI指定データは単純なフィルターで抽出可能
            List<AIPlan> aiPlans = new List<AIPlan>();
            // Keeps master-data order, which matters because DeterminePlan picks the last matching
            // plan.
            for(int i = 0; i < AIPlan.recoards.Length; i++){
                var plan = AIPlan.recoards[i];
                if(plan.setID != setID){
                    continue;
                }
                aiPlans.Add(plan);
            }

            _plans = aiPlans.ToArray();
            // One row per plan, one column per condition slot.
            _conditions = new AICond[_plans.Length, MaxAICondition];
            for(int i = 0; i < _plans.Length; i++){
                _conditions[i, 0] = _plans[i].cond1;
                _conditions[i, 1] = _plans[i].cond2;
                _conditions[i, 2] = _plans[i].cond3;
            }

            //テーブル作成
            _actionTables = new ActionRatioTable[_plans.Length];
            for(int i = 0; i < _plans.Length; i++){
                _actionTables[i] = new ActionRatioTable(_plans[i]);
            }

            // The None plan and its table are loaded once and reused by every later instance.
            if(_defaultPlan == null){
                _defaultPlan = AIPlan.Select(MasterEnum.AIPlan.None);
                _fallbackActionTable = new ActionRatioTable(_defaultPlan);
            }

            //インデックスメモ
            for(int i = (int)ActionKind.SpecialAttack; i < (int)ActionKind.MaxNum; i++){
                _specialIndicesByActionKind[i] = RetriveSpecialIndices((ActionKind)i);
            }
        }

        /// <summary>
        /// Per action kind, the positions in the owner's specials list that belong to that kind.
        /// </summary>
        private int[][] _specialIndicesByActionKind = new int[(int)ActionKind.MaxNum][];

        /// <summary>
        /// Attack takes every category other than Buff and Heal, None included, so each special
        /// falls under exactly one of the three special kinds.
        /// </summary>
        private int[] RetriveSpecialIndices(ActionKind actionKind){
            List<int> retIndices = new List<int>();
            DragonData dd = _owner.dragonData;
            for(int i = 0; i < dd.specials.Length; i++){
                App.MasterData.Special special = dd.specials.GetData(i);
                switch(actionKind){
                    case ActionKind.SpecialAttack:
                        if(special.category != MasterEnum.SpecialCategory.Buff && special.category != MasterEnum.SpecialCategory.Heal){
                            retIndices.Add(i);
                        }
                        break;
                    case ActionKind.SpecialBuff:
                        if(special.category == MasterEnum.SpecialCategory.Buff){
                            retIndices.Add(i);
                        }
                        break;
                    case ActionKind.SpecialHeal:
                        if(special.category == MasterEnum.SpecialCategory.Heal){
                            retIndices.Add(i);
                        }
                        break;
                }
            }
            return retIndices.ToArray();
        }

        public InputCommandType UpdateInput(float deltaTime)
        {
            // Clamping at zero makes the equality test below reliable. The first call after
            // InitializeAI decides at once because the timer starts at zero.
            _thinkTimer = Mathf.Max(0.0f, _thinkTimer - deltaTime);

            if(_thinkTimer == 0.0f){
                InputCommandType ret = DetermineInput();
                Debug.LogFormat("AIOperator:{0} InputCommand:{1}", _owner.side, ret);

                // Uses the plan DetermineInput just picked, so the next decision waits that plan's
                // thinkInterval; between decisions this method returns None.
                AIPlan plan = (_lastSelectedPlan < 0) ? _defaultPlan : _plans[_lastSelectedPlan];
                _thinkTimer = plan.thinkInterval;

                return ret;
            }
            return InputCommandType.None;
        }

        private InputCommandType DetermineInput(){
            //1. 現在の行動ロジックを決定
            //2. 行動ロジック毎のテーブルを参照し、各ロジックで実行出来る行動の内、1つを決定
            //3. 行動毎に特殊技の一覧から、その行動で実行可能な特殊技を抽出し、ランダムに1つ実行

            ActionRatioTable actionTable = null;
            _lastSelectedPlan = DeterminePlan();
            if(_lastSelectedPlan < 0){
                Debug.LogWarning("所有的AIPlan条件均失效。将会返回到默认行动。建议对初期状态的条件进行定义");
                actionTable = _fallbackActionTable;
            }else{
                actionTable = _actionTables[_lastSelectedPlan];
            }

            InputCommandType retType = InputCommandType.None;

            //どのタイプの行動が選択可能なのか判定
            bool[] choosableActionStatus = new bool[(int)ActionKind.MaxNum];
            // Up to three castable special positions per kind; numChoosableSpecial counts the
            // slots in use.
            int[,] choosableIndices = new int[(int)ActionKind.MaxNum,3];
            int[] numChoosableSpecial = new int[(int)ActionKind.MaxNum];
            for(int actionKind = 0; actionKind < (int)ActionKind.MaxNum; actionKind++){
                if(actionKind == (int)ActionKind.Idle){
                    choosableActionStatus[actionKind] = true;
                    continue;
                }

                for(int i = 0; i < _specialIndicesByActionKind[actionKind].Length; i++){
                    int specialIndex = _specialIndicesByActionKind[actionKind][i];
                    if(_owner.specialCtrl.IsCastable(specialIndex)){
                        choosableIndices[actionKind, numChoosableSpecial[actionKind]] = specialIndex;
                        numChoosableSpecial[actionKind]++;
                    }
                }

                choosableActionStatus[actionKind] = (numChoosableSpecial[actionKind] > 0);
            }
            // Logs the four kinds in enum order: attack, heal, buff, idle.
            Debug.LogFormat("AIOperator:{0} choosableActionStatus:{1}, {2}, {3}, {4}", _owner.side, choosableActionStatus[0], choosableActionStatus[1], choosableActionStatus[2], choosableActionStatus[3]);


            ActionKind actionKind2 = actionTable.ChooseAction(choosableActionStatus);
            // Idle matches no case here, so it yields None.
            switch(actionKind2){

                case ActionKind.SpecialAttack:
                case ActionKind.SpecialBuff:
                case ActionKind.SpecialHeal:
                    {
                        //指定した行動の特殊技インデックスの内から一つをランダムで選択
                        Debug.LogFormat("AIOperator:{0} Choosed Action:{1}", _owner.side, actionKind2);
                        int numChoosableIndices = numChoosableSpecial[(int)actionKind2];
                        if(numChoosableIndices > 0){
                            // Picks one castable special of the chosen kind at random. Positions
                            // 0, 1 and 2 map to the three push commands, and any other position
                            // leaves None.
                            switch(choosableIndices[(int)actionKind2, BattleRandom.Range(0, numChoosableIndices)]){
                                case 0:
                                    retType = InputCommandType.PushSpecial0;
                                    break;
                                case 1:
                                    retType = InputCommandType.PushSpecial1;
                                    break;
                                case 2:
                                    retType = InputCommandType.PushSpecial2;
                                    break;
                            }
                        }
                    }
                    break;
            }

            return retType;
        }

        /// <summary>
        /// Checks every plan and keeps the last one whose conditions hold, so later plans in
        /// master-data order override earlier ones; it returns -1 when none holds.
        /// </summary>
        private int DeterminePlan(){
            //優先度を考慮してAIの中から次に行動すべきAIプランを抽出

            int planIndex = -1;
            for(int iPlan = 0; iPlan < _plans.Length; iPlan++){

                //条件を掘り下げる
                bool result = false;
                bool joinByLogicalOr = false;
                // Conditions combine left to right without precedence, and each nextOp says how
                // the following condition joins the running result. For A AND B, a false A stops
                // the loop with false; a true A lets the result become B. For A OR B, the result
                // becomes B || A.
                for(int l = 0; l < _conditions.GetLength(1); l++){
                    AICond condition = _conditions[iPlan, l];
                    bool condResult = EvalCond(condition);
                    // reverse negates a condition before it is combined.
                    if(condition.reverse){
                        condResult = !condResult;
                    }

                    //条件判定
                    if(joinByLogicalOr){
                        result = (condResult || result);
                    }else{
                        result = condResult;
                    }

                    //次の条件をOR結合しようとしたらフラグおるわよ
                    joinByLogicalOr = false;

                    // None ends the chain; otherwise the loop also stops after the third slot.
                    if(condition.nextOp == MasterEnum.AILogicalOp.None){
                        break; //これ以降判定する必要はない
                    }else if(( condition.nextOp == MasterEnum.AILogicalOp.AND ) && ( result == false )){
                        break; //ANDでfalse出たしもう終わり
                    }else if(condition.nextOp == MasterEnum.AILogicalOp.OR){
                        joinByLogicalOr = true;
                    }
                }

                //全ての条件をクリアしていたら、そのプランを採用。
                if(result)
                {
                    planIndex = iPlan;
                }
            }
            return planIndex;
        }

        /// <summary>
        /// The None key is always true, so an empty slot passes; unknown keys and unknown
        /// comparison operators give false.
        /// </summary>
        private bool EvalCond(AICond condition){
            //自分と敵判定
            switch(condition.key){
                case MasterEnum.AICondKey.None:
                    {
                        return true;
                    }

                case MasterEnum.AICondKey.HP:
                    {
                        // subject selects the owner's own status or the enemy's.
                        var owner = ( condition.subject == MasterEnum.AICondSubject.MySelf ) ? _owner.status : _owner.enemy.status;
                        // intParam is a percentage here: 30 becomes 0.3 before the comparison with
                        // HPRate.
                        float rate = condition.intParam * 0.01f;
                        switch(condition.condOp){
                            case MasterEnum.AICondOp.LT:
                                return (owner.HPRate < rate);
                            case MasterEnum.AICondOp.LTEQ:
                                return (owner.HPRate <= rate);
                            case MasterEnum.AICondOp.EQ:
                                return (owner.HPRate == rate);
                            case MasterEnum.AICondOp.GTEQ:
                                return (owner.HPRate >= rate);
                            case MasterEnum.AICondOp.GT:
                                return (owner.HPRate > rate);
                        }
                    }
                    return false;

                case MasterEnum.AICondKey.HPAbs:
                    {
                        var owner = ( condition.subject == MasterEnum.AICondSubject.MySelf ) ? _owner.status : _owner.enemy.status;
                        switch(condition.condOp){
                            case MasterEnum.AICondOp.LT:
                                // HPAbs compares raw HP against intParam with no scaling.
                                return (owner.HP < condition.intParam);
                            case MasterEnum.AICondOp.LTEQ:
                                return (owner.HP <= condition.intParam);
                            case MasterEnum.AICondOp.EQ:
                                return (owner.HP == condition.intParam);
                            case MasterEnum.AICondOp.GTEQ:
                                return (owner.HP >= condition.intParam);
                            case MasterEnum.AICondOp.GT:
                                return (owner.HP > condition.intParam);
                        }
                    }
                    return false;

                case MasterEnum.AICondKey.SE:
                    {
                        var owner = ( condition.subject == MasterEnum.AICondSubject.MySelf ) ? _owner.status : _owner.enemy.status;
                        // Matches only when the subject has the effect's kind at exactly the
                        // effect's recorded level.
                        var stse = StatusEffect.Select(condition.SEParam);
                        return (owner.GetEffectLevel(stse.kind) == stse.level);
                    }

                case MasterEnum.AICondKey.SEK:
                    {
                        var owner = ( condition.subject == MasterEnum.AICondSubject.MySelf ) ? _owner.status : _owner.enemy.status;
                        // Checks the effect kind alone, without the level test that SE applies.
                        return (owner.IsEnabledEffect(condition.SEKParam));
                    }

                case MasterEnum.AICondKey.SPReady:
                    {
                        var owner = ( condition.subject == MasterEnum.AICondSubject.MySelf ) ? _owner.specialCtrl : _owner.enemy.specialCtrl;
                        // Compares how many specials are castable right now against intParam.
                        int currentCount = owner.GetCastableCount();
                        int compCount = condition.intParam;
                        switch(condition.condOp){
                            case MasterEnum.AICondOp.LT:
                                return (currentCount < compCount);
                            case MasterEnum.AICondOp.LTEQ:
                                return (currentCount <= compCount);
                            case MasterEnum.AICondOp.EQ:
                                return (currentCount == compCount);
                            case MasterEnum.AICondOp.GTEQ:
                                return (currentCount >= compCount);
                            case MasterEnum.AICondOp.GT:
                                return (currentCount > compCount);
                        }
                    }
                    return false;
            }

            return false;
        }

        //行動決定用のEnum
        private enum ActionKind{
            SpecialAttack = 0, //特殊技
            SpecialHeal,
            SpecialBuff,
            Idle,   //待機
            MaxNum, //ワークだから使っちゃだめ
        }        
        private static AIPlan _defaultPlan = null;
        private static ActionRatioTable _fallbackActionTable = null;
        //----------------------
        //テーブル
        private class ActionRatioTable{
            private float[] _table = new float[(int)ActionKind.MaxNum];

            public ActionRatioTable(AIPlan mstPlan){
                // Ratios are percentages in master data: 40 becomes 0.4.
                _table[(int)ActionKind.SpecialAttack] = mstPlan.spAttackRatio * 0.01f;
                _table[(int)ActionKind.SpecialHeal]   = mstPlan.spHealRatio * 0.01f;
                _table[(int)ActionKind.SpecialBuff]   = mstPlan.spBuffRatio * 0.01f;
                _table[(int)ActionKind.Idle]          = mstPlan.noneRatio * 0.01f;

                float sum = 0.0f;
                // Sums the three special ratios, excluding Idle. Idle then gets whatever remains
                // of 1, replacing noneRatio. Example: 40, 20 and 10 give Idle 0.3; a sum above 1
                // logs an error and Idle gets 0.
                for(int i = 0; i < ((int)ActionKind.MaxNum - 1); i++){
                    sum += _table[i];
                    if(sum > 1.0f){
                        Debug.LogError("行动选择占比合计超过了100");
                    }
                }
                _table[(int)ActionKind.Idle] = Mathf.Max(0.0f, 1.0f - sum);
            }

            /// <summary>
            /// Roulette choice over choosable kinds only: it draws within their total weight and
            /// subtracts each weight until the draw drops to zero or below. Example: attack 0.5,
            /// heal 0.2 (not castable), buff 0, idle 0.3 give a total of 0.8. A draw of 0.6 becomes
            /// 0.1 after attack, stays 0.1 after buff and goes negative at idle, so Idle is chosen.
            /// </summary>
            public ActionKind ChooseAction(bool[] actionChoosableStatus){
                Assert.IsTrue(actionChoosableStatus.Length == (int)ActionKind.MaxNum);

                float totalRatio = 0.0f;
                for(int i = 0; i < (int)ActionKind.MaxNum; i++){
                    if(!actionChoosableStatus[i]){
                        continue;
                    }
                    totalRatio += _table[i];
                }

                float random = BattleRandom.Range(0.0f, totalRatio);
                for(int i = 0; i < (int)ActionKind.MaxNum; i++){
                    if(!actionChoosableStatus[i]){
                        continue;
                    }

                    random -= _table[i];
                    if(random <= 0.0f){
                        return (ActionKind)i;
                    }
                }
                // Reached only when no choosable weight brings the draw to zero or below.
                return ActionKind.Idle;
            }
        }
    }
}
