using System;
using System.IO;
using System.Linq;
using MelnoLia.Imaging;
using Xunit;

namespace MelnoLia.Tests
{
    public class IcmTests
    {
        private static readonly string srgb = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "sRGB.icc");

        [Fact]
        public void ProfileFileOpensWithItsDescription()
        {
            using (var profile = IcmProfile.FromFile(srgb))
            {
                Assert.True(profile.IsValid);
                Assert.NotEqual(IntPtr.Zero, profile.Handle);
                Assert.Equal("sRGB built-in", profile.DisplayName);
            }
        }

        [Fact]
        public void StandardProfileOpensLikeAnyOther()
        {
            var field = typeof(IcmEnvironment).GetField("standardColorSpaceProfileFilename", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object old = field.GetValue(null);
            field.SetValue(null, srgb);
            try
            {
                using (var profile = IcmProfile.FromFile(IcmEnvironment.StandardColorSpaceProfileFilename))
                {
                    Assert.True(profile.IsValid);
                    Assert.NotEqual(IntPtr.Zero, profile.Handle);
                }
            }
            finally
            {
                field.SetValue(null, old);
            }
        }

        [Fact]
        public void FileThatIsNoProfileIsRejected()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not a profile");
            try
            {
                Assert.False(IcmProfile.ValidateProfile(path));
                Assert.Throws<Exception>(() => IcmProfile.FromFile(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ProfilesAreListedForEachPatternOfAList()
        {
            string dir = Path.Combine(Path.GetTempPath(), "icc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            try
            {
                File.Copy(srgb, Path.Combine(dir, "a.icc"));
                File.Copy(srgb, Path.Combine(dir, "sub", "b.icm"));
                File.WriteAllText(Path.Combine(dir, "c.txt"), "");
                var names = IcmEnvironment.GetColorProfiles(dir).Select(p => Path.GetFileName(p.FileName)).OrderBy(n => n);
                Assert.Equal(new[] { "a.icc", "b.icm" }, names);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
