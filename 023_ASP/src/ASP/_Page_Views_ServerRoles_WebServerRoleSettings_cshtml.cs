/*
 * Renders the web-server role settings form as an Ajax-posted HTML form. Its sections depend on
 * the platform string from view data, matched as Windows or Linux in any letter case, and on which
 * parts of the WebServerRole model are non-null. Execute writes the markup from top to bottom. It
 * reads the platform, server IP, server id and an SNI flag from ViewData and everything else from
 * Model, and it calls small private writers for headings, header cells, read-only status rows, row
 * action links and the Browse editor template. While rendering, some null model sub-objects are
 * replaced with empty instances so their nested fields can be bound. After the form closes, an
 * inline script sets up the client-side toggles, fills two lists that start empty, and parses the
 * form for unobtrusive validation.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;

namespace ASP
{
    /// <summary>
    /// Razor page class strongly typed to WebServerRole, so Model and the lambda-based helpers such
    /// as HiddenFor, TextBoxFor and EditorFor all resolve against that type.
    /// </summary>
    public class _Page_Views_ServerRoles_WebServerRoleSettings_cshtml : WebViewPage<WebServerRole>
    {
        /// <summary>
        /// Shared markup for the pair of reorder buttons. It is written at the start of the version
        /// cell in every real PHP row, in each hidden template row and in the hidden
        /// phpButtonTemplate div. The buttons differ only by their "up" or "down" class next to
        /// "move", and they sit inside tables marked "moveabletable".
        /// </summary>
        private const string MoveButtons =
            "<button type=\"button\" value=\"move up\" class=\"btn-white btn btn-xs move up\"><i class=\"fa fa-angle-double-up\"></i></button>\r\n" +
            "<button type=\"button\" value=\"move down\" class=\"btn-white btn btn-xs move down\"><i class=\"fa fa-angle-double-down\"></i></button>\r\n";

        /// <summary>
        /// Emits the whole form. The trailing script block relies on ids and classes written here:
        /// superior and dependent-on-*, divAddPhpRecord, phpVersionTemplate,
        /// divServerGarvarenCheckboxList, IpLessFtpSite and PHPHandler. Renaming any of them changes the
        /// page's behaviour.
        /// </summary>
        public override void Execute()
        {
            // Declared outside the form's using block because the closing script, written after
            // the form is disposed, also needs the server id to build the checkbox-list URL.
            string serverId = "";
            // The form posts asynchronously. Layout.Loading(true) runs when the request starts and
            // Layout.Loading(false) runs when it completes, whether it succeeds or fails.
            var submit = new AjaxOptions { HttpMethod = "Post", OnBegin = "Layout.Loading(true);", OnComplete = "Layout.Loading(false);" };
            // Nothing in this method writes output before this literal, so the two line breaks are
            // the first bytes of the page.
            WriteLiteral("\r\n\r\n");

            // Disposing the form at the end of the using block writes the closing form tag.
            // Everything up to the Save and Cancel buttons therefore belongs to the form with id
            // and name "WebServer", which the script selectors target with form#WebServer.
            using (Ajax.BeginForm("SaveWebSettings", "ServerRoles", submit, new { @class = "form-horizontal", id = "WebServer", name = "WebServer" }))
            {
                // The platform string drives every Windows/Linux branch below. Each branch
                // upper-cases it with the invariant culture before comparing, so "linux" and
                // "Linux" behave the same. A value that is neither produces only the
                // platform-neutral sections.
                string server = Html.Encode(ViewData["platform"]);
                // The server IP is posted back through a hidden field and also passed into every
                // Browse editor, so the path pickers know which machine they refer to.
                string serverIp = Html.Encode(ViewData["serverIP"]);
                // Convert.ToBoolean turns a missing ViewData entry into false, which hides the SNI
                // row. A stored string is parsed, so "True" enables the row.
                bool sniEnabled = Convert.ToBoolean(ViewData["sniEnabled"]);
                // Assigned inside the block, not at declaration, because ViewData is read together
                // with the other per-request values. The result is reused in hidden fields,
                // combobox URLs and the closing script.
                serverId = Html.Encode(ViewData["serverId"]);
                // roleId and serverId travel back only as hidden fields. The SaveWebSettings
                // action receives them alongside the bound model properties.
                Write(Html.Hidden("roleId", Html.Encode(ViewData["roleId"])));
                T("web-server", "SaveSettings");
                Write(Html.Hidden("serverId", serverId));
                Write(Html.Hidden("serverIpAddressHidden", serverIp));
                // These two hidden fields round-trip values the page shows only as read-only
                // labels, the stats server type and the FTP server type, so they are still
                // included in the post.
                Write(Html.HiddenFor(m => m.StatServerType));
                Write(Html.HiddenFor(m => m.SelectedFtpServerType));

                WriteHeading(T("web-server", "GeneralSettings"));
                // The web root row uses the Browse editor with SkipFiles true and the "mandatory"
                // class, which makes it required in the form's own styling.
                Write(SharedHelpers.RenderFormRow(
                    T("web-server", "WebRootPath"),
                    BrowseEditor(model => model.Webspace, Model.Webspace, serverIp, server, true, "mandatory"),
                    Html.ValidationMessageFor(model => model.Webspace), false, "", "", "", ""));
                // On Windows the web server type is fixed to "iis" by a hidden field, with no
                // visible control. The Linux branch further down writes the same field name with
                // "apache" instead, and only one of the two branches can run for a given platform
                // value.
                if (server.ToUpperInvariant() == "WINDOWS")
                {
                    Write(Html.Hidden("SelectedWebServerType", "iis"));
                }
                // The SNI row appears only when the controller sets the view-data flag. The
                // checkbox itself binds to Model.SniEnabled, and CheckBoxFor also emits a
                // companion hidden false input, so an unticked box still posts a value.
                if (sniEnabled)
                {
                    WriteLiteral("<div class=\"form-group \">\r\n<div class=\"col-sm-4\">\r\n<label class=\"control-label\">\r\n");
                    Write(T("web-server", "SniEnabled"));
                    WriteLiteral("\r\n</label>\r\n</div>\r\n<div class=\"col-sm-8\">\r\n<div class=\"checkbox\">\r\n<label>\r\n");
                    Write(Html.CheckBoxFor(model => model.SniEnabled));
                    WriteLiteral("\r\n");
                    Write(T("web-server", "Enable"));
                    WriteLiteral("\r\n</label>\r\n</div>\r\n</div>\r\n</div>\r\n");
                }
                // Status rows are display-only: they show a tick or a cross icon and write no
                // input, so these flags are never posted from this form.
                WriteStatusRow(T("web-server", "DedicatedSSL"), Model.DedicatedSslenabled);
                WriteStatusRow(T("web-server", "SharedSSL"), Model.SharedSslenabled);
                // Linux alone gets the Perl and cron status rows and the fixed "apache" web server
                // type.
                if (server.ToUpperInvariant() == "LINUX")
                {
                    WriteStatusRow(T("web-server", "ScriptingPerl"), Model.PerlEnabled);
                    Write(Html.Hidden("SelectedWebServerType", "apache"));
                    WriteStatusRow(T("web-server", "CronJobs"), Model.CronJobs);
                }
                if (server.ToUpperInvariant() == "WINDOWS")
                {
                    // The checkbox carries the "superior" class and the id
                    // DomainControllerEnabled. The wrapper div that follows uses the class
                    // "dependent-on-DomainControllerEnabled", which pairs it with this checkbox
                    // for the show/hide script.
                    Write(SharedHelpers.RenderFormRowCheckBox(T("web-server", "DomainControllerManagement"), Html.CheckBox("DomainControllerEnabled", Model.DomainControllerEnabled, new { @class = "superior", id = "DomainControllerEnabled" }), null, false, T("web-server", "Enable")));
                    WriteLiteral("<div class=\"dependent-on-DomainControllerEnabled\">\r\n");
                    // The domain controller list is filled asynchronously from a URL that includes
                    // the current server id. A null or empty model value is passed as an empty
                    // selection instead of null.
                    Write(SharedHelpers.RenderFormRow(T("web-server", "DomainControllerName"), Html.Partial("AsyncCombobox", new AsyncComboboxModel
                    {
                        Id = "DomainControllerName",
                        Name = "DomainControllerName",
                        Url = "/WebServer/GetDomainControllers?serverId=" + serverId,
                        SelValue = !string.IsNullOrEmpty(Model.DomainControllerName) ? Model.DomainControllerName : "",
                    }), null, false, "", "", "", ""));
                    WriteLiteral("\r\n");
                    string organizationalUnitLabel = T("web-server", "DefaultOrganizationalUnit");
                    // The organizational-unit picker gets its current value through a BrowseModel.
                    // The OUBrowse editor template receives that model, the control classes and
                    // the "mandatory" class as additional view data.
                    var organizationalUnitBrowse = new BrowseModel { SelectedValue = Model.DefaultOrganizationalUnit };
                    Write(SharedHelpers.RenderFormRow(organizationalUnitLabel,
                        Html.EditorFor(model => model.DefaultOrganizationalUnit, "OUBrowse", new
                        {
                            ControlClass = "form-control mandatory",
                            BrowseModel = organizationalUnitBrowse,
                            @class = "mandatory"
                        }),
                        Html.ValidationMessageFor(model => model.DefaultOrganizationalUnit), false, "", "", "", ""));
                    WriteLiteral("\r\n</div>\r\n");
                }

                WriteHeading(T("web-server", "WebServerSettings"));
                // The IP-less domain row starts with an empty div. The closing script's
                // PopulateCheckboxList call fills it from the server, using Model.IpLessDomainIp
                // and the server id.
                WriteLiteral("<div class=\"form-group\">\r\n<label class=\"col-sm-4 control-label\">");
                Write(T("web-server", "IPLessDomainIP"));
                WriteLiteral("</label>\r\n<div id=\"divServerGarvarenCheckboxList\"></div>\r\n</div>\r\n");
                if (server.ToUpperInvariant() == "WINDOWS")
                {
                    // Application pool creation is a Windows-only option. It has the "superior"
                    // class, but no "dependent-on-ApplicationPoolEnabled" block is written in this
                    // form.
                    Write(SharedHelpers.RenderFormRowCheckBox(T("web-server", "ApplicationPoolCreation"), Html.CheckBox("ApplicationPoolEnabled", Model.ApplicationPoolEnabled, new { @class = "superior", id = "ApplicationPoolEnabled" }), null, false, T("web-server", "Enable")));
                }
                if (server.ToUpperInvariant() == "LINUX")
                {
                    // The web server port is a plain text box bound to WebServerPort. Its help
                    // text comes from the localized DefaultLinWebServerPort key.
                    Write(SharedHelpers.RenderFormRow(
                        T("web-server", "webserverport"),
                        Html.TextBoxFor(model => model.WebServerPort, new { @class = "form-control control-verysmall" }),
                        null,
                        false,
                        "", "", "", T("web-server", "DefaultLinWebServerPort")));
                }

                // The Linux configuration, PID and service file paths all use the Browse editor
                // with SkipFiles false. The service file row passes an empty class and no
                // validation message, unlike the other two rows, which are marked mandatory.
                if (server.ToUpperInvariant() == "LINUX")
                {
                    Write(SharedHelpers.RenderFormRow(
                        T("web-server", "ConfFilePath"),
                        BrowseEditor(model => model.ConfFilePath, Model.ConfFilePath, serverIp, server, false, "mandatory"),
                        Html.ValidationMessageFor(model => model.ConfFilePath), false, "", "", "", ""));
                    Write(SharedHelpers.RenderFormRow(
                        T("web-server", "PIDFilePath"),
                        BrowseEditor(model => model.PidFilePath, Model.PidFilePath, serverIp, server, false, "mandatory"),
                        Html.ValidationMessageFor(model => model.PidFilePath), false, "", "", "", ""));
                    Write(SharedHelpers.RenderFormRow(
                        T("web-server", "ServiceFilePath"),
                        BrowseEditor(model => model.ServiceFilePath, Model.ServiceFilePath, serverIp, server, false, ""),
                        null,
                        false, "", "", "", ""));
                }
                // The shared SSL section depends on the model flag, not on the platform. Its
                // website list is loaded asynchronously for the current server id.
                if (Model.SharedSslenabled)
                {
                    WriteHeading(T("web-server", "SharedSSLSettings"));
                    Write(SharedHelpers.RenderFormRow(
                        T("web-server", "SSLEnabledWebsite"),
                        Html.Partial("AsyncCombobox", new AsyncComboboxModel
                        {
                            Id = "SslEnabledWebsite",
                            Name = "SslEnabledWebsite",
                            Url = "/WebServer/GetServerWebsites?serverId=" + serverId,
                            SelValue = !string.IsNullOrEmpty(Model.SslEnabledWebsite) ? Model.SslEnabledWebsite : "",
                        }), null, false, "", "", "", ""));
                }
                // On Windows the FTP server type appears only as a label. Its value is already
                // posted through the hidden SelectedFtpServerType field near the top of the form.
                if (server.ToUpperInvariant() == "WINDOWS")
                {
                    WriteHeading(T("web-server", "MSFTPSettings"));
                    Write(SharedHelpers.RenderFormRow(
                        T("web-server", "FTPServer"),
                        InputMaskHelper.DisplayLabel(Html, Model.SelectedFtpServerType, ""), null, false, "", "", "", ""));

                    WriteLiteral("<div class=\"form-group\">\r\n<label class=\"col-sm-4 control-label\">");
                    Write(T("ftp-server", "IPLessFTPSite"));
                    // The IP-less FTP site select is written without options. The closing script's
                    // Servers.GetFtpServerSites call is what fills it.
                    WriteLiteral("</label>\r\n\r\n<div class=\"col-sm-8\">\r\n<span class=\"control-container\">\r\n<span id=\"existingSpan\" class=\"control-container\" style=\"width: 83%\">\r\n<select id=\"IpLessFtpSite\" name=\"IpLessFtpSite\" class=\"form-control\"></select>\r\n</span>\r\n</span>\r\n</div>\r\n</div>\r\n");
                    WriteLiteral("<div class=\"form-group \">\r\n<label class=\"col-sm-4 control-label\">");
                    Write(T("ftp-server", "VirtualDirectoryName"));
                    WriteLiteral("</label>\r\n<div class=\"col-sm-8\">\r\n<div>\r\n<input class=\"control-small form-control valid\" id=\"VirtualDirectoryName\" name=\"VirtualDirectoryName\" type=\"text\" value=\"");
                    // Write HTML-encodes the string, so quotes in the model value cannot break out
                    // of the value attribute. A null value becomes an empty string.
                    Write(!string.IsNullOrEmpty(Model.VirtualDirectoryName) ? Model.VirtualDirectoryName : "");
                    WriteLiteral("\" aria-invalid=\"false\">\r\n</div>\r\n<span class=\"help-block m-b-none\">\r\n&nbsp;\r\n<a href=\"https://support.example/kb/a127/how-to-configure-ftp-7-or-later-version.aspx\" target=\"_blank\">");
                    Write(T("ftp-server", "WhatIsThis"));
                    WriteLiteral("</a>\r\n</span>\r\n</div>\r\n</div>\r\n");
                }
                // The Linux FTP heading is looked up with the FTP server type itself as the
                // localization key, so the heading text changes with the model value.
                if (server.ToUpperInvariant() == "LINUX")
                {
                    WriteHeading(T("web-server", Model.SelectedFtpServerType));
                    Write(SharedHelpers.RenderFormRow(
                        T("web-server", "ConfFilePath"),
                        BrowseEditor(model => model.FtpServerConfigFile, Model.FtpServerConfigFile, serverIp, server, false, "mandatory"),
                        Html.ValidationMessageFor(model => model.FtpServerConfigFile), false, "", "", "", ""));
                }

                // The one-click installer section renders on every platform. Its URL text box sits
                // inside the dependent block of the SoftaculousEnabled checkbox.
                WriteHeading(T("web-server", "SoftaculousSettings"));
                Write(SharedHelpers.RenderFormRowCheckBox(T("web-server", "Softaculous"), Html.CheckBox("SoftaculousEnabled", Model.SoftaculousEnabled, new { @class = "superior", id = "SoftaculousEnabled" }), null, false, T("web-server", "Enable")));
                WriteLiteral("<div class=\"dependent-on-SoftaculousEnabled\">\r\n");
                Write(SharedHelpers.RenderFormRow(
                    T("web-server", "SoftaculousUrl"),
                    Html.TextBoxFor(model => model.SoftaculousPath, !string.IsNullOrEmpty(Model.SoftaculousPath) ? Model.SoftaculousPath : "", new { @class = "form-control" }),
                    Html.ValidationMessageFor(model => model.SoftaculousPath), false, "", "", "", T("web-server", "SoftaculousHelperText")));
                WriteLiteral("\r\n</div>\r\n");

                // The whole stats-and-scripting area is skipped when all five of these model
                // members are null. StatServerType is included in this check, so the stats section
                // can appear even when no scripting section does.
                if (Model.PhpVersions != null || Model.Perl != null || Model.ColdFusion != null || Model.DotNet != null || Model.StatServerType != null)
                {
                    // The platform selects which stats types get extra fields. Any platform value
                    // other than Windows or Linux falls through to the empty default case and
                    // renders no stats section.
                    switch (server.ToUpperInvariant())
                    {
                        case "WINDOWS":
                            if (Model.StatServerType != null)
                            {
                                WriteHeading(T("web-server", "StatsServerSettings"));
                                Write(SharedHelpers.RenderFormRow(
                                    T("web-server", "StatsServerType"),
                                    InputMaskHelper.DisplayLabel(Html, Model.StatServerType, ""), null, false, "", "", "", ""));
                                // Each listed type replaces a null sub-object with an empty
                                // instance before rendering. Member access such as
                                // Model.SmarterStats.IsEnterpriseVersion then cannot fail, and the
                                // nested lambdas bind against a real object. A type not listed
                                // gets only the read-only type label.
                                switch (Model.StatServerType.ToUpperInvariant())
                                {
                                    case "AWSTATS":
                                        Model.AwStats = Model.AwStats ?? new AwStat();
                                        // The hidden field is named in the dotted
                                        // "Parent.Property" form, so default model binding maps it
                                        // onto AwStats.IsEnabled and posts true whenever this type
                                        // is selected.
                                        Write(Html.Hidden("AwStats.IsEnabled", true));
                                        break;

                                    case "DEEPMETRIX":
                                        Model.DeepMetrix = Model.DeepMetrix ?? new DeepMetrixStat();
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "RemoteConfigured"),
                                            Html.CheckBoxFor(model => model.DeepMetrix.RemoteConfigured),
                                            null,
                                            false, T("web-server", "Enable"), "", "", ""));
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "XspVersion"), Html.CheckBoxFor(model => model.DeepMetrix.XspVersion), null, false, T("web-server", "Enable"), "", "", ""));
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "ServerIPAddress"),
                                            Html.TextBoxFor(model => model.DeepMetrix.ServerIp, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.DeepMetrix.ServerIp),
                                            false, T("web-server", "Enable"), "", "", ""));
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "ServerPort"),
                                            Html.TextBoxFor(model => model.DeepMetrix.Port, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.DeepMetrix.Port),
                                            false, T("web-server", "Enable"), "", "", ""));
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "StatsAdminName"),
                                            Html.TextBoxFor(model => model.DeepMetrix.AdminName, new { @class = "form-control" }),
                                            Html.ValidationMessageFor(model => model.DeepMetrix.AdminName),
                                            false, T("web-server", "Enable"), "", "", ""));
                                        // The change-password checkbox starts unticked and uses
                                        // the id SSChangePwd. The password pair below sits in
                                        // "dependent-on-SSChangePwd", so the pair stays hidden
                                        // until the box is ticked.
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "StatsChangePassword"),
                                            Html.CheckBox("StatsChangePassword", false, new { @class = "superior", id = "SSChangePwd" }),
                                            null,
                                            false, T("web-server", "Enable"), "", "", ""));
                                        WriteLiteral("<div class=\"dependent-on-SSChangePwd\">\r\n");
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "StatsAdminPassword"),
                                            Html.EditorFor(model => model.DeepMetrix.AdminPassword, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.DeepMetrix.AdminPassword),
                                            true, "", "", "", ""));
                                        WriteLiteral("\r\n");
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "StatsConfirmPassword"),
                                            Html.EditorFor(model => model.DeepMetrix.ConfirmAdminPassword, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.DeepMetrix.ConfirmAdminPassword),
                                            true, "", "", "", ""));
                                        WriteLiteral("\r\n</div>\r\n");
                                        break;

                                    case "SMARTERSTATS":
                                        Model.SmarterStats = Model.SmarterStats ?? new SmarterStat();
                                        // This checkbox is named, not lambda-bound, and reads its
                                        // initial state straight from the sub-object that the line
                                        // above guarantees is non-null.
                                        Write(SharedHelpers.RenderFormRowCheckBox(T("web-server", "EnterpriseVersion"), Html.CheckBox("SmarterStats.IsEnterpriseVersion", Model.SmarterStats.IsEnterpriseVersion), null, false, T("web-server", "Yes")));

                                        Write(SharedHelpers.RenderFormRow(T("web-server", "SmarterStatsLogPath"),
                                            Html.TextBoxFor(model => model.SmarterStats.LogsPath, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.SmarterStats.LogsPath),
                                            true, "", "", "", T("web-server", "DefaultSmarterStatsLogPath")));

                                        Write(SharedHelpers.RenderFormRow(T("web-server", "ServerIPAddress"),
                                            Html.TextBoxFor(model => model.SmarterStats.ServerIp, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.SmarterStats.ServerIp),
                                            true, "", "", "", ""));

                                        Write(SharedHelpers.RenderFormRow(T("web-server", "ServerPort"),
                                            Html.TextBoxFor(model => model.SmarterStats.Port, new { @class = "form-control mandatory control-verysmall" }),
                                            Html.ValidationMessageFor(model => model.SmarterStats.Port),
                                            true, "", "", "", T("web-server", "DefaultSmarterStatsPort")));

                                        Write(SharedHelpers.RenderFormRow(T("web-server", "SmarterStatsAccessURL"),
                                            Html.TextBoxFor(model => model.SmarterStats.AccessUrl, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.SmarterStats.AccessUrl),
                                            true, "", "", "", T("web-server", "DefaultSmarterStatsAccessUrl")));

                                        Write(SharedHelpers.RenderFormRow(T("web-server", "StatsAdminName"),
                                            Html.TextBoxFor(model => model.SmarterStats.AdminName, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.SmarterStats.AdminName),
                                            true, "", "", "", ""));

                                        // This reuses the same name StatsChangePassword and id
                                        // SSChangePwd as the other stats case. Only one case of
                                        // the switch runs per render.
                                        Write(SharedHelpers.RenderFormRowCheckBox(T("web-server", "StatsChangePassword"),
                                            Html.CheckBox("StatsChangePassword", false, new { @class = "superior", id = "SSChangePwd" }),
                                            null,
                                            false, T("web-server", "Yes")));

                                        WriteLiteral("<div class=\"dependent-on-SSChangePwd\">\r\n");
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "StatsAdminPassword"),
                                            Html.EditorFor(model => model.SmarterStats.AdminPassword, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.SmarterStats.AdminPassword),
                                            true, "", "", "", ""));
                                        WriteLiteral("\r\n");
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "StatsConfirmPassword"),
                                            Html.EditorFor(model => model.SmarterStats.ConfirmAdminPassword, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.SmarterStats.ConfirmAdminPassword),
                                            true, "", "", "", ""));
                                        WriteLiteral("\r\n</div>\r\n");
                                        break;

                                    case "WEBALIZER":
                                        Model.Webalizer = Model.Webalizer ?? new WebalizerStat();
                                        Write(Html.Hidden("Webalizer.IsEnabled", true));
                                        break;

                                    case "WEBTRENDS":
                                        // The version list has three fixed entries whose text and
                                        // value are identical. DropDownListFor marks as selected
                                        // the entry equal to Model.WebTrend.WebTrendVersion, and
                                        // no entry is selected when the value is null or unknown.
                                        var Webtrends = new List<SelectListItem>();
                                        var WSESv5 = new SelectListItem();
                                        WSESv5.Text = "WebTrends Enterprise Suite 5.0";
                                        WSESv5.Value = "WebTrends Enterprise Suite 5.0";
                                        Webtrends.Add(WSESv5);
                                        WSESv5 = new SelectListItem();
                                        WSESv5.Text = "WebTrends Enterprise Suite 5.5";
                                        WSESv5.Value = "WebTrends Enterprise Suite 5.5";
                                        Webtrends.Add(WSESv5);
                                        WSESv5 = new SelectListItem();
                                        WSESv5.Text = "WebTrends Reporting Center";
                                        WSESv5.Value = "WebTrends Reporting Center";
                                        Webtrends.Add(WSESv5);
                                        // The null replacement comes after the list is built but
                                        // before any lambda touches WebTrend's members.
                                        Model.WebTrend = Model.WebTrend ?? new WebTrendStat();
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "WebTrendsVersion"),
                                            Html.DropDownListFor(model => model.WebTrend.WebTrendVersion,
                                            Webtrends, new { @class = "form-control mandatory" }),
                                            null,
                                            false, "", "", "", ""));

                                        Write(SharedHelpers.RenderFormRow(T("web-server", "ServerIPAddress"),
                                            Html.TextBoxFor(model => model.WebTrend.ServerIp, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.WebTrend.ServerIp),
                                            false, "", "", "", ""));
                                        Write(SharedHelpers.RenderFormRow(T("web-server", "ServerPort"),
                                            Html.TextBoxFor(model => model.WebTrend.Port, new { @class = "form-control mandatory" }),
                                            Html.ValidationMessageFor(model => model.WebTrend.Port),
                                            false, "", "", "", ""));
                                        break;
                                }
                            }
                            break;

                        case "LINUX":
                            if (Model.StatServerType != null)
                            {
                                WriteHeading(T("web-server", "StatsServerSettings"));
                                Write(SharedHelpers.RenderFormRow(
                                    T("web-server", "StatsServerType"),
                                    InputMaskHelper.DisplayLabel(Html, Model.StatServerType, ""), null, false, "", "", "", ""));

                                // Linux supports only two stats types with extra fields. Each one
                                // writes a single hidden IsEnabled=true field, and every other
                                // type, including the Windows-only ones, shows just the label.
                                switch (Model.StatServerType.ToUpperInvariant())
                                {
                                    case "AWSTATS":
                                        Model.AwStats = Model.AwStats ?? new AwStat();
                                        Write(Html.Hidden("AwStats.IsEnabled", true));
                                        break;

                                    case "WEBALIZER":
                                        Model.Webalizer = Model.Webalizer ?? new WebalizerStat();
                                        Write(Html.Hidden("Webalizer.IsEnabled", true));
                                        break;
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    // This repeats the outer check without StatServerType, so the scripting
                    // heading appears only when at least one scripting section can follow.
                    if (Model.PhpVersions != null || Model.Perl != null || Model.ColdFusion != null || Model.DotNet != null)
                    {
                        WriteHeading(T("web-server", "ScriptingSettings"));
                    }
                    if (Model.PhpVersions != null)
                    {
                        if (server.ToUpperInvariant() == "WINDOWS")
                        {
                            // The hidden PhpClusterEnabled=true field is posted whenever the
                            // Windows PHP table is rendered.
                            Write(Html.Hidden("PhpClusterEnabled", true));
                            WriteLiteral("<div class=\"clearfix\">\r\n<h3 class=\"section-heading\">\r\n");
                            Write(T("web-server", "ScriptingPHP"));
                            WriteLiteral("\r\n<button type=\"button\" id=\"AddPhpVersionsLink\" class=\"btn btn-primary btn-xs pull-right\"><i class=\"fa fa-plus\"></i>&nbsp;&nbsp;");
                            Write(T("web-server", "AddPhpVersion"));
                            WriteLiteral("</button>\r\n</h3>\r\n</div>\r\n");
                            WriteLiteral("<div class=\"table-responsive\">\r\n<table class=\"table table-striped moveabletable\">\r\n<thead>\r\n<tr>\r\n");
                            WriteHeaderCell(T("web-server", "Version"));
                            WriteHeaderCell(T("web-server", "PHPFilterPath"));
                            WriteHeaderCell(T("web-server", "FastCGI"));
                            WriteHeaderCell(T("dns-server", "Actions"));
                            WriteLiteral("</tr>\r\n</thead>\r\n<tbody class=\"divPhpRecords\">\r\n\r\n");

                            // The Count check is redundant with the loop condition. Neither runs
                            // on an empty list, so an empty list renders only the template row.
                            if (Model.PhpVersions.Count > 0)
                            {
                                for (int i = 0; i < Model.PhpVersions.Count; i++)
                                {
                                    // Entries with a null or empty version are left out of the
                                    // Windows table. Their position in PhpVersions is not shown
                                    // anywhere.
                                    if (!string.IsNullOrEmpty(Model.PhpVersions[i].Version))
                                    {
                                        WriteLiteral("<tr>\r\n<td class=\"version\">\r\n");
                                        WriteLiteral(MoveButtons);
                                        Write(Model.PhpVersions[i].Version);
                                        WriteLiteral("\r\n</td>\r\n<td class=\"installpath\">");
                                        Write(Model.PhpVersions[i].InstallPath);
                                        WriteLiteral("</td>\r\n");
                                        // The FastCGI flag is written as a literal, unlocalized
                                        // "Yes" or "No" in the cell with class "handlerfastcgi".
                                        if (Model.PhpVersions[i].FastCgiEnabled)
                                        {
                                            WriteLiteral("<td class=\"handlerfastcgi\">Yes</td>\r\n");
                                        }
                                        else
                                        {
                                            WriteLiteral("<td class=\"handlerfastcgi\">No</td>\r\n");
                                        }
                                        WriteRowActions();
                                        WriteLiteral("</tr>\r\n");
                                    }
                                }
                            }

                            // The hidden template row uses the same cell classes as the real rows,
                            // with the placeholder tokens __VERSION, __INSTALLED_PATH and
                            // __HANDLER_CGI where values go. It is written as the last row of the
                            // tbody.
                            WriteLiteral("\r\n<tr class=\"hidden\" id=\"phpVersionTemplate\">\r\n<td class=\"version\">\r\n");
                            WriteLiteral(MoveButtons);
                            WriteLiteral("__VERSION\r\n</td>\r\n<td class=\"installpath\">__INSTALLED_PATH</td>\r\n<td class=\"handlerfastcgi\">__HANDLER_CGI</td>\r\n");
                            WriteRowActions();
                            WriteLiteral("</tr>\r\n</tbody>\r\n</table>\r\n<div class=\"alert alert-warning\">\r\n<strong><i class=\"fa fa-hand-o-right\"></i></strong>\r\n");
                            Write(T("web-server", "HelpText1PhpVersion"));
                            WriteLiteral("<br />\r\n</div>\r\n\r\n</div>\r\n");
                            // A hidden copy of the reorder buttons is kept apart from the table
                            // under the id phpButtonTemplate.
                            WriteLiteral("<div class=\"hidden\" id=\"phpButtonTemplate\">\r\n");
                            WriteLiteral(MoveButtons);
                            WriteLiteral("</div>\r\n");
                            // The add-version panel is written visible but hidden on load by the
                            // first statement of the closing script. The button in the section
                            // heading is what reveals it.
                            WriteLiteral("<div class=\"divAddPhpRecord\">\r\n\r\n<div class=\"clearfix\">\r\n<h3 class=\"section-heading addeditphpversion\">");
                            Write(T("web-server", "AddPhpVersion"));
                            WriteLiteral("</h3>\r\n</div>\r\n\r\n");

                            // This version box is named "version" and has no model lambda, so it
                            // does not bind to any WebServerRole property. It only feeds the
                            // client-side add action.
                            Write(SharedHelpers.RenderFormRow(T("web-server", "Version"),
                                Html.TextBox("version", "", new { @class = "control-small form-control mandatory" }),
                                null,
                                false, "", "", "", T("web-server", "phpversiontext")));
                            WriteLiteral("\r\n");
                            // The install path picker binds to PhpInstallPath, and the Windows PHP
                            // section is its only Browse row with a validation message.
                            Write(SharedHelpers.RenderFormRow(T("web-server", "PHPFilterPath"),
                                BrowseEditor(model => model.PhpInstallPath, Model.PhpInstallPath, serverIp, server, false, "mandatory"),
                                Html.ValidationMessageFor(model => model.PhpInstallPath),
                                false, "", "", "", T("web-server", "phpHelpText")));
                            WriteLiteral("\r\n");
                            Write(SharedHelpers.RenderFormRowCheckBox(T("web-server", "FastCGI"), Html.CheckBox("fastcgienabled", "true"), null, false, T("web-server", "Enable")));

                            // The add button is type "button", so clicking it runs
                            // Servers.AddPhpVersions() without submitting the form.
                            WriteLiteral("\r\n\r\n<div class=\"form-group\">\r\n<div class=\"col-sm-8 col-sm-offset-4\">\r\n<button type=\"button\" name=\"AddReocrd\" id=\"AddReocrd\" class=\"panel-button pull-right btn btn-primary\" value=\"add\" onclick=\"Servers.AddPhpVersions();\"><i class=\"fa fa-plus\"></i>&nbsp;&nbsp;");
                            Write(T("web-server", "AddPhpVersion"));
                            WriteLiteral("</button>\r\n</div>\r\n</div>\r\n</div>\r\n");
                        }
                        if (server.ToUpperInvariant() == "LINUX")
                        {
                            WriteLiteral("<div class=\"clearfix\">\r\n<h3 class=\"section-heading\">\r\n");
                            Write(T("web-server", "ScriptingPHP"));
                            WriteLiteral("\r\n</h3>\r\n</div>\r\n");
                            WriteLiteral("<div class=\"form-group \">\r\n<label class=\"col-sm-4 control-label\">\r\n");
                            Write(T("web-server", "PHPHandler"));
                            // The handler select has no value attributes on its options. Under
                            // HTML rules the posted PHPHandler value is therefore the option text:
                            // DSO, suPHP or FastCGI. Changing the selection calls
                            // Servers.HideShowLinuxPhp.
                            WriteLiteral("\r\n</label>\r\n<div class=\"col-sm-8\">\r\n<select class=\"form-control SelectBox SpinnerBg\" id=\"PHPHandler\" onchange=\"Servers.HideShowLinuxPhp();\" name=\"PHPHandler\">\r\n<option ");
                            // The comparisons are exact and case-sensitive. When Model.PHPHandler
                            // matches none of them, nothing is marked selected and the browser
                            // shows the first option, DSO.
                            Write(Model.PHPHandler == "DSO" ? "selected=selected" : "");
                            WriteLiteral(">DSO</option>\r\n<option ");
                            Write(Model.PHPHandler == "suPHP" ? "selected=selected" : "");
                            WriteLiteral(">suPHP</option>\r\n<option ");
                            Write(Model.PHPHandler == "FastCGI" ? "selected=selected" : "");
                            WriteLiteral(">FastCGI</option>\r\n</select>\r\n</div>\r\n</div>\r\n");

                            // There is one container per handler option, with ids divdso, divsuphp
                            // and divfastcgi. Servers.HideShowLinuxPhp runs on change and again on
                            // load from the closing script.
                            WriteLiteral("<div id=\"divdso\">\r\n");
                            Write(SharedHelpers.RenderFormRow(T("web-server", "Version"),
                                Html.TextBoxFor(model => model.PhpVersion, new { @class = "form-control control-small mandatory" }),
                                Html.ValidationMessageFor(model => model.PhpVersion), true, "", "", "", T("web-server", "phpversiontext")));
                            WriteLiteral("\r\n");
                            Write(SharedHelpers.RenderFormRow(
                                T("web-server", "PHPIniPath"),
                                BrowseEditor(model => model.PhpIniPath, Model.PhpIniPath, serverIp, server, false, "mandatory"),
                                Html.ValidationMessageFor(model => model.PhpIniPath),
                                false, "", "", "", T("web-server", "linuxphpHelpText")));
                            WriteLiteral("\r\n</div>\r\n");

                            WriteLiteral("<div id=\"divsuphp\">\r\n");
                            // The suPHP panel binds the same PhpVersion and PhpIniPath properties
                            // as the DSO panel, and adds a CGI path row bound to PhpInstallPath.
                            Write(SharedHelpers.RenderFormRow(T("web-server", "Version"),
                                Html.TextBoxFor(model => model.PhpVersion, new { @class = "form-control control-small mandatory" }),
                                Html.ValidationMessageFor(model => model.PhpVersion), true, "", "", "", T("web-server", "phpversiontext")));
                            WriteLiteral("\r\n");
                            Write(SharedHelpers.RenderFormRow(
                                T("web-server", "PHPIniPath"),
                                BrowseEditor(model => model.PhpIniPath, Model.PhpIniPath, serverIp, server, false, "mandatory"),
                                Html.ValidationMessageFor(model => model.PhpIniPath),
                                false, "", "", "", T("web-server", "linuxphpHelpText")));
                            WriteLiteral("\r\n");
                            Write(SharedHelpers.RenderFormRow(
                                T("web-server", "PHPCgiPath"),
                                BrowseEditor(model => model.PhpInstallPath, Model.PhpInstallPath, serverIp, server, false, "mandatory"),
                                Html.ValidationMessageFor(model => model.PhpInstallPath),
                                false, "", "", "", T("web-server", "linuxCgiphpHelpText")));
                            WriteLiteral("\r\n</div>\r\n");

                            WriteLiteral("<div id=\"divfastcgi\">\r\n<div class=\"clearfix\">\r\n");
                            // The hidden LinPhpClusterEnabled=true field is written inside the
                            // FastCGI container and is posted whenever the Linux PHP section
                            // renders.
                            Write(Html.Hidden("LinPhpClusterEnabled", true));
                            WriteLiteral("\r\n<h3 class=\"section-heading\">\r\n<button type=\"button\" id=\"AddPhpVersionsLink\" class=\"btn btn-primary btn-xs pull-right\"><i class=\"fa fa-plus\"></i>&nbsp;&nbsp;");
                            Write(T("web-server", "AddPhpVersion"));
                            WriteLiteral("</button>\r\n</h3>\r\n</div>\r\n");
                            WriteLiteral("<div class=\"table-responsive\">\r\n<table class=\"table table-striped moveabletable\">\r\n<thead>\r\n<tr>\r\n");
                            WriteHeaderCell(T("web-server", "Version"));
                            WriteHeaderCell(T("web-server", "PHPIniPath"));
                            WriteHeaderCell(T("web-server", "PHPCgiPath"));
                            WriteHeaderCell(T("web-server", "suEXECEnabled"));
                            WriteHeaderCell(T("dns-server", "Actions"));
                            WriteLiteral("</tr>\r\n</thead>\r\n<tbody class=\"divLinPhpRecords\">\r\n\r\n");

                            if (Model.PhpVersions.Count > 0)
                            {
                                // Unlike the Windows table, this loop writes every entry,
                                // including entries whose version is empty.
                                for (int i = 0; i < Model.PhpVersions.Count; i++)
                                {
                                    WriteLiteral("<tr>\r\n<td class=\"version\">\r\n");
                                    WriteLiteral(MoveButtons);
                                    Write(Model.PhpVersions[i].Version);
                                    WriteLiteral("\r\n</td>\r\n<td class=\"inipath\">");
                                    Write(Model.PhpVersions[i].IniPath);
                                    WriteLiteral("</td>\r\n<td class=\"installpath\">");
                                    Write(Model.PhpVersions[i].InstallPath);
                                    WriteLiteral("</td>\r\n");
                                    // The suEXEC flag goes into a cell that reuses the
                                    // "handlerfastcgi" class, shown as a literal "Yes" or "No".
                                    if (Model.PhpVersions[i].SuExec)
                                    {
                                        WriteLiteral("<td class=\"handlerfastcgi\">Yes</td>\r\n");
                                    }
                                    else
                                    {
                                        WriteLiteral("<td class=\"handlerfastcgi\">No</td>\r\n");
                                    }
                                    WriteRowActions();
                                    WriteLiteral("</tr>\r\n");
                                }
                            }

                            // The Linux template adds an __INI_PATH placeholder cell, so it has
                            // one more column than the Windows template. This matches the five
                            // header cells above.
                            WriteLiteral("\r\n<tr class=\"hidden\" id=\"phpVersionTemplate\">\r\n<td class=\"version\">\r\n");
                            WriteLiteral(MoveButtons);
                            WriteLiteral("__VERSION\r\n</td>\r\n<td class=\"inipath\">__INI_PATH</td>\r\n<td class=\"installpath\">__INSTALLED_PATH</td>\r\n<td class=\"handlerfastcgi\">__HANDLER_CGI</td>\r\n");
                            WriteRowActions();
                            WriteLiteral("</tr>\r\n</tbody>\r\n</table>\r\n<div class=\"alert alert-warning\">\r\n<strong><i class=\"fa fa-hand-o-right\"></i></strong>\r\n");
                            Write(T("web-server", "HelpText1PhpVersion"));
                            WriteLiteral("<br />\r\n</div>\r\n\r\n</div>\r\n");
                            WriteLiteral("<div class=\"hidden\" id=\"phpButtonTemplate\">\r\n");
                            WriteLiteral(MoveButtons);
                            WriteLiteral("</div>\r\n");
                            WriteLiteral("<div class=\"divAddPhpRecord\">\r\n\r\n<div class=\"clearfix\">\r\n<h3 class=\"section-heading addeditphpversion\">");
                            Write(T("web-server", "AddPhpVersion"));
                            WriteLiteral("</h3>\r\n</div>\r\n\r\n");

                            Write(SharedHelpers.RenderFormRow(T("web-server", "Version"),
                                Html.TextBox("version", "", new { @class = "control-small form-control mandatory" }),
                                null,
                                false, "", "", "", T("web-server", "phpversiontext")));
                            WriteLiteral("\r\n");
                            Write(SharedHelpers.RenderFormRow(
                                T("web-server", "PHPIniPath"),
                                BrowseEditor(model => model.PhpIniPath, Model.PhpIniPath, serverIp, server, false, "mandatory"),
                                Html.ValidationMessageFor(model => model.PhpIniPath),
                                false, "", "", "", T("web-server", "linuxphpHelpText")));
                            WriteLiteral("\r\n");
                            Write(SharedHelpers.RenderFormRow(
                                T("web-server", "PHPCgiPath"),
                                BrowseEditor(model => model.PhpInstallPath, Model.PhpInstallPath, serverIp, server, false, "mandatory"),
                                Html.ValidationMessageFor(model => model.PhpInstallPath),
                                false, "", "", "", T("web-server", "linuxCgiphpHelpText")));
                            WriteLiteral("\r\n");
                            // The suEXEC row reuses the checkbox name "fastcgienabled" from the
                            // Windows section. Only one of the two sections renders per platform.
                            Write(SharedHelpers.RenderFormRowCheckBox(T("web-server", "suEXECEnabled"), Html.CheckBox("fastcgienabled", "true"), null, false, T("web-server", "Enable")));

                            // This add button calls Servers.AddLinuxPhpVersions instead of the
                            // Windows handler. Like the Windows button it is type "button" and
                            // does not submit.
                            WriteLiteral("\r\n\r\n<div class=\"form-group\">\r\n<div class=\"col-sm-8 col-sm-offset-4\">\r\n<button type=\"button\" name=\"AddReocrd\" id=\"AddReocrd\" class=\"panel-button pull-right btn btn-primary\" value=\"add\" onclick=\"Servers.AddLinuxPhpVersions();\"><i class=\"fa fa-plus\"></i>&nbsp;&nbsp;");
                            Write(T("web-server", "AddPhpVersion"));
                            WriteLiteral("</button>\r\n</div>\r\n</div>\r\n</div>\r\n</div>\r\n");
                        }
                    }
                    // Perl, ColdFusion and .NET install paths appear only on Windows and only when
                    // their model sub-object exists. All three use the Browse editor with
                    // SkipFiles true and the "mandatory" class.
                    if (server.ToUpperInvariant() == "WINDOWS" && Model.Perl != null)
                    {
                        WriteHeading(T("web-server", "ScriptingPerl"));
                        Write(SharedHelpers.RenderFormRow(T("web-server", "PerlInstallPath"),
                            BrowseEditor(model => model.Perl.InstallPath, Model.Perl.InstallPath, serverIp, server, true, "mandatory"),
                            Html.ValidationMessageFor(model => model.Perl.InstallPath), false, "", "", "", T("web-server", "PerlHelpText")));
                    }
                    if (Model.ColdFusion != null && server.ToUpperInvariant() == "WINDOWS")
                    {
                        WriteHeading(T("web-server", "ScriptingColdFusion"));
                        Write(SharedHelpers.RenderFormRow(T("web-server", "CFMXInstallPath"),
                            BrowseEditor(model => model.ColdFusion.InstallPath, Model.ColdFusion.InstallPath, serverIp, server, true, "mandatory"),
                            Html.ValidationMessageFor(model => model.ColdFusion.InstallPath), false, "", "", "", T("web-server", "ColdFusionHelpText")));
                        // The ColdFusion password pair is hidden until CFChangePwd is ticked. The
                        // checkbox starts unticked on every render.
                        Write(SharedHelpers.RenderFormRowCheckBox(T("web-server", "CFChangePassword"), Html.CheckBox("CFChangePwd", false, new { @class = "superior", id = "CFChangePwd" }), null, false, T("web-server", "CFChangePasswordHelpText")));

                        WriteLiteral("<div class=\"dependent-on-CFChangePwd\">\r\n");
                        Write(SharedHelpers.RenderFormRow(T("web-server", "CFMXAdminPassword"),
                            Html.EditorFor(model => model.ColdFusion.ColdfusionPassword, new { @class = "form-control mandatory" }),
                            Html.ValidationMessageFor(model => model.ColdFusion.ColdfusionPassword),
                            true, "", "", "", ""));
                        WriteLiteral("\r\n");
                        Write(SharedHelpers.RenderFormRow(T("web-server", "CFConfirmPassword"),
                            Html.EditorFor(model => model.ColdFusion.ConfirmColdfusionPassword, new { @class = "form-control mandatory" }),
                            Html.ValidationMessageFor(model => model.ColdFusion.ConfirmColdfusionPassword),
                            true, "", "", "", ""));
                        WriteLiteral("\r\n</div>\r\n");
                    }
                    if (Model.DotNet != null && server.ToUpperInvariant() == "WINDOWS")
                    {
                        WriteHeading(T("web-server", "ScriptingNET"));
                        Write(SharedHelpers.RenderFormRow(
                            T("web-server", "DotNETFrameworkInstallPath"),
                            BrowseEditor(model => model.DotNet.InstallPath, Model.DotNet.InstallPath, serverIp, server, true, "mandatory"),
                            Html.ValidationMessageFor(model => model.DotNet.InstallPath), false, "", "", "", T("web-server", "dotnetHelpText")));
                    }
                }

                // The footer is outside all the conditions above, so Save and Cancel appear on
                // every platform.
                WriteLiteral("<div class=\"hr-line-dashed\"></div>\r\n");
                // Servers.BindPhpRecords() runs before submission. Because its result is returned
                // from onclick, a false return cancels the submit.
                WriteLiteral("<div class=\"form-group\">\r\n<div class=\"col-sm-8 col-sm-offset-4\">\r\n<button type=\"submit\" name=\"SaveSettings\" id=\"SaveSettings\" onclick=\"return (Servers.BindPhpRecords())\" class=\"btn btn-primary\"><i class=\"fa fa-floppy-o\"></i>&nbsp;&nbsp;");
                Write(T("add-message", "Save"));
                // Cancel is type "button", so it closes the dialog through Layout.CloseModelDialog
                // without posting anything.
                WriteLiteral("</button>\r\n<button type=\"button\" class=\"btn btn-white\" onclick=\"Layout.CloseModelDialog();\"><i class=\"fa fa-ban\"></i>&nbsp;&nbsp;");
                Write(T("add-message", "Cancel"));
                WriteLiteral("</button>\r\n</div>\r\n</div>\r\n");
            }

            // The script runs after the markup, in this order: hide the add-version panel, set up
            // the Linux PHP panels, then apply each checkbox's dependent visibility once and again
            // on every change. It then fills the IP-less domain list and the FTP site list, and
            // finally asks jQuery unobtrusive validation to parse the form, so the rules come from
            // the complete markup.
            WriteLiteral("\r\n<script>\r\n    $('form#WebServer .divAddPhpRecord').hide();\r\n    Servers.HideShowLinuxPhp();\r\n    $('form#WebServer .superior').each(Servers.ShowHideFields);\r\n    $('form#WebServer .superior').change(Servers.ShowHideFields);\r\n    Servers.PopulateCheckboxList(Common.MakeUrl(\"WebServer/GetServerGarvarenCheckboxList?ipLessDomainGarvaren=\" + \"");
            // The IP-less domain value and the server id are written into a JavaScript string
            // literal with Write. Write applies HTML encoding only.
            Write(Model.IpLessDomainIp);
            WriteLiteral("\" + \"&serverId=\" + \"");
            Write(serverId);
            WriteLiteral("\"));\r\n    Servers.GetFtpServerSites();\r\n    $.validator.unobtrusive.parse('form#WebServer');\r\n</script>\r\n");
        }

        /// <summary>
        /// Every label on the page goes through this wrapper. It passes the page's HtmlHelper with
        /// a section name such as "web-server", "ftp-server", "dns-server" or "add-message" and a
        /// key.
        /// </summary>
        private string T(string section, string key)
        {
            return Localizer.T(Html, section, key);
        }

        /// <summary>
        /// Builds a fresh BrowseModel from the current value, server IP, platform string and
        /// skip-files flag. It then renders the "Browse" editor template for the given property,
        /// with that model and the CSS class passed as additional view data.
        /// </summary>
        private MvcHtmlString BrowseEditor(Expression<Func<WebServerRole, string>> expression, string selectedValue, string ip, string serverType, bool skipFiles, string cssClass)
        {
            var browseModel = new BrowseModel();
            browseModel.SelectedValue = selectedValue;
            browseModel.Ip = ip;
            browseModel.ServerType = serverType;
            browseModel.SkipFiles = skipFiles;
            return Html.EditorFor(expression, "Browse", new { BrowseModel = browseModel, @class = cssClass });
        }

        /// <summary>
        /// The heading text is written with Write, so localized strings are HTML-encoded inside the
        /// h3.
        /// </summary>
        private void WriteHeading(string text)
        {
            WriteLiteral("<h3 class=\"section-heading\">\r\n");
            Write(text);
            WriteLiteral("\r\n</h3>\r\n");
        }

        private void WriteHeaderCell(string text)
        {
            WriteLiteral("<th><b>");
            Write(text);
            WriteLiteral("</b></th>\r\n");
        }

        /// <summary>
        /// Picks the icon classes from the flag. With enabled true the icon gets "tick-circle-sm fa
        /// fa-check-circle fa-2x", and with false it gets "cross-circle-sm fa fa-times-circle",
        /// which has no fa-2x size class.
        /// </summary>
        private void WriteStatusRow(string label, bool enabled)
        {
            WriteLiteral("<div class=\"form-group\">\r\n<label class=\"col-sm-4 control-label\">");
            Write(label);
            WriteLiteral("</label>\r\n\r\n<div class=\"col-sm-8 \">\r\n<p class=\"form-control-static\"><i class='");
            Write(enabled ? "tick-circle-sm fa fa-check-circle fa-2x" : "cross-circle-sm fa fa-times-circle");
            WriteLiteral("'></i></p>\r\n</div>\r\n</div>\r\n");
        }

        /// <summary>
        /// Writes the last cell of every real and template PHP row. The localized edit and delete
        /// links are told apart only by their editLink and deleteLink classes, because no action or
        /// route values are given.
        /// </summary>
        private void WriteRowActions()
        {
            WriteLiteral("<td>");
            Write(Html.ActionLink(T("dns-server", "edit"), null, null, new { @class = "editLink" }));
            WriteLiteral(" | ");
            Write(Html.ActionLink(T("dns-server", "delete"), null, null, new { @class = "deleteLink" }));
            WriteLiteral("</td>\r\n");
        }
    }
}
