/*
 * A Lua-facing MonoBehaviour that forwards list building, paging, selection, position resets and
 * removals to an EX_ScrollView. Drag moves go to an NGUI UIScrollView; both objects are assigned
 * in the editor. Lua creates items with CreateScrollViewItem, passes them to Initialize, then
 * drives paging or position resets. Results come back as ScrollViewItem objects or Lua tables.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace GameKit
{

    [CustomLuaClass]
    public class GKUIScrollView : MonoBehaviour
    {
        [SerializeField]
        private UIScrollView mScrollView;
        [SerializeField]
        private EX_ScrollView mEx_scrollView;

        public UIScrollView ScrollView { get { return mScrollView; } }
        public EX_ScrollView ExScrollView { get { return mEx_scrollView; } }

        /// <summary>
        /// Evaluated on every read, through the subclass's centre search.
        /// </summary>
        public ScrollViewItem CurrentCenterItem { get { return mEx_scrollView.currentCenterItem(); } }

        public GameObject ScrollViewItemPrefab { get { return mEx_scrollView.ScrollViewItemPrefab.gameObject; } }

        void Start()
        {

        }

        void Update()
        {

        }

        public List<ScrollViewItem> Items { get { return mEx_scrollView.Items; } }

        /// <summary>
        /// 根据代码生成GameObject
        /// </summary>
        /// <param name="items"></param>
        /// <param name="space"></param>
        [DoNotToLua]
        public void Initialize(List<ScrollViewItem> items, int space)
        {
            // Marked DoNotToLua, so calls from Lua reach the LuaTable overload below.
            mEx_scrollView.Initialize(items, space);
        }

        /// <summary>
        /// Keeps only table values that are ScrollViewItem, in the table's enumeration order, and
        /// silently drops everything else.
        /// </summary>
        public void Initialize(LuaTable items, int space)
        {
            List<ScrollViewItem> list = new List<ScrollViewItem>();
            foreach(LuaTable.TablePair pair in items)
            {
                if (pair.value is ScrollViewItem)
                {
                    list.Add(pair.value as ScrollViewItem);
                }
            }

            mEx_scrollView.Initialize(list, space);
        }


        /// <summary>
        /// Clones the item prefab under the UIScrollView object and sets its id. The item does not
        /// join Items until it is passed to Initialize.
        /// </summary>
        public ScrollViewItem CreateScrollViewItem(int itemId)
        {
            GameObject PrefabGO = ScrollViewItemPrefab;
            GameObject item = GameObjectUtil.CreateGameObject(PrefabGO, mScrollView.gameObject);
            ScrollViewItem scrollViewItem = ComponentUtil.GetComponent<ScrollViewItem>(item);
            scrollViewItem.ItemId = itemId;
            return scrollViewItem;
        }

        /// <summary>
        /// 清除实例化的节点
        /// </summary>
        public void Clear()
        {
            mEx_scrollView.Clear();
        }

        public void PagingNext()
        {
            mEx_scrollView.Paging(EX_ScrollView.PagingDirection.PagingNext);
        }

        public void PagingPrevious()
        {
            mEx_scrollView.Paging(EX_ScrollView.PagingDirection.PagingPrevious);
        }

        /// <summary>
        /// True whenever nextItem finds an item. For an endless list with a 0..0 range and several
        /// items, wrapping keeps it true.
        /// </summary>
        public bool HasNextPage()
        {
            return mEx_scrollView.nextItem() != null;
        }

        public bool HasPreviousPage()
        {
            return mEx_scrollView.previousItem() != null;
        }

        public void MakeCenter(ScrollViewItem item)
        {
            mEx_scrollView.MakeCenter(item);
        }

        public ScrollViewItem GetNextItem()
        {
            return mEx_scrollView.nextItem();
        }

        public ScrollViewItem GetPreviousItem()
        {
            return mEx_scrollView.previousItem();
        }

        public UIScrollView GetScrollView()
        {
            return mScrollView;
        }

        /// <summary>
        /// 将选中的数据ID转换为LuaTable
        /// </summary>
        /// <returns></returns>
        public LuaTable GetSelectedData()
        {
            // Returns null when nothing is selected; otherwise a Lua array indexed from 1, so ids
            // [4, 9] become {[1]=4, [2]=9}.
            List<int> dataIds = mEx_scrollView.GetSelectedData();

            if (dataIds == null || dataIds.Count == 0)
            {
                return null;
            }

            // 按照  ExHandlerTable的逻辑, 从一个lua table到另一个lua table 格式的转换. 
            LuaTable table = new LuaTable(AppMain.LuaServer.luaState); // LuaTable默认的构造函数始终会抛出异常. unity的LuaState构造LuaTable
            for (int i = 0; i < dataIds.Count; i++)
            {
                table[i + 1] = dataIds[i];
            }

            return table;
        }

        /// <summary>
        /// 这是那个给invoke 用于传索引的 luafunction.
        /// </summary>
        public void SetOnCenterCallback(LuaFunction luaFunction)
        {
            // The callback is stored on the EX_ScrollView. The onCenter handler is wired only when
            // a UICenterOnChild exists, and it reads OnCenterCallback at each call, so a later
            // assignment takes effect.
            mEx_scrollView.OnCenterCallback = luaFunction;
            UICenterOnChild center = mEx_scrollView.getCenterOnChild();
            if (center != null)
            {
                center.onCenter = (GameObject centerObject) => {
                    // Centring events with no object, or on an object without a ScrollViewItem,
                    // are ignored; otherwise the item's id is passed to Lua.
                    if (centerObject == null)
                    {
                        return;
                    }

                    ScrollViewItem viewItem = centerObject.GetComponent<ScrollViewItem>();
                    if (viewItem != null)
                    {
                        mEx_scrollView.OnCenterCallback.call(viewItem.ItemId);
                    }
                };
            }
        }

        /// <summary>
        /// EX_ScrollView 中更具有实际使用意义的方法
        /// </summary>
        public void Reposition(bool animation)
        {
            mEx_scrollView.Reposition(animation);
        }

        /// <summary>
        /// 按照LuaTable中的坐标重置各项的位置
        /// </summary>
        /// <param name="table"></param>
        public void ResetPosition(LuaTable table)
        {
            mEx_scrollView.ResetPosition(table);
        }

        /// <summary>
        /// 按照LuaTable中的坐标重置各项的位置, 带动画
        /// </summary>
        /// <param name="table"></param>
        public void ResetPositionAnimate(LuaTable table)
        {
            mEx_scrollView.ResetPositionAnimate(table);
        }

        /// <summary>
        /// 按照LuaTable中的坐标重置各项的位置, 并保持原来的滑动位置
        /// </summary>
        /// <param name="table"></param>
        public void ResetPositionToOld(LuaTable table)
        {
            mEx_scrollView.ResetPositionToOld(table);
        }

        // Drag Scroll View
        public void MoveRelative(Vector3 relative)
        {
            mScrollView.MoveRelative(relative);
        }

        /// <summary>
        /// Scalar overloads let Lua pass plain numbers instead of a Vector3.
        /// </summary>
        public void MoveRelativeScalar(float x, float y, float z)
        {
            mScrollView.MoveRelative(new Vector3(x, y, z));
        }

        public void MoveAbsolute(Vector3 absolute)
        {
            mScrollView.MoveAbsolute(absolute);
        }

        public void MoveAbsoluteScalar(float x, float y, float z)
        {
            mScrollView.MoveAbsolute(new Vector3(x, y, z));
        }

        /// <summary>
        /// Passes the delta straight to UIScrollView.Scroll.
        /// </summary>
        public void Scroll(float delta)
        {
            mScrollView.Scroll(delta);
        }

        /// <summary>
        /// Description of method RemoveItem.
        /// </summary>
        /// <param name="itemId"> - 需要删除的ScrollViewItemID.</param> 
        /// <returns name="removeItem"> - return ScrollViewItem.</returns>
        public ScrollViewItem RemoveItem(int itemId)
        {
            // The result depends on the subclass; for EX_ScrollViewReadyMade it is always null.
            return mEx_scrollView.RemoveItem(itemId);
        }

        /// <summary>
        /// Description of method RemoveItemList.
        /// </summary>
        /// <param name="itemIdList"> - 需要删除的ScrollViewItemID列表.</param> 
        /// <returns name="removeItems"> - return ScrollViewItem List.</returns>
        public List<ScrollViewItem> RemoveItemList(List<int> itemIdList)
        {
            // Null when nothing matched, and always null for EX_ScrollViewReadyMade.
            return mEx_scrollView.RemoveItemList(itemIdList);
        }
    };
};
