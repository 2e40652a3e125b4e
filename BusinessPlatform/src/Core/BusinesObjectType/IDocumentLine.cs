/*
 * Declares what a document line adds: the entry of its document, its line number and display
 * order, cancel and close flags, and a line status.
 */
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Core.BusinesObjectType
{
    /// <summary>
    /// 单据行
    /// </summary>
    public interface IDocumentLine : IDataStructure
    {
        int DocumentEntry { get; set; }

        int LineNumber { get; set; }

        int VisilbeOrder { get; set; }

        BOYesOrNo Canceled { get; set; }

        BOYesOrNo Closed { get; set; }

        BOLineStatus LineStatus { get; set; }
    }
}
