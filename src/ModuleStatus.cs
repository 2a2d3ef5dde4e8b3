namespace HB_DisplaySingle
{
	/// <summary>
	/// This class contains the current status and use status for a module.
	/// </summary>
	public class ModuleStatus
	{
		public byte m_currentStatus;
		public bool m_useStatus;

		public void SetCurrentStatus(byte currentStatus) { m_currentStatus = currentStatus; }
		public void SetUseStatus(bool useStatus) { m_useStatus = useStatus; }

	}
}
