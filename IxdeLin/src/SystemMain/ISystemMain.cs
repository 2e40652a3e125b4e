/*
 * Exposes a close event using the login delegate and argument type.
 */
using IxdeLin.Login;
namespace IxdeLin.SystemMain
{
    public interface ISystemMain
    {
        event BusinessSystemBaseEventHanlder CloseForm;
    }
}
