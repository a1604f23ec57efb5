/*
 * Gives EF Core one context over employee details, the v_emf set and user sessions. EmployeeDetail
 * gets a composite key, so one EIN can appear on several rows.
 */
using Microsoft.EntityFrameworkCore;
using CYRODOR.AUTH.Employee.Models;

namespace CYRODOR.AUTH.Employee.Concrete;

/// <summary>
/// EF Core context of the employee tables and views
/// </summary>
public class AuthDbContext : DbContext
{
    public AuthDbContext(DbContextOptions<AuthDbContext> options) : base(options)
    {
    }

    public DbSet<EmployeeDetail> EmployeeDetails => Set<EmployeeDetail>();

    public DbSet<v_emf> v_emf => Set<v_emf>();

    public DbSet<UserSession> UserSessions => Set<UserSession>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // A row is identified by the EIN and job function together, so rows may share an EIN when
        // their job functions differ. Find on this set takes both values, in this order.
        modelBuilder.Entity<EmployeeDetail>().HasKey(e => new { e.JalleTecEIN, e.JobFunctions });
    }
}
