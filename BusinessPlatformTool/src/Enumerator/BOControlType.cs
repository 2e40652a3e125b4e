/*
 * Nests inside a holder class an enum of six WinForms control kinds.
 */
namespace BusinessPlatformTool.Enumerator
{
    /// <summary>
    /// 业务对象的控件类型
    /// </summary>
    class BOControlType
    {
        public enum WinFormControlType
        {
            Label, TextBox, DateTimePicker, CheckBox, ComboBox, DataGridView
        }
    }
}
