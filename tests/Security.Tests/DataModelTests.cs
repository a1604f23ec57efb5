/*
 * Checks on a fresh TestApp that the created tables accept rows as the keys are mapped. Writes
 * happen in one scope and reads in another, so the second context answers from the database and
 * not from tracked entities.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using CYRODOR.AUTH.Employee.Concrete;
using CYRODOR.AUTH.Employee.Models;
using Xunit;

namespace Security.Tests;

/// <summary>
/// The tables of AuthDbContext as the program creates them
/// </summary>
public class DataModelTests
{
    [Fact]
    public void KeysMapAsTheModelsSay()
    {
        using var app = new TestApp();
        using (var scope = app.Services.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<AuthDbContext>();
            db.EmployeeDetails.Add(new EmployeeDetail { JalleTecEIN = "100001", JobFunctions = "DRIVER" });
            // This row has the same EIN as the one above with a different job function; it saves
            // only because the key is the pair.
            db.EmployeeDetails.Add(new EmployeeDetail { JalleTecEIN = "100001", JobFunctions = "CLERK" });
            var session = new UserSession { UserId = "jdoe", SignInTime = DateTime.Now };
            db.UserSessions.Add(session);
            db.v_emf.Add(new v_emf { mdotein = "100001", name_last = "Doe" });
            db.SaveChanges();
            // SessionId was never set, so a value above zero shows it was generated on save and
            // copied back.
            Assert.True(session.SessionId > 0);
        }
        using (var scope = app.Services.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<AuthDbContext>();
            Assert.Equal(2, db.EmployeeDetails.Count(e => e.JalleTecEIN == "100001"));
            // Find with one value shows that v_emf has a single-part key.
            Assert.Equal("Doe", db.v_emf.Find("100001")!.name_last);
        }
    }
}
