<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Consorcio no definido</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Consorcio no definido</h2>
    <p>Su usuario no pertenece a ningún consorcio. Pida a un administrador que le asigne uno.</p>
</asp:Content>
