namespace MelnoLia.Imaging
{
    /// <summary>
    /// Specifies the engine used in the task
    /// </summary>
    internal enum IcmEngine
    {
        /// <summary>
        /// Use Windows 2000/XP/Vista ICM engine
        /// </summary>
        Microsoft = 0,
        /// <summary>
        /// Use Little CMS ICM engine
        /// </summary>
        LittleCMS = 1
    }
    /// <summary>
    /// Rendering intent
    /// </summary>
    internal enum IcmIntent
    {
        /// <summary>
        /// Photographic rendering
        /// </summary>
        Perceptual = 0,
        /// <summary>
        /// Like above but preserves white point
        /// </summary>
        RelativeColorimetric = 1,
        /// <summary>
        /// To be used with images that rely on undithered colors
        /// </summary>
        Saturation = 2,
        /// <summary>
        /// For ink saving on final media simulation. (Not honored by all profiles)
        /// </summary>
        AbsColorimetric = 3
    }

    /// <summary>
    /// Type of proofing to be applied
    /// </summary>
    internal enum IcmProofingMethod
    {
        /// <summary>
        /// Produce a final version of the image adapted to the printer
        /// </summary>
        ProofingTransformation = 0,
        /// <summary>
        /// All profiles including printer profile are adapted to sRGB space
        /// </summary>
        SequentialTransformation = 1
    }
    /// <summary>
    /// Determines the quality of the calculation of the transformation.
    /// </summary>
    internal enum IcmQuality : uint
    {
        /// <summary>
        /// Fast transformation (16 bit mode)
        /// </summary>
        Proof = 0,
        /// <summary>
        /// Normal quality, but slow transformation (16 bit mode)
        /// </summary>
        Normal = 1,
        /// <summary>
        /// Best quality in both speed and smoothness (32 bit mode)
        /// </summary>
        Best = 2
    }
}
