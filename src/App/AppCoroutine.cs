/*
 * Runs enumerators as coroutines on the single shared instance and tracks each by an integer
 * handle, so callers can stop or query one without holding a Coroutine object. Run registers an
 * Item, RunItem forwards the enumerator's yields and removes the item when it finishes, and Stop
 * and IsRun search the list by that handle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace App
{
    public class AppCoroutine : SingletoneMonoBehaviour<AppCoroutine>
    {
        private class Item
        {
            public Coroutine _coroutine;
            public int _hash;
        }

        private List<Item> _items = new List<Item>();




        public static int Run(IEnumerator enumrator)
        {
            Item item = new Item();
            // Added before StartCoroutine, because that call advances the enumerator at once; an
            // enumerator that ends without yielding removes its item during that call.
            instance._items.Add(item);
            item._hash = item.GetHashCode();
            Coroutine cor = instance.StartCoroutine(instance.RunItem(enumrator, item));
            item._coroutine = cor;
            return item._hash;
        }

        private IEnumerator RunItem(IEnumerator enumrator, Item item)
        {
            while (enumrator.MoveNext())
            {
                yield return enumrator.Current;
            }
            _items.Remove(item);
        }

        public static void Stop(int hash)
        {
            for (int i = 0; i < instance._items.Count; i++)
            {
                if (instance._items[i]._hash == hash)
                {
                    instance.StopCoroutine(instance._items[i]._coroutine);
                    instance._items.RemoveAt(i);
                    break;
                }
            }
        }

        public static bool IsRun(int hash)
        {
            for (int i = 0; i < instance._items.Count; i++)
            {
                if (instance._items[i]._hash == hash)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
