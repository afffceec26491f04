/*
 * Keeps those oFamily objects for which at least one value from an injected factory passes an
 * injected filter against a criteria object, all three fixed at construction so each instance
 * applies one query.
 */
using MeldeRa.Common.Filtering.Interfaces;
using MeldeRa.Repository.Data.Factory.Interfaces;
using MeldeRa.SmartBrowser.Models.FamiliesRepresentation.Searching;
using MeldeRa.SmartBrowser.Models.FamilyLibrary;
using System.Collections.Generic;
using System.Linq;

namespace MeldeRa.SmartBrowser.Models.FamiliesRepresentation.TypesSearching
{
    public class FamilyModelSearcher : ISearcher<oFamily>
    {
        #region - [Variables] -

        private readonly IManyFactory<object, oFamily> _valuesGetter;

        private readonly ISearchFilter<object> _searchFilter;

        private readonly object _searchCriteria;

        #endregion

        #region - [Constructors] -

        public FamilyModelSearcher(IManyFactory<object, oFamily> valuesGetter,
                                   ISearchFilter<object> searchFilter, object searchCriteria)
        {
            _valuesGetter = valuesGetter;

            _searchFilter = searchFilter;

            _searchCriteria = searchCriteria;
        }

        #endregion

        #region - [Interface Implementation ISearcher<oFamily>] -

        public IEnumerable<oFamily> Search(IEnumerable<oFamily> familyModels)
        {
            // Deferred: nothing runs until the result is enumerated, and Any stops at the first
            // matching value, while a family whose factory yields no values is dropped.
            return familyModels.Where(f => _valuesGetter.Construct(f).Any(s => _searchFilter.Belongs(s, _searchCriteria)));
        }

        #endregion
    }
}
