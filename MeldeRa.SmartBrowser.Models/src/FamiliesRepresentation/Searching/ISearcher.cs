/*
 * Declares two filtering contracts: one narrows a sequence, the other tests one value against
 * criteria.
 */
using System.Collections.Generic;

namespace MeldeRa.SmartBrowser.Models.FamiliesRepresentation.Searching
{
    public interface ISearcher<T>
    {
        IEnumerable<T> Search(IEnumerable<T> items);
    }
}

namespace MeldeRa.Common.Filtering.Interfaces
{
    public interface ISearchFilter<T>
    {
        bool Belongs(T value, object criteria);
    }
}
