/*
 * Wraps a List<T> with indexed get and set, add, remove, contains and count. Each of these list
 * operations locks one shared object, so concurrent calls through them run one at a time. The list
 * is not created here, so ItemList must be assigned before any of these members is used. A cursor
 * index starting at -1 selects Current and is put back by Reset; no method here advances it. The
 * run and modified flags and the parent Form are only stored and returned.
 */
using System.Collections.Generic;

namespace ElmeLix.Data
{
    using System;
    using System.Windows.Forms;

    public abstract class ItemListBase<T> : IItemList<T>
    {
        /// <summary>
        /// Protected so subclasses can lock on the same object. Idx, IsModified, ItemList and
        /// Parent are read and written without this lock.
        /// </summary>
        protected object m_lock = new object();
        public bool m_bRun;
        public bool m_bModified;
        public List<T> m_itemList;
        /// <summary>
        /// Cursor read by Current. A value of -1 means no item is selected yet.
        /// </summary>
        private int m_idx = -1;
        private Form m_parent;

        protected ItemListBase()
        {
        }

        public bool IsRun
        {
            get
            {
                return this.m_bRun;
            }
        }

        public bool IsModified
        {
            get
            {
                return this.m_bModified;
            }
            set
            {
                this.m_bModified = value;
            }
        }

        public List<T> ItemList
        {
            get
            {
                return this.m_itemList;
            }
            set
            {
                this.m_itemList = value;
            }
        }

        public int Idx
        {
            get
            {
                return this.m_idx;
            }
            set
            {
                this.m_idx = value;
            }
        }

        public void Reset()
        {
            this.m_idx = -1;
        }

        /// <summary>
        /// Reading Current while Idx is -1 or past the end throws ArgumentOutOfRangeException from
        /// the list.
        /// </summary>
        public T Current
        {
            get
            {
                lock (this.m_lock)
                    return this.m_itemList[this.m_idx];
            }
        }

        public T this[int idx]
        {
            get
            {
                lock (this.m_lock)
                    return this.m_itemList[idx];
            }
            set
            {
                lock (this.m_lock)
                    this.m_itemList[idx] = value;
            }
        }

        public T Get(int idx)
        {
            lock (this.m_lock)
                return this.m_itemList[idx];
        }

        public void Set(int idx, T item)
        {
            lock (this.m_lock)
                this.m_itemList[idx] = item;
        }

        public int Count
        {
            get
            {
                lock (this.m_lock)
                    return this.m_itemList.Count;
            }
        }

        /// <summary>
        /// Empties the list but leaves Idx unchanged, so Reset must be called separately when the
        /// cursor should start over.
        /// </summary>
        public virtual void Clear()
        {
            lock (this.m_lock)
                this.m_itemList.Clear();
        }

        public void Add(T item)
        {
            lock (this.m_lock)
                this.m_itemList.Add(item);
        }

        /// <summary>
        /// Removes only the first item equal to the argument, and does nothing if no item matches.
        /// </summary>
        public virtual void Remove(T item)
        {
            lock (this.m_lock)
                this.m_itemList.Remove(item);
        }

        /// <summary>
        /// Later items shift down by one, so indexes kept elsewhere, Idx among them, may then point
        /// at a different item.
        /// </summary>
        public virtual void Remove(int idx)
        {
            lock (this.m_lock)
                this.m_itemList.RemoveAt(idx);
        }

        public bool Contains(T item)
        {
            lock (this.m_lock)
                return this.m_itemList.Contains(item);
        }

        public Form Parent
        {
            get
            {
                return this.m_parent;
            }
            set
            {
                this.m_parent = value;
            }
        }
    }
}
