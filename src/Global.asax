<%@ Application Codebehind="Global.asax.cs" Inherits="Template.MvcApplication" Language="C#" %>
