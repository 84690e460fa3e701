/*
 * Resolves assemblies by loading DLLs embedded as resources in the executing assembly, chosen by
 * the current UI culture's two-letter language code, and caches each outcome by simple name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace INK1000.DriverUI.res
{
    public class LocalizedResource
    {
        #region privateMemberVariables
        static Dictionary<string, Assembly> _libs = new Dictionary<string, Assembly>();
        #endregion
        #region publicMethods
        /// <summary>
        /// Only the simple name of the requested assembly is used, so its version and culture are
        /// ignored.
        /// </summary>
        public static Assembly FindResource(object sender, ResolveEventArgs args)
        {
            //Create AssemblyName object
            AssemblyName assemblyName = new AssemblyName(args.Name);
            string dll_Name = assemblyName.Name;

            //Check if it exists in cache
            Assembly dll = null;
            // A cache hit skips the culture, so a name already seen is not reloaded after a
            // culture change.
            if (_libs.TryGetValue(dll_Name, out dll))
            {
                return dll;
            }

            //As it has not been created the first time, so load resource in assembly
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            // For UI culture de and name Foo this gives INK1000.DriverUI.res.Resources.de.Foo.dll.
            string resource_Name = typeof(LocalizedResource).Namespace + ".Resources." + ci.TwoLetterISOLanguageName + "." + dll_Name + ".dll";
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource_Name))
            {
                if (stream != null)
                {
                    dll = Assembly.Load(new BinaryReader(stream).ReadBytes((int)stream.Length));
                }
            }

            //Update chache;
            _libs[dll_Name] = dll;
            return dll;
        }
        #endregion
    }

}
