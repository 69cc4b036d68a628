namespace CapstoneProjectAEReader.Entities.Models
{
    /// <summary>
    /// A note on a page; LoadNotesOfPage returns these.
    /// </summary>
    public class Note
    {
    }
}
