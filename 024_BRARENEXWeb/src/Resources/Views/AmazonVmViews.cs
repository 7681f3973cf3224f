using BRARENEX.Web.Common;

// The texts of the Amazon virtual machine pages (resource set "amazon-vm"), in the signed-in user's language.

namespace BRARENEX.Web.Resources.Views.Vm
{
    public static class VmList
    {
        public static string VmListBreadCrumb => Localizer.T("amazon-vm", "VmListBreadCrumb");
        public static string VmListTitle => Localizer.T("amazon-vm", "VmListTitle");
        public static string VmListSecondTitle => Localizer.T("amazon-vm", "VmListSecondTitle");
    }

    public static class EditVm
    {
        public static string EditVmBreadCrumb => Localizer.T("amazon-vm", "EditVmBreadCrumb");
    }

    public static class AmazonVm
    {
        public static string AmazonVmServer => Localizer.T("amazon-vm", "AmazonVmServer");
        public static string AmazonVmCreated => Localizer.T("amazon-vm", "AmazonVmCreated");
        public static string AmazonVmUpdated => Localizer.T("amazon-vm", "AmazonVmUpdated");

        public static class PemFileUpload
        {
            public static string UploadPemFileBreadCrumb => Localizer.T("amazon-vm", "UploadPemFileBreadCrumb");
        }
    }

    /// <summary>
    /// The captions of the virtual machine pages (resource set "list-vm"); a {0} takes the machine's name.
    /// </summary>
    public static class Wordings
    {
        public static string ListTitle => Localizer.T("list-vm", "ListTitle");
        public static string AddTitle => Localizer.T("list-vm", "AddTitle");
        public static string EditTitle => Localizer.T("list-vm", "EditTitle");
        public static string AddSnapShot => Localizer.T("list-vm", "AddSnapShot");
        public static string DeleteSnapShot => Localizer.T("list-vm", "DeleteSnapShot");
        public static string DisplayNameSearchTerm => Localizer.T("list-vm", "DisplayNameSearchTerm");
        public static string RegenerateCertificateText => Localizer.T("list-vm", "RegenerateCertificateText");
    }
}

namespace BRARENEX.Web.Resources.Views.AmazonVm
{
    public static class List
    {
        public static string SelectServer => Localizer.T("amazon-vm", "SelectServer");
        public static string SnapShotMessage => Localizer.T("amazon-vm", "SnapShotMessage");
        public static string ResourceMessage => Localizer.T("amazon-vm", "ResourceMessage");
        public static string ProviderMessage => Localizer.T("amazon-vm", "ProviderMessage");
    }

    public static class TransferVm
    {
        public static string Transfervmbreadcrumb => Localizer.T("amazon-vm", "Transfervmbreadcrumb");
        public static string Vmtransfer => Localizer.T("amazon-vm", "Vmtransfer");
        public static string Vmtransfersecondheading => Localizer.T("amazon-vm", "Vmtransfersecondheading");
    }
}

namespace BRARENEX.Web.Resources.Views.CloudVm
{
    public static class CloudVmAction
    {
        public static string TransferFailed => Localizer.T("amazon-vm", "TransferFailed");
    }
}

namespace BRARENEX.Web.Resources.Views.Notification
{
    public static class Notification
    {
        public static string AmazonServerNotificationLink => Localizer.T("amazon-vm", "AmazonServerNotificationLink");
        public static string CloudServerTransferRequestSent => Localizer.T("amazon-vm", "CloudServerTransferRequestSent");
        public static string TransferPendingActions => Localizer.T("amazon-vm", "TransferPendingActions");
    }
}

namespace BRARENEX.Web.Resources.Views.Shared.Templates
{
    public static class SnapShotWidget
    {
        public static string SnapShotBreadcrumb => Localizer.T("amazon-vm", "SnapShotBreadcrumb");
        public static string SnapShotMiddleBreadcrumb => Localizer.T("amazon-vm", "SnapShotMiddleBreadcrumb");
        public static string SnapShotSecondBreadcrumb => Localizer.T("amazon-vm", "SnapShotSecondBreadcrumb");
    }
}

namespace BRARENEX.Web.Resources.Views.AmazonProvider
{
    public static class AmazonServerPasswordRetreival
    {
        public static string invalidPemFIle => Localizer.T("amazon-vm", "invalidPemFIle");
        public static string contentNotAvailable => Localizer.T("amazon-vm", "contentNotAvailable");
    }
}
