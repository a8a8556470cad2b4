/*
 * Result of the tenant-availability check: one of three states and, optionally, the tenant's id.
 */
namespace Mirero.Saas.Authorization.Accounts.Dto
{
    public class IsTenantAvailableOutput
    {
        public TenantAvailabilityState State { get; set; }

        public int? TenantId { get; set; }

        public IsTenantAvailableOutput()
        {
        }

        /// <summary>
        /// The id may be omitted and then stays null.
        /// </summary>
        public IsTenantAvailableOutput(TenantAvailabilityState state, int? tenantId = null)
        {
            State = state;
            TenantId = tenantId;
        }
    }

    public enum TenantAvailabilityState
    {
        Available = 1,
        InActive = 2,
        NotFound = 3
    }
}
