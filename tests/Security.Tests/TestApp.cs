using System;
using System.IO;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Security.Tests;

/// <summary>
/// The program as it starts, on a SQLite file of its own
/// </summary>
public class TestApp : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        var db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        builder.UseSetting("ConnectionStrings:AuthDb", "Data Source=" + db);
    }
}
