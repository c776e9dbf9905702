<%@ WebService Language="C#" Class="SendEmail" %>
// Stand-in for the outside error-report service the exception control posts to (EasyTaskControl.ExceptionControl EmailSender/SendEmail.cs):
// its one operation, Send, hands the message on to the SMTP server named in Web.config (127.0.0.1).
using System;
using System.IO;
using System.Net.Mail;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class SendEmail : WebService
{
    [WebMethod]
    public void Send(EntEmail email, string user, string password)
    {
        MailMessage message = new MailMessage(); // From, host and port: Web.config, system.net/mailSettings
        message.To.Add(email.Destination);
        if (!String.IsNullOrEmpty(email.Copy)) message.CC.Add(email.Copy);
        message.Subject = email.Subject;
        message.Body = email.Body;
        message.IsBodyHtml = email.HtmlMessage;
        message.Priority = (MailPriority)email.Priority;
        if (email.Attachments != null)
            foreach (EntEmailAttach attach in email.Attachments)
                message.Attachments.Add(new Attachment(new MemoryStream(attach.AttachBuffer), attach.AttachName));
        new SmtpClient().Send(message);
    }
}

public class EntEmail
{
    public string Destination, Copy;
    public bool HtmlMessage;
    public string Subject, Body;
    public EntEmailAttach[] Attachments;
    public EMailPriority Priority;
}

public class EntEmailAttach
{
    public string AttachName;
    public byte[] AttachBuffer;
}

public enum EMailPriority { Normal, Low, High }
