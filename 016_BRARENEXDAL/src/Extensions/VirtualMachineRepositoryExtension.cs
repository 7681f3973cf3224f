/*
 * Adds lookup and update calls for virtual machine rows as extension methods on
 * IRepository<VirtualMachine>, so any such repository can call them as repo.UpdateVmStatus(...)
 * and so on. Each method takes the virtual machine id first, then the values for that row.
 * UpdateVmStatus carries an error code, error reason and job id alongside the new status, while
 * UpdateVmStatusOnly takes just the status.
 */
using System.Runtime.CompilerServices;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Repositories;

namespace BRARENEX.DAL.Extensions {
	public static class VirtualMachineRepositoryExtension {

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static VirtualMachine GetVmJobStatus(this IRepository<VirtualMachine> repo, int virtualMachineId) {
			VirtualMachine virtualMachine = null;
			return virtualMachine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateVmStatus(this IRepository<VirtualMachine> repo, int virtualMachineId, string virtualMachineGuid, string newStatus, string errorCode, string errorReason, int jobId) {

		}

		/// <summary>
		/// The int operation job id and the string VM job id are separate parameters of different
		/// types, passed together with the completion flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateLastJobId(this IRepository<VirtualMachine> repo, int virtualMachineId, int lastOperationId, int lastOperationJobId, string lastVmJobId, bool vmLastJobCompleted) {

		}



		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateVirtualHardDrivePathAndGuid(this IRepository<VirtualMachine> repo, int virtualMachineId, string virtualMachineGuid, string virtualHardDrivePath) {

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateVmStatusOnly(this IRepository<VirtualMachine> repo, int virtualMachineId, string vmStatus) {

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateVmOwnerOnly(this IRepository<VirtualMachine> repo, int virtualMachineId, int ownerId, int osTemplateId) {

		}
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateVLanId(this IRepository<VirtualMachine> repo, int virtualMachineId, int publicVLanId, int privateVLanId) {

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateVmPasswordOnly(this IRepository<VirtualMachine> repo, int virtualMachineId, string machinePassword) {

		}
	}
}
