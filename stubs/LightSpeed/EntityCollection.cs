// Stands in for Mindscape.LightSpeed's EntityCollection<T> (the one-to-many side of an
// association). The list of members is stored with its owner; ItemAdded/ItemRemoved let the owning
// entity keep the reverse side of the association in step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Mindscape.LightSpeed
{
    /// <summary>Event data naming the entity that joined or left a collection.</summary>
    public class EntityCollectionChangedEventArgs<T> : EventArgs where T : Entity
    {
        public EntityCollectionChangedEventArgs(T item)
        {
            Item = item;
        }

        public T Item { get; private set; }
    }

    internal interface IEntityCollection : IEnumerable
    {
        Type ItemType { get; }
        void LoadItems(IEnumerable items);
    }

    [Serializable]
    public class EntityCollection<T> : Collection<T>, IEntityCollection where T : Entity
    {
        [field: NonSerialized]
        public event EventHandler<EntityCollectionChangedEventArgs<T>> ItemAdded;

        [field: NonSerialized]
        public event EventHandler<EntityCollectionChangedEventArgs<T>> ItemRemoved;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in new List<T>(items))
                Add(item);
        }

        /// <summary>An entity is held once: adding a member again changes nothing.</summary>
        protected override void InsertItem(int index, T item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            if (Contains(item))
                return;
            base.InsertItem(index, item);
            var handler = ItemAdded;
            if (handler != null)
                handler(this, new EntityCollectionChangedEventArgs<T>(item));
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            var handler = ItemRemoved;
            if (handler != null)
                handler(this, new EntityCollectionChangedEventArgs<T>(item));
        }

        protected override void SetItem(int index, T item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }

        Type IEntityCollection.ItemType
        {
            get { return typeof(T); }
        }

        /// <summary>Fills the collection from the database without raising events.</summary>
        void IEntityCollection.LoadItems(IEnumerable items)
        {
            Items.Clear();
            foreach (T item in items)
                Items.Add(item);
        }
    }
}
