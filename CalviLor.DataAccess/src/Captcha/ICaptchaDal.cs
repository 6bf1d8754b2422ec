/*
 * Stores validation codes per session id. Insert returns no id, so Update and Delete need the
 * captchaId from Get.
 */
using CalviLor.DataAccess.Model;
using System;

namespace CalviLor.DataAccess.Captcha
{
    public interface ICaptchaDal : IDisposable
    {
        void Insert(string sessionId, string validationCode);
        void Update(long captchaId, string validationCode);
        Model.Captcha Get(string sessionId);
        void Delete(long captchaId);
    }
}
