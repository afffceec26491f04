using System;


namespace MeldeRa.SmartBrowser.DAL.LibraryReaders.LibraryControllers
{
    public class CategoryNameAndId: IEquatable<CategoryNameAndId>
    {
        #region Constructors

        /// <summary>
        /// General constructor
        /// </summary>
        /// <param name="name">Name of the category</param>
        /// <param name="id">Unique id of the category</param>
        public CategoryNameAndId(string name, long id)
        {
            Name = name;
            Id = id;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Name of the category
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// Unique id of the category
        /// </summary>
        public long Id
        {
            get;
            set;
        } = -1L;

        #endregion


        #region IEquatable implementation

        public override bool Equals(object obj)
        {
            return Equals(obj as CategoryNameAndId);
        }

        public bool Equals(CategoryNameAndId other)
        {
            // A null other lifts the comparison to long? and yields false instead of throwing;
            // Name plays no part in equality.
            return Id == other?.Id;
        }

        /// <summary>
        /// Hashes Id alone to match Equals, so Id must not change while the item sits in a
        /// hash-based collection.
        /// </summary>
        public override int GetHashCode() => Id.GetHashCode();

        #endregion
    }
}
