/*
 * Builds the web app with MVC controllers and views, and with a SQLite AuthDbContext read from the
 * "AuthDb" connection string. SendMail is registered as a transient IEmailService. The schema is
 * created before any request is served.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using CYRODOR.AUTH.Employee.Concrete;
using CYRODOR.AUTH.Employee.Interface;
using CYRODOR.AUTH.Employee.Models;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllersWithViews();
builder.Services.AddDbContext<AuthDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("AuthDb")));
builder.Services.AddTransient<IEmailService, SendMail>();

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    // The context is scoped, so it is resolved in a scope of its own here.
    scope.ServiceProvider.GetRequiredService<AuthDbContext>().Database.EnsureCreated();
}

// A request with no path goes to AccountController.ShowEIN.
app.MapControllerRoute("default", "{controller=Account}/{action=ShowEIN}/{id?}");

app.Run();
