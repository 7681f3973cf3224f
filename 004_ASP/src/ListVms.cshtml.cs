/*
 * Renders the virtual machine list as a paged grid, then adds a script that shows progress
 * indicators on rows still waiting for a status. It picks a partial template from the refreshRow
 * query flag and the current page. It builds action buttons and a column list, some columns
 * depending on the session role, and passes them to the partial with the model's paging and sort
 * values. The script then clears earlier progress timers and runs ProgressTask on either the
 * active row or the trailing rows of the grid.
 */
namespace ASP {
    #line 1 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    using BRARENEX.Web;
    
    #line default
    #line hidden
    
    #line 2 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    #line 4 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    using BRARENEX.Web.Common.Enums;
    
    #line default
    #line hidden
    
    #line 3 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    
    #line default
    #line hidden
    
    #line 1 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 2 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Mvc.Async;
    
    #line 10 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    using BRARENEX.Web.Models.Virtualization;
    
    #line default
    #line hidden
    
    /// <summary>
    /// View page whose Model is a VmsModel; all the output comes from Execute.
    /// </summary>
    public class _Page_Views_Vm_ListVms_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Virtualization.VmsModel> {
        
        public _Page_Views_Vm_ListVms_cshtml() {
        }
        /// <summary>
        /// Casts the running application object to global_asax, so the cast throws
        /// InvalidCastException if the instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
            
            #line 13 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    // Convert.ToBoolean gives false when the parameter is absent (null) and true for "true" in any
    // case; any other text, such as "1", throws FormatException.
    bool refreshRow =Convert.ToBoolean(Request.QueryString["refreshRow"]);
    string templateName = "";
    if (refreshRow)
    {
        // A row refresh renders only the first VM; it is null when the list is empty, and the
        // partial can read it from ViewBag.
        ViewBag.OneRow = Model.VirtualMachines.FirstOrDefault();
        templateName = "GridColumns";
    }
    else
    {
        // Page 1 (or 0 or below) gets the full "Grid" markup; page 3 gets only "GridRows", the
        // rows to append to a grid already on screen.
        templateName = Model.CurrentPage > 1 ? "GridRows" : "Grid"; //"Grid" or "GridRows" partial view to use based on page number
    }
    
    #line default
    #line hidden
    
    #line 27 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    // Row action buttons; each Onclick names a client-side VirtualMachine handler.
    List<ButtonModel> srpButtons = new List<ButtonModel>();
    srpButtons.Add(new ButtonModel { DisplayText = Localizer.T(Html, "list-vm", "Dashboard"), Onclick = "VirtualMachine.ShowDashboard(this);" });
    srpButtons.Add(new ButtonModel { DisplayText = Localizer.T(Html, "list-vm", "Delete"), Onclick = "VirtualMachine.DeleteVm(this);", Image = "delete.png" });

    List<GridColumns> cols = new List<GridColumns>();
    // The primary column carries the id, status and provider as row data; the script below reads
    // the id and status back under lowercase keys.
    cols.Add(new GridColumns { IsPrimary = true, ColName = "VirtualMachineId",  DataCols="VirtualMachineId,VmStatus,ProviderName"});
    cols.Add(new GridColumns { DisplayName = Localizer.T(Html, "list-vm", "DisplayName"), ColName = "DisplayVmName", ColumnType = ColumnTypes.Raw });
    // Clients do not see the owner column, so the column set differs by role.
    if (!SessionObjects.IsClient) {
        cols.Add(new GridColumns { DisplayName = Localizer.T(Html, "list-vm", "OwnerName"), ColName = "OwnerName", ColClass = ScreenResolution.Medium });
     }
    cols.Add(new GridColumns { DisplayName = Localizer.T(Html, "list-vm", "Provider"), ColName = "DisplayProviders", ColumnType = ColumnTypes.Raw, ColClass = "provider-td " + ScreenResolution.Medium });
    cols.Add(new GridColumns { DisplayName = Localizer.T(Html, "list-vm", "Size"), ColName = "Size", ColClass = ScreenResolution.Small });
    // The "statustd" class is what the script's td.statustd selector looks for when it places the
    // progress indicator.
    cols.Add(new GridColumns { DisplayName = Localizer.T(Html, "list-vm", "Status"), ColumnType = ColumnTypes.Raw, ColName = "VmStatusBadgeWithActions", ColWidth = "240px", ColClass = "statustd " + ScreenResolution.ExtraSmall });
    // The server name column is added only for host sessions.
    if(SessionObjects.IsHost){
    cols.Add(new GridColumns { DisplayName = Localizer.T(Html, "list-vm", "ServerName"), ColName = "ServerName", ColClass = ScreenResolution.Small });
     }
    
