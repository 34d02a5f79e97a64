/*
 * Requires a distribution list and hands the subject, text, files and target users unchanged to
 * the base class's Publish.
 */
namespace ValroDor.Reporting.Publish.Domain
{
    using ValroDor.Security.Domain;
    using System;
    using System.Collections.Generic;
    /// <summary>
    /// Envía mensajes para la SMS.
    /// </summary>
    [Serializable]
    public class SMSPublisher : PublishBase
    {
        public SMSPublisher()
        {
            NeedDistList = true;
        }

        public override void Publish(string subject, string publishText, List<string> files, IList<Distributions> targetUsers)
        {
            base.Publish(subject, publishText, files, targetUsers);
        }
    }
}
