/*
 * Wraps a native color transform made by one of two engines, WinCms or LittleCms, chosen through
 * IcmEngine.Default, and applies it to raw pixel buffers or GDI+ bitmaps. Subclasses set profiles,
 * intents and the proofing switch through protected properties, callers set formats and options,
 * and then CreateHandle builds the main transform. When proofing is enabled, CreateHandle also
 * builds a second, proofing transform. TranslateBitmapBits uses the proofing handle when one
 * exists and the main handle otherwise. ReleaseHandle deletes both handles through the engine that
 * is current at that time. Option changes reach only transforms created after they are set.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using MelnoLia.Settings;

namespace MelnoLia.Imaging
{

    abstract class IcmTransform:IcmDisposableObject,ICloneable
    {
        /// <summary>
        /// These formats describe the caller's pixel buffers; only the WinCms translation call and
        /// TranslateToNewBitmap read them.
        /// </summary>
        protected PixelFormat inputFormat;
        protected PixelFormat outputFormat;
        private IcmProfile inputProfile;
        private IcmProfile outputProfile;
        private IcmProfile proofingProfile;
        private IcmIntent outputIntent;
        private IcmIntent proofingIntent;
        /// <summary>
        /// When true, CreateHandle also references the proofing profile and builds a second
        /// transform, which translation then prefers.
        /// </summary>
        private bool proofingEnabled;
        /// <summary>
        /// IntPtr.Zero means no native transform exists, and ReleaseHandle resets both handles to
        /// it after deleting them.
        /// </summary>
        private IntPtr transformHandle;
        private IntPtr proofingTransformHandle;
        private IcmQuality quality;
        private bool enableGamutChecking;
        private bool useRelativeColorimetric;
        private bool fastTranslate;
        private bool preserveBlack;
        private bool wcsAlways;
        private bool sequentialTransform;
        private IcmProofingMethod proofingMethod;
        private bool blackPointCompensation;

        /// <summary>
        /// This is read again on every access, so creation, translation and deletion each pick
        /// their native API from whichever engine is the default at that moment. A handle has to be
        /// deleted by the same engine that created it.
        /// </summary>
        protected IcmEngine Engine { get { return IcmEngine.Default; } }
        /// <summary>
        /// Any intent without its own case, RelativeColorimetric included, maps to relative
        /// colorimetric.
        /// </summary>
        private static WinCmsApi.Intents winCmsIntentToIcmApiIntent(IcmIntent intent)
        {
            switch (intent)
            {
                case IcmIntent.AbsoluteColorimetric:
                    return WinCmsApi.Intents.INTENT_ABSOLUTE_COLORIMETRIC;

                case IcmIntent.Perceptual:
                    return WinCmsApi.Intents.INTENT_PERCEPTUAL;

                case IcmIntent.Saturation:
                    return WinCmsApi.Intents.INTENT_SATURATION;

                case IcmIntent.RelativeColorimetric:
                default:
                    return WinCmsApi.Intents.INTENT_RELATIVE_COLORIMETRIC;
            }
        }

        /// <summary>
        /// The premultiplied 32 and 64 bit formats share the WinCms formats of their plain ARGB
        /// forms. Any format without a case, such as Format8bppIndexed, throws.
        /// </summary>
        private static WinCmsApi.BmFormat winCmsPixelFormat(PixelFormat format)
        {
            switch (format)
            {
                case PixelFormat.Alpha: return WinCmsApi.BmFormat.Alpha;
                case PixelFormat.Format16bppArgb1555: return WinCmsApi.BmFormat.Format16bppArgb1555;
                case PixelFormat.Format16bppGrayScale: return WinCmsApi.BmFormat.Format16bppGrayScale;
                case PixelFormat.Format16bppRgb555: return WinCmsApi.BmFormat.Format16bppRgb555;
                case PixelFormat.Format16bppRgb565: return WinCmsApi.BmFormat.Format16bppRgb565;
                case PixelFormat.Format24bppRgb: return WinCmsApi.BmFormat.Format24bppRgb;
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppPArgb: return WinCmsApi.BmFormat.Format32bppArgb;
                case PixelFormat.Format32bppRgb: return WinCmsApi.BmFormat.Format32bppRgb;
                case PixelFormat.Format48bppRgb: return WinCmsApi.BmFormat.Format48bppRgb;
                case PixelFormat.Format64bppArgb:
                case PixelFormat.Format64bppPArgb: return WinCmsApi.BmFormat.Format64bppArgb;
                case PixelFormat.Indexed: return WinCmsApi.BmFormat.Indexed;
                case PixelFormat.Undefined: return WinCmsApi.BmFormat.Undefined;
            }

            throw new ArgumentOutOfRangeException("format");
        }

        /// <summary>
        /// Only two options reach WinCms. With both wcsAlways and blackPointCompensation set the
        /// result is USE_WCS_ALWAYS | BLACKPOINTCOMPENSATION, and with neither it is 0.
        /// </summary>
        private uint winCmsParamsToTransformFlag() {
            uint flags=0;
            if (wcsAlways) flags |= (UInt32)WinCmsApi.TransformFlags.USE_WCS_ALWAYS;
            if (blackPointCompensation) flags |= (UInt32)WinCmsApi.TransformFlags.BLACKPOINTCOMPENSATION;
            return flags;
        }

        /// <summary>
        /// The parameters shadow the fields of the same names, so the caller chooses which profiles
        /// are joined; CreateHandle passes the fields and the output intent.
        /// </summary>
        private IntPtr winCmsApiCreateTransform(IcmProfile inputProfile, IcmProfile outputProfile, IcmIntent intent)
        {
            var flags = winCmsParamsToTransformFlag();

            return WinCmsApi.CreateTransform(
                                 inputProfile.Handle,
                                 outputProfile.Handle,
                                winCmsIntentToIcmApiIntent(intent),
                                flags);

        }

        private IntPtr winCmsCreateProofingTransform()
        {
            
            uint flags = winCmsParamsToTransformFlag();
            // This uses the fields directly, so the input, output and proofing profiles all need
            // to be set. The proofing method goes in its own argument, 0 for Software and
            // SOFT_PROOFING otherwise, separate from the option flags.
            return WinCmsApi.CreateProofingTransform(
                             inputProfile.Handle,
                             outputProfile.Handle,
                             proofingProfile.Handle,
                             winCmsIntentToIcmApiIntent(outputIntent),
                             winCmsIntentToIcmApiIntent(proofingIntent),
                             proofingMethod==IcmProofingMethod.Software?0: (UInt32)WinCmsApi.TransformFlags.SOFT_PROOFING,
                             flags);

        }

        private static void winCmsApiTranslateBitmapBits(IntPtr transformationHandle, IntPtr inBuffer, PixelFormat inFormat, int width, int height, int inStride, IntPtr outBuffer, PixelFormat outFormat, int outStride)
        {
            WinCmsApi.TranslateBitmapBits(transformationHandle, inBuffer, winCmsPixelFormat(inFormat), width, height, inStride, outBuffer, winCmsPixelFormat(outFormat), outStride);
        }

        /// <summary>
        /// The 24bpp case maps to BGR order, which matches how GDI+ lays out those bytes. Formats
        /// without a case, including grayscale and indexed ones, throw.
        /// </summary>
        private static LittleCmsApi.Format littleCmsPixelFormat(PixelFormat format)
        {
            switch (format)
            {
                case PixelFormat.Format16bppRgb555:
                    return LittleCmsApi.Format.TYPE_RGB_15;

                case PixelFormat.Format16bppRgb565:
                    return LittleCmsApi.Format.TYPE_RGB_16;

                case PixelFormat.Format24bppRgb:
                    return LittleCmsApi.Format.TYPE_BGR_8;

                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppPArgb:
                    return LittleCmsApi.Format.TYPE_ARGB_8_PREMUL;

                case PixelFormat.Format32bppRgb:
                    return LittleCmsApi.Format.TYPE_ARGB_8;

                case PixelFormat.Format48bppRgb:
                    return LittleCmsApi.Format.TYPE_RGB_16;

                case PixelFormat.Format64bppArgb:
                    return LittleCmsApi.Format.TYPE_RGBA_16;

                case PixelFormat.Format64bppPArgb:
                    return LittleCmsApi.Format.TYPE_RGBA_16_PREMUL;
            }
            throw new ArgumentOutOfRangeException("format", "Format not supported with LittleCms");
        }

        /// <summary>
        /// ADAPTATION_STATE and HIGHRESPRECALC are added when their options are off. With every
        /// option at its default (all false, quality not High) the result is therefore
        /// ADAPTATION_STATE | HIGHRESPRECALC.
        /// </summary>
        private LittleCmsApi.TransformFlags littleCmsParamsToTransformFlag()
        {
            LittleCmsApi.TransformFlags flags = 0;
            if (!useRelativeColorimetric) flags |= LittleCmsApi.TransformFlags.ADAPTATION_STATE;
            if (blackPointCompensation) flags |= LittleCmsApi.TransformFlags.BLACKPOINTCOMPENSATION;
            if (!fastTranslate) flags |= LittleCmsApi.TransformFlags.HIGHRESPRECALC;
            if (preserveBlack) flags |= LittleCmsApi.TransformFlags.PRESERVEBLACK;
            if (wcsAlways) flags |= LittleCmsApi.TransformFlags.NULLTRANSFORM;
            if (quality==IcmQuality.High) flags |= LittleCmsApi.TransformFlags.NOOPTIMIZE;
            return flags;
        }

        private IntPtr littleCmsCreateTransform(IcmProfile inputProfile, IcmProfile outputProfile, IcmIntent intent)
        {
            LittleCmsApi.ProfileHandle[] profiles;
            // When both profiles share one handle, a one-profile list is passed instead of the
            // same profile twice.
            if (inputProfile.Handle.Equals(outputProfile.Handle)) profiles = new LittleCmsApi.ProfileHandle[] { inputProfile.Handle };
            else profiles = new LittleCmsApi.ProfileHandle[] { inputProfile.Handle, outputProfile.Handle };

            return LittleCmsApi.CreateTransform(profiles, littleCmsParamsToTransformFlag());

            
        }

        private IntPtr littleCmsCreateProofingTransform()
        {
            LittleCmsApi.ProfileHandle[] profiles;
            if (inputProfile.Handle.Equals(outputProfile.Handle)) profiles = new LittleCmsApi.ProfileHandle[] { inputProfile.Handle };
            else profiles = new LittleCmsApi.ProfileHandle[] { inputProfile.Handle, outputProfile.Handle };
            // The proofing transform gets the same profile list and flags as the main transform,
            // plus the proofing profile and the proofing intent.
            return LittleCmsApi.CreateProofingTransform(profiles, littleCmsParamsToTransformFlag(),
                                 proofingProfile.Handle, proofingIntent);
           
         
        }

        private static void littleCmsApiTranslateBitmapBits(IntPtr transformationHandle, IntPtr inBuffer, int width, int height, int inStride, IntPtr outBuffer, int outStride)
        {
            // This call takes no pixel formats, so InputFormat and OutputFormat do not affect
            // LittleCms translation here.
            LittleCmsApi.DoTransformStride(transformationHandle, inBuffer, outBuffer, width, height, inStride, outStride);
        }

        /// <summary>
        /// Each handle is deleted only when it is non-zero and is then zeroed, so a second call
        /// does nothing.
        /// </summary>
        protected override void ReleaseHandle()
        {
            if (transformHandle != IntPtr.Zero)
            {
                if (Engine.Type == IcmEngine.IcmEngineType.WinCms)
                {
                    WinCmsApi.DeleteTransform(transformHandle);
                }
                else
                {
                    LittleCmsApi.DeleteTransform(transformHandle);
                }
                GC.RemoveMemoryPressure(IntPtr.Size);
                transformHandle = IntPtr.Zero;
            }
            if (proofingTransformHandle != IntPtr.Zero)
            {
                if (Engine.Type == IcmEngine.IcmEngineType.WinCms)
                {
                    WinCmsApi.DeleteTransform(proofingTransformHandle);
                }
                else
                {
                    LittleCmsApi.DeleteTransform(proofingTransformHandle);
                }
                GC.RemoveMemoryPressure(IntPtr.Size);
                proofingTransformHandle=IntPtr.Zero;
            }
        }

        /// <summary>
        /// The profiles are referenced around the native calls so their handles cannot be released
        /// meanwhile. The finally drops those references whether creation succeeds or throws.
        /// </summary>
        protected void CreateHandle()
        {
            bool gotReference = false;
            // This marks the following try as a constrained execution region, so the finally that
            // releases the references is prepared before the try runs.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                inputProfile.DangerousAddRef(ref gotReference);
                outputProfile.DangerousAddRef(ref gotReference);
                if (proofingEnabled) proofingProfile.DangerousAddRef(ref gotReference);
                if (Engine.Type == IcmEngine.IcmEngineType.WinCms)
                {
                    transformHandle = winCmsApiCreateTransform(inputProfile, outputProfile, outputIntent);
                    if (proofingEnabled) proofingTransformHandle = winCmsCreateProofingTransform();
                }
                else
                {
                    transformHandle = littleCmsCreateTransform(inputProfile, outputProfile, outputIntent);
                    if (proofingEnabled) proofingTransformHandle = littleCmsCreateProofingTransform();
                }
                // Memory pressure of IntPtr.Size bytes is added once per call.
                GC.AddMemoryPressure(IntPtr.Size);
            }
            finally
            {
                if (gotReference)
                {
                    inputProfile.DangerousRelease();
                    outputProfile.DangerousRelease();
                    if (proofingEnabled) proofingProfile.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// The base returns null. CloneTransform casts and uses this result, so a subclass has to
        /// override it to return an IcmTransform.
        /// </summary>
        public virtual object Clone()
        {
            return null;
        }

        public IcmTransform CloneTransform()
        {
            IcmTransform clone = (IcmTransform)Clone();
           
            // The collector will not run the clone's finalizer.
            GC.SuppressFinalize(clone);

            return clone;
        }

        /// <summary>
        /// Translates height rows of width pixels from inBuffer to outBuffer, each stepping by its
        /// own stride in bytes. Taking a reference on this object keeps its handles from being
        /// released by another thread during the native call.
        /// </summary>
        public void TranslateBitmapBits(IntPtr inBuffer, int width, int height, int inStride, IntPtr outBuffer, int outStride)
        {
            bool gotReference = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                this.DangerousAddRef(ref gotReference);
                IntPtr handle = proofingTransformHandle != IntPtr.Zero ? proofingTransformHandle : transformHandle;

                if (Engine.Type==IcmEngine.IcmEngineType.WinCms)
                {
                    winCmsApiTranslateBitmapBits(handle, inBuffer, inputFormat, width, height, inStride, outBuffer, outputFormat, outStride);
                }
                else
                {
                    littleCmsApiTranslateBitmapBits(handle, inBuffer, width, height, inStride, outBuffer, outStride);
                }
            }
            finally
            {
                if (gotReference)
                {
                    this.DangerousRelease();
                }
            }
        }

        

        /// <summary>
        /// This is the in-place form: source and destination are the same buffer with the same
        /// stride.
        /// </summary>
        public void TranslateBitmapBits(IntPtr buffer, int width, int height, int stride)
        {
            TranslateBitmapBits(buffer, width, height, stride, buffer, stride);
        }

        public void TranslateBitmapBits(Bitmap bmp)
        {
            // The whole bitmap is locked read-write in its own format and translated in place, and
            // UnlockBits runs even if translation throws.
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, bmp.PixelFormat);
            try
            {
                TranslateBitmapBits(data);
            }
            finally
            {
                bmp.UnlockBits(data);
            }
        }

        public void TranslateBitmapBits(BitmapData data)
        {
            TranslateBitmapBits(data.Scan0, data.Width, data.Height, data.Stride);
        }

        public void TranslateBitmapBits(BitmapData inData, BitmapData outData)
        {
            TranslateBitmapBits(inData.Scan0, inData.Width, inData.Height, inData.Stride, outData.Scan0, outData.Stride);
        }

        public Bitmap TranslateToNewBitmap(Bitmap bmp)
        {
           // The destination has the source's size and resolution but uses OutputFormat.
           Bitmap dest = new Bitmap(bmp.Width, bmp.Height, outputFormat);
            dest.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);

            BitmapData srcData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, bmp.PixelFormat);
            BitmapData destData = dest.LockBits(new Rectangle(0, 0, dest.Width, dest.Height), ImageLockMode.ReadWrite, OutputFormat);
            try
            {
                TranslateBitmapBits(srcData, destData);

            }
            finally
            {
                dest.UnlockBits(destData);
                // Once dest is unlocked, a source Scan0 equal to IntPtr -1 makes the method return
                // a 24bpp copy of dest in place of dest itself.
                if (new IntPtr(-1) == srcData.Scan0)
                dest = dest.Clone(new Rectangle(0, 0, dest.Width, dest.Height), PixelFormat.Format24bppRgb);

                bmp.UnlockBits(srcData);
            }
            return dest;
        }

        /// <summary>
        /// This is true whenever a main transform handle exists, whatever the state of the proofing
        /// handle.
        /// </summary>
        public bool IsTransparent { get { return transformHandle!=IntPtr.Zero; } }
        /// <summary>
        /// These option setters only store values. The flag builders read them when the next native
        /// transform is created, so a change made after CreateHandle leaves existing handles as
        /// they are.
        /// </summary>
        public IcmQuality Quality { set { quality=value; } get { return quality; } }

        public bool EnableGamutChecking { set { enableGamutChecking=value; } get { return enableGamutChecking; } }

        public bool UseRelativeColorimetric { set { useRelativeColorimetric=value; } get { return useRelativeColorimetric; } }

        public bool FastTranslate { set { fastTranslate=value; } get { return fastTranslate; } }

        public bool PreserveBlack { set { preserveBlack=value; } get { return preserveBlack; } }

        public bool WcsAlways { set { wcsAlways=value; } get { return wcsAlways; } }

        public bool SequentialTransform { set { sequentialTransform=value; } get { return sequentialTransform; } }

        public bool BlackPointCompensation { set { blackPointCompensation=value; } get { return blackPointCompensation; } }

        public PixelFormat InputFormat { set { inputFormat=value; } get { return inputFormat; } }

        public PixelFormat OutputFormat { set { outputFormat=value; } get { return outputFormat; } }

        /// <summary>
        /// Subclasses set the profiles, intents and proofing switch before calling CreateHandle.
        /// ProofingProfile has to be set whenever ProofingEnabled is true.
        /// </summary>
        protected IcmProfile InputProfile { set { inputProfile=value; } get { return inputProfile; } }

        protected IcmProfile OutputProfile { set { outputProfile=value; } get { return outputProfile; } }

        protected IcmProfile ProofingProfile { set { proofingProfile=value; } get { return proofingProfile; } }

        protected IcmIntent OutputIntent { set { outputIntent=value; } get { return outputIntent; } }

        protected IcmIntent ProofingIntent { set { proofingIntent=value; } get { return proofingIntent; } }

        protected bool ProofingEnabled { set { proofingEnabled=value; } get { return proofingEnabled; } }

        protected IcmProofingMethod ProofingMethod { set { proofingMethod=value; } get { return proofingMethod; } }
    }    
}
