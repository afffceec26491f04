namespace MeldeRa.Repository.Data.Xml.Interfaces
{
    /// <summary>
    /// Reads one item from an XML file; null when there is none or it can't be read.
    /// </summary>
    public interface IXmlReader<T>
    {
        T Read();
    }
}
