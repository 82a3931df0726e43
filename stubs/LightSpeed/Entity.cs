// Stands in for Mindscape.LightSpeed's Entity and Entity<TId> (the base classes of the ORM's
// persistent objects). An entity belongs to at most one unit of work, which gives it its identity
// when it is added and stores its fields in the database file.
using System;

namespace Mindscape.LightSpeed
{
    /// <summary>Base of every persistent object.</summary>
    [Serializable]
    public abstract class Entity
    {
        [NonSerialized]
        private IUnitOfWork _unitOfWork;

        /// <summary>The unit of work the entity was added to or loaded by; null while detached.</summary>
        public IUnitOfWork UnitOfWork
        {
            get { return _unitOfWork; }
            internal set { _unitOfWork = value; }
        }

        /// <summary>The identity as an object; zero/default until a unit of work assigns it.</summary>
        internal abstract object IdValue { get; set; }
    }

    /// <summary>Base of a persistent object whose identity is of type TId.</summary>
    [Serializable]
    public abstract class Entity<TId> : Entity
    {
        private TId _id;

        public TId Id
        {
            get { return _id; }
        }

        internal override object IdValue
        {
            get { return _id; }
            set { _id = (TId)Convert.ChangeType(value, typeof(TId)); }
        }
    }

    /// <summary>Marks a field of an entity that is not stored.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TransientAttribute : Attribute
    {
    }
}
