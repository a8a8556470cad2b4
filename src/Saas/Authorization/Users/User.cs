/*
 * A user belonging to a tenant, or to the host when TenantId is null. Its role links are in Roles.
 * SaasDbContext stamps CreationTime and TenantId on insert when they are unset.
 */
using System;
using System.Collections.Generic;
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;
using Mirero.EntityFrameworkCore.Saas.Users;

namespace Mirero.Saas.Authorization.Users
{
    public class User : Entity<long>, IMayHaveTenant, IHasCreationTime, IPassivable
    {
        public int? TenantId { get; set; }

        public string UserName { get; set; }

        public string UserChName { get; set; }

        public string Name { get; set; }

        public string Surname { get; set; }

        /// <summary>
        /// Has no setter, so EF Core does not map it; it is rebuilt on every read. For example,
        /// Name "admin" and Surname "admin" give "admin admin".
        /// </summary>
        public string FullName => Name + " " + Surname;

        public string EmailAddress { get; set; }

        public string PhoneNumber { get; set; }

        /// <summary>
        /// The hash of the password, never the password itself.
        /// </summary>
        public string Password { get; set; }

        public bool IsActive { get; set; }

        public bool IsBindWeChat { get; set; }

        public string WeChatNickName { get; set; }

        public DateTime? LastLoginTime { get; set; }

        public DateTime CreationTime { get; set; }

        /// <summary>
        /// EF sets each link's UserId from this navigation when the user is saved.
        /// </summary>
        public List<UserRole> Roles { get; set; } = new List<UserRole>();
    }
}
