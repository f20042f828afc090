<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.RechargeCommissionProfile>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar perfil de comisión</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar perfil de comisión</h2>
    <% Html.RenderPartial("ComisionForm", Model); %>
</asp:Content>
