/*
 * Same scheme for oType: each type is kept when any value from the injected factory passes the
 * injected filter against the criteria given to the constructor.
 */
using MeldeRa.Repository.Data.Factory.Interfaces;
using MeldeRa.SmartBrowser.Models.FamiliesRepresentation.Searching;
using MeldeRa.SmartBrowser.Models.FamilyLibrary;
using System.Collections.Generic;
using System.Linq;
using MeldeRa.Common.Filtering.Interfaces;

namespace MeldeRa.SmartBrowser.Models.FamiliesRepresentation.TypesSearching
{
    public class FamilyTypeModelSearcher : ISearcher<oType>
    {
        #region - [Variables] -

        private readonly IManyFactory<object, oType> _typeModelValueGetter;

        private readonly ISearchFilter<object> _searchFilter;

        private object _searchCriteria;

        #endregion

        #region - [Constructors] -

        public FamilyTypeModelSearcher(IManyFactory<object, oType> typeModelValueGetter,
                                       ISearchFilter<object> searchFilter, object searchCriteria)
        {
            _typeModelValueGetter = typeModelValueGetter;

            _searchFilter = searchFilter;

            _searchCriteria = searchCriteria;
        }

        #endregion

        #region - [Interface Implementation ISearcher<oType>] -

        public IEnumerable<oType> Search(IEnumerable<oType> types)
        {
            // Because Where is lazy, the factory and filter are invoked per type on every
            // enumeration of the returned sequence, so later changes to the source show up, and a
            // type whose factory returns an empty sequence never matches.
            return types.Where(t => _typeModelValueGetter.Construct(t).Any(v => _searchFilter.Belongs(v, _searchCriteria)));
        }

        #endregion
    }
}
