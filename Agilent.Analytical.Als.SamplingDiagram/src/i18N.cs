namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// Localized strings of the sampling diagram, read from i18N.resx.
    /// </summary>
    internal class i18N
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first access and reused after that.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the namespace-qualified name of the embedded i18N
                    // resources in this assembly. If the namespace or the resource file is
                    // renamed, every lookup below returns null.
                    resourceMan = new global::System.Resources.ResourceManager("Agilent.Analytical.Als.SamplingDiagram.i18N", typeof(i18N).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property name is also the resource key it reads, so renaming one without the other
        /// breaks the lookup.
        /// </summary>
        internal static string IDS_Front
        {
            // No culture is passed, so GetString uses the current thread's UI culture and falls
            // back to neutral resources. A missing key gives null, not an exception.
            get { return ResourceManager.GetString("IDS_Front"); }
        }

        internal static string IDS_Back
        {
            get { return ResourceManager.GetString("IDS_Back"); }
        }

        internal static string ResourceName
        {
            get { return ResourceManager.GetString("ResourceName"); }
        }

        internal static string ResourceTypeByUse
        {
            get { return ResourceManager.GetString("ResourceTypeByUse"); }
        }

        internal static string ResourceTypeByVolume
        {
            get { return ResourceManager.GetString("ResourceTypeByVolume"); }
        }

        internal static string ResourceVialRange
        {
            get { return ResourceManager.GetString("ResourceVialRange"); }
        }

        internal static string ResourceRemainingUses
        {
            get { return ResourceManager.GetString("ResourceRemainingUses"); }
        }

        internal static string ResourceRemainingVolume
        {
            get { return ResourceManager.GetString("ResourceRemainingVolume"); }
        }

        internal static string ColorName
        {
            get { return ResourceManager.GetString("ColorName"); }
        }

        internal static string Idle
        {
            get { return ResourceManager.GetString("Idle"); }
        }

        internal static string degC
        {
            get { return ResourceManager.GetString("degC"); }
        }

        internal static string Off
        {
            get { return ResourceManager.GetString("Off"); }
        }

        internal static string ChemicalResource
        {
            get { return ResourceManager.GetString("ChemicalResource"); }
        }

        internal static string EmptyContainer
        {
            get { return ResourceManager.GetString("EmptyContainer"); }
        }

        internal static string TrayLocation
        {
            get { return ResourceManager.GetString("TrayLocation"); }
        }

        internal static string TurretLocation
        {
            get { return ResourceManager.GetString("TurretLocation"); }
        }

        internal static string Pending
        {
            get { return ResourceManager.GetString("Pending"); }
        }

        internal static string InProcess
        {
            get { return ResourceManager.GetString("InProcess"); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error"); }
        }

        internal static string Done
        {
            get { return ResourceManager.GetString("Done"); }
        }
    }
}
