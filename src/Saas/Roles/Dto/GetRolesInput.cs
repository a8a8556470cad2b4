namespace Mirero.Saas.Roles.Dto
{
    /// <summary>
    /// 原用户： GetRolesInput 
    /// 修改原因：替代原属性
    /// </summary>
    public class GetRolesInput
    {
        /// <summary>
        /// 权限 给null获取全部 给具体值获取单个权限
        /// </summary>
        public string Permission { get; set; }
    }
}
