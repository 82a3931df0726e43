// Stands in for Mindscape.LightSpeed's IUnitOfWork, LightSpeedContext and their unit of work (the
// ORM's session over a database). Here the database is one file: a unit of work reads every stored
// entity from it when it is created and writes every entity it holds back to it on SaveChanges.
// Entities reached from an added entity (through entity fields and EntityCollection fields) are
// added with it, as the ORM cascades. Identities come from one counter for the whole file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Mindscape.LightSpeed
{
    public interface IUnitOfWork : IDisposable
    {
        void Add(Entity entity);
        void Remove(Entity entity);
        void SaveChanges();
        IList<TEntity> Find<TEntity>() where TEntity : Entity;
        TEntity FindById<TEntity>(object id) where TEntity : Entity;
        IQueryable<TEntity> Query<TEntity>() where TEntity : Entity;
    }

    /// <summary>Where the database is: ConnectionString is the path of the database file.</summary>
    public class LightSpeedContext
    {
        public LightSpeedContext()
        {
        }

        public LightSpeedContext(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public IUnitOfWork CreateUnitOfWork()
        {
            if (string.IsNullOrEmpty(ConnectionString))
                throw new InvalidOperationException("No connection string.");
            return new UnitOfWork(ConnectionString);
        }
    }

    internal sealed class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new ReferenceComparer();

        public new bool Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(object obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }

    internal sealed class UnitOfWork : IUnitOfWork
    {
        private readonly string _path;
        private readonly List<Entity> _entities = new List<Entity>();
        private readonly HashSet<object> _tracked = new HashSet<object>(ReferenceComparer.Instance);
        private readonly HashSet<object> _removed = new HashSet<object>(ReferenceComparer.Instance);
        private long _lastId;
        private bool _disposed;

        public UnitOfWork(string path)
        {
            _path = path;
            if (File.Exists(path))
            {
                long lastId;
                foreach (var entity in EntityStore.Read(path, out lastId))
                {
                    entity.UnitOfWork = this;
                    _entities.Add(entity);
                    _tracked.Add(entity);
                }
                _lastId = lastId;
            }
        }

        public void Add(Entity entity)
        {
            CheckOpen();
            if (entity == null)
                throw new ArgumentNullException("entity");
            _removed.Remove(entity);
            Attach(entity);
        }

        public void Remove(Entity entity)
        {
            CheckOpen();
            if (entity == null)
                throw new ArgumentNullException("entity");
            if (_tracked.Remove(entity))
                _entities.Remove(entity);
            _removed.Add(entity);
        }

        public void SaveChanges()
        {
            CheckOpen();
            CascadeAll();
            EntityStore.Write(_path, _entities, _removed, _lastId);
        }

        public IList<TEntity> Find<TEntity>() where TEntity : Entity
        {
            CheckOpen();
            CascadeAll();
            return _entities.OfType<TEntity>().ToList();
        }

        public TEntity FindById<TEntity>(object id) where TEntity : Entity
        {
            if (id == null)
                return null;
            return Find<TEntity>().FirstOrDefault(e => Equals(Convert.ToString(e.IdValue), Convert.ToString(id)));
        }

        public IQueryable<TEntity> Query<TEntity>() where TEntity : Entity
        {
            return Find<TEntity>().AsQueryable();
        }

        public void Dispose()
        {
            _disposed = true;
        }

        private void CheckOpen()
        {
            if (_disposed)
                throw new ObjectDisposedException("UnitOfWork");
        }

        /// <summary>Takes in the entity and every entity it reaches that was not removed.</summary>
        private void Attach(Entity root)
        {
            var pending = new Stack<Entity>();
            pending.Push(root);
            while (pending.Count > 0)
            {
                var entity = pending.Pop();
                if (_tracked.Contains(entity) || _removed.Contains(entity))
                    continue;
                if (entity.UnitOfWork != null && entity.UnitOfWork != this)
                    throw new InvalidOperationException("The entity belongs to another unit of work.");
                if (IsUnset(entity.IdValue))
                    entity.IdValue = ++_lastId;
                entity.UnitOfWork = this;
                _tracked.Add(entity);
                _entities.Add(entity);
                foreach (var reached in EntityStore.Reachable(entity))
                    pending.Push(reached);
            }
        }

        private void CascadeAll()
        {
            foreach (var entity in _entities.ToList())
                foreach (var reached in EntityStore.Reachable(entity))
                    if (!_tracked.Contains(reached) && !_removed.Contains(reached))
                        Attach(reached);
        }

        private static bool IsUnset(object id)
        {
            return id == null || Convert.ToInt64(id) == 0;
        }
    }
}
