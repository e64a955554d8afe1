/*
 * Shuffles a range of a list in place, each position swapped with a random position at or after
 * it; a negative length runs to the list's end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace App {
    public static class ListExtension {
        public static void Shuffle<T>(this IList<T> This, int startIndex = 0, int length = -1) {
            if (length < 0) { length = This.Count - startIndex; }
            if (length == 0) { return; }
            for (int i = startIndex; i < startIndex + length; i++) {
                var ri = UnityEngine.Random.Range(i, startIndex + length);
                var tmp = This[i];
                This[i] = This[ri];
                This[ri] = tmp;
            }
        }
    }
}
