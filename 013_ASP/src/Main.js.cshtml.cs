/*
 * Builds a script block that hands server-side data to the browser as global JavaScript variables.
 * Execute writes the opening tag and then alternates WriteLiteral and Write calls: each literal
 * closes the value before it and opens the next var declaration, and each Write fills in one
 * value. The first value is the application root from Url.Content. Most of the rest are message
 * texts looked up through Localizer.T, nearly all in the "client-msgs" group. It then reads a
 * PasswordComplexityModel from ViewBag and emits its six settings as one comma-separated string,
 * and a final literal creates the client-side manager objects and closes the tag. Every value sits
 * between quotes opened by one literal and closed by the next, so the order of calls is what keeps
 * the emitted script valid.
 */
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Shared;

namespace ASP
{
    
    
    /// <summary>
    /// _Page_Views_Scripts_Main_js_cshtml
    /// </summary>
    public class _Page_Views_Scripts_Main_js_cshtml : System.Web.Mvc.WebViewPage<object>
    {
        #line hidden
        /// <summary>
        /// ApplicationInstance
        /// </summary>
        protected global_asax ApplicationInstance
        {
            // The getter keeps no field and caches nothing. Each read casts the current request's
            // application object again, so the value always comes from the HttpContext of the
            // request being rendered.
            get
            {
                // The explicit cast throws InvalidCastException if the running application object
                // is not a global_asax. Execute below never reads this property, so rendering the
                // script does not depend on the cast succeeding.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Execute
        /// </summary>
        public override void Execute()
        {
// Execute runs top to bottom with no branches or loops, so every request gets the same sequence of
// declarations. Only the resolved root path, the looked-up texts and the password settings differ
// between requests. The opening tag is assembled from three literals, and the third also starts
// the first variable.
WriteLiteral("<script");

// The type attribute marks the block as classic JavaScript. In a classic script, top-level var
// statements become properties of the browser's global object, so every name declared below is
// reachable from other scripts on the same page once this block has run.
WriteLiteral(" type=\"text/javascript\"");

// This literal finishes the tag, adds two line breaks and opens _BaseUrl with a single quote,
// unlike every later variable. The literal after the next Write must therefore begin with a single
// quote to close it, and it does, before switching to double quotes for the next declaration.
WriteLiteral(">\r\n\r\n    var _BaseUrl = \'");


            
            #line 6 "..\..\Web\Views\Scripts\Main.js.cshtml"
              Write(Url.Content("~"));

            
            #line default
            #line hidden
// From here until the password section, every literal follows one pattern: close the previous
// value with a quote and a semicolon, start a new line, then write "var name = " and an opening
// double quote. If one of these literals or its matching Write is deleted on its own, the quotes
// no longer pair up and the browser rejects the whole block, not just one variable.
WriteLiteral("\';\r\n    var _menuItem_Js1 = \"");


            
            #line 7 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    // Localizer.T receives the page's HtmlHelper, a group name and a key, and its
                    // result becomes the text between the quotes opened just before. Write
                    // HTML-encodes any argument that is not an IHtmlString. So if this call
                    // returns a plain string, a double quote or angle bracket in the translation
                    // appears in the JavaScript value as an entity such as &quot; rather than as
                    // the raw character.
                    Write(Localizer.T(Html, "client-msgs","menuitem-JS1"));

            
            #line default
            #line hidden
// Variable names are never derived from keys. Each name is typed into a literal, and each key is
// typed into the following Write call, so renaming one side leaves the other unchanged. Here the
// literal names _vLan_Js1, which is paired with the key vlan-JS1 in the next call.
WriteLiteral("\";\r\n    var _vLan_Js1 = \"");


            
            #line 8 "..\..\Web\Views\Scripts\Main.js.cshtml"
                // Keys are passed exactly as written, with their case and suffixes, and so is the
                // group name. A resource key that is renamed elsewhere has to be renamed in this
                // argument too; otherwise the lookup is made for a key spelled differently from
                // the new one.
                Write(Localizer.T(Html, "client-msgs","vlan-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _trigger_Js1 = \"");


            
            #line 9 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","trigger-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _vLan_Js2 = \"");


            
            #line 10 "..\..\Web\Views\Scripts\Main.js.cshtml"
                // Two variables, _vLan_Js1 and _vLan_Js2, take the vlan-JS1 and vlan-JS2 texts.
                // Their relative order does not matter to any reader, because each var is assigned
                // once from its own key before the block ends.
                Write(Localizer.T(Html, "client-msgs","vlan-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _user_Js1 = \"");


            
            #line 11 "..\..\Web\Views\Scripts\Main.js.cshtml"
                // _user_Js1 takes the user-manager-JS1 text. The shortened variable name and the
                // longer key show that the pairing exists only in these two adjacent statements;
                // nothing else links them.
                Write(Localizer.T(Html, "client-msgs","user-manager-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _spamExperts_Js1 = \"");


            
            #line 12 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        // The suffixes differ here: the variable ends in Js1, but the key is
                        // enable-spamexperts-JS2. When tracing which text a variable holds, follow
                        // the key in the Write call rather than the number in the name.
                        Write(Localizer.T(Html, "client-msgs","enable-spamexperts-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ipAddress_Js1 = \"");


            
            #line 13 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","ip-address-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _osTemplates_Js4 = \"");


            
            #line 14 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // The add-ostemplate keys JS4, JS5, JS6 and JS8 are split across two name
                       // prefixes. _osTemplates_Js4 takes JS4, and the three _addOsTemplate
                       // variables that follow take JS5, JS6 and JS8. No add-ostemplate-JS7 text
                       // is requested in this block.
                       Write(Localizer.T(Html, "client-msgs","add-ostemplate-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addOsTemplate_Js5 = \"");


            
            #line 15 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          // _addOsTemplate_Js5 and its neighbours keep their key number in the
                          // name, so for these three the suffix in the variable and the suffix in
                          // the key agree.
                          Write(Localizer.T(Html, "client-msgs","add-ostemplate-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addOsTemplate_Js6 = \"");


            
            #line 16 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","add-ostemplate-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addOsTemplate_Js8 = \"");


            
            #line 17 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","add-ostemplate-JS8"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _serverPhp_Js17 = \"");


            
            #line 18 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // _serverPhp_Js17 reads web-server-JS17, and from here the numbers drift.
                       // _serverPhp_Js18 reads JS14, Js19 reads JS18, Js20 reads JS19, Js21 reads
                       // JS20, and _phpVersion_DeleteMsg reads JS21. No web-server key between
                       // JS15 and JS16 is requested.
                       Write(Localizer.T(Html, "client-msgs","web-server-JS17"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _serverPhp_Js18 = \"");


            
            #line 19 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // This is the first of the drifting pairs: the name says Js18 and the key
                       // says JS14. Any script that needs the JS14 text reads _serverPhp_Js18.
                       Write(Localizer.T(Html, "client-msgs","web-server-JS14"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _serverPhp_Js19 = \"");


            
            #line 20 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","web-server-JS18"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _serverPhp_Js20 = \"");


            
            #line 21 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // The space after the first comma in this call is layout only. The group
                       // and key are ordinary string literals, the same in form as the surrounding
                       // calls.
                       Write(Localizer.T(Html, "client-msgs", "web-server-JS19"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _serverPhp_Js21 = \"");


            
            #line 22 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs", "web-server-JS20"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _phpVersion_DeleteMsg = \"");


            
            #line 23 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            // _phpVersion_DeleteMsg takes the web-server-JS21 text. This is the
                            // last numbered web-server key in the run and the only one here whose
                            // variable carries a descriptive name instead of a number.
                            Write(Localizer.T(Html, "client-msgs","web-server-JS21"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _editPhpRecord = \"");


            
            #line 24 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    // The next three keys, web-server-EditPhpVersion, web-server-Save and
                    // web-server-AddPhpVersion, use words instead of JS numbers. Their variables,
                    // _editPhpRecord, _saveCaption and _addPhpRecord, have no feature prefix.
                    Write(Localizer.T(Html, "client-msgs","web-server-EditPhpVersion"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _saveCaption = \"");


            
            #line 25 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","web-server-Save"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addPhpRecord = \"");


            
            #line 26 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","web-server-AddPhpVersion"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _server_Js1 = \"");


            
            #line 27 "..\..\Web\Views\Scripts\Main.js.cshtml"
               // The server-manager texts fill six variables whose numbers mostly disagree with
               // their keys. _server_Js1 takes JS1, _server_Js2 takes JS4, _server_Js3 takes JS5,
               // _server_Js5 takes JS6, _server_Js6 takes JS7 and _server_Js8 takes JS8. No
               // _server_Js4 or _server_Js7 is declared.
               Write(Localizer.T(Html, "client-msgs","server-manager-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _server_Js2 = \"");


            
            #line 28 "..\..\Web\Views\Scripts\Main.js.cshtml"
               Write(Localizer.T(Html, "client-msgs","server-manager-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _server_Js3 = \"");


            
            #line 29 "..\..\Web\Views\Scripts\Main.js.cshtml"
               Write(Localizer.T(Html, "client-msgs","server-manager-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _server_Js5 = \"");


            
            #line 30 "..\..\Web\Views\Scripts\Main.js.cshtml"
               Write(Localizer.T(Html, "client-msgs","server-manager-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _server_Js6 = \"");


            
            #line 31 "..\..\Web\Views\Scripts\Main.js.cshtml"
               Write(Localizer.T(Html, "client-msgs","server-manager-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _server_Js8 = \"");


            
            #line 32 "..\..\Web\Views\Scripts\Main.js.cshtml"
               // _server_Js8 closes the server-manager run. Here the name and key agree again,
               // both ending in 8.
               Write(Localizer.T(Html, "client-msgs","server-manager-JS8"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _editRecord = \"");


            
            #line 33 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  // _editRecord and _addRecord carry generic names but read texts from the
                  // dns-server group. A search for dns names alone will not find these two.
                  Write(Localizer.T(Html, "client-msgs","dns-server-EditRecord"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addRecord = \"");


            
            #line 34 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","dns-server-AddRecord"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dns_Edit = \"");


            
            #line 35 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","dns-server-edit"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dns_Delete = \"");


            
            #line 36 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   Write(Localizer.T(Html, "client-msgs","dns-server-delete"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dns_DeleteMsg = \"");


            
            #line 37 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     // _dns_DeleteMsg, _dns_AddMsg and _dns_UpdateMsg read the numbered keys
                     // dns-server-JS12, JS13 and JS14 in that order. Delete, add and update
                     // therefore map to ascending key numbers.
                     Write(Localizer.T(Html, "client-msgs","dns-server-JS12"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dns_AddMsg = \"");


            
            #line 38 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   Write(Localizer.T(Html, "client-msgs","dns-server-JS13"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dns_UpdateMsg = \"");


            
            #line 39 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","dns-server-JS14"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _database_Edit = \"");


            
            #line 40 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     // _database_Edit and _database_Delete read the database-server group. They
                     // are distinct from the _database_Js variables further down, which read the
                     // database group.
                     Write(Localizer.T(Html, "client-msgs","database-server-edit"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _database_Delete = \"");


            
            #line 41 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","database-server-delete"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _databaseInstance_Js7 = \"");


            
            #line 42 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            // _databaseInstance_Js7 takes database-server-JS7, the one numbered
                            // key requested from the database-server group.
                            Write(Localizer.T(Html, "client-msgs","database-server-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _billingProfile_Js19 = \"");


            
            #line 43 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          // billing-profile-JS19 is requested here. JS20, JS21 and JS22 from the
                          // same group are requested much further down, so this group's texts are
                          // not contiguous in the script.
                          Write(Localizer.T(Html, "client-msgs","billing-profile-JS19"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addCres_Js1 = \"");


            
            #line 44 "..\..\Web\Views\Scripts\Main.js.cshtml"
               Write(Localizer.T(Html, "client-msgs","add-cres-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _cresManager_Js1 = \"");


            
            #line 45 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   // _cresManager_Js1 reads cres-mgr-JS1. The key uses a shorter group prefix than
                   // the add-cres key just before it.
                   Write(Localizer.T(Html, "client-msgs","cres-mgr-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _browse_FileFolder = \"");


            
            #line 46 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","browse-FileFolder"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _browse_Text = \"");


            
            #line 47 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","browse-Text"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _folder_Select = \"");


            
            #line 48 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     // _folder_Select takes browse-JS1. Along with _browse_FileFolder and
                     // _browse_Text, it is one of three browse texts whose names do not follow a
                     // single scheme.
                     Write(Localizer.T(Html, "client-msgs","browse-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addPlan_Js2 = \"");


            
            #line 49 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 // _addPlan_Js2 reads add-plan-JS2, and the plan-mgr texts that follow go to
                 // _plan_Js1, _plan_import_Js5 and _plan_compare_Js6. The import and compare words
                 // in those names come only from the variable names, not from the keys.
                 Write(Localizer.T(Html, "client-msgs","add-plan-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _plan_Js1 = \"");


            
            #line 50 "..\..\Web\Views\Scripts\Main.js.cshtml"
               Write(Localizer.T(Html, "client-msgs","plan-mgr-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _plan_import_Js5 = \"");


            
            #line 51 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","plan-mgr-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _plan_compare_Js6 = \"");


            
            #line 52 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","plan-mgr-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _soldPlan_Js1 = \"");


            
            #line 53 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   // _soldPlan_Js1 reads sold-plans-JS1. Note the plural in the key and the
                   // singular in the name.
                   Write(Localizer.T(Html, "client-msgs","sold-plans-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _vm_Js2 = \"");


            
            #line 54 "..\..\Web\Views\Scripts\Main.js.cshtml"
              // _vm_Js2 is declared before _vm_Js1, and _vm_Js4 and _vm_Js5 follow. Declaration
              // order inside this block does not change any value, because every declaration
              // assigns its own key's text.
              Write(Localizer.T(Html, "client-msgs","list-vm-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _vm_Js1 = \"");


            
            #line 55 "..\..\Web\Views\Scripts\Main.js.cshtml"
              Write(Localizer.T(Html, "client-msgs","list-vm-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _vm_Js4 = \"");


            
            #line 56 "..\..\Web\Views\Scripts\Main.js.cshtml"
              Write(Localizer.T(Html, "client-msgs","list-vm-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _vm_Js5 = \"");


            
            #line 57 "..\..\Web\Views\Scripts\Main.js.cshtml"
              Write(Localizer.T(Html, "client-msgs","list-vm-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js10 = \"");


            
            #line 58 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 // Ten add-vm texts follow, with names that mirror their keys: JS10 to JS12 and
                 // JS17 to JS23. Keys JS13 to JS16 are not requested.
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS10"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js11 = \"");


            
            #line 59 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS11"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js12 = \"");


            
            #line 60 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS12"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js17 = \"");


            
            #line 61 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS17"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js18 = \"");


            
            #line 62 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 // _addVm_Js18 reads add-vm-JS18. In this run the number in the name always equals
                 // the number in the key, unlike the server and ftp runs.
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS18"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js19 = \"");


            
            #line 63 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS19"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js20 = \"");


            
            #line 64 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS20"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js21 = \"");


            
            #line 65 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS21"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js22 = \"");


            
            #line 66 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS22"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addVm_Js23 = \"");


            
            #line 67 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","add-vm-JS23"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addDb_Js17 = \"");


            
            #line 68 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 // _addDb_Js17 and _addDb_Js18 read database-JS17 and database-JS18. Other keys
                 // from the same database group are assigned later to _database_, _databases_ and
                 // _dbNameValidation variables, so one group feeds several name prefixes.
                 Write(Localizer.T(Html, "client-msgs","database-JS17"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addDb_Js18 = \"");


            
            #line 69 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","database-JS18"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _amazon_Js1 = \"");


            
            #line 70 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  // The amazon-JS1 to JS3 calls put a space after each comma. They then map
                  // straight to _amazon_Js1 to _amazon_Js3.
                  Write(Localizer.T(Html, "client-msgs", "amazon-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _amazon_Js2 = \"");


            
            #line 71 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "amazon-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _amazon_Js3 = \"");


            
            #line 72 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "amazon-JS3"));

            
            #line default
            #line hidden
// This literal carries an extra blank line before _azure_Js1. It changes only the layout of the
// emitted script, not any value.
WriteLiteral("\";\r\n\r\n    var _azure_Js1 = \"");


            
            #line 74 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  // Eleven azure texts follow, azure-JS1 to azure-JS11, each assigned to the
                  // variable with the same number.
                  Write(Localizer.T(Html, "client-msgs", "azure-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js2 = \"");


            
            #line 75 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "azure-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js3 = \"");


            
            #line 76 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "azure-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js4 = \"");


            
            #line 77 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "azure-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js5 = \"");


            
            #line 78 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "azure-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js6 = \"");


            
            #line 79 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  // _azure_Js6 reads azure-JS6. Because each azure name matches its key, a missing
                  // text can be traced straight from the variable's number.
                  Write(Localizer.T(Html, "client-msgs", "azure-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js7 = \"");


            
            #line 80 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "azure-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js8 = \"");


            
            #line 81 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "azure-JS8"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js9 = \"");


            
            #line 82 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "azure-JS9"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js10 = \"");


            
            #line 83 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "azure-JS10"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azure_Js11 = \"");


            
            #line 84 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs", "azure-JS11"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _amazonOsTemplates_Js1 = \"");


            
            #line 85 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            // Three amazon-ostemplate texts and then three azure-ostemplate texts
                            // follow, each numbered 1 to 3 in both the key and the name. They are
                            // kept separate from the plain amazon and azure texts above.
                            Write(Localizer.T(Html, "client-msgs", "amazon-ostemplate-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _amazonOsTemplates_Js2 = \"");


            
            #line 86 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs", "amazon-ostemplate-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _amazonOsTemplates_Js3 = \"");


            
            #line 87 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs", "amazon-ostemplate-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n\r\n    var _azureOsTemplates_Js1 = \"");


            
            #line 89 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs", "azure-ostemplate-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azureOsTemplates_Js2 = \"");


            
            #line 90 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs", "azure-ostemplate-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _azureOsTemplates_Js3 = \"");


            
            #line 91 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs", "azure-ostemplate-JS3"));

            
            #line default
            #line hidden
// The run of line breaks here is whitespace only. The #line directive jumps from 91 to 98, which
// means the source lines in between produced no output.
WriteLiteral("\";\r\n\r\n\r\n\r\n\r\n\r\n    var _template_VWeak = \"");


            
            #line 98 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     // Six Templates labels follow in order: VeryWeak, Weak, Better, Medium,
                     // Strong and Strongest, each in its own _template_ variable. Their values
                     // come from the Templates-prefixed keys, not from client-msgs-style numbered
                     // keys.
                     Write(Localizer.T(Html, "client-msgs","Templates-VeryWeak"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _template_Weak = \"");


            
            #line 99 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   Write(Localizer.T(Html, "client-msgs","Templates-Weak"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _template_Better = \"");


            
            #line 100 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","Templates-Better"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _template_Medium = \"");


            
            #line 101 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","Templates-Medium"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _template_Strong = \"");


            
            #line 102 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","Templates-Strong"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _template_Strongest = \"");


            
            #line 103 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        // _template_Strongest is the last of the six strength labels. The
                        // Templates group prefix continues with one more key below.
                        Write(Localizer.T(Html, "client-msgs","Templates-Strongest"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _templateSearch = \"");


            
            #line 104 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      // _templateSearch reads Templates-AdvancedSearchApplied. It shares the
                      // Templates key prefix with the strength labels but is a separate text.
                      Write(Localizer.T(Html, "client-msgs","Templates-AdvancedSearchApplied"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _resource_Js1 = \"");


            
            #line 105 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    // _resource_Js1 and _addon_Js1 read resource-manager-JS4 and JS5.
                    // _addon_sell_Js6 reads JS6, and _soldaddon_delete_Js1 reads JS11, so four
                    // names with different prefixes draw from one key group.
                    Write(Localizer.T(Html, "client-msgs","resource-manager-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addon_Js1 = \"");


            
            #line 106 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","resource-manager-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addon_sell_Js6 = \"");


            
            #line 107 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","resource-manager-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _soldaddon_delete_Js1 = \"");


            
            #line 108 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","resource-manager-JS11"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _email_Js1 = \"");


            
            #line 109 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 // Seven email texts follow, email-manager-JS1 to JS7, each going to _email_Js
                 // with the same number.
                 Write(Localizer.T(Html, "client-msgs","email-manager-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _email_Js2 = \"");


            
            #line 110 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","email-manager-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _email_Js3 = \"");


            
            #line 111 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","email-manager-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _email_Js4 = \"");


            
            #line 112 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","email-manager-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _email_Js5 = \"");


            
            #line 113 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","email-manager-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _email_Js6 = \"");


            
            #line 114 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","email-manager-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _email_Js7 = \"");


            
            #line 115 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs","email-manager-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _taxrule_Js4 = \"");


            
            #line 116 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    // _taxrule_Js4 reads tax-rule-JS4. It is the only tax-rule key requested in
                    // the block.
                    Write(Localizer.T(Html, "client-msgs","tax-rule-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _exgcustomReport_Js1 = \"");


            
            #line 117 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         // This key starts with a capital L, List-exgcustomreport-JS1, unlike the
                         // lower-case list- keys elsewhere. It is passed exactly as typed.
                         Write(Localizer.T(Html, "client-msgs","List-exgcustomreport-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _recurringmanager_Js4 = \"");


            
            #line 118 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","recurring-manager-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _gateway_custom_vars_Js6 = \"");


            
            #line 119 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              // The gateway texts come from two groups. _gateway_custom_vars_Js6
                              // and Js7 read edit-gateway-JS6 and JS7, while the four
                              // _gateway_config_vars variables read customize-gateway-JS1 to JS4.
                              Write(Localizer.T(Html, "client-msgs","edit-gateway-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _gateway_custom_vars_Js7 = \"");


            
            #line 120 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              Write(Localizer.T(Html, "client-msgs","edit-gateway-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _gateway_config_vars_Js1 = \"");


            
            #line 121 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","customize-gateway-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _gateway_config_vars_Js2 = \"");


            
            #line 122 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","customize-gateway-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _gateway_config_vars_Js3 = \"");


            
            #line 123 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","customize-gateway-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _gateway_config_vars_Js4 = \"");


            
            #line 124 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","customize-gateway-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _gateway_delete_Js1 = \"");


            
            #line 125 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          // _gateway_delete_Js1 reads integrated-gateways-JS1. This is a third key
                          // group for gateway texts, separate from edit-gateway and
                          // customize-gateway.
                          Write(Localizer.T(Html, "client-msgs","integrated-gateways-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sent_message_delete_Js1 = \"");


            
            #line 126 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","sent-messages-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _Vm_NoMachineFound = \"");


            
            #line 127 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         // _Vm_NoMachineFound and _Vm_NoVmServerFound start with an upper-case V.
                         // JavaScript names are case-sensitive, so these are different variables
                         // from the lower-case _vm_ ones above.
                         Write(Localizer.T(Html, "client-msgs","import-vm-NoMachineFound"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _Vm_NoVmServerFound = \"");


            
            #line 128 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","import-vm-NoVmServerFound"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _customfield_Js1 = \"");


            
            #line 129 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","customfields-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ticket_Js1 = \"");


            
            #line 130 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  // The ticket texts are crossed over: _ticket_Js1 takes tickets-JS5, _ticket_Js2
                  // takes tickets-JS4 and _ticket_Js3 takes tickets-JS6.
                  Write(Localizer.T(Html, "client-msgs","tickets-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ticket_Js2 = \"");


            
            #line 131 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","tickets-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ticket_Js3 = \"");


            
            #line 132 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","tickets-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _message_Js1 = \"");


            
            #line 133 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","message-details-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _proratedBillingHelp = \"");


            
            #line 134 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          // _proratedBillingHelp and _nonProratedBillingHelp read the
                          // billing-config ProratedBillingHelp and NonProratedBillingHelp keys.
                          // They are named after their keys' wording rather than a number.
                          Write(Localizer.T(Html, "client-msgs","billing-config-ProratedBillingHelp"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _nonProratedBillingHelp = \"");


            
            #line 135 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs","billing-config-NonProratedBillingHelp"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _deleteErrorLogs = \"");


            
            #line 136 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","errorlog-manager-DeleteErrorLogs"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailbox_Js1 = \"");


            
            #line 137 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   // _mailbox_Js1 reads list-orgmailbox-DeleteMailbox, and _mailbox_Js2 reads
                   // list-orgmailbox-JS2. One group supplies a worded key and a numbered key.
                   Write(Localizer.T(Html, "client-msgs","list-orgmailbox-DeleteMailbox"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailbox_Js2 = \"");


            
            #line 138 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   Write(Localizer.T(Html, "client-msgs", "list-orgmailbox-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_Js1 = \"");


            
            #line 139 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         // Eleven _emailaddress_ variables follow. The first eight read
                         // edit-mailbox keys: JS1, SetPrimary, Remove and the AddSuccess,
                         // AddError, RemoveSuccess, RemoveError, PrimarySuccess and PrimaryError
                         // pairs. The last three read edit-mailcontactemailaddress keys. The
                         // shared prefix in the names hides that split.
                         Write(Localizer.T(Html, "client-msgs","edit-mailbox-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_setprimary = \"");


            
            #line 140 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","edit-mailbox-SetPrimary"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_remove = \"");


            
            #line 141 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","edit-mailbox-Remove"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_add_success = \"");


            
            #line 142 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","edit-mailbox-AddSuccess"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_add_error = \"");


            
            #line 143 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","edit-mailbox-AddError"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_remove_success = \"");


            
            #line 144 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                  Write(Localizer.T(Html, "client-msgs","edit-mailbox-RemoveSuccess"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_remove_error = \"");


            
            #line 145 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                Write(Localizer.T(Html, "client-msgs","edit-mailbox-RemoveError"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_primary_success = \"");


            
            #line 146 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                   Write(Localizer.T(Html, "client-msgs","edit-mailbox-PrimarySuccess"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_primary_error = \"");


            
            #line 147 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                 Write(Localizer.T(Html, "client-msgs","edit-mailbox-PrimaryError"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_external_success = \"");


            
            #line 148 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                     // _emailaddress_external_success reads the first of three
                                     // edit-mailcontactemailaddress keys. The error and
                                     // SetAsExternal texts follow it.
                                     Write(Localizer.T(Html, "client-msgs","edit-mailcontactemailaddress-ExternalSuccess"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_external_error = \"");


            
            #line 149 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                    Write(Localizer.T(Html, "client-msgs","edit-mailcontactemailaddress-ExternalError"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _emailaddress_setExternal = \"");


            
            #line 150 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                Write(Localizer.T(Html, "client-msgs","edit-mailcontactemailaddress-SetAsExternal"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _notification_Js1 = \"");


            
            #line 151 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","Notifications-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _invoiceDetails_Js1 = \"");


            
            #line 152 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","invoice-details-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _invoiceDetails_Js2 = \"");


            
            #line 153 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","invoice-details-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _controlserver_Js2 = \"");


            
            #line 154 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // _controlserver_Js2 and the next variable, _controlServer_Js1, differ only
                       // in the case of one letter. JavaScript treats them as two names. This one
                       // reads control-server-JS4, and the next reads
                       // control-server-ProvisioningServerText.
                       Write(Localizer.T(Html, "client-msgs","control-server-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _controlServer_Js1 = \"");


            
            #line 155 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","control-server-ProvisioningServerText"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailDomain_Js1 = \"");


            
            #line 156 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // _mailDomain_Js1 reads list-exg-maildomains-JS1. The _mailDomain_Js2,
                       // _mailDomain_Js3 and _mailDomain_Js11 declared later read mail-domain keys
                       // instead, so texts under one name prefix come from two groups.
                       Write(Localizer.T(Html, "client-msgs","list-exg-maildomains-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailDomainEndisable_Js2 = \"");


            
            #line 157 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                Write(Localizer.T(Html, "client-msgs","list-exg-maildomains-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailDomainNote_Js2 = \"");


            
            #line 158 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             // _mailDomainNote_Js2 reads list-exg-maildomains-JS3. The key number
                             // is one higher than the name suggests.
                             Write(Localizer.T(Html, "client-msgs","list-exg-maildomains-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addWebsite_Js2 = \"");


            
            #line 159 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // Seven add-website texts follow: JS2 and JS4 to JS9, each assigned to
                       // _addWebsite_Js with the same number. add-website-JS3 is not requested.
                       Write(Localizer.T(Html, "client-msgs","add-website-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addWebsite_Js4 = \"");


            
            #line 160 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","add-website-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addWebsite_Js5 = \"");


            
            #line 161 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","add-website-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addWebsite_Js6 = \"");


            
            #line 162 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","add-website-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addWebsite_Js7 = \"");


            
            #line 163 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","add-website-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addWebsite_Js8 = \"");


            
            #line 164 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","add-website-JS8"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _addWebsite_Js9 = \"");


            
            #line 165 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","add-website-JS9"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _parkedDomain_Js1 = \"");


            
            #line 166 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        // A long run of website-dashboard keys starts here. The variable prefix
                        // changes with the feature (parked domain, host header, virtual directory,
                        // custom error, app pool, start, stop and others), while the key group
                        // stays website-dashboard. In most of these names the trailing number
                        // matches the key number.
                        Write(Localizer.T(Html, "client-msgs","website-dashboard-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _hostHeader_Js2 = \"");


            
            #line 167 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","website-dashboard-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _virtualDirectory_Js3 = \"");


            
            #line 168 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             // The _virtualDirectory_ variables read keys JS3, JS4, JS9, JS10 and
                             // JS11, and the customError and DotNetUninstall variables sit between
                             // them. The virtual-directory texts are therefore not contiguous in
                             // the key sequence.
                             Write(Localizer.T(Html, "client-msgs","website-dashboard-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _virtualDirectory_Js4 = \"");


            
            #line 169 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","website-dashboard-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _customError_Js5 = \"");


            
            #line 170 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","website-dashboard-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _customError_Js6 = \"");


            
            #line 171 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","website-dashboard-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _DotNetUninstall_Js8 = \"");


            
            #line 172 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","website-dashboard-JS8"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _virtualDirectory_Js9 = \"");


            
            #line 173 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","website-dashboard-JS9"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _virtualDirectory_Js10 = \"");


            
            #line 174 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              Write(Localizer.T(Html, "client-msgs","website-dashboard-JS10"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _virtualDirectory_Js11 = \"");


            
            #line 175 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              Write(Localizer.T(Html, "client-msgs", "website-dashboard-JS11"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _cronJob_Js32 = \"");


            
            #line 176 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    // _cronJob_Js32 reads website-dashboard-JS32. It is placed among the JS10 to
                    // JS14 range rather than in numeric order, which only affects reading order.
                    Write(Localizer.T(Html, "client-msgs", "website-dashboard-JS32"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _recycleAppPool_Js14 = \"");


            
            #line 177 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","website-dashboard-JS14"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _recycleAppPool_Js15 = \"");


            
            #line 178 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","website-dashboard-JS15"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStart_Js16 = \"");


            
            #line 179 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","website-dashboard-JS16"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStart_Js17 = \"");


            
            #line 180 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","website-dashboard-JS17"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStop_Js18 = \"");


            
            #line 181 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","website-dashboard-JS18"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStop_Js19 = \"");


            
            #line 182 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","website-dashboard-JS19"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ipAssign_Js20 = \"");


            
            #line 183 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","website-dashboard-JS20"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ipAssign_Js21 = \"");


            
            #line 184 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","website-dashboard-JS21"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _recycleWarning_Js23 = \"");


            
            #line 185 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            // _recycleWarning_Js23 comes before _restoreWarning_Js22. The keys
                            // JS23 and JS22 follow the names, so the swap in order changes
                            // nothing.
                            Write(Localizer.T(Html, "client-msgs","website-dashboard-JS23"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _restoreWarning_Js22 = \"");


            
            #line 186 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs","website-dashboard-JS22"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStateEnable_Js25 = \"");


            
            #line 187 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                Write(Localizer.T(Html, "client-msgs","website-dashboard-JS25"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStateEnable_Js26 = \"");


            
            #line 188 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                Write(Localizer.T(Html, "client-msgs","website-dashboard-JS26"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStateDisable_Js27 = \"");


            
            #line 189 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                 Write(Localizer.T(Html, "client-msgs","website-dashboard-JS27"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStateDisable_Js28 = \"");


            
            #line 190 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                 Write(Localizer.T(Html, "client-msgs","website-dashboard-JS28"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStateDisable_MiDisable = \"");


            
            #line 191 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                     // _websiteStateDisable_MiDisable and
                                     // _websiteStateDisable_MiEnable both carry the Disable
                                     // prefix. They read the MiDisable and MiEnable keys
                                     // respectively.
                                     Write(Localizer.T(Html, "client-msgs","website-dashboard-MiDisable"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteStateDisable_MiEnable = \"");


            
            #line 192 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                    Write(Localizer.T(Html, "client-msgs","website-dashboard-MiEnable"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sharedSsl_Js29 = \"");


            
            #line 193 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      // _sharedSsl_Js29 to Js31 read website-dashboard-JS29 to JS31. The last of
                      // these calls puts a space after the comma, which is layout only.
                      Write(Localizer.T(Html, "client-msgs","website-dashboard-JS29"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sharedSsl_Js30 = \"");


            
            #line 194 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","website-dashboard-JS30"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sharedSsl_Js31 = \"");


            
            #line 195 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs", "website-dashboard-JS31"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteUpdateAppPool_Js36 = \"");


            
            #line 196 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","website-dashboard-JS36"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteUpdateAppPool_Js37 = \"");


            
            #line 197 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs", "website-dashboard-JS37"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _passwordProtectedPrompt = \"");


            
            #line 198 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               // _passwordProtectedPrompt reads website-dashboard-JS44. The next
                               // two variables, _mailbox_litigationDisable and
                               // _mailbox_litigationEnable, read website-dashboard-JS43 and JS42,
                               // so their mailbox prefix does not match the key group.
                               Write(Localizer.T(Html, "client-msgs","website-dashboard-JS44"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailbox_litigationDisable = \"");


            
            #line 199 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","website-dashboard-JS43"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailbox_litigationEnable = \"");


            
            #line 200 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","website-dashboard-JS42"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _websiteDelete_Js1 = \"");


            
            #line 201 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        // _websiteDelete_Js1 reads list-website-JS1, which is outside the
                        // website-dashboard group.
                        Write(Localizer.T(Html, "client-msgs","list-website-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _acl_NoUserFound = \"");


            
            #line 202 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","acl-permissions-NoUser"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ftpUser_Js1 = \"");


            
            #line 203 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  // The ftp texts drift: _ftpUser_Js1 to Js6 take ftp-user-JS7, JS9, JS10, JS11,
                  // JS12 and JS13. ftp-user-JS8 is not requested.
                  Write(Localizer.T(Html, "client-msgs","ftp-user-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ftpUser_Js2 = \"");


            
            #line 204 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","ftp-user-JS9"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ftpUser_Js3 = \"");


            
            #line 205 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","ftp-user-JS10"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ftpUser_Js4 = \"");


            
            #line 206 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","ftp-user-JS11"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ftpUser_Js5 = \"");


            
            #line 207 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","ftp-user-JS12"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _ftpUser_Js6 = \"");


            
            #line 208 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","ftp-user-JS13"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _deleteDistributionList = \"");


            
            #line 209 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              // _deleteDistributionList reads list-ExchageDistributionList-JS1.
                              // The key is passed with exactly this spelling and capitalisation.
                              Write(Localizer.T(Html, "client-msgs","list-ExchageDistributionList-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _deleteMailContact = \"");


            
            #line 210 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         // _deleteMailContact, _deleteEmailAddress and _disableMailContact read
                         // list-mailcontact-JS6, JS7 and JS8.
                         Write(Localizer.T(Html, "client-msgs","list-mailcontact-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _deleteEmailAddress = \"");


            
            #line 211 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","list-mailcontact-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _disableMailContact = \"");


            
            #line 212 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","list-mailcontact-JS8"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dnszone_Js1 = \"");


            
            #line 213 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   // The dns-zone variables number 1 to 3 but read keys JS1, JS9 and JS10.
                   Write(Localizer.T(Html, "client-msgs","dns-zone-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dnszone_Js2 = \"");


            
            #line 214 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   Write(Localizer.T(Html, "client-msgs","dns-zone-JS9"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dnszone_Js3 = \"");


            
            #line 215 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   Write(Localizer.T(Html, "client-msgs","dns-zone-JS10"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _deleteblockeddomainrule = \"");


            
            #line 216 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                // _deleteblockeddomainrule and _deleteblockeddomainrule_Js2 read
                                // list-blockeddomainrule-JS1 and JS2. The first name has no number
                                // suffix.
                                Write(Localizer.T(Html, "client-msgs","list-blockeddomainrule-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _deleteblockeddomainrule_Js2 = \"");


            
            #line 217 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                      Write(Localizer.T(Html, "client-msgs","list-blockeddomainrule-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailboxPasswordSuccess = \"");


            
            #line 218 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               // The mailbox-dashboard keys JS1 to JS4 feed
                               // _mailboxPasswordSuccess, _mailboxPasswordError,
                               // _mailboxPasswordPrompt and, after the snapshot text,
                               // _mailboxPasswordConfirmPrompt.
                               Write(Localizer.T(Html, "client-msgs","mailbox-dashboard-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailboxPasswordError = \"");


            
            #line 219 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","mailbox-dashboard-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailboxPasswordPrompt = \"");


            
            #line 220 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              Write(Localizer.T(Html, "client-msgs","mailbox-dashboard-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _snapshotquickaddPrompt = \"");


            
            #line 221 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              // _snapshotquickaddPrompt reads snapshot-quickadd-JS1 and sits
                              // between two mailbox-dashboard texts. Its position has no effect on
                              // any value.
                              Write(Localizer.T(Html, "client-msgs","snapshot-quickadd-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailboxPasswordConfirmPrompt = \"");


            
            #line 222 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                     Write(Localizer.T(Html, "client-msgs","mailbox-dashboard-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _folderMgr_Js1 = \"");


            
            #line 223 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","file-mgr-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _folderMgr_Js2 = \"");


            
            #line 224 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","file-mgr-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailDomain_Js11 = \"");


            
            #line 225 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        // The mail-domain texts cross: _mailDomain_Js11 reads mail-domain-JS2,
                        // _mailDomain_Js2 reads JS7 and _mailDomain_Js3 reads JS8.
                        Write(Localizer.T(Html, "client-msgs","mail-domain-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailDomain_Js2 = \"");


            
            #line 226 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","mail-domain-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailDomain_Js3 = \"");


            
            #line 227 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","mail-domain-JS8"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailBox_Js1 = \"");


            
            #line 228 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   // The mail-box keys JS2 to JS6 go to _mailBox_Js1, _specifiedUser_Js1,
                   // _noMailServerType_Js1, _noMailboDatabase_Js1 and _mailBox_Js2.
                   // _noMailboDatabaServer_Js2 reads a separate mail-boxserver-JS5 key.
                   Write(Localizer.T(Html, "client-msgs","mail-box-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _distributionList_Js1 = \"");


            
            #line 229 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","distribution-list-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _specifiedUser_Js1 = \"");


            
            #line 230 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","mail-box-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _noMailServerType_Js1 = \"");


            
            #line 231 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","mail-box-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _noMailboDatabase_Js1 = \"");


            
            #line 232 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","mail-box-JS5"));

            
            #line default
            #line hidden
// _noMailboDatabase_Js1 is declared a second time with the same key. A repeated var in one script
// is allowed and simply assigns again, so the variable keeps the mail-box-JS5 text either way.
WriteLiteral("\";\r\n    var _noMailboDatabase_Js1 = \"");


            
            #line 233 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs", "mail-box-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _noMailboDatabaServer_Js2 = \"");


            
            #line 234 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               // Note the key prefix mail-boxserver here, as opposed to mail-box
                               // on the neighbouring keys. Each group string is looked up exactly
                               // as typed.
                               Write(Localizer.T(Html, "client-msgs","mail-boxserver-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailBox_Js2 = \"");


            
            #line 235 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   Write(Localizer.T(Html, "client-msgs","mail-box-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _publicFolder_Js1 = \"");


            
            #line 236 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         // _publicFolder_Js1 to Js3 read list-publicfolders-JS1 to JS3. The
                         // public-folder-mailboxes texts that follow go to _pfMailbox_Js3 and
                         // _pfMailbox_NoMboxDbs.
                         Write(Localizer.T(Html, "client-msgs","list-publicfolders-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _publicFolder_Js2 = \"");


            
            #line 237 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","list-publicfolders-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _publicFolder_Js3 = \"");


            
            #line 238 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","list-publicfolders-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _pfMailbox_Js3 = \"");


            
            #line 239 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","public-folder-mailboxes-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _pfMailbox_NoMboxDbs = \"");


            
            #line 240 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs","public-folder-mailboxes-NoMboxDbs"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _database_Js1 = \"");


            
            #line 241 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    // The _database_ variables read database keys JS2, JS6, JS7, JS8, JS9, JS10
                    // and JS11. They are declared as Js1, Js2, Js3, Js4, Js6, Js7 and Js5, so
                    // _database_Js5 gets JS11 and is declared last.
                    Write(Localizer.T(Html, "client-msgs","database-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _database_Js2 = \"");


            
            #line 242 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","database-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _database_Js3 = \"");


            
            #line 243 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","database-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _database_Js4 = \"");


            
            #line 244 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","database-JS8"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _database_Js6 = \"");


            
            #line 245 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","database-JS9"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _database_Js7 = \"");


            
            #line 246 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","database-JS10"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _database_Js5 = \"");


            
            #line 247 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","database-JS11"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _databases_Js8 = \"");


            
            #line 248 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     // _databases_Js8 reads database-JS13, and _dbNameValidation reads
                     // database-JS16. _databases_Js9 to Js12 then switch to the importdatabase
                     // group, keys JS1, JS2, JS4 and JS5.
                     Write(Localizer.T(Html, "client-msgs","database-JS13"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dbNameValidation = \"");


            
            #line 249 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","database-JS16"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _databases_Js9 = \"");


            
            #line 250 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","importdatabase-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _databases_Js10 = \"");


            
            #line 251 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","importdatabase-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _databases_Js11 = \"");


            
            #line 252 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","importdatabase-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _databases_Js12 = \"");


            
            #line 253 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","importdatabase-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _databaseUser_Js1 = \"");


            
            #line 254 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs", "database-users-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _asyncPolicy_Js2 = \"");


            
            #line 255 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      // _asyncPolicy_Js2 reads activesync-policy-JS2. The name shortens the group
                      // name.
                      Write(Localizer.T(Html, "client-msgs","activesync-policy-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _resourceMgr_Js1 = \"");


            
            #line 256 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // _resourceMgr_Js1 and _resourceMgr_Js2 read list-resourcemailboxes-JS1 and
                       // JS2. They are unrelated to _resource_Js1 above, which reads
                       // resource-manager-JS4.
                       Write(Localizer.T(Html, "client-msgs","list-resourcemailboxes-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _resourceMgr_Js2 = \"");


            
            #line 257 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","list-resourcemailboxes-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _deletejournalrule = \"");


            
            #line 258 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         // _deletejournalrule and _journalMgr_Js2 read list-journalrule-JS7 and
                         // JS8.
                         Write(Localizer.T(Html, "client-msgs","list-journalrule-JS7"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _journalMgr_Js2 = \"");


            
            #line 259 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","list-journalrule-JS8"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailStore_Js4 = \"");


            
            #line 260 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     // The mail-stores texts are crossed: _mailStore_Js4 reads JS4, _mailStore_Js1
                     // reads JS5 and _mailStore_Js2 reads JS6, followed by a worded NoMboxDbs key.
                     Write(Localizer.T(Html, "client-msgs","mail-stores-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailStore_Js1 = \"");


            
            #line 261 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","mail-stores-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailStore_Js2 = \"");


            
            #line 262 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","mail-stores-JS6"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailStore_NoMboxDbs = \"");


            
            #line 263 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","mail-stores-NoMboxDbs"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgdelete_Js1 = \"");


            
            #line 264 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    // orgdelete_Js1 to Js3 have no leading underscore. Any script that reads them
                    // must use this exact spelling. The orgaddelete and orgSkypedelete variables
                    // below follow the same style.
                    Write(Localizer.T(Html, "client-msgs","list-organizations-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgdelete_Js2 = \"");


            
            #line 265 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","list-organizations-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgdelete_Js3 = \"");


            
            #line 266 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","list-organizations-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _adSync_Js1 = \"");


            
            #line 267 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  // _adSync_Js1 to Js4 read list-organizationsync-JS1 to JS4, with name and key
                  // numbers in step.
                  Write(Localizer.T(Html, "client-msgs","list-organizationsync-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _adSync_Js2 = \"");


            
            #line 268 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","list-organizationsync-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _adSync_Js3 = \"");


            
            #line 269 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","list-organizationsync-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _adSync_Js4 = \"");


            
            #line 270 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","list-organizationsync-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _iaas_Js1 = \"");


            
            #line 271 "..\..\Web\Views\Scripts\Main.js.cshtml"
                // _iaas_Js1 reads iaas-server-JS12. It is the only iaas-server key in the block.
                Write(Localizer.T(Html, "client-msgs","iaas-server-JS12"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailDisclaimer_Js1 = \"");


            
            #line 272 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","list-maildisclaimer-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mailDisclaimer_Js2 = \"");


            
            #line 273 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","list-maildisclaimer-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _o365DeleteOrg = \"");


            
            #line 274 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     // _o365DeleteOrg and _o365SelectedRegionNotFound read
                     // list-o365organizations-JS1 and JS2. _o365DeleteUser, two calls further
                     // down, reads add-office365user-JS3.
                     Write(Localizer.T(Html, "client-msgs","list-o365organizations-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _o365SelectedRegionNotFound = \"");


            
            #line 275 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                 Write(Localizer.T(Html, "client-msgs","list-o365organizations-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _importWebsite_Js1 = \"");


            
            #line 276 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","importwebsite-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _o365DeleteUser = \"");


            
            #line 277 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","add-office365user-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mail_NoMailDomainFound = \"");


            
            #line 278 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            // The three import-maildomain keys mix worded suffixes
                            // (NoMailDomainFound, NoMailServerFound) with Js2. The last one has a
                            // lower-case s in Js2, and it is passed exactly like that.
                            Write(Localizer.T(Html, "client-msgs","import-maildomain-NoMailDomainFound"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mail_NoMailServerFound = \"");


            
            #line 279 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","import-maildomain-NoMailServerFound"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _mail_EnterValidUser_Js2 = \"");


            
            #line 280 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              Write(Localizer.T(Html, "client-msgs","import-maildomain-Js2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_user_Js1 = \"");


            
            #line 281 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  // The SharePoint texts come from several groups: list-sharepointusers,
                  // list-sharepointsite, list-sharepointgroups and sharepoint-server. _sp_site_Js1
                  // and the three _sp_org_ variables all read list-sharepointsite keys JS1 to JS4.
                  Write(Localizer.T(Html, "client-msgs","list-sharepointusers-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_site_Js1 = \"");


            
            #line 282 "..\..\Web\Views\Scripts\Main.js.cshtml"
                 Write(Localizer.T(Html, "client-msgs", "list-sharepointsite-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_org_Js2 = \"");


            
            #line 283 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","list-sharepointsite-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_org_Js3 = \"");


            
            #line 284 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","list-sharepointsite-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_org_Js4 = \"");


            
            #line 285 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","list-sharepointsite-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_group_Js1 = \"");


            
            #line 286 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   Write(Localizer.T(Html, "client-msgs","list-sharepointgroups-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_domaincontroller_Js1 = \"");


            
            #line 287 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              // _sp_domaincontroller_Js1 reads sharepoint-server-JS14 and
                              // _sp_serverwebapp_Js1 reads JS13. The following three read JS15 to
                              // JS17 for the no-language, no-templates and no-organization texts.
                              Write(Localizer.T(Html, "client-msgs","sharepoint-server-JS14"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_serverwebapp_Js1 = \"");


            
            #line 288 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs","sharepoint-server-JS13"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_noLanguage_Js1 = \"");


            
            #line 289 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","sharepoint-server-JS15"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_noTemplates_Js1 = \"");


            
            #line 290 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","sharepoint-server-JS16"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sp_noOrganization_Js1 = \"");


            
            #line 291 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs","sharepoint-server-JS17"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _snapshot_Js1 = \"");


            
            #line 292 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","SnapShot-manager-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userPasswordSuccess = \"");


            
            #line 293 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           // _userPasswordSuccess, _userPasswordError, _userPasswordPrompt and
                           // _userPasswordConfirmPrompt read user-dashboard-JS1 to JS4.
                           // _userPasswordPrompt is declared again further down with a different
                           // key, and that later assignment is the value left when the block
                           // finishes.
                           Write(Localizer.T(Html, "client-msgs","user-dashboard-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userPasswordError = \"");


            
            #line 294 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","user-dashboard-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userPasswordPrompt = \"");


            
            #line 295 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","user-dashboard-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userPasswordConfirmPrompt = \"");


            
            #line 296 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                 Write(Localizer.T(Html, "client-msgs","user-dashboard-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sweetAlertCancel = \"");


            
            #line 297 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        // _sweetAlertCancel, _sweetAlertYes and _sweetAlertok read the sweetalert
                        // Cancel, Yes and ok keys. The third name ends in a lower-case ok to match
                        // its key.
                        Write(Localizer.T(Html, "client-msgs","sweetalert-Cancel"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sweetAlertYes = \"");


            
            #line 298 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","sweetalert-Yes"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sweetAlertok = \"");


            
            #line 299 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","sweetalert-ok"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userPermAlertJs1 = \"");


            
            #line 300 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        // _userPermAlertJs1 reads login-JS1. It has no underscore before Js,
                        // unlike most names here.
                        Write(Localizer.T(Html, "client-msgs","login-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _noSkypeServer_Js1 = \"");


            
            #line 301 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         // _noSkypeServer_Js1 and _noSkypeServerPools_Js1 read add-sipdomain-JS3
                         // and JS4.
                         Write(Localizer.T(Html, "client-msgs","add-sipdomain-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _noSkypeServerPools_Js1 = \"");


            
            #line 302 "..\..\Web\Views\Scripts\Main.js.cshtml"
                              Write(Localizer.T(Html, "client-msgs","add-sipdomain-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _deletefederatedDomain_Js1 = \"");


            
            #line 303 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","federated-domains-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgaddelete_Js1 = \"");


            
            #line 304 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     // orgaddelete_Js1 to Js3 read list-adorganizations-JS1 to JS3. The user,
                     // group and contact texts that follow each read JS1 or JS2 from their own
                     // list-ad groups.
                     Write(Localizer.T(Html, "client-msgs","list-adorganizations-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgaddelete_Js2 = \"");


            
            #line 305 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","list-adorganizations-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgaddelete_Js3 = \"");


            
            #line 306 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     Write(Localizer.T(Html, "client-msgs","list-adorganizations-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgaduserdelete_Js1 = \"");


            
            #line 307 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","list-adusers-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgaduserdisable_Js1 = \"");


            
            #line 308 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs","list-adusers-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgadgroupdelete_Js1 = \"");


            
            #line 309 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs","list-adgroups-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgadcontactdelete_Js1 = \"");


            
            #line 310 "..\..\Web\Views\Scripts\Main.js.cshtml"
                               Write(Localizer.T(Html, "client-msgs","list-adcontacts-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgSkypedelete_Js1 = \"");


            
            #line 311 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // orgSkypedelete_Js1 to Js3 read list-skypeorganizations-JS1 to JS3, in the
                       // same style as the orgdelete and orgaddelete variables.
                       Write(Localizer.T(Html, "client-msgs","list-skypeorganizations-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgSkypedelete_Js2 = \"");


            
            #line 312 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","list-skypeorganizations-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var orgSkypedelete_Js3 = \"");


            
            #line 313 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","list-skypeorganizations-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sipDomain_Js1 = \"");


            
            #line 314 "..\..\Web\Views\Scripts\Main.js.cshtml"
                     // _sipDomain_Js1 and _sipDomainNote_Js2 read list-sipdomains-JS1 and JS2, and
                     // _lineuri_Js1 reads line-uris-JS1.
                     Write(Localizer.T(Html, "client-msgs","list-sipdomains-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _sipDomainNote_Js2 = \"");


            
            #line 315 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","list-sipdomains-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _lineuri_Js1 = \"");


            
            #line 316 "..\..\Web\Views\Scripts\Main.js.cshtml"
                   Write(Localizer.T(Html, "client-msgs","line-uris-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _skypeuser_Js1 = \"");


            
            #line 317 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","list-skypeusers-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _skypeuser_Js2 = \"");


            
            #line 318 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","list-skypeusers-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _noproviderfound_Js1 = \"");


            
            #line 319 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           // _noproviderfound_Js1 reads list-skypeusers-JS3, the third key of the
                           // group whose first two texts fill _skypeuser_Js1 and _skypeuser_Js2.
                           Write(Localizer.T(Html, "client-msgs","list-skypeusers-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _noApplicationServiceFoundfound_Js1 = \"");


            
            #line 320 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                        // _noApplicationServiceFoundfound_Js1 and
                                        // _skypequeueDel_Js2 read list-responsequeues-JS1 and JS2.
                                        // _skypegroupDel_Js2 then reads list-responsegroups-JS1.
                                        Write(Localizer.T(Html, "client-msgs","list-responsequeues-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _skypequeueDel_Js2 = \"");


            
            #line 321 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","list-responsequeues-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _skypegroupDel_Js2 = \"");


            
            #line 322 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","list-responsegroups-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _skypeworkflowDel_Js2 = \"");


            
            #line 323 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            // _skypeworkflowDel_Js2 reads list-skypeworkflow-JS1 and
                            // _skypeworkflowEnDis_Js3 reads JS2. Both names are one higher than
                            // their keys.
                            Write(Localizer.T(Html, "client-msgs","list-skypeworkflow-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _skypeworkflowEnDis_Js3 = \"");


            
            #line 324 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","list-skypeworkflow-JS2"));

            
            #line default
            #line hidden
// _userPasswordPrompt was already declared with user-dashboard-JS3. Redeclaring a var in the same
// script reassigns it, so after this block the variable holds the edit-skypeuser-JS3 text, and the
// earlier text cannot be reached through this name.
WriteLiteral("\";\r\n    var _userPasswordPrompt = \"");


            
            #line 325 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","edit-skypeuser-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userProtectedPrompt = \"");


            
            #line 326 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            // _userProtectedPrompt reads edit-skypeuser-JS4. The next two
                            // variables read skypeworkflow-dashboard-JS1 and JS2, even though
                            // their names mention federation and anonymity prompts for users.
                            Write(Localizer.T(Html, "client-msgs","edit-skypeuser-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userfederationPrompt = \"");


            
            #line 327 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","skypeworkflow-dashboard-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userAnnonimityPrompt = \"");


            
            #line 328 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs","skypeworkflow-dashboard-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _activeDirectoryTrustPrompt = \"");


            
            #line 329 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                 // _activeDirectoryTrustPrompt reads list-activedirectory-JS1. It
                                 // is the only key from that group requested here.
                                 Write(Localizer.T(Html, "client-msgs","list-activedirectory-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _repoManager_Js5 = \"");


            
            #line 330 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","repository-management-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _baseOsType_Js1 = \"");


            
            #line 331 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      // _baseOsType_Js1 reads list-baseostypes-JS1, and _baseOsTypeDel_Js2 reads a
                      // separate group named list-baseostypesdel.
                      Write(Localizer.T(Html, "client-msgs","list-baseostypes-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _baseOsTypeDel_Js2 = \"");


            
            #line 332 "..\..\Web\Views\Scripts\Main.js.cshtml"
                         Write(Localizer.T(Html, "client-msgs","list-baseostypesdel-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _domaintldManager_Js1 = \"");


            
            #line 333 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          // _domaintldManager_Js1 and _domainregistrantManager_Js1 read
                          // domain-tlds-JS1 and domain-registrant-JS1. The registered-domains and
                          // list-registrant texts follow.
                          Write(Localizer.T(Html, "client-msgs","domain-tlds-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _domainregistrantManager_Js1 = \"");


            
            #line 334 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                Write(Localizer.T(Html, "client-msgs","domain-registrant-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _domainStatus_Js1 = \"");


            
            #line 335 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","registered-domains-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _domainDelete_Js1 = \"");


            
            #line 336 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs","registered-domains-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _noregfound_Js1 = \"");


            
            #line 337 "..\..\Web\Views\Scripts\Main.js.cshtml"
                    Write(Localizer.T(Html, "client-msgs","list-registrant-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _regDel_Js1 = \"");


            
            #line 338 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","list-registrant-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _regTld_Js1 = \"");


            
            #line 339 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","add-tld-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _regTld_Js2 = \"");


            
            #line 340 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  // _regTld_Js1 to Js3 read add-tld-JS1 to JS3. The next two names both end in Js4
                  // and differ only by Year and Years: _regTld_Year_Js4 reads add-tld-JS4 and
                  // _regTld_Years_Js4 reads add-tld-JS5.
                  Write(Localizer.T(Html, "client-msgs","add-tld-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _regTld_Js3 = \"");


            
            #line 341 "..\..\Web\Views\Scripts\Main.js.cshtml"
                  Write(Localizer.T(Html, "client-msgs","add-tld-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _regTld_Year_Js4 = \"");


            
            #line 342 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs","add-tld-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _regTld_Years_Js4 = \"");


            
            #line 343 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","add-tld-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userrestricion_JS1 = \"");


            
            #line 344 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          // _userrestricion_JS1 uses an upper-case JS suffix, and its key is
                          // userrestricion-JS1. Both are spelled exactly as typed.
                          Write(Localizer.T(Html, "client-msgs", "userrestricion-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _office365Customer_JS1 = \"");


            
            #line 345 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            // This lookup uses the group import-o365-customers with the bare key
                            // JS1, not client-msgs. The group argument decides where the text
                            // comes from, so moving this text into client-msgs would need both
                            // arguments changed.
                            Write(Localizer.T(Html, "import-o365-customers", "JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _serverReboot_JS1 = \"");


            
            #line 346 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","server-reboot-JS1"));

            
            #line default
            #line hidden
// _hostPanelAccess_JS1 and _hostPanelAccess_JS2 read host-panel-access-JS1 and JS2, and
// _serverReboot_JS1, just before them, reads server-reboot-JS1.
WriteLiteral("\";\r\n    var _hostPanelAccess_JS1 = \"");


            
            #line 347 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","host-panel-access-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _hostPanelAccess_JS2 = \"");


            
            #line 348 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           Write(Localizer.T(Html, "client-msgs","host-panel-access-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _billingProfile_Js20 = \"");


            
            #line 349 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          // billing-profile-JS20 to JS22 fill _billingProfile_Js20 to Js22. They
                          // continue the billing-profile-JS19 text requested near the start of the
                          // block.
                          Write(Localizer.T(Html, "client-msgs","billing-profile-JS20"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _billingProfile_Js21 = \"");


            
            #line 350 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","billing-profile-JS21"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _billingProfile_Js22 = \"");


            
            #line 351 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs","billing-profile-JS22"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _subscription_Js1 = \"");


            
            #line 352 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       // This is a second lookup outside client-msgs. The group is
                       // list-Subscriptions, and the key repeats that name with a -JS1 suffix.
                       Write(Localizer.T(Html, "list-Subscriptions","list-Subscriptions-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _userDashBoard_Js1 = \"");


            
            #line 353 "..\..\Web\Views\Scripts\Main.js.cshtml"
                        Write(Localizer.T(Html, "client-msgs","userdashboard-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _dynamicReportFilter_Js1 = \"");


            
            #line 354 "..\..\Web\Views\Scripts\Main.js.cshtml"
                           // _dynamicReportFilter_Js1 reads dynamic-report-filter-JS2, and
                           // _deleteDedicatedSsl_Js1, next, reads website-dashboard-JS50.
                           Write(Localizer.T(Html, "client-msgs","dynamic-report-filter-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _deleteDedicatedSsl_Js1 = \"");


            
            #line 355 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            Write(Localizer.T(Html, "client-msgs", "website-dashboard-JS50"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _skype_user_success = \"");


            
            #line 356 "..\..\Web\Views\Scripts\Main.js.cshtml"
                            // _skype_user_success and _skype_user_error read worded skype-user
                            // keys. The office365 SKU texts that follow come in success and error
                            // pairs for delete, add and update.
                            Write(Localizer.T(Html, "client-msgs", "skype-user-success"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _skype_user_error = \"");


            
            #line 357 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs", "skype-user-error"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _office365_sku_delete = \"");


            
            #line 358 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             Write(Localizer.T(Html, "client-msgs", "office365-sku-delete"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _office365_sku_delete_error = \"");


            
            #line 359 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                   Write(Localizer.T(Html, "client-msgs", "office365-sku-delete-error"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _office365_sku_add = \"");


            
            #line 360 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          Write(Localizer.T(Html, "client-msgs", "office365-sku-add"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _office365_sku_add_error = \"");


            
            #line 361 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                Write(Localizer.T(Html, "client-msgs", "office365-sku-add-error"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _office365_sku_update = \"");


            
            #line 362 "..\..\Web\Views\Scripts\Main.js.cshtml"
                             // The update keys use an underscore: office365_sku_update, and
                             // office365_sku_update-error in the next call. The neighbouring add
                             // and delete keys use hyphens only. Each is looked up exactly as
                             // spelled.
                             Write(Localizer.T(Html, "client-msgs", "office365_sku_update"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _office365_sku_update_error = \"");


            
            #line 363 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                   Write(Localizer.T(Html, "client-msgs", "office365_sku_update-error"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _auto_signup_Js1 = \"");


            
            #line 364 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      // auto-signup-JS1 to JS5 fill _auto_signup_Js1 to Js5. The JS5 pair is then
                      // declared once more.
                      Write(Localizer.T(Html, "client-msgs", "auto-signup-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _auto_signup_Js2 = \"");


            
            #line 365 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs", "auto-signup-JS2"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _auto_signup_Js3 = \"");


            
            #line 366 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs", "auto-signup-JS3"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _auto_signup_Js4 = \"");


            
            #line 367 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs", "auto-signup-JS4"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _auto_signup_Js5 = \"");


            
            #line 368 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      Write(Localizer.T(Html, "client-msgs", "auto-signup-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _auto_signup_Js5 = \"");


            
            #line 369 "..\..\Web\Views\Scripts\Main.js.cshtml"
                      // _auto_signup_Js5 is declared again with the same key, written without the
                      // space after the comma. The redeclaration reassigns the same text, so the
                      // value is unchanged.
                      Write(Localizer.T(Html, "client-msgs","auto-signup-JS5"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _endpoint_batch_JS1 = \"");


            
            #line 370 "..\..\Web\Views\Scripts\Main.js.cshtml"
                          // _endpoint_batch_JS1 and _batch_users_JS1 read endpoint-batch-JS1 and
                          // batch-users-JS1. These are the last localized texts before the
                          // password settings.
                          Write(Localizer.T(Html, "client-msgs", "endpoint-batch-JS1"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var _batch_users_JS1 = \"");


            
            #line 371 "..\..\Web\Views\Scripts\Main.js.cshtml"
                       Write(Localizer.T(Html, "client-msgs", "batch-users-JS1"));

            
            #line default
            #line hidden
// This literal closes _batch_users_JS1 and adds a blank line without opening another variable. The
// statement that follows is ordinary C# that writes nothing.
WriteLiteral("\";\r\n\r\n");


    // The cast gives null if ViewBag.PassWordComplexity was never set, and the first property read
    // below then throws NullReferenceException. A value of any other type throws
    // InvalidCastException here. Either way, the action that renders this view must store a
    // PasswordComplexityModel under this exact ViewBag name.
    PasswordComplexityModel passwordComplexitySettings = (PasswordComplexityModel)ViewBag.PassWordComplexity;


// The six settings are not written as separate variables. They go into one double-quoted string
// that this literal opens and the final literal closes.
WriteLiteral("\r\n    var passwordComplexitySettings = \"");


            
            #line 373 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                // The six values appear in a fixed order: AlphaCharacter,
                                // ComplexityFlag, MinimumPasswordLength, NonAlphanumericCharacter,
                                // NumericCharacters, UppercaseAlphaCharacter. They are separated
                                // by bare commas. For instance, values 1, 1, 8, 0, 2 and 1 would
                                // give "1,1,8,0,2,1", and any reader of the string must split on
                                // commas and use positions 0 to 5 in this order.
                                Write(passwordComplexitySettings.AlphaCharacter);

            
            #line default
            #line hidden
// No spaces surround the separators, so splitting on a comma alone yields the six values without
// trimming. A value whose text contains a comma would shift every later position.
WriteLiteral(",");


            
            #line 373 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                                             // ComplexityFlag is the second field, index 1 after
                                                             // a comma split. Write renders it with its ordinary
                                                             // text form and HTML-encodes that text.
                                                             Write(passwordComplexitySettings.ComplexityFlag);

            
            #line default
            #line hidden
WriteLiteral(",");


            
            #line 373 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                                                                                     // MinimumPasswordLength is the third field, index 2.
                                                                                                     // Like the other five, it arrives in the browser as
                                                                                                     // part of a string, so script code must convert it
                                                                                                     // to a number itself before comparing lengths.
                                                                                                     Write(passwordComplexitySettings.MinimumPasswordLength);

            
            #line default
            #line hidden
WriteLiteral(",");


            
            #line 373 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                                                                                                                                 // NonAlphanumericCharacter is the fourth field,
                                                                                                                                                 // index 3.
                                                                                                                                                 Write(passwordComplexitySettings.NonAlphanumericCharacter);

            
            #line default
            #line hidden
WriteLiteral(",");


            
            #line 373 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                                                                                                                                                                           // NumericCharacters is the fifth field, index 4,
                                                                                                                                                                                           // placed before UppercaseAlphaCharacter. This is not
                                                                                                                                                                                           // the order the properties might be listed in
                                                                                                                                                                                           // elsewhere.
                                                                                                                                                                                           Write(passwordComplexitySettings.NumericCharacters);

            
            #line default
            #line hidden
WriteLiteral(",");


            
            #line 373 "..\..\Web\Views\Scripts\Main.js.cshtml"
                                                                                                                                                                                                                                  // UppercaseAlphaCharacter is the sixth and last
                                                                                                                                                                                                                                  // field, index 5. No comma follows it, so the string
                                                                                                                                                                                                                                  // ends right after this value.
                                                                                                                                                                                                                                  Write(passwordComplexitySettings.UppercaseAlphaCharacter);

            
            #line default
            #line hidden
// This literal closes the settings string and then creates about a hundred manager objects before
// closing the tag. Each constructor must already be defined when the browser runs this block.
// Otherwise the first undefined name throws a ReferenceError and the rest of the block does not
// run. Four statements (DynamicReport, TaxRuleManager, EmailManager, PaymentManager) reuse the
// constructor's own name, so when that constructor is a plain global function, the name afterwards
// refers to the instance instead.
WriteLiteral("\";\r\n\r\n    // ==============Class initializers===============================================================================\r\n" +
"    var Triggers = new TriggerManager();\r\n" +
"    var PermissionCategory = new PermissionCategoryManager();\r\n" +
"    var RegisterDomain = new RegisterDomainManager();\r\n" +
"    var TransferDomain = new TransferDomainManager();\r\n" +
"    var DynamicReport = new DynamicReport();\r\n" +
"    var SkypeResponseGroups = new SkypeResponseGroupsManager();\r\n" +
"    var SkypeWorkflows = new SkypeWorkflowsManager();\r\n" +
"    var SkypeOrganizations = new SkypeOrganizationsManager();\r\n" +
"    var SkypeResponseQueues = new SkypeResponseQueuesManager();\r\n" +
"    var SkypeLineURIs = new SkypeLineURIsManager();\r\n" +
"    var SkypeUsers = new SkypeUsersManager();\r\n" +
"    var SkypeFederatedDomains = new SkypeFederatedDomainsManager();\r\n" +
"    var SkypeSIPDomains = new SkypeSIPDomainsManager();\r\n" +
"    var Iaas = new IaasManager();\r\n" +
"    var SharePointOrganizations = new SharePointOrganizationsManager();\r\n" +
"    var SharePointSites = new SharePointSitesManager();\r\n" +
"    var SharePointUsers = new SharePointUsersManager();\r\n" +
"    var SharePointGroups = new SharePointGroupsManager();\r\n" +
"    var SharePointSubSites = new SharePointSubSitesManager();\r\n" +
"    var MailDisclaimer = new ExchangeMailDisclaimerManager();\r\n" +
"    var ExchangeConf = new ExchangeConfManager();\r\n" +
"    var ExchangeReports = new ExchangeReportManager();\r\n" +
"    var Dns = new DnsManager();\r\n" +
"    var User = new UserManager();\r\n" +
"    var BillingProfile = new BillingProfileManager();\r\n" +
"    var TaxRuleManager = new TaxRuleManager();\r\n" +
"    var Recurring = new RecurringManager();\r\n" +
"    var CResource = new CResourceManager();\r\n" +
"    var Plan = new PlanManager();\r\n" +
"    var SoldPlan = new SoldPlanManager();\r\n" +
"    var Servers = new ServerManager();\r\n" +
"    var VirtualMachine = new VmManager();\r\n" +
"    var OsTemplates = new OsTemplatesManager();\r\n" +
"    var IpAddress = new IpAddressManager();\r\n" +
"    var NatIpAddress = new NatIpAddressManager();\r\n" +
"    var AuditLog = new AuditLogManager();\r\n" +
"    var VLAN = new VLANManager();\r\n" +
"    var ErrorLog = new ErrorLogManager();\r\n" +
"    var SnapShot = new SnapShotManager();\r\n" +
"    var MenuItem = new MenuItemManager();\r\n" +
"    var AddOn = new AddOnManager();\r\n" +
"    var EmailTemplate = new EmailTemplateManager();\r\n" +
"    var EmailManager = new EmailManager();\r\n" +
"    var Gateway = new GatewayManager();\r\n" +
"    var BillingConfig = new BillingConfigManager();\r\n" +
"    var MultiSelectControl = new MultiSelectControlManager();\r\n" +
"    var QuotaReport = new QuotaReportManager();\r\n" +
"    var ImportVM = new ImportVirtualMachinesManager();\r\n" +
"    var Currencies = new CurrencyManager();\r\n" +
"    var QueuedOperation = new QueuedOperationManager();\r\n" +
"    var PaymentManager = new PaymentManager();\r\n" +
"    var SwitchPlan = new SwitchPlanManager();\r\n" +
"    var MessageCenter = new MessageCenterManager();\r\n" +
"    var Ticket = new TicketManager();\r\n" +
"    var BillingReport = new BillingReportManager();\r\n" +
"    var Invoice = new InvoiceManager();\r\n" +
"    var CustomField = new CustomFieldManager();\r\n" +
"    var License = new LicenseManager();\r\n" +
"    var Services = new SystemServicesManager();\r\n" +
"    var ExgArchiveMailbox = new ExgArchiveMailboxManager();\r\n" +
"    var Notification = new NotificationManager();\r\n" +
"    var ControlServer = new ControlServerManager();\r\n" +
"    var ExchangeOrganization = new OrganizationsManager();\r\n" +
"    var ExgMailDomains = new ExchangeMailDomainsManager();\r\n" +
"    var ResourceProperties = new ResourcePropertiesManager();\r\n" +
"    var ExgMailbox = new ExgMailboxManager();\r\n" +
"    var WebsideIO = new WebsideIOManager();\r\n" +
"    var Websites = new WebsiteManager();\r\n" +
"    var DistributionList = new ExchangeDistributionListManager();\r\n" +
"    var MailContact = new ExchangeMailContactManager();\r\n" +
"    var JournalRule = new ExchangeJournalRuleManager();\r\n" +
"    var BlockedDomain = new ExchangeBlockedDomainRuleManager();\r\n" +
"    var MailServer = new MailDomainManager();\r\n" +
"    var ResourceMailbox = new ExgchangeResourceMailboxManager();\r\n" +
"    var Database = new DatabaseManager();\r\n" +
"    var PublicFolder = new ExgchangePublicFolderManager();\r\n" +
"    var Office365Organization = new Office365OrganizationsManager();\r\n" +
"    var Office365Users = new Office365UsersManager();\r\n" +
"    var Office365Subscriptions = new Office365SubscriptionsManager();\r\n" +
"    var Office365MailDomains = new Office365MailDomainsManager();\r\n" +
"    var Applications = new ApplicationManager();\r\n" +
"    var RepoManager = new RepositoriesManager();\r\n" +
"    var BaseOsManager = new BaseOsTypesManager();\r\n" +
"    var ActiveDirectory = new ActiveDirectoryManager();\r\n" +
"    var ActiveDirectoryOrganization = new ActiveDirectoryOrganizationManager();\r\n" +
"    var ActiveDirectoryUser = new ActiveDirectoryUserManager();\r\n" +
"    var ActiveDirectoryGroup = new ActiveDirectoryGroupManager();\r\n" +
"    var ActiveDirectoryContact = new ActiveDirectoryContactManager();\r\n" +
"    var DomainRegistrant = new DomainRegistrantManager();\r\n" +
"    var DomainTLD = new DomainTLDManager();\r\n" +
"    var AmazonOsTemplates = new AmazonOsTemplatesManager();\r\n" +
"    var AzureOsTemplates = new AzureOsTemplatesManager();\r\n" +
"    var AmazonVms = new AmazonVmManager();\r\n" +
"    var AmazonSnapShot = new AmazonSnapShotManager();\r\n" +
"    var AzureVms = new AzureVmManager();\r\n" +
"    var ExchangeHybrid = new ExchangeHybridManager();\r\n" +
"    var EndpointBatch = new ExchangeHybridBatchManager();\r\n" +
"    var AutoSignup = new AutoSignupManager();\r\n" +
"</script>\r\n");


        }
    }
}
