/*
 * Loads ICM color profiles from the program's ICC folder and looks up print transforms from a
 * static dictionary cache keyed by string. GetProfile turns a file name into a profile. The
 * FormatCfg overload of GetTransform maps a format's color-matching settings to a destination
 * profile, a rendering intent and a black point compensation flag. It then passes them to the
 * four-argument overload, which builds the cache key and reads the cache. Initialize must run
 * before any GetTransform call, because the dictionaries stay null until then.
 */
using NLog;
using PrintManager.Model;
using MelnoLia.Imaging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace PrintManager.HelperClasses
{
    internal class ColorManagmentRep
    {
        /// <summary>
        /// Transform cache keyed by the string that the four-argument GetTransform builds. It is
        /// null until Initialize replaces it with an empty dictionary.
        /// </summary>
        private static Dictionary<string, IcmPrintTransform> transformsRep;
        private static Dictionary<string, IcmProfile> profilesRep;
        public static void Initialize()
        {
            transformsRep = new Dictionary<string, IcmPrintTransform>();
            profilesRep = new Dictionary<string, IcmProfile>();
            IsInitialized = true;
        }
        /// <summary>
        /// Accepts only names ending in ".icm", compared case-insensitively, so "x.ICM" passes and
        /// an ".icc" file gives null. A name relative to IccDirectory whose file is missing also
        /// gives null. A null name throws at EndsWith.
        /// </summary>
        public static IcmProfile GetProfile(string profileFileName)
        {
            if (profileFileName.EndsWith(".icm", StringComparison.InvariantCultureIgnoreCase))
            {
                var fileFullPath = Path.Combine(IccDirectory, profileFileName);
                if (File.Exists(fileFullPath))
                {
                    var profile = new IcmProfile(fileFullPath);
                    return profile;
                }
            }
            return null;
        }

        public static IcmPrintTransform GetTransform(IcmProfile src, IcmProfile dst, IcmIntent intent, bool blackPointCompensation)
        {
            // For example, profiles at "a.icm" and "b.icm" with IcmGraphics and true give
            // "a.icm_b.icm_iIcmGraphics_bpcTrue", because the enum and the bool format as their
            // names.
            var key = $"{src.FilePath}_{dst.FilePath}_i{intent}_bpc{blackPointCompensation}";
            // A key not yet in the cache gives null rather than a new transform.
            var cachedTransform = transformsRep.ContainsKey(key) ? transformsRep[key] : null;
            return cachedTransform;
        }


        /// <summary>
        /// Gives null for any ColorMatching value other than "Y" or "PCL", for an unknown Profile
        /// code, or for a Custom profile that is not found.
        /// </summary>
        public static IcmPrintTransform GetTransform(IcmProfile src, FormatCfg formatCfg)
        {
            IcmProfile dst;
            IcmIntent intent;
            bool bpc;
            switch (formatCfg.ColorMatchingCfg.ColorMatching)
            {
                // "Y" matches to a destination profile with the graphics intent. A "Custom"
                // profile that cannot be found gives no transform.
                case "Y":
                    intent = IcmIntent.IcmGraphics;
                    switch (formatCfg.ColorMatchingCfg.Profile)
                    {
                        case "Custom":
                            dst = GetProfile(formatCfg.ColorMatchingCfg.ProfileName);
                            if (dst == null) return null;
                            break;
                        // "s" and "p" both resolve to the default standard RGB profile.
                        case "s":
                            dst = IcmProfile.FromImageDefaults(KnownRgbColorSpace.StandardRgb);
                            break;
                        case "a":
                            dst = IcmProfile.FromImageDefaults(KnownRgbColorSpace.AdobeRgb1998);
                            break;
                        case "p":
                            dst = IcmProfile.FromImageDefaults(KnownRgbColorSpace.StandardRgb);
                            break;
                        default:
                            return null;
                    }
                    bpc = true;
                    // Only the exact string "N" turns compensation off; any other value, including
                    // null, keeps it on.
                    if (formatCfg.ColorMatchingCfg.BlackPointCompensation == "N") bpc = false;
                    return GetTransform(src, dst, intent, bpc);
                // Starts from perceptual. Saturation "Y" switches the intent, and Colorimetric is
                // checked afterwards, so when both are "Y" the result is absolute colorimetric.
                case "PCL":
                    intent = IcmIntent.IcmPerceptual;
                    if (formatCfg.ColorMatchingCfg.Saturation == "Y") intent = IcmIntent.IcmSaturation;
                    if (formatCfg.ColorMatchingCfg.Colorimetric == "Y") intent = IcmIntent.IcmAbsoluteColorimetric;
                    bpc = true;
                    if (formatCfg.ColorMatchingCfg.BlackPointCompensation == "N") bpc = false;
                    // This mode has no destination profile, so IcmProfile.Empty takes its place in
                    // the key.
                    return GetTransform(src, IcmProfile.Empty, intent, bpc);
                default:
                    return null;
            }
        }

        public static bool IsInitialized { get; private set; } = false;
        /// <summary>
        /// Builds a new IcmProfile from the fixed file name on every read; nothing is cached.
        /// </summary>
        public static IcmProfile AdobeRgbProfile { get {
                var path = Path.Combine(IccDirectory, @"AdobeRGB1998_Program.icc");
                return new IcmProfile(path);
            }
        }
        public static IcmProfile StandardRgbProfile
        {
            get
            {
                var path = Path.Combine(IccDirectory, @"sRGB Color Space Profile.icm");
                return new IcmProfile(path);
            }
        }
        /// <summary>
        /// Computed once, when the type is first used, from App.InstallationPath at that moment.
        /// </summary>
        public static string IccDirectory { get; } = Path.Combine(App.InstallationPath, "iccprofiles");
    }
}
