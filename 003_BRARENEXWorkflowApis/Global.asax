<%@ Application Inherits="BRARENEX.Workflow.Apis.Global" Language="C#" %>
