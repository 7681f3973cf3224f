/*
 * Carries one country's identifiers, name, postal-code pattern, time zone and sort key as a
 * BusinessBaseObject, whose row-mapping hook it overrides without reading the row.
 */
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    public class Country : BusinessBaseObject
    {
        private int _CountryId;

        public int CountryId
        {
            get { return _CountryId; }
            set { _CountryId = value; }
        }
        private String _CountryName;

        public String CountryName
        {
            get { return _CountryName; }
            set { _CountryName = value; }
        }
        private String _Abbrivation;

        public String Abbrivation
        {
            get { return _Abbrivation; }
            set { _Abbrivation = value; }
        }
        private int _NumericCode;

        public int NumericCode
        {
            get { return _NumericCode; }
            set { _NumericCode = value; }
        }
        private String _ZipCodeRegex;

        /// <summary>
        /// Kept as text only; nothing in this class compiles or tests the pattern.
        /// </summary>
        public String ZipCodeRegex
        {
            get { return _ZipCodeRegex; }
            set { _ZipCodeRegex = value; }
        }
        /// <summary>
        /// The time zone the country's mailboxes are set to.
        /// </summary>
        public int TimeZoneId { get; set; }
        private String _SortBy;

        public String SortBy
        {
            get { return _SortBy; }
            set { _SortBy = value; }
        }


        /// <summary>
        /// Returns true for any row, including null, without touching a property, so values stay as
        /// previously set: 0 or null on a new instance.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }

    }

}
