/*
 * Drives the Account pages through an HTTP client against a TestApp shared by the whole class.
 * xUnit builds the test class anew for each test, while the fixture and its database last for the
 * class, so the constructor seeds one employee only when it is absent. Each test reads the
 * rendered HTML as a string and looks for fragments.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using CYRODOR.AUTH.Employee.Concrete;
using CYRODOR.AUTH.Employee.Models;
using Xunit;

namespace Security.Tests;

/// <summary>
/// The Account pages of the running program, over one seeded employee
/// </summary>
public class AccountTests : IClassFixture<TestApp>
{
    private readonly HttpClient Client;

    public AccountTests(TestApp app)
    {
        using (var scope = app.Services.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<AuthDbContext>();
            // Without this check, a later constructor would add a duplicate key and SaveChanges
            // would fail.
            if (db.EmployeeDetails.Find("100001", "DRIVER") == null)
            {
                db.EmployeeDetails.Add(new EmployeeDetail
                {
                    JalleTecEIN = "100001", JobFunctions = "DRIVER", FirstName = " Jane ", LastName = "Doe",
                    OccupCode = "OC100", DepartmentName = "Transit", PayrollNo = "12345", SSN = "1234"
                });
                db.SaveChanges();
            }
        }
        Client = app.CreateClient();
    }

    [Fact]
    public async Task ShowEINShowsTheEmployee()
    {
        var page = await Client.GetStringAsync("/Account/ShowEIN?ein=100001");

        Assert.Contains("value=\"Jane Doe\"", page);
        Assert.Contains("value=\"100001\"", page);
        Assert.Contains("value=\"OC100\"", page);
        Assert.Contains("value=\"Transit\"", page);
        Assert.Contains("value=\"12345\"", page);
        // The register link carries the full name as a path segment, with the space encoded as
        // %20, and the EIN as a query value.
        Assert.Contains("href=\"/Account/Register/Jane%20Doe?ein=100001\"", page);
    }

    [Fact]
    public async Task ShowEINOfAnUnknownEINShowsTheMessage()
    {
        var page = await Client.GetStringAsync("/Account/ShowEIN?ein=999999");

        Assert.Contains("No employee has that EIN.", page);
        Assert.DoesNotContain("empName", page);
    }

    /// <summary>
    /// The first row pairs the seeded SSN with the last name and expects the EIN. The second row
    /// changes only the SSN.
    /// </summary>
    [Theory]
    [InlineData("1234", "Doe", "<h4>100001</h4>")]
    [InlineData("4321", "Doe", "No employee matches that SSN and last name.")]
    public async Task ForgotEINShowsTheEINOfTheRightPair(string ssn, string lastName, string expected)
    {
        var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["SSN"] = ssn, ["LastName"] = lastName });
        var page = await (await Client.PostAsync("/Account/ForgotEIN", form)).Content.ReadAsStringAsync();

        Assert.Contains(expected, page);
    }
}
