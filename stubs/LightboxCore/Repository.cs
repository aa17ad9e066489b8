// Stand-in for the change-tracking core library's repositories: each project's changes,
// references and associations, kept in memory. Reads hand out copies; Update writes them back.
using System;
using System.Collections.Generic;
using System.Linq;
using LightboxCore.Model;

namespace LightboxCore.Repository
{
    public interface IChangesRepository
    {
        void Add(ChangeInfo change);
        /// <summary>Removes the change of the same reference and external id; false if there was none.</summary>
        bool Remove(ChangeInfo change);
        IEnumerable<ChangeInfo> FindByReferenceId(int referenceId);
    }

    public interface IReferencesRepository
    {
        void Add(Reference reference);
        Reference FindById(int id);
        void Update(Reference reference);
    }

    public interface IAssociationsRepository
    {
        void Add(Association association);
        IEnumerable<Association> FindByExternalReferenceId(int referenceId);
        void Update(Association association);
    }

    internal class ChangesRepository : IChangesRepository
    {
        private readonly List<ChangeInfo> _changes = new List<ChangeInfo>();

        public void Add(ChangeInfo change)
        {
            lock (_changes) _changes.Add(change);
        }

        public bool Remove(ChangeInfo change)
        {
            lock (_changes)
            {
                return _changes.RemoveAll(x => x.ReferenceId == change.ReferenceId && x.ExternalId == change.ExternalId) > 0;
            }
        }

        public IEnumerable<ChangeInfo> FindByReferenceId(int referenceId)
        {
            lock (_changes) return _changes.Where(x => x.ReferenceId == referenceId).ToList();
        }
    }

    internal class ReferencesRepository : IReferencesRepository
    {
        private readonly Dictionary<int, Reference> _refs = new Dictionary<int, Reference>();

        public void Add(Reference reference)
        {
            lock (_refs) _refs.Add(reference.Id, reference.Copy());
        }

        public Reference FindById(int id)
        {
            lock (_refs) return _refs.TryGetValue(id, out Reference r) ? r.Copy() : null;
        }

        public void Update(Reference reference)
        {
            lock (_refs)
            {
                if (!_refs.ContainsKey(reference.Id))
                {
                    throw new InvalidOperationException($"No reference {reference.Id} to update");
                }
                _refs[reference.Id] = reference.Copy();
            }
        }
    }

    internal class AssociationsRepository : IAssociationsRepository
    {
        private readonly List<Association> _assocs = new List<Association>();

        public void Add(Association association)
        {
            lock (_assocs) _assocs.Add(association.Copy());
        }

        public IEnumerable<Association> FindByExternalReferenceId(int referenceId)
        {
            lock (_assocs) return _assocs.Where(x => x.ReferenceId == referenceId).Select(x => x.Copy()).ToList();
        }

        public void Update(Association association)
        {
            if (association == null)
            {
                return; // nothing found to update
            }
            lock (_assocs)
            {
                int i = _assocs.FindIndex(x => x.ReferenceId == association.ReferenceId && x.ExternalId == association.ExternalId);
                if (i < 0)
                {
                    throw new InvalidOperationException($"No association {association.ExternalId} to update");
                }
                _assocs[i] = association.Copy();
            }
        }
    }
}
