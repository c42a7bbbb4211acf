namespace DrateVio.Virtual.Util.RarHelper
{
    /// <summary>
    /// Tipo de arquivo no rar
    /// </summary>
    public enum EntryFileType
    {
        /// <summary>
        /// File is the default value, so an uninitialized entry reads as a file.
        /// </summary>
        File,
        Directory
    }
}
