using System.Threading.Tasks;

namespace CYRODOR.AUTH.Employee.Interface;

/// <summary>
/// Sends system generated email
/// </summary>
public interface IEmailService
{
    Task<bool> SendEmailAsync(string email, string subject, string message);

    bool SendEmail(string email, string subject, string message);
}
