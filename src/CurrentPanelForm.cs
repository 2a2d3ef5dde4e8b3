/*
 * None is listed first, so an unset value defaults to None.
 */
namespace HB_DisplaySingle
{
  public enum CurrentPanelForm
  {
    None,
    PanelForm0,
    PanelForm1,
    PanelForm2,
    PanelForm3,
    PanelForm4,
    PanelForm5,
    PanelForm6,
  }
}
