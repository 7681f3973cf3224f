namespace BRARENEX.Common.Provisioning.Dtos.DnsServer
{
    /// <summary>
    /// The DNS server software a Linux configuration file is built for; the names are the ones
    /// BuildConfigFilesRequestDto.ConfigTypes lists and the extensions of the built files.
    /// </summary>
    public enum ConfigTypes
    {
        bind,
        pdns
    }
}
