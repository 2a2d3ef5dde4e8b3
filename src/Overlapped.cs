/*
 * Mirrors the Win32 OVERLAPPED structure field for field, in the same order.
 */
using System;

namespace HB_DisplaySingle
{
  internal struct OVERLAPPED
  {
    internal UIntPtr Internal;
    internal UIntPtr InternalHigh;
    internal uint Offset;
    internal uint OffsetHigh;
    internal IntPtr hEvent;
  }
}
