/*
 * Checks the phone build. DeviceInfo must report the phone idiom and device name. The source
 * Package.appxmanifest, found relative to this test file, must name App as its entry point,
 * register the fenvodex protocol and the WebLink share format, and point only to asset files that
 * exist.
 */
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Fenvodex.Device;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class PhoneBuildTests
    {
        [Fact]
        public void ThePhoneBuildTellsTheServersItIsAPhone()
        {
            // launch arguments, share target, native section page and sign-out all take the IsPhone path
            Assert.True(DeviceInfo.IsPhone);
            Assert.Equal("phone", DeviceInfo.IdiomName);
            Assert.Equal("windowsphone", DeviceInfo.DeviceName);
        }

        [Fact]
        public void TheManifestStartsAppAndDeclaresItsActivationsAndArt()
        {
            // The caller file path is fixed at compile time, so src is found beside the tests
            // folder whatever the working directory is.
            string src = Path.Combine(Path.GetDirectoryName(ThisFile()), "..", "..", "src");
            XDocument manifest = XDocument.Load(Path.Combine(src, "Package.appxmanifest"));
            var elements = manifest.Descendants().ToList();

            Assert.Equal(typeof(App).FullName, (string)elements.Single(e => e.Name.LocalName == "Application").Attribute("EntryPoint"));
            Assert.Equal("fenvodex", (string)elements.Single(e => e.Name.LocalName == "Protocol").Attribute("Name"));
            Assert.Equal("WebLink", elements.Single(e => e.Name.LocalName == "DataFormat").Value);
            // Each attribute value starting with Assets\ is taken as a file path; backslashes
            // become slashes before the existence check, and the value doubles as the failure
            // message.
            foreach (string logo in elements.SelectMany(e => e.Attributes()).Select(a => a.Value).Where(v => v.StartsWith("Assets\\")))
            {
                Assert.True(File.Exists(Path.Combine(src, logo.Replace('\\', '/'))), logo);
            }
        }

        /// <summary>
        /// CallerFilePath fills path with this source file's path at compile time when no argument
        /// is passed.
        /// </summary>
        private static string ThisFile([CallerFilePath] string path = null)
        {
            return path;
        }
    }
}
