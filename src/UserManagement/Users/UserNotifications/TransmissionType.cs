namespace Mirero.UserManagerment.Users.UserNotifications
{
    /// <summary>
    /// How a verification code is sent: 0 kept in memory, 1 by e-mail, 2 by phone.
    /// </summary>
    public enum TransmissionType
    {
        Memory = 0,
        Email = 1,
        Phone = 2
    }
}
