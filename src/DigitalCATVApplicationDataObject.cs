namespace Agilent.SA.DigitalCATV
{
    public partial class DigitalCATVApplication
    {
        /// <summary>
        /// Adds the data objects that InitializeComponent builds to the DataDictionary, and connects
        /// the "Current Meas To Capture Buffer" action to DoCurrentMeasToCaptureBuffer.
        /// </summary>
        private void InitializeDataObjectByMode()
        {
            DataDictionary.Add(m_dataSource.Key, m_dataSource);
            DataDictionary.Add(m_isCaptureBufferValid.Key, m_isCaptureBufferValid);
            DataDictionary.Add(m_optAttenMinClip.Key, m_optAttenMinClip);
            m_currentMeasToCaptureBuffer.Handler = new DoCurrentMeasToCaptureBufferDelegate(DoCurrentMeasToCaptureBuffer);
        }
    }
}
