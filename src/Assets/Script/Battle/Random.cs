using UnityEngine;
using System;
using System.Diagnostics;

namespace App.Battle{
    public class BattleRandom{
        static Xorshift _rnd;
        static bool _log = false;
        public static void Initialize(int seed, int ID, bool log){
            _rnd = new Xorshift((ulong)seed);
            _log = log;
        }
        static int _ID = 0;
        public static float value{
            get{
                float v = _rnd.Value();
                if(_log){
                    StackTrace stackTrace = new StackTrace(true);
                    StackFrame callp = stackTrace.GetFrame(1);
                    UnityEngine.Debug.LogFormat("## BattleRandom{0}.value = {1} ... {2}\n--- {3}", _ID, v, _rnd, callp);
                }
                return v;
            }
        }

        public static int Range(int min, int max){
            int v = _rnd.Next(min, max);
            if(_log){
                StackTrace stackTrace = new StackTrace(true);
                StackFrame callp = stackTrace.GetFrame(1);
                UnityEngine.Debug.LogFormat("## BattleRandom{0}.Range({1}, {2}) = {3} ... {4}\n--- {5}", _ID, min, max, v, _rnd, callp);
            }
            return v;
        }

        public static float Range(float min, float max){
            float v = ((max - min) * _rnd.Value() + min);
            if(_log){
                StackTrace stackTrace = new StackTrace(true);
                StackFrame callp = stackTrace.GetFrame(1);
                UnityEngine.Debug.LogFormat("## BattleRandom{0}.Range({1}, {2}) = {3} ... {4}\n--- {5}", _ID, min, max, v, _rnd, callp);
            }
            return v;
        }
    }    
}
