using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;

namespace IxtaTia.Models
{
    /// <summary>
    /// Class represents a related bundle
    /// </summary>
    public class RelatedBundle
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="relation">Relation type</param>
        /// <param name="version">Product version</param>
        /// <param name="operation">Action this bundle will take.</param>
        public RelatedBundle(
            Version version,
            Microsoft.Tools.WindowsInstallerXml.Bootstrapper.RelationType relation,
            RelatedOperation operation)
        {
            // Version of the related bundle, not of this bundle.
            Version = version;
            Relation = relation;
            // The operation this bundle plans for the related one, such as a major upgrade or
            // removal.
            Operation = operation;
        }

        /// <summary>
        /// Version of the related bundle
        /// </summary>
        public Version Version { get; }

        /// <summary>
        /// This relation to this bundle
        /// </summary>
        public RelationType Relation { get; }

        /// <summary>
        /// Action this bundle will take.
        /// </summary>
        public RelatedOperation Operation { get; }
    }
}
