/*
 * Routes every battle random draw through one static Xorshift generator and writes each drawn
 * value to an in-memory stream. Initialize must run before any draw: it seeds the generator and
 * starts a fresh record. CalcCRC appends the given outcome values and returns a CRC32 over
 * everything written. Two runs with the same seed, the same draws and the same outcome therefore
 * give the same checksum.
 */
using UnityEngine;
using System;
using System.Diagnostics;

namespace App.Battle{
    public class BattleRandom{
        static Xorshift _rnd;
        static bool _log = false;
        static System.IO.BinaryWriter _record;   // 引いた乱数の記録（バトルCRC用）
        public static void Initialize(int seed, int ID, bool log){
            _rnd = new Xorshift((ulong)seed);
            _log = log;
            _record = new System.IO.BinaryWriter(new System.IO.MemoryStream());
        }

        /// <summary> このバトルで引いた乱数と結果のCRC </summary>
        public static uint CalcCRC(params float[] outcome){
            // Outcome values are written after the draws, so they become part of the checksum too.
            foreach(var v in outcome){ _record.Write(v); }
            return CRC32.Calc(((System.IO.MemoryStream)_record.BaseStream).ToArray());
        }
        static int _ID = 0;
        public static float value{
            get{
                float v = _rnd.Value();
                // Every draw is recorded in call order, so the checksum also depends on how many
                // draws were made and in what order.
                _record.Write(v);
                if(_log){
                    StackTrace stackTrace = new StackTrace(true);
                    // Frame 1 of the stack trace is the caller of this member, which goes into the
                    // log line.
                    StackFrame callp = stackTrace.GetFrame(1);
                    UnityEngine.Debug.LogFormat("## BattleRandom{0}.value = {1} ... {2}\n--- {3}", _ID, v, _rnd, callp);
                }
                return v;
            }
        }

        public static int Range(int min, int max){
            int v = _rnd.Next(min, max);
            _record.Write(v);
            if(_log){
                StackTrace stackTrace = new StackTrace(true);
                StackFrame callp = stackTrace.GetFrame(1);
                UnityEngine.Debug.LogFormat("## BattleRandom{0}.Range({1}, {2}) = {3} ... {4}\n--- {5}", _ID, min, max, v, _rnd, callp);
            }
            return v;
        }

        public static float Range(float min, float max){
            // Scales the generator value into the range: a value of 0.25 with Range(2, 6) gives 3.
            float v = ((max - min) * _rnd.Value() + min);
            _record.Write(v);
            if(_log){
                StackTrace stackTrace = new StackTrace(true);
                StackFrame callp = stackTrace.GetFrame(1);
                UnityEngine.Debug.LogFormat("## BattleRandom{0}.Range({1}, {2}) = {3} ... {4}\n--- {5}", _ID, min, max, v, _rnd, callp);
            }
            return v;
        }
    }    
}
