<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Accounting.ReportViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%= Html.Encode(Model.Reportname) %></asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(Model.Reportname) %></h2>
    <p>Carpeta: <%= Html.Encode(Model.ReportFolder) %></p>
    <form id="params" action="#" onsubmit="return false;">
        <fieldset>
            <legend>Parámetros</legend>
            <%= Html.RenderReportParams(Model.ReportParameters) %>
        </fieldset>
        <p>
            <% if (Model.RendersHtml) { %><input type="button" id="show" value="Ver reporte" /><% } %>
            <input type="button" id="excel" value="Exportar a Excel" />
            <input type="button" id="pdf" value="Exportar a PDF" />
        </p>
    </form>
    <div id="report"></div>
    <p><%= Html.ActionLink("Volver a los reportes", "Index", "Report") %></p>
    <script type="text/javascript">
        // The actions read the parameters as "name,value;name,value".
        function reportParameters() {
            return $('#params').find('input[name], select[name]').map(function () {
                return this.name + ',' + $(this).val();
            }).get().join(';');
        }
        $(function () {
            var folder = '<%= Model.ReportFolder %>', name = '<%= Model.Reportname %>';
            $('#show').click(function () {
                $.post('<%= Url.Action("RenderReport", "Report") %>',
                    { reportName: name, reportFolder: folder, parameters: reportParameters() },
                    function (html) { $('#report').html(html); }, 'html');
            });
            $('#excel, #pdf').click(function () {
                window.location = '/Accounting/Report/Export/' + encodeURIComponent(folder) + '/' + encodeURIComponent(name) + '/' +
                    (this.id == 'excel' ? 'Excel' : 'Pdf') + '?parameters=' + encodeURIComponent(reportParameters());
            });
        });
    </script>
</asp:Content>
