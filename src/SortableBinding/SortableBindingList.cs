/*
 * A BindingList that sorts itself in place by one property, so that a bound DataGridView can sort
 * it. ApplySortCore hands the stored List<T> to PropertyComparer, which reads the property by name
 * through reflection. It then records the sort property and direction and raises a Reset, so bound
 * controls re-read every item. RemoveSortCore only clears the sorted flag, and the items keep
 * their sorted order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SortComparers;

namespace SortableBinding
{
    /// <summary>
    /// 支持排序的绑定列表
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SortableBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// These values are reported through IsSortedCore, SortPropertyCore and SortDirectionCore;
        /// until the first sort they stay false, null and Ascending.
        /// </summary>
        private bool isSorted;                   //是否已经进行排序
        private PropertyDescriptor property;    //进行排序的属性
        private ListSortDirection direction;   //按照什么方向进行排序

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SortableBindingList()
        { }
        #endregion

        #region 是否排序
        /// <summary>
        /// 获取一个值，该值指示列表是否已经排序
        /// </summary>
        protected override bool IsSortedCore { get { return isSorted; } }
        #endregion
        #region 获取是否支持排序  
        /// <summary>
        /// 获取一个值，该值指示是否支持排序
        /// </summary>
        protected override bool SupportsSortingCore { get { return true; } }
        #endregion
        #region 排序方式
        /// <summary>
        /// 按照什么方向进行排序
        /// </summary>
        protected override ListSortDirection SortDirectionCore { get { return direction; } }
        #endregion
        #region 属性描述符
        /// <summary>
        /// 进行排序的属性
        /// </summary>
        protected override PropertyDescriptor SortPropertyCore { get { return property; } }
        #endregion
        #region 指定是否支持按指定的PropertyDescriptor搜索，始终返回true
        /// <summary>
        /// 指定是否支持按指定的PropertyDescriptor搜索
        /// </summary>
        protected override bool SupportsSearchingCore { get { return true; } }
        #endregion
        #region 进行排序
        /// <summary>
        /// 进行排序
        /// </summary>
        /// <param name="property"></param>
        /// <param name="direction"></param>
        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // With the parameterless constructor the list wraps a new List<T>, so this cast
            // succeeds and the items are reordered inside the list itself.
            List<T> unsortedItems = this.Items as List<T>;//把列表中的项转换为List<T>类型的变量
            if (unsortedItems != null)
            {
                PropertyComparer<T> pc = new PropertyComparer<T>(property, direction);//初始化用于比较的对象
                (unsortedItems).Sort(pc);	//按照属性进行排序
                isSorted = true;  //通知列表已经排序
            }
            else
            {
                // If the wrapped list is not a List<T>, nothing is reordered and the list reports
                // itself unsorted; the property and direction are still recorded and a Reset is
                // still raised.
                isSorted = false; //不需要排序，通知列表不排序
            }
            this.property = property;
            this.direction = direction;
            //重新绑定排序的数据
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        /// <summary>
        /// 取消排序
        /// </summary>
        protected override void RemoveSortCore()
        {
            isSorted = false;
            //重置绑定为默认情况下的数据
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        #region 排序函数
        /// <summary>
        /// 排序函数
        /// </summary>
        /// <param name="property"></param>
        /// <param name="direction"></param>
        public void Sort(PropertyDescriptor property, ListSortDirection direction)
        {
            // Calls ApplySortCore directly, so calling code can sort without going through
            // IBindingList.ApplySort; the Reset event is raised the same way.
            ApplySortCore(property, direction);
        }
        #endregion  
        #endregion
    }
}
