using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace SortComparers
{
    /// <summary>
    /// 排序算法
    /// </summary>
    /// <typeparam name="T"></typeparam>
    class PropertyComparer<T> : IComparer<T>
    {
        private PropertyDescriptor property; 	//进行排序的属性
        private ListSortDirection direction;	//排序方向
        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            this.property = property;
            this.direction = direction;
        }
        //比较两个数据大小,实现IComparer接口中的方法
        public int Compare(T x, T y)
        {
            // The property is looked up by name on each item's runtime type, so it must exist
            // there. A null x or y throws.
            object x1 = x.GetType().GetProperty(this.property.Name).GetValue(x, null);
            object y1 = y.GetType().GetProperty(this.property.Name).GetValue(y, null);
            int compareValue;
            if (x1 is IComparable)
            {
                compareValue = ((IComparable)x1).CompareTo(y1);
            }
            else if (object.Equals(x1, y1))
            {
                compareValue = 0;
            }
            else
            {
                // Values that cannot be compared and are not equal are ordered by their ToString
                // text; a null value counts as empty text.
                compareValue = Convert.ToString(x1).CompareTo(Convert.ToString(y1));
            }
            //根据relust的值是否>= 0判断是确定升序显示还是降序显示
            if (this.direction == ListSortDirection.Ascending)        //升序显示
            {
                return compareValue;
            }
            else
            {     //降序
                // Descending order just negates the ascending result.
                return compareValue * -1;
            }
        }
        //判断指定的对象是否等于当前对象
        public bool AreEqual(T xWord, T yWord)
        {
            return xWord.Equals(yWord);
        }
        //获取指定对象的哈希值
        public int GetHashCodeOf(T obj)
        {
            return obj.GetHashCode();
        }
    }
}
