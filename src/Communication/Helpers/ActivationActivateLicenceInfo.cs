/*
 * Plain container pairing a code string with an ErrorBase through read-write properties, with
 * Serialize and Deserialize as its binary entry points on the MelnoLia.IO writer and reader.
 */
using MelnoLia.IO;

namespace Communication.Helpers
{
    internal class ActivationActivateLicenceInfo
    {
        #region Private Fields
        string code;
        ErrorBase error;
        #endregion

        #region Ctor
        public ActivationActivateLicenceInfo() { }
        #endregion

        #region Serialization handling
        public void Serialize(BinaryWriter bw)
        {
        }

        public static ActivationActivateLicenceInfo Deserialize(BinaryReader br)
        {
            return null;
        }
        #endregion

        #region Public Properties
        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }
        /// <summary>
        /// Null until assigned, since the parameterless constructor sets neither field.
        /// </summary>
        public ErrorBase Error
        {
            get { return this.error; }
            set { this.error = value; }
        }
        #endregion
    }
}
