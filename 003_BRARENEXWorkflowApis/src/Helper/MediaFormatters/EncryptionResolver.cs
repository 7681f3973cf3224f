/*
 * Json.NET contract resolver that changes how one type's password property is read during
 * serialization. When contracts are built for DecryptPasswordForFromUriValues, a string property
 * whose JSON name is "encryptedPassword" gets a value provider. That provider decrypts the stored
 * Base64 with Triple DES before the value is written out. The key bytes come from the constructor
 * string and are shared with every provider created. On deserialization the provider stores
 * incoming values unchanged.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;

namespace BRARENEX.Workflow.Apis.Helper.MediaFormatters
{
    public class EncryptionResolver : DefaultContractResolver
    {
        #region Constructors

        #region EncryptionResolver
        public EncryptionResolver(string encryptionKey) : base()
        {
            this._encryptionKey = System.Text.Encoding.UTF8.GetBytes(encryptionKey);
        }
        #endregion

        #endregion

        #region Methods

        #region CreateProperties
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            // Keeps only properties Json.NET can read or write.
            IList<JsonProperty> properties = base.CreateProperties(type, memberSerialization).Where(p => p.Writable || p.Readable).ToList();

            // Exact type match only; subclasses of DecryptPasswordForFromUriValues keep their
            // default providers.
            if (type == typeof(DecryptPasswordForFromUriValues))
            {
                // Both the string type and the case-sensitive JSON name must match. GetProperty
                // then looks up the CLR property by that JSON name.
                properties.Where(p => p.PropertyType == typeof(string) && p.PropertyName == "encryptedPassword").ToList().ForEach(p =>
                {
                    p.ValueProvider = new OpenCloseOfficeAccountValueProvider(p.DeclaringType.GetProperty(p.PropertyName), _encryptionKey);
                });
            }

            return properties;
        }
        #endregion

        #endregion

        #region Nested Classes

        #region OpenCloseOfficeAccountValueProvider
        private class OpenCloseOfficeAccountValueProvider : IValueProvider
        {
            #region Constructors

            #region OpenCloseOfficeAccountValueProvider
            public OpenCloseOfficeAccountValueProvider(PropertyInfo targetProperty, byte[] encryptionKey)
            {
                this._targetProperty = targetProperty;
                this._encryptionKey = encryptionKey;
            }
            #endregion

            #endregion

            #region Methods

            #region GetValue
            public object GetValue(object target)
            {
               
                // Reads the raw stored value through reflection, bypassing any other provider.
                object value = _targetProperty.GetValue(target);

                // Non-string values, including null, are returned unchanged.
                if (value is string)
                {
                    // Same mode and padding as DecryptPassword, but keyed with the UTF-8 bytes
                    // given to the resolver. The key length must be valid for Triple DES.
                    TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider()
                    {
                        Mode = CipherMode.ECB,
                        Padding = PaddingMode.PKCS7,
                        Key = _encryptionKey
                    };

                    using (ICryptoTransform transform = provider.CreateDecryptor())
                    {
                        // A value that is not valid Base64 throws FormatException, which ends the
                        // whole serialization.
                        byte[] inputBuffer = Convert.FromBase64String((string)value);
                        byte[] outputBuffer = transform.TransformFinalBlock(inputBuffer, 0, inputBuffer.Length);
                        value = System.Text.Encoding.UTF8.GetString(outputBuffer);
                    }
                }

                return value;
            }
            #endregion

            #region SetValue
            /// <summary>
            /// No encryption on the way in: the value from JSON is stored exactly as received.
            /// </summary>
            public void SetValue(object target, object value)
            {
                _targetProperty.SetValue(target, value);
            }
            #endregion

            #endregion

            #region Fields

            private PropertyInfo _targetProperty;
            private byte[] _encryptionKey;

            #endregion
        }
        #endregion

        #endregion

        #region Fields

        /// <summary>
        /// Built once in the constructor and passed by reference to each value provider.
        /// </summary>
        private byte[] _encryptionKey;

        #endregion
    }
}
