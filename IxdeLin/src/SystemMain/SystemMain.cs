/*
 * Implements the close event by attaching its own handler in the constructor, which shows a "close
 * system" message box whenever CloseForm is raised.
 */
using System.Windows.Forms;
using IxdeLin.Login;
namespace IxdeLin.SystemMain
{
    public class SystemMain:ISystemMain
    {
        public event BusinessSystemBaseEventHanlder CloseForm;//关闭事件
        public SystemMain()
        {
            // Attached first, this handler runs before any added later.
            CloseForm += SystemMain_CloseForm;
       }
        
        void SystemMain_ShowForm(object sender, LoginEventHandlerArgs e)
        {
        }

        void SystemMain_CloseForm(object sender, LoginEventHandlerArgs e)
        {
            MessageBox.Show("关闭系统");
        }
    }
}
