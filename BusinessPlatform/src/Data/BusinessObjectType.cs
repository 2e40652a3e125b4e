/*
 * Defines five named kinds of business object as an enum.
 */
namespace BusinessPlatform.Data
{
        public enum BusinessObjectType
        {
            /// <summary>
            /// Values are implicit, 0 through 4, so reordering changes them.
            /// </summary>
            Document,
            DocumentLine,
            MasterData,
            MasterDataLine,
            Simple,
        }
}
