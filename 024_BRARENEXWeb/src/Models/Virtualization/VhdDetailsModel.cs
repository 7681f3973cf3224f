
namespace BRARENEX.Web.Models.Virtualization
{
    using BRARENEX.Common;
    using System;
    using System.ComponentModel.DataAnnotations;
    /// <summary>
    /// Virtual hard disk details model
    /// </summary>
    public class VHDDetailsModel : Shared.TemplateModel
    {
        #region Private Properties

        /// <summary>
        /// Values kept as strings are shown as given; nothing here parses or checks them.
        /// </summary>
        private string _platform;
        private bool _isPrimary;
        private bool _isInSavedState;
        private bool _isInUse;
        /// <summary>
        /// Size is kept as text, so any units or formatting come from whoever fills it in.
        /// </summary>
        private string _maxInternalSize;
        private string _fileSize;
        private string _type;
        /// <summary>
        /// Holds the parent disk path when the disk has one; it can stay null.
        /// </summary>
        private string _parentPath;
        private bool _isManagedServer;
        /// <summary>
        /// IsManagedServer has a backing field but no property, so model binding and views never
        /// see it.
        /// </summary>
        private string _vhdPath;

        #endregion

        /// <summary>
        /// Gets/Sets the platform property for virtual hard disk 
        /// </summary>
        public string Platform
        {
            get
            {
                return _platform;
            }

            set
            {
                _platform = value;
            }
        }
        /// <summary>
        /// Gets/Sets the Virtual Hard Disk path property
        /// </summary>
        public string VHDPath
        {
            get
            {
                return _vhdPath;
            }

            set
            {
                _vhdPath = value;
            }
        }
        /// <summary>
        /// Gets or sets if the Virtual hard disk is the Primary Disk for the VM
        /// </summary>
        public bool IsPrimary
        {
            get
            {
                return _isPrimary;
            }

            set
            {
                _isPrimary = value;
            }
        }
        /// <summary>
        /// Gets or sets IDE Controller for the Virtual Hard Disk
        /// </summary>
        public string IDEController { get; set; }
        /// <summary>
        /// Gets or sets if the Virtual hard disk is saved state
        /// </summary>
        public bool IsInSavedState
        {
            get
            {
                return _isInSavedState;
            }

            set
            {
                _isInSavedState = value;
            }
        }
        /// <summary>
        /// Gets or sets if the Virtual hard disk in attached
        /// </summary>
        public bool IsInUse
        {
            get
            {
                return _isInUse;
            }

            set
            {
                _isInUse = value;
            }
        }
        /// <summary>
        /// Gets or sets the Maximum internal size for the virtual hard disk
        /// </summary>
        public string MaxInternalSize
        {
            get
            {
                return _maxInternalSize;
            }

            set
            {
                _maxInternalSize = value;
            }
        }
        /// <summary>
        /// Gets or sets the File Size property for the virtual hard disk
        /// </summary>
        public string FileSize
        {
            get
            {
                return _fileSize;
            }

            set
            {
                _fileSize = value;
            }
        }
        /// <summary>
        /// Gets or sets the type property of the virtual hard disk
        /// </summary>
        public string Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }
        /// <summary>
        /// Gets or sets the parent path of the virtual hard disk
        /// </summary>
        public string ParentPath
        {
            get
            {
                return _parentPath;
            }

            set
            {
                _parentPath = value;
            }
        }
    }

}
