/*
 * Looks up pushed-bill links in both directions. Downstream links are matched by source bill,
 * upstream links by target bill, and each can be narrowed to a set of bill names. Both link types
 * implement IMustHaveTenant, so with that filter on only the current tenant's links return, and
 * none when there is no current tenant.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Abp.Dependency;
using Abp.Domain.Repositories;
using Abp.Domain.Uow;
using Abp.Linq.Extensions;
using Mirero.Framework.BillPushed.Dto;
using Mirero.Saas.BillPushed.Domain;

namespace Mirero.Framework.BillPushed
{
    /// <summary>
    /// The repositories read their context from the current unit of work, which this attribute
    /// provides for each call.
    /// </summary>
    [UnitOfWork]
    public class MgUpperAndLower : IMgUpperAndLower, ITransientDependency
    {
        private readonly IRepository<global::Saas.BillPushed.Domain.LinkDownBase, int> _linkDownRepository;
        private readonly IRepository<LinkUpBase, int> _linkUpRepository;

        public MgUpperAndLower(IRepository<global::Saas.BillPushed.Domain.LinkDownBase, int> linkDownRepository, IRepository<LinkUpBase, int> linkUpRepository)
        {
            _linkDownRepository = linkDownRepository;
            _linkUpRepository = linkUpRepository;
        }

        public Task<List<global::Saas.BillPushed.Domain.LinkDownBase>> GetLowerReachesAsync(EditQueryPageRequestUpperAndLowerDto input)
        {
            // A null or empty TargetNames list adds no condition. With TargetNames ["A"], only
            // links whose TargetName is A remain. The query runs before the task is returned.
            return Task.FromResult(_linkDownRepository.GetAll()
                .Where(link => link.SourceName == input.SourceName && link.SourceId == input.SourceId)
                .WhereIf(input.TargetNames?.Count > 0, link => input.TargetNames.Contains(link.TargetName))
                .ToList());
        }

        public Task<List<LinkUpBase>> GetUpperReachesAsync(EditQueryPageRequestUpperAndLowerDto input)
        {
            // Mirrors GetLowerReachesAsync with the roles swapped: the target name and id fix the
            // bill, and SourceNames optionally narrows the results.
            return Task.FromResult(_linkUpRepository.GetAll()
                .Where(link => link.TargetName == input.TargetName && link.TargetId == input.TargetId)
                .WhereIf(input.SourceNames?.Count > 0, link => input.SourceNames.Contains(link.SourceName))
                .ToList());
        }
    }
}
