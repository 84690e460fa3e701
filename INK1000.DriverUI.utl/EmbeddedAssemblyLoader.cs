using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace INK1000.DriverUI.utl {
    /// <summary>
    /// Serves embedded assemblies for an AssemblyResolve handler, cached by simple name.
    /// </summary>
    public static class EmbeddedAssemblyLoader {
        static Dictionary<string, Assembly> _libs = new Dictionary<string, Assembly>();


        public static Assembly FindAssembly(object sender, System.ResolveEventArgs args) {
            string ass_nm = new AssemblyName(args.Name).Name;
            // Ignore if not found.
            Assembly tAss = null;
            // A null result is cached too, so a name without an embedded resource is probed only
            // once.
            if (_libs.TryGetValue(ass_nm, out tAss)) {
                return tAss;
            }

            // For simple name Foo this is INK1000.DriverUI.utl.Resources.Foo.dll.
            string assResource = typeof(EmbeddedAssemblyLoader).Namespace + ".Resources." + ass_nm + ".dll";

            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(assResource)) {
                if (stream != null) {
                    var ab = new BinaryReader(stream).ReadBytes((int)stream.Length);
                    tAss = Assembly.Load(ab);
                }
            }

            _libs[ass_nm] = tAss;

            return tAss;
        }


    }

}
