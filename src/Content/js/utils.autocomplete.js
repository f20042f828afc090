// The project's autocomplete helper: the AutoComplete actions take q by POST and answer a JSON
// array of strings.
function setAutocomplete(selector, url, onSelect) {
    $(selector).devbridgeAutocomplete({
        serviceUrl: url,
        type: 'POST',
        paramName: 'q',
        dataType: 'json',
        minChars: 1,
        transformResult: function (response) {
            return { suggestions: $.map(response, function (item) { return { value: item, data: item }; }) };
        },
        onSelect: onSelect || function () { }
    });
}
