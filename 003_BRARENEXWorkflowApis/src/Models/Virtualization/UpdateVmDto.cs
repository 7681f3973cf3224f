/*
 * Carries a virtual machine update request: it inherits AddVmDto's members and adds dynamic-memory
 * settings and a host flag. Each added property reads back a fixed value whatever is assigned, so
 * IsDynamicMemoryEnabled and IsHost read true and both RAM values read 0.
 */
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class UpdateVmDto : AddVmDto
    {
        public bool IsDynamicMemoryEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            // The value is discarded, so binding a request body that sets this to false still
            // leaves the property reading true.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Like MinimumRam, setting 2048 here and reading it back gives 0.
        /// </summary>
        public int StartUpRam
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(int);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        public int MinimumRam
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(int);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Serializers that honor data-contract attributes skip IsHost, so it is neither written
        /// nor read through them.
        /// </summary>
        [IgnoreDataMember]
        public bool IsHost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {

            }
        }

    }
}
