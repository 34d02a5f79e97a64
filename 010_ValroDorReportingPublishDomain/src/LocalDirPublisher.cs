/*
 * Copies each listed file into the directory set in PathRemoteDir under the same file name,
 * overwriting any existing file there. It optionally deletes each source file afterwards, and it
 * needs no distribution list.
 */
namespace ValroDor.Reporting.Publish.Domain
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;

    [Serializable]
    public class LocalDirPublisher : PublishBase
    {
        #region Contructors
        public LocalDirPublisher()
        {
            NeedDistList = false;
        }

        #endregion

        string _pathRemoteDir;
        /// <summary>
        /// Copy o generate files in other dir.
        /// </summary>
        /// <value>The path remote dir.</value>
        [DataMember]
        public virtual string PathRemoteDir
        {
            get { return _pathRemoteDir; }
            set { _pathRemoteDir = value; }
        }

        /// <summary>
        /// Copia los archivos al Directorio previamente configurado
        /// </summary>
        public override void Publish(string subject, string publishText, List<string> files)
        {
            string targetFilePath;
            foreach (string localfilePath in files)
            {
                // Only the file name is kept from the source path, so "C:\out\r.pdf" with
                // PathRemoteDir "D:\share" becomes "D:\share\r.pdf".
                targetFilePath = Path.Combine(PathRemoteDir, Path.GetFileName(localfilePath));
                File.Copy(localfilePath, targetFilePath, true);
                // The source is deleted only after File.Copy returns; if the copy throws, the loop
                // stops and that source file is kept.
                if (RemovePublishedFiles) File.Delete(localfilePath);
            }
        }
    }
}
