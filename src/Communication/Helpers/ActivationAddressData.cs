/*
 * Carries registration address details (name, company, postal and contact fields, VAT ID) plus an
 * ErrorBase, and implements IValidatableObject so DataAnnotations validation can check it.
 * Validate yields one ValidationResult per failed rule, each tagged with the name of the property
 * at fault. Only Name and Error are checked; the remaining fields accept any value, including
 * null.
 */
using MelnoLia.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Communication.Helpers
{
    internal class ActivationAddressData : IValidatableObject
    {
        #region Private Fields
        string name;
        string company;
        string postCode;
        string city;
        string country;
        string address;
        string vatID;
        string email;

        ErrorBase error;
        #endregion


        #region Ctor
        public ActivationAddressData() { }
        #endregion

        #region Serialization handling
        public void Serialize(BinaryWriter bw)
        {
        }

        public static ActivationAddressData Deserialize(BinaryReader br)
        {
            return null;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// As an iterator, none of these checks run until the caller enumerates the result; an
        /// object that passes both yields an empty sequence.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            string memberName;

            // Null and empty names both fail, while a name made only of spaces passes.
            if (string.IsNullOrEmpty(Name))
            {
                memberName = nameof(Name);
                // The message text comes from MessageUtilsQR.Decrypt when this result is produced.
                yield return new ValidationResult(MessageUtilsQR.Decrypt("KyuLfB/uWd8q9NdbrZuOagg1HHagydz7zakoICloQe2Bm3WLlVX11hh6ZDvmKqXd"), new string[] { memberName });
            }

            // Precondition: Error must be set before enumeration, because Error.Code is read
            // without a null check and a null Error throws NullReferenceException here. Any code
            // other than ErrorCode.None adds a second result, so an object with an empty name and
            // an error yields two.
            if (!Error.Code.Equals(Communication.API.ErrorCode.None))
            {
                memberName = nameof(Error);
                yield return new ValidationResult(MessageUtilsQR.Decrypt("+LyUjduX5zSEhFt5mCa2gKDS9M2e76RiWIfx5Pen386l5m2dkkTCT0btHas1pDKGg3l+7xtvYEp8ZJ1MJx1N9KOLRrkEuCRRIcxdthZVqmoSi+Mb1gS4z/Ji3NwA/HMX4XTGXLHU7CYi+5dg0ouNZJmlaJLEjZJQTqpP1pzhSpXfw3ewjNdh//9WH2n1Wprr2yMH3gcZURBdRlKTWF9D4DGe2lS1Uq7twHvDkZ4Xapg="), new string[] { memberName });
            }
            yield break;
        }
        #endregion

        #region Public Properties
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Company
        {
            get { return this.company; }
            set { this.company = value; }
        }

        public string PostCode
        {
            get { return this.postCode; }
            set { this.postCode = value; }
        }

        public string City
        {
            get { return this.city; }
            set { this.city = value; }
        }

        public string Country
        {
            get { return this.country; }
            set { this.country = value; }
        }

        public string Address
        {
            get { return this.address; }
            set { this.address = value; }
        }

        public string VatID
        {
            get { return this.vatID; }
            set { this.vatID = value; }
        }

        public string Email
        {
            get { return this.email; }
            set { this.email = value; }
        }

        public ErrorBase Error
        {
            get { return this.error; }
            set { this.error = value; }
        }
        #endregion
    }
}
