<%@ Application Inherits="ASP.global_asax" ClassName="PanelApplication" Language="C#" %>
