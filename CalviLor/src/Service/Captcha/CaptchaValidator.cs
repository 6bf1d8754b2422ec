/*
 * HTTP handler that checks a posted answer against the captcha text stored in the session. On a
 * match it clears the stored text and saves a fresh GUID for this session id through CaptchaDal,
 * inserting a row or updating the existing one. It then writes that GUID to the response.
 * Otherwise it answers 401.
 */
using System;
using System.Web;
using System.Web.SessionState;
using CalviLor.DataAccess.Captcha;
using CalviLor.DataAccess.Model;

namespace CalviLor.Service.Captcha
{
    public class CaptchaValidator : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            var answer = context.Request.Params["answer"];
            if (answer != null && answer
                .Equals(HttpContext.Current.Session["captcha_answer"]))
            {
                // A solved captcha is good for one validation only.
                context.Session.Remove("captcha_answer");
                var persistedCaptcha = PersistSessionValidation(context.Session.SessionID);
                context.Response.Write(persistedCaptcha);
                context.Response.StatusCode = 200;
            }
            else
            {
                // Keeps forms authentication from turning the 401 into a redirect to the login
                // page, so the caller sees the status code.
                context.Response.SuppressFormsAuthenticationRedirect = true;
                context.Response.StatusCode = 401;
            }
        }

        private string PersistSessionValidation(string sessionId)
        {
            using (var captchaDal = new CaptchaDal())
            {
                var captcha = Guid.NewGuid().ToString();
                // There is one row per session, so a second success in the same session overwrites
                // the earlier GUID.
                DataAccess.Model.Captcha existingAnswer = captchaDal.Get(sessionId);

                if (existingAnswer == null)
                {
                    captchaDal.Insert(sessionId, captcha);
                }
                else
                {
                    captchaDal.Update(existingAnswer.idCaptcha, captcha);
                }

                return captcha;
            }
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
