using System;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using CYRODOR.AUTH.Employee.Interface;

namespace CYRODOR.AUTH.Employee.Models;

/// <summary>
/// This Class is used to for sending system generated email
/// </summary>
public class SendMail : IEmailService
{
    /// <summary>
    ///Configuration injection
    /// </summary>
    public IConfiguration Config { get; }

    private readonly ILogger<SendMail> Log;

    /// <summary>
    /// Constructor injection for Configuration instance
    /// </summary>
    /// <param name="configuration"></param>
    /// <param name="log"></param>
    public SendMail(IConfiguration configuration, ILogger<SendMail> log)
    {
        Config = configuration;
        Log = log;
    }

    /// <summary>
    /// Method to send generic email with custom from address field - Async
    /// </summary>
    /// <param name="email"></param>
    /// <param name="subject"></param>
    /// <param name="message"></param>
    public async Task<bool> SendEmailAsync(string email, string subject, string message)
    {
        // The host is used without a null check, unlike the synchronous path.
        using SmtpClient smtpClient = new()
        {
            Host = Config["EmailServer"],
            DeliveryMethod = SmtpDeliveryMethod.Network,
            UseDefaultCredentials = false
        };

        // Reads FromEmailAddress without a null check; a missing key makes the MailMessage
        // constructor throw before the try block, so the exception reaches the caller instead of
        // returning false.
        string FromAddr = Config["FromEmailAddress"];

        MailMessage msg = new(FromAddr, email)
        {
            Subject = subject,
            Body = message,
            BodyEncoding = Encoding.UTF8,
            IsBodyHtml = true
        };

        // Only send failures are caught here; they are logged and reported as false rather than
        // thrown.
        try
        {
            await smtpClient.SendMailAsync(msg);
            return true;
        }
        catch (Exception ex)
        {
            // The message argument is the inner exception text and may be null when there is no
            // inner exception; the full exception still goes to the log.
            Log.LogError(ex, ex.InnerException?.ToString());
            return false;
        }
    }

    /// <summary>
    /// Method to send generic email with custom from address field - Sync
    /// </summary>
    /// <param name="email"></param>
    /// <param name="subject"></param>
    /// <param name="message"></param>
    public bool SendEmail(string email, string subject, string message)
    {
        //SMTP server configured in config file
        string? smtpserver = Config["EmailServer"];

        // Missing configuration returns false instead of throwing, so callers must check the
        // result.
        if (smtpserver == null)
        {
            Log.LogError("Email Server not configured in config file");
            return false;
        }

        //From Email Address configured in config file
        string? FromAddr = Config["FromEmailAddress"];

        if (FromAddr == null)
        {
            Log.LogError("From Address not configured in config file");
            return false;
        }

        //Build email
        MailMessage msg = new(FromAddr, email)
        {
            Subject = subject,
            Body = message,
            BodyEncoding = Encoding.UTF8,
            IsBodyHtml = true
        };

        //send email
        using (SmtpClient smtpClient = new())
        {
            smtpClient.Host = smtpserver;
            smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtpClient.UseDefaultCredentials = false;

            try
            {
                // Blocks the calling thread until the server accepts or rejects the message.
                smtpClient.Send(msg);
                return true;
            }
            catch (SmtpFailedRecipientException ex)
            {
                // A rejected recipient is logged on its own but still gives false, the same as any
                // other failure.
                Log.LogError(ex, ex.InnerException?.ToString());
                return false;

            }
            catch (Exception ex)
            {
                Log.LogError(ex, ex.InnerException?.ToString());
                return false;
            }
        }

    }//method
}
