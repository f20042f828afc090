<%@ Application Codebehind="Global.asax.cs" Inherits="Gambling.MvcApplication" Language="C#" %>
