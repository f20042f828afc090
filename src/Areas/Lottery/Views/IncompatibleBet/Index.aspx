<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Apuestas incompatibles</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Apuestas incompatibles</h2>
    <p>Elija una jugada para indicar con cuáles otras no puede combinarse.</p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicBetTypeData") %>',
                ['Id', 'Jugada', 'Primera', 'Segunda', 'Tercera', ''],
                [{ name: 'Id', width: 40 }, { name: 'Name' }, { name: 'Winner' }, { name: 'Second' }, { name: 'Thrird' },
                 { name: 'Actions', sortable: false, formatter: jqGridUtils.links([{ text: 'Incompatibilidades', url: '<%= Url.Action("Edit") %>/' }]) }],
                { sortname: 'Name' });
        });
    </script>
</asp:Content>
