/*
 * A role belonging to a tenant, or to the host when TenantId is null, with its granted permissions
 * as child rows. SaasDbContext fills TenantId and CreationTime on insert when they are left unset.
 */
using System;
using System.Collections.Generic;
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;

namespace Mirero.Saas.Authorization.Roles
{
    public class Role : Entity, IMayHaveTenant, IHasCreationTime
    {
        public int? TenantId { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string NormalizedName { get; set; }

        public string Description { get; set; }

        public bool IsStatic { get; set; }

        public bool IsDefault { get; set; }

        public DateTime CreationTime { get; set; }

        /// <summary>
        /// Starts as an empty list, so seeding and SetPermissions can add to it directly.
        /// </summary>
        public List<RolePermission> Permissions { get; set; } = new List<RolePermission>();
    }
}
