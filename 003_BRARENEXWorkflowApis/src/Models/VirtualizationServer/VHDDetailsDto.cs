/*
 * Describes a virtual hard disk: its path, controller, sizes, type and parent path, plus the
 * fields inherited from StatusDto.
 */
namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    using System;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using AutoMapper;
    using BRARENEX.Workflow.Apis.Attributes;

    public class VHDDetailsDto : StatusDto
    {
        public string Platform { get; set; }

        public string VHDPath { get; set; }

        /// <summary>
        /// Starts true, as do the next two flags, so each reads true unless a caller sets it false.
        /// </summary>
        public bool IsPrimary { get; set; } = true;

        public string IDEController { get; set; }


        public bool IsInSavedState { get; set; } = true;


        public bool IsInUse { get; set; } = true;

        public string MaxInternalSize { get; set; }

        public string FileSize { get; set; }

        public string Type { get; set; }
        public string ParentPath { get; set; }

    }
}
