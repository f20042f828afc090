<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Centro de acopio no definido</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Centro de acopio no definido</h2>
    <p>Su usuario no pertenece a ningún centro de acopio. Pida a un administrador que le asigne uno.</p>
</asp:Content>
