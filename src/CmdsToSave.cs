/*
 * Groups seven public boolean flags, named after save and write actions, that all start false and
 * are read and set directly as public fields.
 */
namespace HB_DisplaySingle
{
    public class CmdsToSave
    {
        public bool AnalogSave;
        public bool CalibrationSave;
        public bool FactorySave;
        public bool SaveDosed;
        public bool SaveFlow;
        public bool SaveSetpoint;
        public bool WriteParameters;

        /// <summary>
        /// Every flag starts false.
        /// </summary>
        public CmdsToSave()
        {
            AnalogSave = false;
            CalibrationSave = false;
            FactorySave = false;
            SaveDosed = false;
            SaveFlow = false;
            SaveSetpoint = false;
            WriteParameters = false;
        }
    }
}
