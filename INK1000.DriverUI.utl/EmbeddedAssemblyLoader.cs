/*
 * Resolves assemblies the runtime cannot locate by loading DLL bytes embedded as manifest
 * resources in the executing assembly. FindAssembly has the ResolveEventHandler signature. It
 * takes the simple name from the request, builds the resource name from this class's namespace,
 * and caches every outcome under that name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace INK1000.DriverUI.utl {
    public static class EmbeddedAssemblyLoader {
        static Dictionary<string, Assembly> _libs = new Dictionary<string, Assembly>();


        public static Assembly FindAssembly(object sender, System.ResolveEventArgs args) {
            string assemblyName = new AssemblyName(args.Name).Name;
            // Ignore if not found.
            Assembly assembly = null;
            if (_libs.TryGetValue(assemblyName, out assembly)) {
                return assembly;
            }

            // For example, a request for "Foo, Version=..." looks up
            // "INK1000.DriverUI.utl.Resources.Foo.dll".
            string resourceName = typeof(EmbeddedAssemblyLoader).Namespace + ".Resources." + assemblyName + ".dll";

            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName)) {
                if (stream != null) {
                    assembly = Assembly.Load(new BinaryReader(stream).ReadBytes((int)stream.Length));
                }
            }

            // A null result is cached too, so a name with no matching resource is searched for
            // only once.
            _libs[assemblyName] = assembly;

            return assembly;
        }


    }

}
