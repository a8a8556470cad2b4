/*
 * Builds the web host: controllers and ABP's WebModule run on a Castle Windsor container. Requests
 * pass through ABP's middleware, then header sign-in, then controller routing.
 */
using Abp.AspNetCore;
using Abp.AspNetCore.Dependency;
using Abp.Dependency;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Mirero.Web;
using Stubs;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
builder.Services.AddAbpWithoutCreatingServiceProvider<WebModule>();
// Uses ABP's own Windsor container, so the host and ABP resolve services from the same
// registrations.
builder.Host.UseCastleWindsor(IocManager.Instance.IocContainer);

var app = builder.Build();
app.UseAbp();
app.UseHeaderSignIn();
app.MapControllers();
app.Run();

public partial class Program
{
}
