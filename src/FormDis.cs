namespace RALVOLIX
{
    /// <summary>
    /// Takes a discount for the ticked lines on the numeric pad: m_sText2 is its prompt, and
    /// m_sAdmount stays "" when the pad is closed.
    /// </summary>
    public class FormDis : pinpad
    {
        public bool bTotal = false;

        public string m_sText2
        {
            get { return m_sText; }
            set { m_sText = value; }
        }
    }
}
