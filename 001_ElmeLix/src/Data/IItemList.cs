/*
 * Declares a generic list contract for T, whose implementers expose the backing List<T> itself, a
 * settable position Idx, a read-only Current and the usual collection operations.
 */
using System.Collections.Generic;

namespace ElmeLix.Data
{
    /// <summary>
    /// ISort
    /// </summary>
    public interface IItemList<T>
    {
        List<T> ItemList { get; set; }
        int Idx { get; set; }
        T Current { get; }
        T this[int index] { get; }
        int Count { get; }
        void Add(T item);
        void Remove(T item);
        void Clear();
        bool Contains(T item);
    }
}
