/*
 * Declares what a document header adds to the stored properties: its entry, its number, cancel and
 * close flags, and its status.
 */
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Core.BusinesObjectType
{
    /// <summary>
    /// 单据
    /// </summary>
    public interface IDocument : IDataStructure
    {
        /// <summary>
        /// The entry is the key by which a header and its lines are stored.
        /// </summary>
        int DocumentEntry { get; set; }

        string DocumentNumber { get; set; }

        BOYesOrNo Canceled { get; set; }

        BOYesOrNo Closed { get; set; }

        BODocStatus DocumentStatus { get; set; }
    }
}
