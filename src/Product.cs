/*
 * Keeps the product name as one compile-time constant string.
 */
namespace HB_DisplaySingle
{
  public struct Product
  {
    public const string Name = "PELRILOR Display Single";
  }
}
