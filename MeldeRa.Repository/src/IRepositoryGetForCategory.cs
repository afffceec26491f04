/*
 * Queries T items by a numeric category id or by a sequence of Revit BuiltInCategory values.
 */
using Autodesk.Revit.DB;
using MeldeRa.CollectionExtensions;
using System.Collections.Generic;

namespace MeldeRa.Repository.Repositories.Interfaces
{
    public interface IRepositoryGetForCategory<T>
    {
        List<T> GetForCatagory(long categoryId);
        List<T> GetForCategories(IEnumerable<BuiltInCategory> categories);
    }
}
