/*
 * Resolves assembly load requests by loading a DLL of the same simple name from this assembly's
 * embedded resources. Each result, including a failed lookup stored as null, is cached under the
 * full requested name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Model_INK1000
{
    public class EmbeddedAssemblyLoader
    {
        /// <summary>
        /// Handles AssemblyResolve event of the AppDomain.
        /// Loads nested assemblies stored as embedded resources.
        /// </summary>
        public static Assembly FindAssembly(object sender, ResolveEventArgs args)
        {
            var requestedName = new AssemblyName(args.Name).Name;
            Assembly lib = null;

            // A cached null also returns here, so a name with no matching resource is searched
            // only once.
            if (_libs.TryGetValue(args.Name, out lib)) return lib;

            var fullName = typeof(EmbeddedAssemblyLoader).Namespace + ".Resources." + requestedName + ".dll";

            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fullName))
            {
                if (stream != null)
                {
                    lib = Assembly.Load(new BinaryReader(stream).ReadBytes((int)stream.Length));
                    // The loaded assembly is discarded unless its full identity matches the
                    // request exactly, including version, culture and public key token.
                    if (lib.FullName != args.Name)
                        lib = null;
                }
            }

            // A failure is stored too, keyed by the full name.
            _libs[args.Name] = lib;
            return lib;
        }

        #region Implementation

        private static Dictionary<string, Assembly> _libs = new Dictionary<string, Assembly>();

        #endregion
    }
}
