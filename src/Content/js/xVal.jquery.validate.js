// The project's client validation hook, loaded before jquery.validate: once the page is ready,
// forms with the class "validate" are checked by jQuery Validation with the rules in their
// fields' classes (required, number, email ...), and the server's xVal rules still apply on post.
$(function () {
    if ($.fn.validate) {
        $('form.validate').each(function () { $(this).validate({ errorClass: 'field-validation-error' }); });
    }
});
