/*
 * Tracks pairs linking an inserted Revit element to a related one, appending pairs and removing
 * one by the inserted element's UniqueId.
 */
using System.Collections.Generic;

namespace MeldeRa.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {


        public List<InsertedElementDataItem> Items;

        public InsertedElementData()
        {
            Items = new List<InsertedElementDataItem>();
        }


        public InsertedElementDataItem AddItem( Autodesk.Revit.DB.Element RelatedElement, Autodesk.Revit.DB.Element InsertedElement)
        {
            InsertedElementDataItem new_item = new InsertedElementDataItem();
            new_item.RelatedElement = RelatedElement;
            new_item.InsertedElement = InsertedElement;

            // Returns the same instance it stored, so the caller can keep changing the stored
            // pair.
            AddItem(new_item);

            return new_item;
        }
        public void AddItem( InsertedElementDataItem item)
        {
            // Items is a public field that can be set to null, so it is recreated before
            // appending.
            if(Items == null)
            {
                Items = new List<InsertedElementDataItem>();
            }

            Items.Add(item);

        }
        public void Delete(Autodesk.Revit.DB.Element Inserted)
        {
            if( Items != null )
            {
                foreach( InsertedElementDataItem item in Items )
                {
                    // Matches by UniqueId rather than by reference, and only the first match is
                    // removed, so duplicates remain.
                    if( item.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        Items.Remove( item );
                        // Returning right after Remove stops the foreach from advancing over the
                        // changed list.
                        return;
                    }
                }
            }

        }
    }


}
