/*
 * Two width constants, Thin at 1 and Thick at 2.
 */
namespace HB_DisplaySingle
{
  public struct ScopeSettingsWidth
  {
    public const int Thin = 1;
    public const int Thick = 2;
  }

}
