/*
 * Reply to registration, telling the client whether it may log in.
 */
namespace Mirero.Saas.Authorization.Accounts.Dto
{
    public class RegisterOutput
    {
        public bool CanLogin { get; set; }
    }
}
