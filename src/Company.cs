/*
 * Keeps the company name as one compile-time constant string.
 */
namespace HB_DisplaySingle
{
  public struct Company
  {
    public const string Name = "Quadevan & Zaltero";
  }
}
