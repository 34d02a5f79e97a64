/*
 * Publishes reports by e-mail through Emailer.Send, using the SMTP settings stored on the
 * publisher. Both Publish overloads decrypt the stored Password with the "Key" app setting. They
 * return without sending anything when there are no recipients. When neither files nor text were
 * supplied, they send a fixed error notice instead of the report. The distribution-list overload
 * first turns its distributions into addresses with getEmailList, which writes users who have no
 * address into ErrorLog rather than failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.Security.Domain;
using Galretor.Utilities;
using Galretor.Utilities.Mailer;
using System.Configuration;
using System.Runtime.Serialization;

namespace ValroDor.Reporting.Publish.Domain
{
    [Serializable]
    public class EMailPublisher : PublishBase
    {
        [DataMember]
        public virtual string Hostname { get; set; }

        [DataMember]
        public virtual int Port { get; set; }

        [DataMember]
        public virtual int Timeout { get; set; }

        [DataMember]
        public virtual bool UseSsl { get; set; }

        [DataMember]
        public virtual string Username { get; set; }
        
        [DataMember]
        public virtual string Password { get; set; }

        /// <summary>
        /// Defaults that apply until the properties are overwritten. NeedDistList is true, which
        /// marks this publisher as one that takes distribution lists as targets.
        /// </summary>
        public EMailPublisher()
        {
            NeedDistList = true;
            Port = 25;
            Timeout = 10000; //10 seconds
        }

        public override void Publish(string subject, string publishText, List<string> files, IList<Distributions> targetUsers)
        {
            // Password holds ciphertext. It is decrypted on each call and then passed to Emailer
            // as the SMTP password.
            string decryptedPass = Encryption.Decrypt(Password, ConfigurationManager.AppSettings["Key"]);

            List<string> toList = getEmailList(targetUsers, decryptedPass);

            // An empty recipient list means nothing is sent, not even the error notice below.
            if (toList.Count < 1) //Check if there are users to send e-mailes
                return;

            //if there are no reports and no text
            if ((files == null || files.Count == 0) && string.IsNullOrEmpty(publishText))
            {
                // The error notice passes a null sender and no attachments, and puts an error
                // prefix in front of the original subject.
                Emailer.Send(
                    null,
                    null,
                    toList,
                    "Erro na publicação " + subject,
                    true,
                    "Caro (s),<br/><br/>Não foram gerados relatórios. Por favor, verifiquem o problema com o administrador.<br/>",
                    null,
                    Hostname,
                    Port,
                    Timeout,
                    UseSsl,
                    Username,
                    decryptedPass);
            }
            else
                Emailer.Send(
                    null,
                    "noreply@reports.example",
                    toList,
                    subject,
                    true,
                    publishText,
                    files,
                    Hostname,
                    Port,
                    Timeout,
                    UseSsl,
                    Username,
                    decryptedPass);
        }

        /// <summary>
        /// Overload for callers that already hold addresses; toList must not be null. Unlike the
        /// other overload, it uses Username as the sender address of the normal message.
        /// </summary>
        public virtual void Publish(string subject, string publishText, List<string> files, List<string> toList)
        {
            string decryptedPass = Encryption.Decrypt(Password, ConfigurationManager.AppSettings["Key"]);

            if (toList.Count < 1) //Check if there are users to send e-mails
                return;

            //if there are no reports and no text
            if ((files == null || files.Count == 0) && string.IsNullOrEmpty(publishText))
            {
                Emailer.Send(
                    null,
                    null,
                    toList,
                    "Erro na publicação " + subject,
                    true,
                    "Caro (s),<br/><br/>Não foram gerados relatórios. Por favor, verifiquem o problema com o administrador.<br/>",
                    null,
                    Hostname,
                    Port,
                    Timeout,
                    UseSsl,
                    Username,
                    decryptedPass);
            }
            else
                Emailer.Send(
                    null,
                    Username,
                    toList,
                    subject,
                    true,
                    publishText,
                    files,
                    Hostname,
                    Port,
                    Timeout,
                    UseSsl,
                    Username,
                    decryptedPass);
        }

        /// <summary>
        /// Gathers addresses in this order: each user's Email across all distributions, then the
        /// distribution-level DistributionEmails. Users with an empty Email are collected by
        /// UserName for the error log. Only the distribution-level addresses are deduplicated. For
        /// example, "a@x" listed in two distributions appears once, but a user whose Email is also
        /// "a@x" adds a second copy.
        /// </summary>
        private List<string> getEmailList(IList<Distributions> distributionsList, string decryptedPass)
        {
            List<string> targetUserEMails = new List<string>();
            List<string> toJustAddAsQueryableList = new List<string>();

            foreach (var distribution in distributionsList)
            {
                foreach (var user in distribution.DistributionUsers)
                {
                    // A null or empty Email skips the user as a recipient but still records the
                    // user's name.
                    if(string.IsNullOrEmpty(user.Email))
                    {
                        toJustAddAsQueryableList.Add(user.UserName);
                        continue;
                    }

                    targetUserEMails.Add(user.Email);
                }
            }

            // Flattens DistributionEmails from every distribution and removes repeats within that
            // set only.
            List<string> distributionsTo = (from d in distributionsList from t in d.DistributionEmails select t).Distinct().ToList();

            targetUserEMails.AddRange(distributionsTo);

            
            // Joins the names with CRLF, and Trim removes the trailing separator. The result is
            // then appended to ErrorLog, which is inherited from PublishBase.
            if (toJustAddAsQueryableList.Count > 0)
            {
                string usersWithoutEmails = "";

                foreach (string u in toJustAddAsQueryableList)
                {
                    usersWithoutEmails += u + "\r\n"; 
                }

                usersWithoutEmails = usersWithoutEmails.Trim();

                ErrorLog += "The flowing users have missing e-mails" + usersWithoutEmails;
            }

            return targetUserEMails;
        }

    
    }
}
