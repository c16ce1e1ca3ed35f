using SyneLin.OpenModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace SyneLin.LTools
{
    /// <summary>
    /// Class NalpLibConfiguration.
    /// </summary>
    internal class NalpLibConfiguration
    {
        internal enum LicenseModes
        {
            Internet,
            Relay,
            LanDaemon,
            Passive
        }

        /// <summary>
        /// LicenseMode starts as "Internet", which matches the name of the first LicenseModes
        /// member. The other settings start at zero, false or null.
        /// </summary>
        internal NalpLibConfiguration()
        {
            CustomerID = 0;
            ProductID = 0;
            X = 0u;
            Y = 0u;
            Z = 0u;
            ForceReg = false;
            LicenseMode = "Internet";
        }

        internal bool ForceReg { get; }

        internal string ClientID { get; }

        internal string LicenseMode { get; }

        internal string DaemonIP { get; }

        internal string DaemonPort { get; }

        internal string DaemonUser { get; }

        internal string DaemonPass { get; }

        internal int CustomerID { get; }

        internal int ProductID { get; }

        internal uint X { get; }

        internal uint Y { get; }

        internal uint Z { get; }
    }

    /// <summary>
    /// Class RegistrationForm.
    /// </summary>
    internal class RegistrationForm
    {
        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        internal string FirstName { get; set; }
        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        internal string LastName { get; set; }
        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        /// <value>The name of the company.</value>
        internal string CompanyName { get; set; }
        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        internal string Email { get; set; }
        /// <summary>
        /// Gets or sets the telephone.
        /// </summary>
        /// <value>The telephone.</value>
        internal string Telephone { get; set; }
    }
    /// <summary>
    /// Class FeatureExpiration.
    /// </summary>
    internal class FeatureExpiration
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        internal string Name { get; set; }
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        internal string Type { get; set; }
        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        internal DateTime Date { get; set; }
    }
    /// <summary>
    /// Class FeatureExpirationInfo.
    /// </summary>
    internal class FeatureExpirationInfo
    {
        /// <summary>
        /// Creates a new <see cref="FeatureExpirationInfo"/> instance from the LicenseInfoField string.
        /// </summary>
        /// <param name="fieldValue">The LicenseInfoField string.</param>
        internal FeatureExpirationInfo(string fieldValue)
        {
            // A null field is treated as empty, so the list ends up empty and every lookup returns
            // null.
            fieldValue = fieldValue ?? string.Empty;

            IFormatProvider format = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat;
            List = new List<FeatureExpiration>();
            StringEncoder enc = new StringEncoder();

            foreach (string feature in fieldValue.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Entries without exactly one name and one value are skipped without an error.
                // This covers a missing "=", an empty name or date, or extra "=" signs.
                string[] parts = feature.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2)
                {
                    string name = parts[0];
                    string type = "N"; // named
                    // A "f." prefix marks a floating feature, and the prefix is stripped. So "f.X"
                    // and "X" can exist side by side as separate entries.
                    if (name.StartsWith("f."))
                    {
                        name = name.Substring(2);
                        type = "F"; // floating
                    }
                    // Entries whose date does not match either accepted format are dropped without
                    // an error.
                    if (DateTime.TryParseExact(parts[1], new string[] {
                            enc.Decrypt(new Func<byte[]>(() => new byte[] { 98, 7, 108, 9, 37, 11, 65, 13, 67, 15, 63, 17, 107, 19, 109, 21, 111, 23, 97, 25 }), 6, '\0'),
                            enc.Decrypt(new Func<byte[]>(() => new byte[] { 98, 7, 39, 9, 71, 11, 35, 13, 119, 15, 105, 17, 107, 19, 109, 21 }), 6, '\0') },
                        format, DateTimeStyles.AdjustToUniversal, out DateTime value))
                    {
                        // Stores the last second of the parsed day rather than its midnight, so a
                        // feature stays current for the whole expiry day. For example, a parsed
                        // date of 2024-03-10 00:00:00 becomes 2024-03-10 23:59:59.
                        List.Add(new FeatureExpiration() { Date = (value.AddDays(1)).AddSeconds(-1), Name = name, Type = type });
                    }
                }

            }
        }
        /// <summary>
        /// Gets the expiration date of a named feature.
        /// </summary>
        /// <param name="name">The feature name.</param>
        /// <returns>DateTime?.</returns>
        internal DateTime? GetFeatureExpirationDate(string name)
        {
            return GetFeatureExpirationDate(name, "N");
        }
        /// <summary>
        /// Gets the expiration date of a floating feature.
        /// </summary>
        /// <param name="name">The feature name.</param>
        /// <returns>DateTime?.</returns>
        internal DateTime? GetFloatingFeatureExpirationDate(string name)
        {
            return GetFeatureExpirationDate(name, "F");
        }
        
        /// <summary>
        /// Returns null when no feature with this exact name and type was parsed.
        /// </summary>
        private DateTime? GetFeatureExpirationDate(string name, string type)
        {
            DateTime? result = null;

            // Find returns the first match, so if a name and type appear more than once, the
            // earliest entry in the field wins. Matching is case-sensitive.
            FeatureExpiration item = List.Find(x => x.Name == name && x.Type == type);
            if (item != null)
                result = item.Date;
            return result;
        }

        /// <summary>
        /// Gets or sets the list.
        /// </summary>
        /// <value>The list.</value>
        internal List<FeatureExpiration> List { get; set; }
    }
    /// <summary>
    /// Class Processes.
    /// </summary>
    internal class Processes
    {
        /// <summary>
        /// Gets or sets the maximum.
        /// </summary>
        /// <value>The maximum.</value>
        internal int Max { get; set; }
        /// <summary>
        /// Gets or sets the available.
        /// </summary>
        /// <value>The available.</value>
        internal int Available { get; set; }
    }

	internal class Message
	{
        /// <summary>
        /// Must run after From and To are set. FromDate, ToDate and Valid are only updated here and
        /// do not follow later changes to From or To.
        /// </summary>
        internal void CalculateValues()
        {
            // Local time is compared with dates parsed under AdjustToUniversal. Dates without an
            // offset are treated as local time, so they stay comparable with this value.
            DateTime NowDate = DateTime.Now;
            this.FromDate = this.StringToDate(this.From);
            this.ToDate = this.StringToDate(this.To);

            if (this.ToDate.HasValue)
            {
                DateTime dv = this.ToDate.Value;
                dv = dv.AddDays(1);
                // Moves the end date to the last second of its day, so the notice stays valid
                // through the whole of its To date. An unparsable or missing To leaves ToDate
                // null, and the message then has no upper bound.
                this.ToDate = dv.AddSeconds(-1);
            }

            this.Valid = false;
            // A missing or unparsable From counts as no lower bound. If both dates are null, the
            // message is always valid.
            if ((this.FromDate.HasValue && this.FromDate.Value <= NowDate) || (!this.FromDate.HasValue))
            {
                if ((this.ToDate.HasValue && this.ToDate.Value >= NowDate) || (!this.ToDate.HasValue))
                {
                    this.Valid = true;
                }
            }
        }

        /// <summary>
        /// Returns null for a null, empty or unparsable value, and callers treat null as an open
        /// bound. It uses the same accepted formats as FeatureExpirationInfo.
        /// </summary>
        private DateTime? StringToDate(string value)
        {
            IFormatProvider format = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat;
            DateTime? result = null;
            StringEncoder enc = new StringEncoder();

            if (DateTime.TryParseExact(value, new string[] {
                    enc.Decrypt(new Func<byte[]>(() => new byte[] { 98, 7, 108, 9, 37, 11, 65, 13, 67, 15, 63, 17, 107, 19, 109, 21, 111, 23, 97, 25 }), 6, '\0'),
                    enc.Decrypt(new Func<byte[]>(() => new byte[] { 98, 7, 39, 9, 71, 11, 35, 13, 119, 15, 105, 17, 107, 19, 109, 21 }), 6, '\0') }, format,
                DateTimeStyles.AdjustToUniversal, out DateTime dt))
            {
                result = dt;
            }
            return result;
        }

		internal string From { get; set; }
		internal string To { get; set; }
		internal string Msg { get; set; }

		internal DateTime? FromDate { get; set; }
        internal DateTime? ToDate { get; set; }

        internal bool Valid { get; set; }
	}
}
