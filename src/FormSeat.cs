namespace RALVOLIX
{
    /// <summary>
    /// Takes the seat number for the ticked lines on the numeric pad. m_seat brings the current
    /// seat in and the new one out; Close keeps it.
    /// </summary>
    public class FormSeat : pinpad
    {
        public FormSeat()
        {
            m_sText = "Seat number";
        }

        public string m_seat
        {
            get { return m_sAdmount; }
            set { m_sAdmount = value; }
        }
    }
}
