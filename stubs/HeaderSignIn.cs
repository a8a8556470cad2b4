// Stand-in for a sign-in service, which this program declares none of and does not rebuild.
// It believes the request: the header X-User-Id names the signed-in user, and Abp.TenantId its tenant.
// Without X-User-Id nobody is signed in, and ABP resolves the tenant from Abp.TenantId by itself.
using System.Collections.Generic;
using System.Security.Claims;
using Abp.Runtime.Security;
using Microsoft.AspNetCore.Builder;

namespace Stubs
{
    public static class HeaderSignIn
    {
        public const string UserIdHeader = "X-User-Id";

        public const string TenantIdHeader = "Abp.TenantId";

        public static IApplicationBuilder UseHeaderSignIn(this IApplicationBuilder app)
        {
            return app.Use(async (context, next) =>
            {
                var headers = context.Request.Headers;
                if (headers.TryGetValue(UserIdHeader, out var userId))
                {
                    var claims = new List<Claim> { new Claim(AbpClaimTypes.UserId, userId.ToString()) };
                    if (headers.TryGetValue(TenantIdHeader, out var tenantId))
                    {
                        claims.Add(new Claim(AbpClaimTypes.TenantId, tenantId.ToString()));
                    }

                    context.User = new ClaimsPrincipal(new ClaimsIdentity(claims, "Header"));
                }

                await next();
            });
        }
    }
}
