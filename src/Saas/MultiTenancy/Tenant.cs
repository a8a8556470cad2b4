/*
 * The tenant row. It implements neither tenant interface, so SaasDbContext never filters it and
 * every unit of work sees all tenants. CreationTime is stamped on insert.
 */
using System;
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;

namespace Mirero.Saas.MultiTenancy
{
    public class Tenant : Entity, IHasCreationTime, IPassivable
    {
        public string TenancyName { get; set; }

        public string Name { get; set; }

        public string ConnectionString { get; set; }

        public bool IsActive { get; set; }

        public bool IsInTrialPeriod { get; set; }

        public DateTime? TrialPeriodEndUtc { get; set; }

        public DateTime? SubscriptionEndUtc { get; set; }

        public DateTime CreationTime { get; set; }
    }
}
