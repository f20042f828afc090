<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Detalle de máquinas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Detalle de máquinas</h2>
    <p>Las lecturas de las máquinas se registran en <%= Html.ActionLink("Detalle de máquinas", "Index", "MachineDetail") %>.</p>
    <p><%= Html.ActionLink("Volver a la lista", "Index") %></p>
</asp:Content>
