<%@ Application Codebehind="WebPER/Global.asax.cs" Inherits="WebPER.MvcApplication" Language="C#" %>
