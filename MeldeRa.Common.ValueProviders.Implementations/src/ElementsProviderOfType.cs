/*
 * Supplies a Revit document's elements for a type fixed at construction by handing both to
 * CollectorUtils.GetElementsOfCategoryClass.
 */
using System;
using System.Collections.Generic;
using MeldeRa.Common.ValueProviders.Interfaces;
using MeldeRa.ElementUtils;
using Autodesk.Revit.DB;

namespace MeldeRa.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType : IValueProvider<Document,List<Element>>
    {
        private readonly System.Type _type;

        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }
        public List<Element> Provide(Document doc)
        {
            // The document comes from each call, so one instance can serve many documents.
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
