/*
 * Delegate shapes for setting label text, reading a control's value or visibility, setting a
 * button's state and closing a form.
 */
using System.Windows.Forms;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    delegate void setLabelValue_delegate(string value);

    delegate object getControlValue_delegate(Control c);
    
    delegate bool GetControlVisable_delegate(Control c);

    delegate void setButtonState_delegate(bool state);

    delegate void setFormClose_delegate(Form f);
}
