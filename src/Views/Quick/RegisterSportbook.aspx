<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.General.RegisterSportbookViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Registro rápido de banca</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Registro rápido de banca</h2>
    <p>Crea en un paso la banca, su terminal y su usuario vendedor.</p>
    <% if (ViewData["StatusMessage"] != null) { %><p class="status-message"><%= Html.Encode(ViewData["StatusMessage"]) %></p><% } %>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% Func<Dictionary<string, string>, object, SelectList> list = (items, selected) => new SelectList(items ?? new Dictionary<string, string>(), "Key", "Value", selected); %>
    <% using (Html.BeginForm("RegisterSportbook", "Quick", new { area = "" })) { %>
        <fieldset>
            <legend>Banca</legend>
            <p><label for="SportBookId">Código:</label> <%= Html.TextBox("SportBookId") %></p>
            <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
            <p><label for="Address">Dirección:</label> <%= Html.TextBox("Address") %></p>
            <p><label for="Phone">Teléfono:</label> <%= Html.TextBox("Phone") %></p>
            <p><label for="Contact">Contacto:</label> <%= Html.TextBox("Contact") %></p>
            <p><label for="Email">Correo electrónico:</label> <%= Html.TextBox("Email") %></p>
            <p><label for="Maximum">Venta máxima:</label> <%= Html.TextBox("Maximum") %></p>
            <p><label for="LottoMaximum">Máximo de loterías:</label> <%= Html.TextBox("LottoMaximum") %></p>
            <p><label for="Status">Estado:</label> <%= Html.DropDownList("Status", list(Model.StatusList, ViewData.Eval("Status"))) %></p>
            <p><label for="CompanyId">Empresa:</label> <%= Html.DropDownList("CompanyId", new SelectList(new Dictionary<string, string> { { "0", "Seleccione" } }.Concat(Model.CompanyList ?? new Dictionary<string, string>()), "Key", "Value", Model.CompanyId)) %></p>
            <p><label for="StoringCenterId">Centro de acopio:</label> <%= Html.DropDownList("StoringCenterId", list(Model.StoringCenterList, ViewData.Eval("StoringCenterId"))) %></p>
            <p><label for="RouteId">Ruta:</label> <%= Html.DropDownList("RouteId", list(Model.RouteList, ViewData.Eval("RouteId"))) %></p>
        </fieldset>
        <fieldset>
            <legend>Terminal</legend>
            <p><label for="TerminalId">Número de terminal:</label> <%= Html.TextBox("TerminalId") %></p>
            <p><label for="TerminalModelId">Modelo de terminal:</label> <%= Html.DropDownList("TerminalModelId", list(Model.TerminalModelList, Model.TerminalModelId)) %></p>
            <p><label for="Serial">Serie:</label> <%= Html.TextBox("Serial") %></p>
        </fieldset>
        <fieldset>
            <legend>Usuario vendedor</legend>
            <p><label for="UserName">Usuario:</label> <%= Html.TextBox("UserName") %></p>
            <p><label for="Password">Contraseña:</label> <%= Html.Password("Password") %></p>
            <p><label for="ConfirmPassword">Confirmar contraseña:</label> <%= Html.Password("ConfirmPassword") %></p>
        </fieldset>
        <p><input type="submit" value="Registrar" /></p>
    <% } %>
    <script type="text/javascript">
        $(function () {
            $('#StoringCenterId').cascadeSelect('#CompanyId', { url: '<%= Url.Action("FilterByCompany", "StoringCenter", new { area = "" }) %>' });
            $('#RouteId').cascadeSelect('#CompanyId', { url: '<%= Url.Action("FilterRouteByCompany", "SportBook", new { area = "" }) %>' });
        });
    </script>
</asp:Content>
