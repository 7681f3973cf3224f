/*
 * Carries a list of ActiveDirectoryDto entries with a separately stored record count, plus
 * whatever StatusDto adds.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class ActiveDirectoryListDto
        : StatusDto
    {
        private IList<ActiveDirectoryDto> _activeDirectoryList;
        public IList<ActiveDirectoryDto> ActiveDirectoryList
        {
            get { return _activeDirectoryList; }
            set { _activeDirectoryList = value; }
        }

        /// <summary>
        /// Set on its own, not derived from the list, so it can differ from
        /// ActiveDirectoryList.Count.
        /// </summary>
        private int _totalRecords;
        public int TotalRecords
        {
            get { return _totalRecords; }
            set { _totalRecords = value; }
        }

        /// <summary>
        /// Leaves ActiveDirectoryList null until a caller assigns it.
        /// </summary>
        public ActiveDirectoryListDto()
        {
        }
    }
}
