namespace HB_DisplaySingle
{
  /// <summary>
  /// NoCommand is 0, the default, meaning no request is pending.
  /// </summary>
  public enum WriteRequestCommand
  {
    NoCommand,
    StartProcess,     //Start button
    StopProcess,      //Stop button
    FreezeProcess,    //Freeze button
    UnfreezeProcess,  //Unfreeze button
    VolFreezeProcess,  //VolFreeze button
    /// <summary>
    /// Reverses VolFreezeProcess; both come from the same button.
    /// </summary>
    VolUnfreezeProcess,  //VolFreeze button
    StartRefill,      //Start refill button
    StopRefill,       //Stop refill button

    WriteAllCommands,
    SaveAllCommands,
  }
}
