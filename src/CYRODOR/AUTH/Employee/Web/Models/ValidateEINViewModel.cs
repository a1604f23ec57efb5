namespace CYRODOR.AUTH.Employee.Web.Models;

/// <summary>
/// Employee details shown before an account is created
/// </summary>
public class ValidateEINViewModel
{
    public string FirstName { get; set; } = string.Empty;

    public string LastName { get; set; } = string.Empty;

    public string EIN { get; set; } = string.Empty;

    public string OCCcode { get; set; } = string.Empty;

    public string DeptName { get; set; } = string.Empty;

    public string PRN { get; set; } = string.Empty;
}
