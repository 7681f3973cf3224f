/*
 * Holds data stores as records of four strings, plus a list of them that carries the status fields
 * inherited from Shared.StatusModel. Each property only reads or writes its own backing field,
 * with no checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Virtualization
{
    public class DataStoreListModel: Shared.StatusModel
    {
        private IList<DataStore> _dataStores;
        /// <summary>
        /// Null until assigned. The getter returns the same list object that was set, so changes
        /// made through either reference are shared.
        /// </summary>
        public IList<DataStore> DataStores { get { return _dataStores; } set { _dataStores = value; } }
    }

    public class DataStore
    {
        private string _storeId;
        private string _storeName;
        private string _dataStoreType;
        private string _storeValue;
        public string DataStoreId { get { return _storeId; } set { _storeId = value; } }
        public string Name { get { return _storeName; } set { _storeName = value; } }
        public string Type { get { return _dataStoreType; } set { _dataStoreType = value; } }
        public string Value { get { return _storeValue; } set { _storeValue = value; } }
    }
}
