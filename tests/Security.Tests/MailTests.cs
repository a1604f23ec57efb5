/*
 * Resolves the program's IEmailService from a TestApp and checks its sends against a netDumbster
 * SMTP server on port 25, which each test starts and disposes itself. A test may hide one setting
 * through in-memory configuration. Sends are expected to report failure as false, both when a
 * setting is missing and when no server listens.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using netDumbster.smtp;
using CYRODOR.AUTH.Employee.Interface;
using Xunit;

namespace Security.Tests;

/// <summary>
/// SendMail as the program's IEmailService, with the shipped settings and an SMTP server on port 25
/// </summary>
public class MailTests
{
    /// <summary>
    /// Each call builds a new TestApp, so each test gets its own host and settings.
    /// </summary>
    private static IEmailService Mail(string? missingSetting = null)
    {
        var app = new TestApp().WithWebHostBuilder(builder =>
        {
            if (missingSetting != null)
            {
                builder.ConfigureAppConfiguration(config =>
                    config.AddInMemoryCollection(new Dictionary<string, string?> { [missingSetting] = null }));
            }
        });
        return app.Services.GetRequiredService<IEmailService>();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task EachSendDeliversOneMessage(bool async)
    {
        using var server = SimpleSmtpServer.Start(25);
        var mail = Mail();

        // The theory runs each of the two send methods once, with the same inputs.
        var sent = async
            ? await mail.SendEmailAsync("jane@localhost", "Your EIN", "<p>100001</p>")
            : mail.SendEmail("jane@localhost", "Your EIN", "<p>100001</p>");

        Assert.True(sent);
        // Single fails if no message or more than one arrives.
        var message = Assert.Single(server.ReceivedEmail);
        Assert.Equal("jane@localhost", message.ToAddresses[0].Address);
        Assert.Equal("Your EIN", message.Subject);
        Assert.Contains("<p>100001</p>", message.MessageParts[0].BodyData);
    }

    [Theory]
    [InlineData("EmailServer")]
    [InlineData("FromEmailAddress")]
    public void SendEmailGivesFalseWhenASettingIsMissing(string setting)
    {
        using var server = SimpleSmtpServer.Start(25);

        Assert.False(Mail(setting).SendEmail("jane@localhost", "Your EIN", "100001"));
        // The server is running, so an empty inbox shows that nothing was delivered.
        Assert.Empty(server.ReceivedEmail);
    }

    [Fact]
    public async Task EachSendGivesFalseWhenNoSmtpServerListens()
    {
        // No server is started here, so both sends are expected to return false.
        var mail = Mail();

        Assert.False(mail.SendEmail("jane@localhost", "Your EIN", "100001"));
        Assert.False(await mail.SendEmailAsync("jane@localhost", "Your EIN", "100001"));
    }
}
