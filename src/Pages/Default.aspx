<%@ Page Language="C#" Inherits="Template.Pages.Default" %>
