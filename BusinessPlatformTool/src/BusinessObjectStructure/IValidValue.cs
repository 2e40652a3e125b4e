/*
 * One entry of a value list: name, stored value and description.
 */
namespace BusinessPlatformTool.BusinessObjectStructure
{
    interface IValidValue
    {
        string ValidName { get; set; }
        string ValidValue { get; set; }
        string ValidDescription { get; set; }
    }
}
