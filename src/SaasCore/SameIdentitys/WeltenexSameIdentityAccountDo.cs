using System;
using Abp.Domain.Entities;

namespace Mirero.SaasCore.SameIdentitys
{
    /// <summary>
    /// One account of a person; the accounts that share an IdentityId belong to the same person.
    /// </summary>
    public class WeltenexSameIdentityAccountDo : Entity<long>
    {
        public Guid IdentityId { get; set; }

        public int TenantId { get; set; }

        public string TenantName { get; set; }

        public long UserId { get; set; }

        public string UserName { get; set; }

        public bool IsLast { get; set; }
    }
}
