// Stand-in for the WiX 3 Burn engine (the installer host, which does not run here): the
// IBootstrapperEngine that Burn hands its bootstrapper application, holding string variables only.
// The example and the tests build BootstrapperCore's Engine on it, as Burn's host does.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace BurnEngineStandIn
{
    public class BurnEngine : IBootstrapperEngine
    {
        const int E_NOTFOUND = unchecked((int)0x80070490);
        const int E_MOREDATA = unchecked((int)0x800700EA);

        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        /// <summary>BootstrapperCore's Engine over this engine (its constructor is for the host only).</summary>
        public Engine CreateEngine()
        {
            return (Engine)Activator.CreateInstance(typeof(Engine), BindingFlags.NonPublic | BindingFlags.Instance,
                null, new object[] { this }, null);
        }

        /// <summary>
        /// Only variables stored through SetVariableString are found; Burn also answers for its
        /// built-in variables and gives numeric and version variables as strings, which return
        /// E_NOTFOUND here.
        /// </summary>
        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue)
        {
            string value;
            if (!_strings.TryGetValue(wzVariable, out value))
                return E_NOTFOUND;
            if (wzValue == IntPtr.Zero || pcchValue <= value.Length)
            {
                pcchValue = value.Length + 1;
                return E_MOREDATA;
            }
            char[] chars = (value + "\0").ToCharArray();
            Marshal.Copy(chars, 0, wzValue, chars.Length);
            pcchValue = value.Length;
            return 0;
        }

        public void SetVariableString(string wzVariable, IntPtr wzValue)
        {
            if (wzValue == IntPtr.Zero)
                _strings.Remove(wzVariable);
            else
                _strings[wzVariable] = Marshal.PtrToStringUni(wzValue);
        }

        /// <summary>
        /// These members throw NotImplementedException, whereas Burn carries them out, so logging,
        /// formatting, detecting, planning or applying through the Engine fails against this stub.
        /// </summary>
        public void GetPackageCount(out int pcPackages) { throw new NotImplementedException(); }
        public int GetVariableNumeric(string wzVariable, out long pllValue) { throw new NotImplementedException(); }
        public int GetVariableVersion(string wzVariable, out long pqwValue) { throw new NotImplementedException(); }
        public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut) { throw new NotImplementedException(); }
        public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut) { throw new NotImplementedException(); }
        public void EvaluateCondition(string wzCondition, out bool pf) { throw new NotImplementedException(); }
        public void Log(LogLevel level, string wzMessage) { throw new NotImplementedException(); }
        public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) { throw new NotImplementedException(); }
        public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) { throw new NotImplementedException(); }
        public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath) { throw new NotImplementedException(); }
        public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword) { throw new NotImplementedException(); }
        public void SetVariableNumeric(string wzVariable, long llValue) { throw new NotImplementedException(); }
        public void SetVariableVersion(string wzVariable, long qwValue) { throw new NotImplementedException(); }
        public void CloseSplashScreen() { throw new NotImplementedException(); }
        public void Detect(IntPtr hwndParent) { throw new NotImplementedException(); }
        public void Plan(LaunchAction action) { throw new NotImplementedException(); }
        public int Elevate(IntPtr hwndParent) { throw new NotImplementedException(); }
        public void Apply(IntPtr hwndParent) { throw new NotImplementedException(); }
        public void Quit(int dwExitCode) { throw new NotImplementedException(); }
        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { throw new NotImplementedException(); }
        public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwSize, UpdateHashType hashType, byte[] rgbHash, int cbHash) { throw new NotImplementedException(); }
    }
}
