using System.Linq;
using Microsoft.AspNetCore.Mvc;
using CYRODOR.AUTH.Employee.Concrete;
using CYRODOR.AUTH.Employee.Web.Models;

namespace CYRODOR.AUTH.Employee.Web.Controllers;

/// <summary>
/// Shows an employee's details before an account is created, and finds a forgotten EIN
/// </summary>
public class AccountController : Controller
{
    private readonly AuthDbContext Db;

    public AccountController(AuthDbContext db)
    {
        Db = db;
    }

    /// <summary>
    /// Employee details of the EIN
    /// </summary>
    /// <param name="ein"></param>
    public IActionResult ShowEIN(string ein)
    {
        var employee = Db.EmployeeDetails.FirstOrDefault(e => e.JalleTecEIN == ein);

        if (employee == null)
        {
            ViewBag.Message = "No employee has that EIN.";
            return View();
        }

        return View(new ValidateEINViewModel
        {
            FirstName = employee.FirstName,
            LastName = employee.LastName,
            EIN = employee.JalleTecEIN,
            OCCcode = employee.OccupCode,
            DeptName = employee.DepartmentName,
            PRN = employee.PayrollNo
        });
    }

    /// <summary>
    /// EIN of the employee with the last 4 SSN digits and the last name
    /// </summary>
    /// <param name="SSN"></param>
    /// <param name="LastName"></param>
    [HttpPost]
    public IActionResult ForgotEIN(string SSN, string LastName)
    {
        var employee = Db.EmployeeDetails.FirstOrDefault(e => e.SSN == SSN && e.LastName == LastName);

        if (employee == null)
        {
            ViewBag.Message = "No employee matches that SSN and last name.";
        }
        else
        {
            ViewBag.EIN = employee.JalleTecEIN;
        }

        return View("ShowEIN");
    }
}
