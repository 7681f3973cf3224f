using System.Collections.Generic;
using System.Management;
using System.ServiceModel.Description;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos.ServerInfo;
using BRARENEX.Common.Provisioning.Dtos;
using System.Runtime.CompilerServices;
using BRARENEX.Provisioning.Endpoints.Windows;


namespace BRARENEX.Provisioning.Endpoints.Linux
{
    /// <summary>
    /// Shared base for the Linux endpoints. The command helpers return null, the error-code check
    /// returns true, and the time-out is 0.
    /// </summary>
    public class LinuxBase
    {
        private int actionTimeOut;
    private int GetTimeOut() { return 0; }
        protected string linuxExceptionErrorCode;
    public string GetLinuxErrorNodeName() { return (string) null; }
    /// <summary>
    /// Both overloads return null for any module, action, parameter list or address.
    /// </summary>
    public string ExecuteLinuxCommand(
      string moduleName,
      string action,
      List<PacketParam> collection,
      string ipAddress) {
      return (string) null;
    }
    public string ExecuteLinuxCommand(
      string moduleName,
      string action,
      List<PacketParam> collection,
      string ipAddress,
      string returnXPath) {
      return (string) null;
    }
    public string TrimLastCharacter(string value, string character) {
      return (string) null;
    }

    public StatusPDto GetResult(string xmlPacket) { return (StatusPDto) null; }

    /// <summary>
    /// Accepts any code, including null or empty.
    /// </summary>
    public bool IsValidErrorCode(string errorCode) { return true; }

    public string EncryptPassword(string password) { return (string) null; }

    public string ConvertPathToLinuxFormat(string szString) { return (string) null; }
    }
}
