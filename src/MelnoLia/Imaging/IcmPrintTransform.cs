namespace MelnoLia.Imaging
{
    internal class IcmPrintTransform : IcmTransform
    {
        public IcmPrintTransform(IcmProfile imageProfile = null, IcmProfile printerProfile = null)
        {
            ImageProfile = imageProfile;
            PrinterProfile = printerProfile;
            Intent = IcmIntent.Perceptual;
        }

        public IcmProfile ImageProfile
        {
            get { return GetProfile(IcmTransformInformation.Source); }
            set { SetProfile(IcmTransformInformation.Source, value); }
        }

        public IcmProfile PrinterProfile
        {
            get { return GetProfile(IcmTransformInformation.Destination); }
            set { SetProfile(IcmTransformInformation.Destination, value); }
        }

        public IcmIntent Intent
        {
            get { return GetIntent(); }
            set { SetIntent(value); }
        }
    }
}
