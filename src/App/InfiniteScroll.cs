using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace App
{
    /// <summary>
    /// ページ送りのスクロール。最初の子をページの雛形として、ページごとに複製して並べる
    /// </summary>
    public class InfiniteScroll : MonoBehaviour
    {
        public enum Direction
        {
            Vertical,
            Horizontal,
        }

        [Serializable]
        public class ViewItemChangeEvent : UnityEvent<int>
        {
        }

        public Direction direction = Direction.Horizontal;

        /// 1ページの幅（縦なら高さ）
        public float itemScale = 100f;

        /// 表示ページが変わったとき
        public ViewItemChangeEvent onViewItemChange = new ViewItemChangeEvent();

        private Action<int, GameObject> _onUpdateItem;
        private GameObject _template;
        private readonly List<GameObject> _pages = new List<GameObject>();
        private int _maxItem;

        public void Initialize(Action<int, GameObject> onUpdateItem)
        {
            _onUpdateItem = onUpdateItem;
            // Initialize must run before SetMaxScrollItem, which clones this first child; it stays
            // hidden and is never counted as a page.
            _template = transform.GetChild(0).gameObject;
            _template.SetActive(false);
        }

        /// ページ数を設定する
        public void SetMaxScrollItem(int max)
        {
            _maxItem = max;
            // Pages are only ever added, never destroyed; lowering max deactivates the surplus
            // pages so they can be reused when it grows again.
            while (_pages.Count < max)
            {
                var page = Instantiate(_template);
                page.transform.SetParent(transform, false);
                page.name = _template.name + _pages.Count;
                var pos = new Vector2(0f, 0f);
                // Pages are laid out from the origin at itemScale steps, e.g. with itemScale 100
                // the third page (count 2) sits at x=200, or y=-200 when vertical.
                if (direction == Direction.Vertical) pos.y = -itemScale * _pages.Count;
                else pos.x = itemScale * _pages.Count;
                ((RectTransform)page.transform).anchoredPosition = pos;
                // Setup runs once per new page, before RefreshScrollItem assigns its index.
                page.GetComponentInChildren<UIScrollItemsRoot>(true).Setup();
                _pages.Add(page);
            }
            for (var i = 0; i < _pages.Count; i++)
            {
                _pages[i].SetActive(i < max);
            }
            RefreshScrollItem();
        }

        /// 指定ページを表示する（表示中の項目も更新する）
        public void SetViewItemIndex(int index)
        {
            RefreshScrollItem();
            var pos = new Vector2(0f, 0f);
            // The content moves opposite to the page layout, so with itemScale 100, index 2 shifts
            // it to x=-200 and brings page 2 to the origin.
            if (direction == Direction.Vertical) pos.y = itemScale * index;
            else pos.x = -itemScale * index;
            ((RectTransform)transform).anchoredPosition = pos;
            onViewItemChange.Invoke(index);
        }

        /// 全ページの表示を更新する
        public void RefreshScrollItem()
        {
            PerformPages((index, page) =>
            {
                page.GetComponentInChildren<UIScrollItemsRoot>(true).index = index;
                _onUpdateItem(index, page);
            });
        }

        public void PerformPages(Action<int, GameObject> action)
        {
            // Loops up to _maxItem, not _pages.Count, so inactive surplus pages are skipped;
            // SetMaxScrollItem must have run first or the list is too short.
            for (var i = 0; i < _maxItem; i++)
            {
                action(i, _pages[i]);
            }
        }

        /// 指定itemIndexの項目に処理をする
        public void PerformItemInPages<T>(int itemIndex, Action<T> action) where T : UIScrollItemBase
        {
            PerformPages((index, page) =>
            {
                foreach (var item in page.GetComponentInChildren<UIScrollItemsRoot>(true).uiItems)
                {
                    if (item.itemIndex == itemIndex && item is T)
                    {
                        action((T)item);
                    }
                }
            });
        }
    }
}
