using CalviLor.DataAccess.Model;
using System;
using System.Linq;

namespace CalviLor.DataAccess.Captcha
{
    public sealed class CaptchaDal : AbstractDal, ICaptchaDal
    {
        #region ICaptchaDal Members

        /// <summary>
        /// Insert a new captcha information.
        /// </summary>
        /// <param name="sessionId">
        /// Session Id.
        /// </param>
        /// <param name="validationCode">
        /// Validation code.
        /// </param>
        public void Insert(string sessionId, string validationCode)
        {
            // The key is not generated on insert, so a new id is fetched first. Value throws if
            // the procedure leaves it null.
            int? captchaId = null;
            DataContext.GetNewId("dbo", "PIZ_tabCaptcha", "idCaptcha", true, ref captchaId);
            DataContext.Captchas.InsertOnSubmit(new Model.Captcha
            {
                sessionId = sessionId,
                validationCode = validationCode,
                idCaptcha = captchaId.Value
            });
            DataContext.SubmitChanges();
        }

        /// <summary>
        /// Update a captcha information.
        /// </summary>
        /// <param name="captchaId">
        /// Captcha Id.
        /// </param>
        /// <param name="validationCode">
        /// Validation code.
        /// </param>
        public void Update(long captchaId, string validationCode)
        {
            // The id must exist. With no row, SingleOrDefault gives null and the assignment
            // throws. Two rows with the id also throw.
            DataContext.Captchas.Where(c => c.idCaptcha.Equals(captchaId)).SingleOrDefault().validationCode = validationCode;
            DataContext.SubmitChanges();
        }

        /// <summary>
        /// Get a captcha information.
        /// </summary>
        /// <param name="sessionId">
        /// Session Id.
        /// </param>
        /// <returns>
        /// Null if not found, Captcha with information.
        /// </returns>
        public Model.Captcha Get(string sessionId)
        {
            // Expects at most one row per session; SingleOrDefault throws if a session has
            // several.
            return DataContext.Captchas.Where(captcha => captcha.sessionId.Equals(sessionId)).SingleOrDefault();
        }

        /// <summary>
        /// Delete a captcha information.
        /// </summary>
        /// <param name="captchaId">
        /// Captcha identifier.
        /// </param>
        public void Delete(long captchaId)
        {
            // Runs at once, outside the change tracker. ExecuteCommand sends {0} as a parameter.
            DataContext.ExecuteCommand("DELETE FROM PIZ_tabCaptcha WHERE idCaptcha = {0}", captchaId);
        }

        #endregion
    }
}
