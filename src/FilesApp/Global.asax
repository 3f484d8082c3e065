<%@ Application Codebehind="Global.asax.cs" Inherits="WebApplication2.Global" Language="C#" %>
