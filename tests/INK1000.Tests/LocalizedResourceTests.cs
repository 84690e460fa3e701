/*
 * Checks that LocalizedResource.FindResource returns null for a resources library it cannot find
 * and records that miss as a null entry, under the simple name, in its private static _libs cache.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using INK1000.DriverUI.res;
using Xunit;

namespace INK1000.Tests
{
    public class LocalizedResourceTests
    {
        [Fact]
        public void LibraryThatIsNotEmbeddedResolvesToNullAndIsCached()
        {
            var args = new ResolveEventArgs("NoSuch.resources, Version=1.0.0.0, Culture=de, PublicKeyToken=null");
            Assert.Null(LocalizedResource.FindResource(null, args));

            var cache = (Dictionary<string, Assembly>)typeof(LocalizedResource)
                .GetField("_libs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(cache.ContainsKey("NoSuch.resources"));
            Assert.Null(cache["NoSuch.resources"]);
            // A second request is answered from that cache and still gives null.
            Assert.Null(LocalizedResource.FindResource(null, args));
        }
    }
}