    #line default
    #line hidden
    WriteLiteral("\r\n\r\n");
    
    #line 46 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    // The VM list is copied into a new List<object>; in refresh mode the whole list is still
    // passed, even though only ViewBag.OneRow is set for that case.
    Write(Html.Partial(templateName, new GridModel
{
    Columns = cols,
    Data = new List<object>(Model.VirtualMachines),
    PostbackUrl = Url.Action("ListVms", "Vm"),
    RowDbClick = "VirtualMachine.ShowDetail(this);",
    NoRecordMessage = Localizer.T(Html, "list-vm", "NoRecordFound"),
    Pages = new GridPages { TotalRecords = Model.TotalRecords, CurPage = Model.CurrentPage, PageSize = Model.PageSize },
    CurSortField = Model.SortBy,
    CurSortOrder = Model.SortOrder,
    Buttons = srpButtons
})); 
    
    #line default
    #line hidden
    // Model.PageSize is written into the script, where it caps how many rows the loop below
    // visits.
    WriteLiteral("\r\n\r\n<script>\r\n    var pageSize = ");
    
    #line 65 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
       Write(Model.PageSize);
    
    #line default
    #line hidden
    // Timers from an earlier render are cleared and the array is reset before ProgressTask pushes
    // new ones, so old rows stop updating. ProgressTask acts only when the row's status is empty
    // and no .cprogress cell exists yet, so a row never gets two indicators.
    WriteLiteral(";\r\n\r\n    // clear all existing timers.\r\n    for (var i = 0; i < Layout.VmProgressTime" +
        "rs.length; i++)\r\n    {\r\n        clearTimeout(Layout.VmProgressTimers[i])" +
        ";\r\n    }\r\n    Layout.VmProgressTimers = Array();\r\n\r\n    ProgressTask = funct" +
        "ion (sender) {\r\n        var params = $(sender).GetGridSelectedRec();\r\n    " +
        "    var recordId = params[\"virtualmachineid\"];\r\n        var status = par" +
        "ams[\"vmstatus\"];\r\n        var module = \"");
    
    #line 76 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
                        // The module name passed to Layout.StatusBar along with the record id.
                        Write("VMS");
    
    #line default
    #line hidden
    WriteLiteral("\";\r\n        if (status == \"\") {\r\n            if ($(\'td.statustd #statusId " +
        ".cprogress\', sender).length == 0) {\r\n\r\n                var curRecord = $(" +
        "\'td.statustd #statusId \', sender);\r\n                var progress = new Cir" +
        "cularProgress({\r\n                    radius: 17,\r\n                    li" +
        "neWidth: 2,\r\n                    strokeStyle: \'green\',\r\n                  " +
        "  initial: {\r\n                        lineWidth: 3,\r\n                      " +
        "  strokeStyle: \'gray\'\r\n                    }\r\n                });\r\n" +
        "                var $template = $(\"<table style=\\\"margin-top:-7px;\\" +
        "\"><tr><td class=\'progress-text\'><span class=\'label label-warning\'>Unkn" +
        "own</span></td><td class=\'cprogress\'/></tr></table>\");\r\n                " +
        "curRecord.append($template).find(\".cprogress\").append(progress.el);\r\n     " +
        "           Layout.VmProgressTimers.push(Layout.StatusBar(sender, recordI" +
        "d, module, progress,false));\r\n            }\r\n        }\r\n    };\r\n\r\n    i" +
        "f (\"");
    
    #line 91 "BRARENIA-Web/Views/Vm/ListVms.cshtml"
    // A C# bool renders as "True" or "False", which is why the script compares against the string
    // "True".
    Write(refreshRow);
    // Refresh mode handles only the highlighted row. Otherwise the loop starts at the last row and
    // steps back with prev(). With pageSize 10 and 25 rendered rows it visits the last 10; it
    // stops sooner when no earlier row exists.
    WriteLiteral("\" == \"True\") {\r\n        var record = $(\'#VMGridContainer tr.trow.acti" +
        "ve-hc\');\r\n        ProgressTask(record);\r\n    } else {\r\n        var recor" +
        "d = $(\'#VMGridContainer tr.trow:last\');\r\n        var i = 0;\r\n        wh" +
        "ile (i < pageSize) {\r\n            if (i == 0) {\r\n                record =" +
        " record;\r\n            } else {\r\n                record = record.prev();" +
        "\r\n            }\r\n            i++;\r\n            if (!record || record" +
        ".length == 0)\r\n                break;\r\n            ProgressTask(record);" +
        "\r\n        }\r\n    }\r\n</script>");
    
    }
    }
}
