/*
 * Holds one bucket configuration, with bucket name, account and access identifiers, a secret key,
 * extension type, file name and directory path, and fills itself from an ADO.NET DataRow. String
 * getters trim the stored value and write the trimmed copy back, while setters store raw input.
 * MapData uses the same lookup, check and convert steps as IaasBucketBilling and always returns
 * true.
 */
using BRARENEX.Common.Helpers.Extensions;
using BRARENEX.DAL.Core.ADO;
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    public partial class IaasBucketConfig : BusinessBaseObject
    {
        /// <summary>
        /// Integer key; it keeps its prior value, 0 on a new instance, when its column is skipped.
        /// </summary>
        private int _iaasBucketConfigId;
        private string _bucketName;
        private string _accountId;
        private string _accessId;
        /// <summary>
        /// Held as a plain string in memory and returned by the getter after trimming; nothing here
        /// transforms it further.
        /// </summary>
        private string _secretKey;
        private string _extensionType;
        private string _fileName;
        /// <summary>
        /// Directory text as read from the row, trimmed only on access.
        /// </summary>
        private string _directoryPath;

        public int IaasBucketConfigId
        {
            get
            {
                return _iaasBucketConfigId;
            }
            set
            {
                _iaasBucketConfigId = value;
            }
        }
        public string BucketName
        {
            get
            {
                if (_bucketName != null)
                    this._bucketName = this._bucketName.Trim();
                return _bucketName;
            }
            set
            {
                _bucketName = value;
            }
        }
        public string AccountId
        {
            get
            {
                if (_accountId != null)
                    this._accountId = this._accountId.Trim();
                return _accountId;
            }
            set
            {
                _accountId = value;
            }
        }
        public string AccessId
        {
            get
            {
                if (_accessId != null)
                    this._accessId = this._accessId.Trim();
                return _accessId;
            }
            set
            {
                _accessId = value;
            }
        }
        public string SecretKey
        {
            get
            {
                // Trimming on read also strips any leading or trailing spaces from the key text,
                // and the trimmed form replaces the stored one.
                if (_secretKey != null)
                    this._secretKey = this._secretKey.Trim();
                return _secretKey;
            }
            set
            {
                _secretKey = value;
            }
        }
        public string ExtensionType
        {
            get
            {
                if (_extensionType != null)
                    this._extensionType = this._extensionType.Trim();
                return _extensionType;
            }
            set
            {
                _extensionType = value;
            }
        }
        public string FileName
        {
            get
            {
                if (_fileName != null)
                    this._fileName = this._fileName.Trim();
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }
        /// <summary>
        /// Path text is trimmed but not combined, normalised or checked for existence here.
        /// </summary>
        public string DirectoryPath
        {
            get
            {
                if (_directoryPath != null)
                    this._directoryPath = this._directoryPath.Trim();
                return _directoryPath;
            }
            set
            {
                _directoryPath = value;
            }
        }
        /// <summary>
        /// A column is mapped only if DataHelper.IsDataPopulationValid passes and the table has it;
        /// columns that fail keep the earlier property value.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            if (DataHelper.IsDataPopulationValid(row, IaasBucketConfig.PopulateOptions.IaasBucketConfigId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketConfig.PopulateOptions.IaasBucketConfigId.GetCustomAttribute().SourceColumnName))
            {
                IaasBucketConfigId = row[IaasBucketConfig.PopulateOptions.IaasBucketConfigId.GetCustomAttribute().SourceColumnName].To<int>();
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketConfig.PopulateOptions.BucketName.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketConfig.PopulateOptions.BucketName.GetCustomAttribute().SourceColumnName))
            {
                BucketName = row[IaasBucketConfig.PopulateOptions.BucketName.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketConfig.PopulateOptions.AccountId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketConfig.PopulateOptions.AccountId.GetCustomAttribute().SourceColumnName))
            {
                AccountId = row[IaasBucketConfig.PopulateOptions.AccountId.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketConfig.PopulateOptions.AccessId.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketConfig.PopulateOptions.AccessId.GetCustomAttribute().SourceColumnName))
            {
                AccessId = row[IaasBucketConfig.PopulateOptions.AccessId.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketConfig.PopulateOptions.SecretKey.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketConfig.PopulateOptions.SecretKey.GetCustomAttribute().SourceColumnName))
            {
                // SecretKey is assigned through its setter, so it stays untrimmed until its first
                // read.
                SecretKey = row[IaasBucketConfig.PopulateOptions.SecretKey.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketConfig.PopulateOptions.ExtensionType.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketConfig.PopulateOptions.ExtensionType.GetCustomAttribute().SourceColumnName))
            {
                ExtensionType = row[IaasBucketConfig.PopulateOptions.ExtensionType.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketConfig.PopulateOptions.FileName.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketConfig.PopulateOptions.FileName.GetCustomAttribute().SourceColumnName))
            {
                FileName = row[IaasBucketConfig.PopulateOptions.FileName.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            if (DataHelper.IsDataPopulationValid(row, IaasBucketConfig.PopulateOptions.DirectoryPath.GetCustomAttribute().SourceColumnName) && row.Table.Columns.Contains(IaasBucketConfig.PopulateOptions.DirectoryPath.GetCustomAttribute().SourceColumnName))
            {
                DirectoryPath = row[IaasBucketConfig.PopulateOptions.DirectoryPath.GetCustomAttribute().SourceColumnName].To<string>(string.Empty);
            }
            // Returns true unconditionally, even when no column matched.
            return true;
        }
    }
}
