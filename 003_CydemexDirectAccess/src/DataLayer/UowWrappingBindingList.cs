using System.Collections.Generic;
using System.Linq;
using Mindscape.LightSpeed;
using System.ComponentModel;

namespace Cydemex.DirectAccess.DataLayer
{
    public class UowWrappingBindingList<T> : BindingList<T> where T : Entity
    {
        readonly IUnitOfWork m_uow;

        /// <summary>
        /// The initial items are copied into the list without passing through InsertItem, so they
        /// are not added to the unit of work again.
        /// </summary>
        public UowWrappingBindingList(IUnitOfWork uow, IEnumerable<T> ts)
            : base(ts.ToList())
        {
            m_uow = uow;
        }

        /// <summary>
        /// This method is for removing item from the "underlying" data store AND THEN the bindinglist.
        /// Do not use this method directly
        /// </summary>
        /// <param name="index"></param>
        protected override void RemoveItem(int index)
        {
            // Read the entity before base.RemoveItem shifts the list.
            Entity entity = (Entity)this[index];
            m_uow.Remove(entity);

            base.RemoveItem(index);
        }

        protected override void InsertItem(int index, T item)
        {
            // The unit of work comes first: if Add throws, the list is left unchanged.
            m_uow.Add(item);
            base.InsertItem(index, item);
        }
    }
}
