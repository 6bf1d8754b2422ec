/*
 * Serves the current user's permissions and holds helpers that build and send account mails.
 * GetCurrentUserPermissions loads the user's authorizations from the data layer and maps each one
 * to an operation code and a permitted flag. The mail helpers pick a template for each language
 * from the settings, render a plain text version and an HTML version with the template engine, and
 * then send both through the configured SMTP server. All mail settings are read from configuration
 * on each call.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using CalviLor.DTO;
using CalviLor.DTO.User;
using CalviLor.DataAccess.User;
using CalviLor.Util.Mail;
using System.Security.Authentication;
using System.Data;
using CalviLor.DataAccess.Model;
using CalviLor.Service.Error;
using CalviLor.Util.Password;
using CalviLor.Util.Configuration;
using CalviLor.Service.TemplateEngine;

namespace CalviLor.Service
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public sealed class UserPermissionService : AbstractSecurityAwareService, IUserPermissionService
    {
        /// <summary>
        /// Restituisce le autorizzazioni dell'utente corrente
        /// </summary>
        /// <returns>Elenco delle autorizzazioni</returns>
        public ServiceResponse<List<Permission>> GetCurrentUserPermissions()
        {
            try
            {
                int userId = GetUserId();
                // The data layer is disposed once the response has been built.
                using (IUserDal userDal = new UserDal())
                {
                    return new ServiceResponse<List<Permission>>
                    {
                        Status = ServiceResponseStatus.Ok,
                        Message = userDal.GetAuthorizationFor(userId).Select(auth => new Permission {OperationCode = auth.OperationCode, Permitted = auth.Authorized}).ToList()
                    };
                }
            }
            catch (Exception exc)
            {
                // Any failure, including one from the data layer, is rethrown as a general
                // exception with an Italian message and the original as its inner exception.
                throw new Exception("Errore durante il recupero delle autorizzazioni", exc);
            }
        }

        private static string GeneratePassword(int length)
        {
            HumanReadablePasswordGenerator passwordGenerator = new HumanReadablePasswordGenerator();
            // Asks for one password of the given length and returns the only one generated.
            passwordGenerator.GeneratePasswords(1, length);
            return passwordGenerator.Items[0];
        }

        private string GenerateRegistrationMailView(string language, string template, global::CalviLor.DataAccess.Model.User user, string password)
        {
            // The template setting is a format string whose {0} takes the language. For example,
            // "mail/reg_{0}.vm" with "it" gives "mail/reg_it.vm", which Render then joins to the
            // templates folder.
            string templatePath = string.Format(template, language);
            string applicationName = ConfigurationManager.AppSettings["userRegistration.registrationMail.applicationName"];

            var templateEngine = new TemplateEngine.TemplateEngine();
            Dictionary<string, object> model = new Dictionary<string, object>();
            // These keys are the names the template sees, so renaming one breaks any template that
            // uses it.
            model.Add("user", user);
            model.Add("password", password);
            model.Add("applicationName", applicationName);
            
            return templateEngine.Render(templatePath, model);
        }

        private string GeneratePasswordRecoveryMailView(string language, string template, string password)
        {
            string templatePath = string.Format(template, language);

            var templateEngine = new TemplateEngine.TemplateEngine();
            Dictionary<string, object> model = new Dictionary<string, object>();
            model.Add("password", password);

            return templateEngine.Render(templatePath, model);
        }

        /// <summary>
        /// Renders the same user and password through two templates, plain text and HTML, and sends
        /// them as one mail with the registration sender and subject.
        /// </summary>
        private void SendRegistrationMail(string language, string address, string password, global::CalviLor.DataAccess.Model.User user) {
            string textContent = GenerateRegistrationMailView(language, ConfigurationManager.AppSettings["userRegistration.registrationMail.template_plain_text"], user, password);
            string htmlContent = GenerateRegistrationMailView(language, ConfigurationManager.AppSettings["userRegistration.registrationMail.template_html"], user, password);

            SendMail(ConfigurationManager.AppSettings["userRegistration.registrationMail.from"], address, ConfigurationManager.AppSettings["userRegistration.registrationMail.subject"], textContent, htmlContent);
        }

        private void SendPasswordRecoveryMail(string language, string address, string password)
        {
            // Only the password reaches these templates, unlike the registration mail, which also
            // gets the user and the application name.
            string textContent = GeneratePasswordRecoveryMailView(language, ConfigurationManager.AppSettings["passwordRecovery.recoveryMail.template_plain_text"], password);
            string htmlContent = GeneratePasswordRecoveryMailView(language, ConfigurationManager.AppSettings["passwordRecovery.recoveryMail.template_html"], password);

            SendMail(ConfigurationManager.AppSettings["passwordRecovery.recoveryMail.from"], address, ConfigurationManager.AppSettings["passwordRecovery.recoveryMail.subject"], textContent, htmlContent);
        }

        private void SendMail(string from, string recipient, string subject, string plainTextContent, string htmlContent)
        {
            // The port and SSL values are parsed on each send, so a malformed value throws before
            // the mail goes out.
            MailHelper.SendMail(from,
                                recipient,
                                subject,
                                plainTextContent,
                                htmlContent,
                                ConfigurationManager.AppSettings["smtp.host"],
                                int.Parse(ConfigurationManager.AppSettings["smtp.port"]),
                                ConfigurationManager.AppSettings["smtp.credentials.username"],
                                ConfigurationManager.AppSettings["smtp.credentials.password"],
                                bool.Parse(ConfigurationManager.AppSettings["smtp.useSsl"]));
        }
    }
}
